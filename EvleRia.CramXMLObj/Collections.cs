using System.Collections.Generic;

namespace EvleRia.CramXMLObj.Collections
{
	/// <summary>
	/// Typed list behind the serialized arrays; the XML serializer sets an array with no elements
	/// to null, which adds nothing.
	/// </summary>
	public class ObjCollection<T> : List<T>
	{
		public new void AddRange(IEnumerable<T> items)
		{
			if (items != null)
				base.AddRange(items);
		}
	}

	public class CertificationObjCollect : ObjCollection<CMXMLCertification> {}

	public class ExamSetObjCollect : ObjCollection<CMXMLExamSet> {}

	public class ExamObjCollection : ObjCollection<ExamObj> {}
}
