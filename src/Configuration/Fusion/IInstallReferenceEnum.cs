using System;
using System.Runtime.InteropServices;

namespace LanlaNex.Platform.Configuration.Fusion
{
	/// <summary>
	/// Enumerates IInstallReferenceItem objects associated with a IAssemblyName object. 
	/// For a Global (strong-named) Assemblies these references indicate the client that caused the assembly 
	/// to be installed in the global assembly cache.
	/// </summary>
	/// <remarks>
	/// This is COM interface IInstallReferenceEnum,
	///     GUID 56b1a988-7c0c-4aa2-8639-c3eb5a90226f 
	/// </remarks>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
	Guid("56b1a988-7c0c-4aa2-8639-c3eb5a90226f")]
	public interface IInstallReferenceEnum
	{
		/// <summary>
		/// Gets the next reference in the enumeration.
		/// </summary>
		/// <param name="ppRefItem">
		/// On output, receives the IInstallReferenceItem object.
		/// </param>
		/// <param name="dwFlags">
		/// Reserved. Must be 0.
		/// </param>
		/// <param name="pvReserved">
		/// Reserved. Must be null.
		/// </param>
		/// <returns></returns>
		[PreserveSig]
		int GetNextInstallReferenceItem(
			out IInstallReferenceItem ppRefItem,
			UInt32 dwFlags,
			IntPtr pvReserved
			);
	}
}
