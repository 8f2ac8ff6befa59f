using System;
using System.Reflection;

namespace LanlaNex.Platform.Resources
{
	/// <summary>
	/// Class to retrieve the data associated with current assembly.
	///</summary>
	internal class ResourceAssembly
	{
		protected ResourceAssembly() { }

		public static String AssemblyName
		{
			get
			{
				// The resource assembly name is the executing assembly's name plus ".Resources".
				return Assembly.GetExecutingAssembly().GetName().Name + ".Resources";
			}
		}

		public static Assembly Assembly
		{
			get
			{
				// The lock makes concurrent first callers load the assembly once and all see the
				// same instance.
				lock (assemblyLock)
				{
					// If we haven' got it already, then get it.
					if (null == resourceAssembly)
					{
						// Assembly.Load throws if no assembly with that name can be found.
						resourceAssembly = Assembly.Load(AssemblyName);
					}
					return resourceAssembly;
				}
			}
		}

		private static Assembly resourceAssembly = null;
		private static object assemblyLock = new Object();
	}

}
