using System;
using System.IO;

namespace LoaderExample
{
	/// <summary>
	/// LoaderExample.exe assembly.dll: loads the assembly in the "Functions" domain, prints its
	/// full name and its manifest resource names, then unloads the domain.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			string file = Path.GetFullPath(args[0]);
			SuperLoader.Loader loader = new SuperLoader.Loader(Path.GetDirectoryName(file));
			Console.WriteLine(loader.LoadAssembly(file).FullName);

			Loader.AssemblyLoader inspector = new Loader.AssemblyLoader();
			inspector.getAssembly(file);
			foreach (string name in inspector.getManifestResourceNames())
				Console.WriteLine("  " + name);

			loader.Unload();
		}
	}
}
