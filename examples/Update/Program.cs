using System;
using EvleRia.com.evleria.www;

namespace UpdateExample
{
	/// <summary>
	/// UpdateExample.exe Url idExamInfor VersionNum SerialNumber profileHash: prints what the update
	/// server answers, the update file name or nothing when the exam is up to date.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			UpdateServer server = new UpdateServer();
			server.Url = args[0];
			Console.WriteLine("CheckUpdate: \"" + server.CheckUpdate(int.Parse(args[1]), args[2], args[3], args[4]) + "\"");
		}
	}
}
