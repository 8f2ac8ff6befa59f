using System;
using System.Runtime.InteropServices;

namespace LanlaNex.Platform.Configuration.Fusion
{
	/// <summary>
	/// Describes a specific reference as requester that has installed an assembly globally in the global assembly cache.
	/// </summary>
    /// <remarks>
    /// This is COM interface IInstallReferenceItem,
    ///     GUID  582dac66-e678-449f-aba6-6faaec8a9394
    /// </remarks>
	[ComImport, 
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
        Guid("582dac66-e678-449f-aba6-6faaec8a9394")]
    public interface IInstallReferenceItem
	{
		/// <summary>
		/// Gets the reference data
		/// </summary>
		/// <param name="ppRefData">
		/// On output, the address of the reference data.
		/// </param>
		/// <param name="dwFlags">
		/// Reserved. Must be zero.
		/// </param>
		/// <param name="pvReserved">
		/// Reserved. Must be null.
		/// </param>
		/// <returns></returns>
		[PreserveSig]
		int GetReference(out IntPtr ppRefData,
			UInt32 dwFlags, 
			IntPtr pvReserved
			);
	}
}
