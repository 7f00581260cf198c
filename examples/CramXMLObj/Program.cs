using System;
using System.IO;
using System.Xml.Serialization;
using EvleRia.CramXMLObj;

namespace CramXMLObjExample
{
	/// <summary>
	/// CramXMLObjExample.exe catalogue.xml out.xml: loads the catalogue, lists each certification
	/// and how many answers of each exam are right, keeps that count in UserScore and saves it.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(CMXMLAllCertifications));
			CMXMLAllCertifications all;
			using (StreamReader reader = new StreamReader(args[0]))
				all = (CMXMLAllCertifications)serializer.Deserialize(reader);

			foreach (CMXMLCertification cert in all.Items)
			{
				Console.WriteLine(cert.ToString());
				foreach (CMXMLExamSet set in cert.Items)
					foreach (ExamObj exam in set.Items)
					{
						exam.UserScore = 0;
						for (int i = 0; i < exam.NumOfQuestion; i++)
							if (exam.IsAnswerRight(i))
								exam.UserScore++;
						Console.WriteLine("  {0}: {1} of {2} right", exam.Title, exam.UserScore, exam.NumOfQuestion);
					}
			}

			using (StreamWriter writer = new StreamWriter(args[1]))
				serializer.Serialize(writer, all);
		}
	}
}
