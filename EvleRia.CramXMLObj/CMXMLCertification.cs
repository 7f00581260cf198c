/*
 * Describes one certification. Only its title and exam sets go into XML; the file, version, serial
 * and update details are runtime fields that the serializer ignores.
 */
using System.IO;
using System.Xml.Serialization; //XmlElementAttributes
using EvleRia.CramXMLObj;
using EvleRia.CramXMLObj.Collections;

namespace EvleRia.CramXMLObj
{
	public class CMXMLCertification
	{
		public string CertificationTitle;
		
		[XmlIgnore]
		public string ProductName = string.Empty;
		[XmlIgnore]
		public long filesize;
		[XmlIgnore]
		public FileInfo CertFileInfor;

		[XmlIgnore]
		public bool Dirty = false;
		
		[XmlIgnore]
		public ExamSetObjCollect Items = new ExamSetObjCollect();
		 
		[XmlIgnore]
		public int idExamInfor = 0;
		[XmlIgnore]
		public string examCode = string.Empty;
		[XmlIgnore]
		public string version = string.Empty;
		[XmlIgnore]
		public string SerialNumber = string.Empty;
		[XmlIgnore]
		public bool updateAvailable = false;
		[XmlIgnore]
		public string updateFileName = string.Empty;
		
		[XmlElementAttribute("CMXMLExamSets")]
		public CMXMLExamSet[] CMXMLExamSets
		{
			get { return this.Items.ToArray(); }
			set 
			{
				this.Items.Clear();
				this.Items.AddRange(value);
			}
		}
		
		/// <summary>
		/// Records only the file information for the given path; filesize and the other fields keep
		/// their defaults.
		/// </summary>
		public CMXMLCertification(string FilePath)
		{
			CertFileInfor = new FileInfo(FilePath);
		}
		public CMXMLCertification()
		{
			
		}
		/// <summary>
		/// Builds a display line with a leading space, e.g. title Net, version 2 and size 10 give "
		/// Net version 2 size 10".
		/// </summary>
		public override string ToString()
		{
			string s = "";
			s += " ";
			s += CertificationTitle;
			s += " version ";
			s += version;
			s += " size ";
			s += filesize;
			
			return s;
		}
	}
}
