/*
 * Runs the .NET Framework regasm tool on InvokeAssembly.dll in the folder passed as the first
 * argument, if both files exist; a launch failure goes to standard error with exit code 1.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace RegisterDLL
{
	class RegasmRunner
	{
		[STAThread]
		static void Main(string[] args)
		{
			
			string sDotNET = Environment.GetEnvironmentVariable("WINDIR") + @"\Microsoft.NET\Framework\v1.1.4322\regasm.exe";
			string sComponentToInstall =string.Empty;
			// Drops the last character, so "C:\App\" becomes "C:\App" before the file name is
			// appended; args[0] must be non-empty.
			args[0] = args[0].Remove(args[0].Length-1,1);
			sComponentToInstall = args[0] + @"\InvokeAssembly.dll";
			if(File.Exists(sDotNET) && File.Exists(sComponentToInstall))
			{
			
				Process proc = new Process();
				proc.StartInfo.FileName = sDotNET;
				// Quotes keep paths containing spaces as one argument.
				proc.StartInfo.Arguments = "\""+sComponentToInstall+"\"";
				proc.StartInfo.UseShellExecute = false;
				proc.StartInfo.CreateNoWindow = true;
				proc.StartInfo.RedirectStandardInput = false;
				proc.StartInfo.RedirectStandardOutput = false;
				proc.StartInfo.RedirectStandardError = false;

                try
				{
				proc.Start();
				}
			
				catch(Exception e)
				{
					Console.Error.WriteLine(e.Message);
					Environment.ExitCode = 1;
				}


				// Releases the handle without waiting for regasm to finish.
				proc.Close();
				proc.Dispose();
			}
		}
	}
}
