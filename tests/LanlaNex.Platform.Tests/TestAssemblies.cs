using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Resources;

namespace LanlaNex.Platform.Tests
{
	// Saves small assemblies to disk for tests that need a resource assembly, a satellite or a file version.
	internal static class TestAssemblies
	{
		// All of them lie in one folder of this process, removed when it ends.
		private static readonly string root = Path.Combine(Path.GetTempPath(), "lnp" + Guid.NewGuid().ToString("N"));

		static TestAssemblies()
		{
			AppDomain.CurrentDomain.DomainUnload += delegate { Directory.Delete(root, true); };
		}

		public static string NewDirectory()
		{
			return Directory.CreateDirectory(Path.Combine(root, Guid.NewGuid().ToString("N"))).FullName;
		}

		// A name no other test has loaded in this process.
		public static string NewName()
		{
			return "R" + Guid.NewGuid().ToString("N");
		}

		// Saves dir/name.dll (a satellite when name has a culture) with the resource set resourcesName
		// holding values, and with a file version resource when productVersion is given; returns its path.
		public static string Save(string dir, AssemblyName name, string resourcesName, IDictionary values, string productVersion = null)
		{
			Directory.CreateDirectory(dir);
			AssemblyBuilder assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, dir);
			ModuleBuilder module = assembly.DefineDynamicModule(name.Name, name.Name + ".dll");
			if (resourcesName != null)
			{
				IResourceWriter writer = module.DefineResource(resourcesName, "", ResourceAttributes.Public);
				foreach (DictionaryEntry value in values)
				{
					writer.AddResource((string)value.Key, value.Value);
				}
			}
			if (productVersion != null)
			{
				assembly.DefineVersionInfoResource("", productVersion, "", "", "");
			}
			assembly.Save(name.Name + ".dll");
			return Path.Combine(dir, name.Name + ".dll");
		}
	}
}
