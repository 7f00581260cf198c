using System;
using System.Globalization;
using System.IO;
using System.Web.Services.Protocols;
using Elrora.Licensing.ExternalActivationServer;

namespace ActivationExample
{
	/// <summary>
	/// ActivationExample.exe Url license.xml keys profileHash: sends the licence with the culture
	/// header and prints the server's answer or its refusal.
	/// </summary>
	class Program
	{
		static int Main(string[] args)
		{
			ElroraLicensingActivationServer server = new ElroraLicensingActivationServer();
			server.Url = args[0];
			server.LicenseCultureSoapHeaderValue = new LicenseCultureSoapHeader();
			server.LicenseCultureSoapHeaderValue.CultureName = CultureInfo.CurrentCulture.Name;
			try
			{
				Console.WriteLine("Activated: " + server.Activate(File.ReadAllText(args[1]), args[2], args[3]));
				return 0;
			}
			catch (SoapException e)
			{
				Console.WriteLine("Refused: " + e.Message);
				return 1;
			}
		}
	}
}
