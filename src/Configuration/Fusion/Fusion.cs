using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

namespace LanlaNex.Platform.Configuration.Fusion
{
	/// <summary>
	/// Static helpers over the native Fusion assembly cache API. The private constructor keeps the
	/// class from being instantiated.
	/// </summary>
	public class Fusion
	{
		/// <summary>
		/// Hides default constructor 
		/// </summary>
		private Fusion()
		{ }

		#region - GetGacAssemblyPath
		/// <summary> Finds the install directory of an assembly inside the GAC</summary>
		/// <param name="assemblyName">The name of the assembly</param>
		/// <returns>The path, or an empty string if the assembly is not found</returns>
		public static string GetGacAssemblyPath(string assemblyName)
		{
			// Stays empty when no cache entry matches, or when none yields a usable code base, so
			// callers must treat an empty result as not found.
			string path = "";
			int hr;
			IAssemblyEnum assemblyEnum;

            NativeFusionApi.CreateAssemblyEnum(out assemblyEnum, IntPtr.Zero, null, ASM_CACHE_FLAGS.ASM_CACHE_GAC,
				IntPtr.Zero);
			IAssemblyName iassemblyName;

			while (assemblyEnum.GetNextAssembly(IntPtr.Zero,
				out iassemblyName, 0) == 0)
			{
				uint size = 0;
				// The first call passes a null buffer only to learn the required length in size.
				// The second call fills a builder of that capacity.
				iassemblyName.GetName(ref size, null);
				StringBuilder str = new StringBuilder((int)size);
				iassemblyName.GetName(ref size, str);

				// This is an exact, case-sensitive comparison against the full name returned by
				// GetName.
				if (str.ToString() == assemblyName)
				{
					//iterate through all assembly properties
					ASM_NAME[] asmNames = (ASM_NAME[])Enum.GetValues(typeof(ASM_NAME));
					for (int i = 0; i < asmNames.Length; i++)
					{
						uint valueSize = 0;
						IntPtr pValue = IntPtr.Zero;
						try
						{
							hr = iassemblyName.GetProperty(asmNames[i], IntPtr.Zero, ref valueSize);
							
							// A result of 0 from the sizing call, or a zero size, is taken to mean
							// there is no value to fetch, so no buffer is allocated.
							if (hr == 0 || valueSize == 0) continue;//some properties don't have results					
							pValue = Marshal.AllocHGlobal((int)valueSize);
							hr = iassemblyName.GetProperty(asmNames[i], pValue, ref valueSize);

							// We are intrested in CodeBase
							string codeBase = null;
							if (asmNames[i] == ASM_NAME.CODEBASE_URL)
							{
								codeBase = Marshal.PtrToStringUni(pValue);
								if (codeBase != null)
								{
									if (String.Compare(codeBase, 0, "file:///", 0, "file:///".Length, StringComparison.OrdinalIgnoreCase) == 0)
									{
										// We need to strip file:/// because FileInfo class doesn't work with it
										codeBase = codeBase.Substring("file:///".Length);
									}
									FileInfo fi = new FileInfo(codeBase);									
									path = fi.DirectoryName;
									// This leaves only the property loop. The enumeration goes on,
									// so a later matching entry replaces path.
									break;
								}
							}

						}
						catch { } // Do nothing and go to the next assembly property
						finally
						{
							// The buffer is freed here whether the read succeeds, throws or breaks
							// out.
							if (pValue != IntPtr.Zero)
								Marshal.FreeHGlobal(pValue);
						}
					}
				}
			}
			return path;
		}
		#endregion - GetGacAssemblyPath

	}
}
