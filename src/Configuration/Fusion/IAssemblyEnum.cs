using System;
using System.Runtime.InteropServices;

namespace LanlaNex.Platform.Configuration.Fusion
{
	/// <summary>
	/// Enumerates assembly names.
	/// </summary>
    /// <remarks>
    /// This is COM interface IAssemblyEnum,
    /// GUID 21B8916C-F28E-11D2-A473-00C04F8EF448 
    /// Interop for the unmanaged API:
    /// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/fusion/clrapi.asp
    /// </remarks>
	[ComImport, Guid("21B8916C-F28E-11D2-A473-00C04F8EF448"),
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAssemblyEnum
    {
		/// <summary>
		/// Gets the next assembly name in the enumerator (filtered by an optional IAssemblyName 
		/// reference.)
		/// </summary>
		/// <param name="pvReserved">
		/// Reserved.  Must be zero.
		/// </param>
		/// <param name="ppName">
		/// The address of an IAssemblyName reference containing the next assembly name in the 
		/// enumerator. This parameter is optional and can be null.
		/// </param>
		/// <param name="dwFlags">
		/// Reserved.  Must be zero.
		/// </param>
		/// <returns></returns>
		[PreserveSig]
        int GetNextAssembly(IntPtr pvReserved, out IAssemblyName ppName, UInt32 dwFlags);

		/// <summary>
		/// Resets the enumerator to the first available assembly.
		/// </summary>
		/// <returns></returns>
		[PreserveSig]
		int Reset();

		/// <summary>
		/// Creates a new enumerator in the same state as the current one.
		/// </summary>
		/// <param name="ppEnum">
		/// The address of an IAssemblyEnum reference to the new enumerator.
		/// </param>
		/// <returns></returns>
        [PreserveSig]
		int Clone(
            out IAssemblyEnum ppEnum);
    }
}
