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
	/// The assembly caches (fusion.h ASM_CACHE_FLAGS).
	/// </summary>
	[Flags]
	public enum ASM_CACHE_FLAGS
	{
		ASM_CACHE_ZAP = 0x1,
		ASM_CACHE_GAC = 0x2,
		ASM_CACHE_DOWNLOAD = 0x4,
		ASM_CACHE_ROOT = 0x8,
		ASM_CACHE_ROOT_EX = 0x80
	}

	/// <summary>
	/// The IAssemblyName property ids (fusion.h ASM_NAME, without the ASM_NAME_ prefix).
	/// </summary>
	public enum ASM_NAME
	{
		PUBLIC_KEY = 0,
		PUBLIC_KEY_TOKEN,
		HASH_VALUE,
		NAME,
		MAJOR_VERSION,
		MINOR_VERSION,
		BUILD_NUMBER,
		REVISION_NUMBER,
		CULTURE,
		PROCESSOR_ID_ARRAY,
		OSINFO_ARRAY,
		HASH_ALGID,
		ALIAS,
		CODEBASE_URL,
		CODEBASE_LASTMOD,
		NULL_PUBLIC_KEY,
		NULL_PUBLIC_KEY_TOKEN,
		CUSTOM,
		NULL_CUSTOM,
		MVID,
		FILE_MAJOR_VERSION,
		FILE_MINOR_VERSION,
		FILE_BUILD_NUMBER,
		FILE_REVISION_NUMBER,
		RETARGET,
		SIGNATURE_BLOB,
		CONFIG_MASK,
		ARCHITECTURE,
		MAX_PARAMS
	}

	/// <summary>
	/// The properties IAssemblyName.IsEqual compares (fusion.h ASM_CMP_FLAGS, without the ASM_CMPF_ prefix).
	/// </summary>
	[Flags]
	public enum ASM_CMP_FLAGS
	{
		NAME = 0x1,
		MAJOR_VERSION = 0x2,
		MINOR_VERSION = 0x4,
		BUILD_NUMBER = 0x8,
		REVISION_NUMBER = 0x10,
		VERSION = MAJOR_VERSION | MINOR_VERSION | BUILD_NUMBER | REVISION_NUMBER,
		PUBLIC_KEY_TOKEN = 0x20,
		CULTURE = 0x40,
		CUSTOM = 0x80,
		DEFAULT = 0x100,
		RETARGET = 0x200,
		ARCHITECTURE = 0x400,
		CONFIG_MASK = 0x800,
		MVID = 0x1000,
		SIGNATURE = 0x2000,
		IL_ALL = NAME | VERSION | PUBLIC_KEY_TOKEN | CULTURE,
		IL_NO_VERSION = NAME | PUBLIC_KEY_TOKEN | CULTURE
	}

	/// <summary>
	/// The parts of IAssemblyName.GetDisplayName (fusion.h ASM_DISPLAY_FLAGS, without the ASM_DISPLAYF_ prefix).
	/// </summary>
	[Flags]
	public enum ASM_DISPLAY_FLAGS
	{
		VERSION = 0x1,
		CULTURE = 0x2,
		PUBLIC_KEY_TOKEN = 0x4,
		PUBLIC_KEY = 0x8,
		CUSTOM = 0x10,
		PROCESSORARCHITECTURE = 0x20,
		LANGUAGEID = 0x40,
		RETARGET = 0x80,
		CONFIG_MASK = 0x100,
		MVID = 0x200,
		FULL = VERSION | CULTURE | PUBLIC_KEY_TOKEN | RETARGET | PROCESSORARCHITECTURE
	}
}
