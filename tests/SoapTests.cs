/*
 * Calls the update and activation SOAP clients against local stub servers, both synchronously and
 * through the Begin/End pairs.
 */
using System.Web.Services.Protocols;
using Elrora.Licensing.ExternalActivationServer;
using EvleRia.com.evleria.www;
using Xunit;

public class SoapTests
{
	[Fact]
	public void CheckUpdateNamesTheNewerFileOnly()
	{
		using (Stub stub = new Stub("updateserver.py"))
		{
			UpdateServer server = new UpdateServer();
			server.Url = stub.Url;
			// A file name comes back only when the given version is older than the one the stub
			// holds for that exam: 2.0 and 1.9 get exam101_v2.1.zip, while 2.1 and the unknown
			// exams 999 and 102 get an empty string.
			Assert.Equal("exam101_v2.1.zip", server.CheckUpdate(101, "2.0", "SN-1", "hash"));
			Assert.Equal("", server.CheckUpdate(101, "2.1", "SN-1", "hash"));
			Assert.Equal("", server.CheckUpdate(999, "1.0", "SN-1", "hash"));
			Assert.Equal("exam101_v2.1.zip", server.EndCheckUpdate(server.BeginCheckUpdate(101, "1.9", "SN-1", "hash", null, null)));
			Assert.Equal("", server.EndCheckUpdate(server.BeginCheckUpdate(102, "1.0", "SN-1", "hash", null, null)));
		}
	}

	[Fact]
	public void ActivationIsRefused()
	{
		using (Stub stub = new Stub("activationserver.py"))
		{
			ElroraLicensingActivationServer server = new ElroraLicensingActivationServer();
			server.Url = stub.Url;
			server.LicenseCultureSoapHeaderValue = new LicenseCultureSoapHeader();
			server.LicenseCultureSoapHeaderValue.CultureName = "de-DE";
			// The refusal arrives as a SoapException whose message carries the culture name sent
			// in the header.
			SoapException e = Assert.Throws<SoapException>(() => server.Activate("<License/>", "KEY", "hash"));
			Assert.Contains("Activation refused (culture de-DE)", e.Message);
			e = Assert.Throws<SoapException>(() => server.EndActivate(server.BeginActivate("<License/>", "KEY", "hash", null, null)));
			Assert.Contains("Activation refused", e.Message);
		}
	}
}
