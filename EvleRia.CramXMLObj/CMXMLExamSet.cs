/*
 * Groups exams under a set number for XML; the CMXMLExams array copies Items on read, and
 * assigning it replaces Items' contents.
 */
using System.Xml.Serialization; //XmlElementAttributes
using EvleRia.CramXMLObj;
using EvleRia.CramXMLObj.Collections;

namespace EvleRia.CramXMLObj
{
	public class CMXMLExamSet
	{
		public string SetNumber;
		
		[XmlElementAttribute("CMXMLExams")]
		public ExamObj[] CMXMLExams
		{
			get { return this.Items.ToArray(); }
			set 
			{
				this.Items.Clear();
				this.Items.AddRange(value);
			}
		}
		[XmlIgnore]
		public bool Dirty = false;

		[XmlIgnore]
		public ExamObjCollection Items = new ExamObjCollection();
		
	}
}
