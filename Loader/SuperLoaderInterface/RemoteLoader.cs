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
		/// probing paths. Only the name goes back, so the assembly stays in this domain.
		/// </summary>
		public AssemblyName LoadAssembly(string fullname)		{

			string dir = Path.GetDirectoryName(fullname);
			string name = Path.GetFileNameWithoutExtension(fullname);

			Assembly a = Assembly.LoadFrom(fullname );
			return a.GetName();

		}
	}
}
