using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// Starts a stand-in from stubs/ on a free local port and stops it on Dispose.
/// </summary>
class Stub : IDisposable
{
	public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../"));
	Process process;
	public string Url;

	public Stub(string script)
	{
		ProcessStartInfo start = new ProcessStartInfo("python3", Path.Combine(Root, "stubs", script) + " 0");
		start.UseShellExecute = false;
		start.RedirectStandardOutput = true;
		process = Process.Start(start);
		Url = process.StandardOutput.ReadLine();
	}

	public void Dispose()
	{
		process.Kill();
		process.Dispose();
	}
}
