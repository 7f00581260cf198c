/*
 * Checks that a certification catalogue survives an XML round trip with its titles, set numbers
 * and answer keys, while question data and the answer tile table come back null, and that a
 * listing line is built from title, version and size.
 */
using System.IO;
using System.Xml.Serialization;
using EvleRia.CramXMLObj;
using Xunit;

public class CatalogueTests
{
	static T RoundTrip<T>(T o)
	{
		XmlSerializer x = new XmlSerializer(typeof(T));
		StringWriter w = new StringWriter();
		x.Serialize(w, o);
		// Deserializing from the written text yields a separate object graph, so the assertions
		// see only what the serializer kept.
		return (T)x.Deserialize(new StringReader(w.ToString()));
	}

	[Fact]
	public void CatalogueSurvivesXmlAndDropsRuntimeState()
	{
		CMXMLAllCertifications all = new CMXMLAllCertifications();
		for (int c = 0; c < 2; c++)
		{
			CMXMLCertification cert = new CMXMLCertification();
			cert.CertificationTitle = "Cert" + c;
			cert.version = "9";
			CMXMLExamSet set = new CMXMLExamSet();
			set.SetNumber = "S" + c;
			ExamObj exam = new ExamObj();
			exam.InitalExamObj(2);
			exam.Title = "Exam" + c;
			// Only slot 1 is set after InitalExamObj(2); the test expects slot 0 to read back as
			// zero, giving { 0, 30 }.
			exam.AnswerArray[1] = 30;
			set.Items.Add(exam);
			cert.Items.Add(set);
			all.Items.Add(cert);
		}
		// An empty exam set on the second certification checks that an empty Items collection
		// comes back empty rather than null.
		all.Items[1].Items.Add(new CMXMLExamSet());

		CMXMLAllCertifications back = RoundTrip(all);

		Assert.Equal(2, back.Items.Count);
		Assert.Equal("Cert1", back.Items[1].CertificationTitle);
		Assert.Equal("", back.Items[1].version);
		Assert.Equal("S1", back.Items[1].Items[0].SetNumber);
		ExamObj e = back.Items[1].Items[0].Items[0];
		Assert.Equal("Exam1", e.Title);
		Assert.Equal(new int[] { 0, 30 }, e.AnswerArray);
		Assert.Null(e.QuestionArray);
		Assert.Null(e.AnswerTable);
		Assert.Empty(back.Items[1].Items[1].Items);
		Assert.Empty(RoundTrip(new CMXMLAllCertifications()).Items);
	}
}

public class ListingTests
{
	[Fact]
	public void ListingLineNamesTitleVersionAndSize()
	{
		CMXMLCertification cert = new CMXMLCertification("cert.xml");
		cert.CertificationTitle = "Networking";
		cert.version = "2";
		cert.filesize = 1024;
		Assert.Equal("cert.xml", cert.CertFileInfor.Name);
		Assert.Equal(" Networking version 2 size 1024", cert.ToString());
	}
}
