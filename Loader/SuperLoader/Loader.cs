/*
 * Creates a separate application domain named "Functions" that shadow-copies the given directory,
 * builds a RemoteLoader inside it and forwards assembly loads to it through a proxy. Assemblies
 * loaded this way stay in that domain, so Unload releases them all at once. The policy helpers
 * build a restricted permission tree, taking the LocalIntranet set from the machine policy level.
 */
using System;
using System.Reflection;

using SuperLoaderInterface;

namespace SuperLoader
{
	public class Loader	{
		private AppDomain appDomain;
		private RemoteLoader remoteLoader;

		public Loader(string functionDirectory )	{
			AppDomainSetup setup = new AppDomainSetup();

			setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
			setup.ApplicationName = "SuperLoader";
			// ShadowCopyFiles takes the string "true"; with ShadowCopyDirectories set, assemblies
			// from functionDirectory are copied before loading, which leaves the original files
			// unlocked.
			setup.ShadowCopyFiles = "true";
			setup.ShadowCopyDirectories = functionDirectory;


			// create appDomain
			appDomain = AppDomain.CreateDomain("Functions", null, setup);
			// create the loader inside the appDomain
			remoteLoader = (RemoteLoader)appDomain.CreateInstanceAndUnwrap( "Loader", "SuperLoaderInterface.RemoteLoader");
		}

		// set restricted permission on the given appDomain...
		private void SetAppDomainPolicy(AppDomain appDomain)	{

			System.Security.Policy.PolicyLevel pLevel = System.Security.Policy.PolicyLevel.CreateAppDomainLevel();

			System.Security.PermissionSet permSet = new System.Security.PermissionSet(System.Security.Permissions.PermissionState.None);
			permSet.AddPermission(new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.Execution));

			// The root group grants every assembly only Execution; the child group adds
			// LocalIntranet permissions for code from the MyComputer zone, and union groups merge
			// the grants of every group that matches.
			System.Security.Policy.UnionCodeGroup firstLevelGroup = new System.Security.Policy.UnionCodeGroup(new System.Security.Policy.AllMembershipCondition(),new System.Security.Policy.PolicyStatement(permSet));

			System.Security.NamedPermissionSet localIntranetPermSet = FindNamedPermissionSet("LocalIntranet");
			System.Security.Policy.UnionCodeGroup intranetGroup = new System.Security.Policy.UnionCodeGroup(new System.Security.Policy.ZoneMembershipCondition(System.Security.SecurityZone.MyComputer), new System.Security.Policy.PolicyStatement(localIntranetPermSet));

			intranetGroup.Name = "Virtual Intranet";

			firstLevelGroup.AddChild(intranetGroup);

			pLevel.RootCodeGroup = firstLevelGroup;

			appDomain.SetAppDomainPolicy(pLevel);

		}


		private System.Security.NamedPermissionSet FindNamedPermissionSet(string name) {
			System.Collections.IEnumerator policyEnumerator = System.Security.SecurityManager.PolicyHierarchy();
			while(policyEnumerator.MoveNext())		{
				System.Security.Policy.PolicyLevel pl = (System.Security.Policy.PolicyLevel)policyEnumerator.Current;
				if(pl.Label == "Machine")       {
					System.Collections.IList l = pl.NamedPermissionSets; 
					foreach(System.Security.NamedPermissionSet npSet in l)	{
						if(npSet.Name == name)	return npSet;
					}
				}
			}
			// Reached when no policy level labelled "Machine" holds a set with this name; the
			// caller then passes null as the child group's permissions.
			return null;
		}

        // load assemlby.  uses a shell class to actually do the dynamic loading because it has
        // to create a proxy to breach the appdomain walls...
		public AssemblyName LoadAssembly(string filename)	{
			return remoteLoader.LoadAssembly(filename);
		}

		// release appDomain to release the dscl and functions that the appDomain currently has open
		public void Unload()	{
			AppDomain.Unload(appDomain);
			// Calls made after this go to a proxy whose domain is gone, so LoadAssembly has to
			// come before Unload.
			appDomain = null;
		}

	}
}
