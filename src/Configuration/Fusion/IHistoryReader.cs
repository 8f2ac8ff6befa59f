using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LanlaNex.Platform.Configuration.Fusion
{
	/// <summary>
	/// Provides access to the history information logged in a LOADCTX_INFO entry for the current LoadContext
	/// </summary>
	/// <remarks>Refer to MSDN LoadContext events for additional information on the underlying class/struct LOADCTX_INFO
    /// This is COM interface IHistoryReader,
    ///     GUID 1D23DF4D-A1E2-4B8B-93D6-6EA3DC285A54.
    /// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/fusion/clrapi.asp
    /// </remarks>
	[ComImport, 
	Guid("1D23DF4D-A1E2-4B8B-93D6-6EA3DC285A54"),
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IHistoryReader
	{
        ///<summary>Gets the complete path to the .config file.</summary>
        /// <param name="wzFilePath">
        /// StringBuilder to contain the file path on exit.
        /// </param>
        /// <param name="pdwSize">
        /// The length of the file path to be retrieved.
        /// </param>
        [PreserveSig]
		int GetFilePath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder wzFilePath, 
			ref uint pdwSize);

        ///<summary>Gets the logical application name under whose context an assembly load or
        ///attempt to load an assembly was received. At present, the Assembly Binding events are logged 
        ///under the same ETW provider ID: GUID{2e5ba47d-0dc2-4930-8006-e7563e159818}.”</summary>
        /// <param name="wzAppName">
        ///StringBuilder to contain the application name on exit.
        /// </param>
        /// <param name="pdwSize">
        ///The length of the application name.
        /// </param>
        [PreserveSig]
        int GetApplicationName([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder wzAppName, 
			ref uint pdwSize);

        ///<summary>Gets the module that the shim invoked at host start up”</summary>
        ///<param name="wzExePath">The path to the module
        /// StringBuilder to contain the module path on exit.
        /// </param>
        /// <param name="pdwSize">
        ///The length of the module path.
        /// </param>
        [PreserveSig]
        int GetEXEModulePath([Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder wzExePath, 
			ref uint pdwSize);
		
        ///<summary>Gets a count of the assembly activations logged in the assembly loading
        ///history.</summary>
		void GetNumActivations(out uint pdwNumActivations);

        ///<summary>Gets the timestamp of each assembly loading operation that is logged in the
        ///assembly loading history.</summary>
		void GetActivationDate(uint dwIdx, out long pftDate);

        ///<summary>Gets the version of the Microsoft .NET Framework that was loaded in the
        ///relevant activation instance.</summary>
        [PreserveSig]
		int GetRunTimeVersion(ref long pftActivationDate, [Out, 
				 MarshalAs(UnmanagedType.LPWStr)] 
			StringBuilder wzRunTimeVersion, ref uint pdwSize);

        ///<summary>Gets the number of assemblies loaded in the specified activation instance.</summary>
		void GetNumAssemblies(ref long pftActivationDate, out uint pdwNumAsms);

        ///<summary>Gets the IHistoryAssembly Interface for a specified assembly.</summary>
		void GetHistoryAssembly(ref long pftActivationDate, 
			uint dwIdx, 
			[Out, MarshalAs(UnmanagedType.IUnknown)]out object ppHistAsm);
	}
}
