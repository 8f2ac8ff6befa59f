using System;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace LanlaNex.Platform.I18N
{
	/// <summary>
	/// Loads embedded resources from assemblies.
	/// </summary>
	public class ResourceLoader
	{
		// not instantiable
		private ResourceLoader()
		{
		}

		/// <summary>
		/// Get an embedded resource file as a stream.
		/// </summary>
		/// <param name="assembly">The assembly containing the resource.</param>
		/// <param name="resNamespace">The namespace containing the resource file. This does not include the assembly name.</param>
		/// <param name="resfileName">The name of the resource file. This does not include the assembly or namespace names.</param>
		/// <returns>A stream containing the binary resource file. The caller is responsible for closing the stream.</returns>
		public static Stream GetEmbeddedResourceFileStream(Assembly assembly, string resNamespace, string resfileName)
		{
			// For example, namespace "Co.Res" and file "a.xml" give the resource name
			// "Co.Res.a.xml". GetManifestResourceStream returns null when no resource has that
			// exact name.
			return assembly.GetManifestResourceStream(String.Format(CultureInfo.InvariantCulture, "{0}.{1}", resNamespace, 
				resfileName));
			
		}
	}

}
