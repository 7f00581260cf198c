/*
 * Loads an assembly from a path into _assembly, then serves its full name and manifest resources;
 * as a MarshalByRefObject, it can be reached by proxy from another domain.
 */
using System;
using System.Reflection;

namespace Loader
{
	[Serializable]
	public class AssemblyLoader : System.MarshalByRefObject
	{
		private Assembly _assembly;

		public AssemblyLoader() {}

		public String getFullName(String FileName)
		{
			// need to use LoadFile so before knowing the name we can fetch it.
			this._assembly = Assembly.LoadFile(FileName);

			return this._assembly.FullName;
		}

		public Assembly getAssembly(String FileName)
		{
			this._assembly = Assembly.LoadFrom(FileName);

			return this._assembly;
		}

		/// <summary>
		/// Needs getFullName or getAssembly to run first; both overwrite _assembly, so resources
		/// come from the last file loaded.
		/// </summary>
		public String[] getManifestResourceNames()
		{
			return this._assembly.GetManifestResourceNames();
		}

		public System.IO.Stream getManifestResourceStream(String name)
		{
			return this._assembly.GetManifestResourceStream(name);
		}
	}
}
