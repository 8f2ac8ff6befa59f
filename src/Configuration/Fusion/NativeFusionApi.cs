using System;
using System.Runtime.InteropServices;

namespace LanlaNex.Platform.Configuration.Fusion
{
	/// <summary>
	/// The native Fusion API (fusion.dll) that enumerates the assembly caches.
	/// </summary>
	internal static class NativeFusionApi
	{
		/// <summary>
		/// Creates an enumerator over the assemblies of the caches named by dwFlags, filtered by
		/// pName when it is not null. pUnkReserved and pvReserved must be null.
		/// </summary>
		[DllImport("fusion.dll")]
		internal static extern int CreateAssemblyEnum(out IAssemblyEnum ppEnum, IntPtr pUnkReserved, IAssemblyName pName,
			ASM_CACHE_FLAGS dwFlags, IntPtr pvReserved);
	}

	/// <summary>
	/// The assembly caches (fusion.h ASM_CACHE_FLAGS); the one the library enumerates.
	/// </summary>
	[Flags]
	public enum ASM_CACHE_FLAGS
	{
		ASM_CACHE_GAC = 0x2
	}

	/// <summary>
	/// The IAssemblyName property ids (fusion.h ASM_NAME, without the ASM_NAME_ prefix); the one the library reads.
	/// </summary>
	public enum ASM_NAME
	{
		CODEBASE_URL = 13
	}

	/// <summary>
	/// The properties IAssemblyName.IsEqual compares (fusion.h ASM_CMP_FLAGS).
	/// </summary>
	[Flags]
	public enum ASM_CMP_FLAGS
	{
	}

	/// <summary>
	/// The parts of IAssemblyName.GetDisplayName (fusion.h ASM_DISPLAY_FLAGS).
	/// </summary>
	[Flags]
	public enum ASM_DISPLAY_FLAGS
	{
	}
}
