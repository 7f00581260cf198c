/*
 * Runs RegisterDLL.exe under mono on a folder and checks that it reports a registration request
 * only once the folder holds InvokeAssembly.dll.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class RegisterDllTests
{
	static string Run(string folder)
	{
		ProcessStartInfo start = new ProcessStartInfo("mono", "RegisterDLL.exe \"" + folder + "/\"");
		start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
		start.UseShellExecute = false;
		start.RedirectStandardOutput = true;
		// WINDIR is pointed at stubs/windir and MONO_IOMAP=all has mono map backslashes and letter
		// case in paths; the exit code must be 0 on both runs.
		start.EnvironmentVariables["WINDIR"] = Path.Combine(Stub.Root, "stubs", "windir");
		start.EnvironmentVariables["MONO_IOMAP"] = "all";
		using (Process p = Process.Start(start))
		{
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			Assert.Equal(0, p.ExitCode);
			return output;
		}
	}

	[Fact]
	public void RegasmRunsOnlyOnAFolderWithInvokeAssembly()
	{
		string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		Directory.CreateDirectory(folder);
		Assert.Equal("", Run(folder));

		File.WriteAllText(Path.Combine(folder, "InvokeAssembly.dll"), "");
		Assert.Contains("asked to register " + folder + "\\InvokeAssembly.dll", Run(folder));
	}
}
