using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LanlaNex.Platform.Configuration.Fusion
{
	/// <summary>
	/// Represents a partially or fully specified assembly binding reference.
	/// </summary>
    /// <remarks>
    /// This is COM interface IAssemblyName,
    ///      GUID CD193BC0-B4BC-11D2-9833-00C04FC31D2E
    /// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/fusion/clrInterfaces/iassemblyname.asp
    /// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/fusion/clrapi.asp
    /// </remarks>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
        Guid("CD193BC0-B4BC-11D2-9833-00C04FC31D2E")]
    public interface IAssemblyName
    {
		/// <summary>
		/// Sets one of the IAssemblyName properties to a specified value.
		/// </summary>
		/// <param name="PropertyId">
		/// The property to set. Can be any one of the ASM_NAME values except for the ASM_NAME_NULL_PUBLIC_KEY or
		/// ASM_NAME_NULL_PUBLIC_KEY_TOKEN values.
		/// </param>
		/// <param name="pvProperty">
		/// IntPtr the specified property.
		/// </param>
		/// <param name="cbProperty">
		/// The number of bytes in pvProperty.
		/// </param>
		/// <returns></returns>
        [PreserveSig]
		int SetProperty(ASM_NAME PropertyId, 
            IntPtr pvProperty, 
            UInt32 cbProperty);

        /// <summary>
        /// Gets the specified IAssemblyName property.
        /// </summary>
        /// <param name="PropertyId">
        /// The property to retrieve. Can be any one of the ASM_NAME values.
        /// </param>
        /// <param name="pvProperty">
        /// IntPtr the requested IAssemblyName property.
        /// </param>
        /// <param name="pcbProperty">
        /// On output, the number of bytes in pvProperty.
        /// </param>
        /// <returns></returns>
        [PreserveSig]
		int GetProperty(ASM_NAME PropertyId,  
            IntPtr pvProperty, 
            ref UInt32 pcbProperty);

		/// <summary>
		/// Marks the IAssemblyName object as complete. After finalization, the property values cannot be changed
		/// </summary>
		/// <returns></returns>
		[PreserveSig]
		int Finalize();

        /// <summary>
        /// Returns the display name, appending values in the order of their enumeration in ASM_NAME.
        /// </summary>
        /// <param name="szDisplayName">
        /// A StringBuilder to contain the display name.
        /// </param>
        /// <param name="pccDisplayName">
        /// On input, the size of szDisplayName. On output, the actual size of szDisplayName.
        /// </param>
        /// <param name="dwDisplayFlags">
        /// The ASM_DISPLAY_FLAGS values indicating which parts to include in the display name.
        /// </param>
        /// <returns></returns>
		[PreserveSig]
		int GetDisplayName([Out, 
							MarshalAs(UnmanagedType.LPWStr)] StringBuilder szDisplayName, 
							ref UInt32 pccDisplayName, 
							ASM_DISPLAY_FLAGS dwDisplayFlags);

		/// <summary>
		/// Returns an instance of the assembly specified by the information held in the display name.
		/// </summary>
		/// <param name="refIID">
		/// The COM IID of the interface to use to communicate with the instance.
		/// </param>
		/// <param name="pUnkSink">
		/// IUnknown of an event sink that implements IAssemblyBindSink, or null .
		/// </param>
		/// <param name="pUnkContext">
		/// IUnknown of an AppContext that this instance is placed, or null.
		/// </param>
		/// <param name="szCodeBase">
		/// The absolute URL path of the file containing the manifest. This parameter is optional and can be null.
		/// </param>
		/// <param name="llFlags">
		/// One of the ASM_BINDF enumeration values.
		/// </param>
		/// <param name="pvReserved">
		/// Reserved. Must be NULL.
		/// </param>
		/// <param name="cbReserved">
		/// Reserved. Must be zero.
		/// </param>
		/// <param name="ppv">
		/// On output, the address of a pointer to the created instance.
		/// </param>
		/// <returns></returns>
		[PreserveSig]
		int BindToObject (
			ref Guid refIID,
			[MarshalAs(UnmanagedType.IUnknown)] object pUnkSink,
			[MarshalAs(UnmanagedType.IUnknown)] object pUnkContext,
			[MarshalAs(UnmanagedType.LPWStr)] String szCodeBase,
			Int64 llFlags,
			IntPtr pvReserved,
			UInt32 cbReserved,
			out IntPtr ppv
			);

		/// <summary>
		/// Gets the name of the IAssemblyName object. The name is not the full identity because it does not include version, 
		/// culture, public key token, processor architecture, or retarget values.
		/// </summary>
		/// <param name="lpcwBuffer">
		/// On output, the length of the name in the buffer.
		/// </param>
		/// <param name="pwzName">
		/// On output, the buffer for the name. Contains a StringBuilder initialized with required capacity.
		/// </param>
		/// <returns></returns>
        [PreserveSig]
		int GetName(
            ref UInt32 lpcwBuffer,
			[Out, 
				MarshalAs(UnmanagedType.LPWStr)] StringBuilder pwzName
			);

		/// <summary>
		/// Gets the version of the IAssemblyName object. The version is contained in two 32-bit values.
		/// </summary>
		/// <param name="pdwVersionHi">
		/// On output, the high 32 bits of the version.
		/// </param>
		/// <param name="pdwVersionLow">
		/// On output, the low 32 bits of the version.
		/// </param>
		/// <returns></returns>
        [PreserveSig]
		int GetVersion(
			out UInt32 pdwVersionHi,
			out UInt32 pdwVersionLow
			);

		/// <summary>
		/// Returns a value indicating whether two IAssemblyName objects are equal.
		/// </summary>
		/// <param name="pName">
		/// The IAssemblyName object to compare.
		/// </param>
		/// <param name="dwCmpFlags">
		/// Combination of ASM_CMPF flag values indicating which properties are considered in the comparison.
		/// </param>
		/// <returns></returns>
        [PreserveSig]
		int IsEqual(
			IAssemblyName pName,
			ASM_CMP_FLAGS dwCmpFlags
			);

		/// <summary>
		/// Creates a new IAssemblyName object with the same property values and state as the applicable object
		/// </summary>
		/// <param name="pName">
		/// On output, a reference to an IAssemblyName object identical to the current object.
		/// </param>
		/// <returns></returns>
        [PreserveSig]
		int Clone(
			out IAssemblyName pName
			);
	}
}
