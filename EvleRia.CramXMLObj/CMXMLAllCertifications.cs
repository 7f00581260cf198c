/*
 * Holds the top-level certification list; XML serialization goes through the array property, which
 * copies to and from Items.
 */
using System.Xml.Serialization; //XmlElementAttributes
using EvleRia.CramXMLObj;
using EvleRia.CramXMLObj.Collections;


namespace EvleRia.CramXMLObj
{
	public class CMXMLAllCertifications
	{
		[XmlIgnore]
		public bool Dirty = false;

		[XmlElementAttribute("CMXMLCertifications")]
		public CMXMLCertification[] CMXMLCertifications
		{
			get { return this.Items.ToArray(); }
			set 
			{
				// Clearing first means assigning the array replaces the contents rather than
				// appending.
				this.Items.Clear();
				this.Items.AddRange(value);
			}
		}

		[XmlIgnore]
		public CertificationObjCollect Items = new CertificationObjCollect();
	}
}
