using System;
using System.Reflection;
using System.IO;

namespace SuperLoaderInterface
{
	public class RemoteLoader : System.MarshalByRefObject
	{

		public RemoteLoader(){}

		/// <summary>
		/// LoadFrom resolves dependencies from the file's own folder as well as the domain's
		/// probing paths.
		/// </summary>
		public Assembly LoadAssembly(string fullname)		{

			string dir = Path.GetDirectoryName(fullname);
			string name = Path.GetFileNameWithoutExtension(fullname);

			Assembly a = Assembly.LoadFrom(fullname );
			return a;

		}
	}
}
