/*
 * Inspects the Windows Forms assembly through AssemblyLoader, and loads a copied RegisterDLL.exe
 * through SuperLoader into a separate domain that is then unloaded.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

public class LoaderTests
{
	[Fact]
	public void InspectsAnAssemblyWithResources()
	{
		string file = typeof(System.Windows.Forms.Form).Assembly.Location;
		Loader.AssemblyLoader loader = new Loader.AssemblyLoader();

		Assert.StartsWith("System.Windows.Forms, Version=4.0.0.0", loader.getFullName(file));
		// No getAssembly call precedes this, so the test relies on getFullName keeping the loaded
		// assembly for the resource calls.
		string[] names = loader.getManifestResourceNames();
		Assert.Contains("System.Windows.Forms.resources", names);
		using (Stream s = loader.getManifestResourceStream("System.Windows.Forms.resources"))
			Assert.True(s.ReadByte() >= 0);
		Assert.Same(loader.getAssembly(file).GetType("System.Windows.Forms.Form"), typeof(System.Windows.Forms.Form));
	}

	[Fact]
	public void LoadsInFunctionsDomainAndUnloads()
	{
		string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Directory.CreateDirectory(dir);
		string file = Path.Combine(dir, "RegisterDLL.exe");
		File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegisterDLL.exe"), file);

		SuperLoader.Loader loader = new SuperLoader.Loader(dir);
		AssemblyName a = loader.LoadAssembly(file);
		Assert.Equal("RegisterDLL", a.Name);
		// The assembly must not appear in the test's own domain, and after Unload any further load
		// throws AppDomainUnloadedException.
		Assert.DoesNotContain(AppDomain.CurrentDomain.GetAssemblies(), x => x.GetName().Name == "RegisterDLL");
		loader.Unload();
		Assert.Throws<AppDomainUnloadedException>(() => loader.LoadAssembly(file));
	}
}
