/*
 * Plain holder for three license strings, each starting empty.
 */
namespace EvleRia.CramXMLObj
{
	public class CramLicense
	{
		public string License = string.Empty;
		public string key = string.Empty;
		public string Hash = string.Empty;
		public CramLicense()
		{
		}
	}
}
