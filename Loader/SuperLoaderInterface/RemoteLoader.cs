using System;
using System.Reflection;

namespace SuperLoaderInterface
{
	public class RemoteLoader : System.MarshalByRefObject
	{

		public RemoteLoader(){}

		/// <summary>
		/// LoadFrom resolves dependencies from the file's own folder as well as the domain's
		/// probing paths. Only the name goes back, so the assembly stays in this domain.
		/// </summary>
		public AssemblyName LoadAssembly(string filename)		{

			return Assembly.LoadFrom(filename).GetName();

		}
	}
}
