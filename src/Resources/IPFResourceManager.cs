using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;


namespace LanlaNex.Platform.Resources
{
	/// <summary>
	///  Platform Resource Manager interface.   These methods are a replacement of the 
    ///  .net framework ResourceManager class and support resource localization. 
	/// </summary>
	[Guid("F98C3C72-EA82-4f20-B4D4-5B3CF4A15CC8")]
	public interface IPFResourceManager
	{
		#region Resource Messages

		/// <summary>
		/// Loads the String resource of the given resource location for the current UI Culture
		/// <remarks>
		/// In the form of Namespacequalifiedfilename.Resourceidentifier.  For example
		/// for the resource identifier defined in class 
		/// <see cref="LanlaNex.EasiimInterface.XMLDataLib.Exceptions.NodeSchemaInvalidException"/>,
		/// you would pass in ("LanlaNex.EasiimInterface.XMLDataLib.Exceptions.NodeSchemaInvalidException")."
		/// For the exception,do not append the Exception suffix!
		/// </remarks>
		/// </summary>
		/// <returns>
		/// The resource localized for the current UI culture or null if no resources are
		/// found for that resource ID (like we have for Exceptions)
		/// </returns>
		string GetString(Assembly currentAssembly, string currentNamespace, Enum resourceID, CultureInfo culture, Object[] arguments);
        /// <summary>
        /// The extra resourceAssemblyName lets the strings be read from an assembly other than
        /// currentAssembly.
        /// </summary>
        string GetString(Assembly currentAssembly, string currentNamespace, Enum resourceID, CultureInfo culture, Object[] arguments, string resourceAssemblyName);

        // Overload with resourceName type param
        string GetString(Assembly currentAssembly, string currentNamespace, string resourceID, CultureInfo culture, Object[] arguments);
        /// <summary>
        /// A string resourceID lets callers name resources without an enum; the other parameters
        /// match the enum form.
        /// </summary>
        string GetString(Assembly currentAssembly, string currentNamespace, string resourceID, CultureInfo culture, Object[] arguments, string resourceAssemblyName);

		#endregion //Resource Messages
		
		#region Resource Images

		/// <summary>
		/// Loads the Bitmap resource of the given resource location for the current UI Culture
		/// <remarks>
		/// In the form of Namespacequalifiedfilename.Resourceidentifier.  For example
		/// for the resource identifier defined in class 
        /// <see cref="LanlaNex.EasiimInterface.XMLDataLib.Exceptions.NodeSchemaInvalidException"/>,
		/// you would pass in ("LanlaNex.EasiimInterface.SystemUtility.Exceptions.ChildResourceIDsEmptyException")."
		/// For the exception, do not append the Exception suffix!
		/// </remarks>
		/// </summary>
		/// <returns>
		/// The resource localized for the current UI culture or null if no resource is
		/// found for that resource ID (like we have for Exceptions)
		/// </returns>
		Bitmap GetBitmap(Assembly currentAssembly, string currentNamespace, Enum resourceID, CultureInfo culture);
        /// <summary>
        /// Same assembly override as GetString; returns null when no bitmap is found for the ID.
        /// </summary>
        Bitmap GetBitmap(Assembly currentAssembly, string currentNamespace, Enum resourceID, CultureInfo culture, string resourceAssemblyName);

		// Same as the above but for a resourceName type argument
		Bitmap GetBitmap(Assembly currentAssembly, string currentNamespace, string resourceID, CultureInfo culture);
		/// <summary>
		/// String-keyed form of the bitmap lookup, with the assembly override.
		/// </summary>
		Bitmap GetBitmap(Assembly currentAssembly, string currentNamespace, string resourceID, CultureInfo culture, string resourceAssemblyName);

		// Similar methods for Icon resources...

		Icon GetIcon(Assembly currentAssembly, string currentNamespace, Enum resourceID, CultureInfo culture);
        /// <summary>
        /// Icon lookups mirror the bitmap overloads: Enum or string ID, each with and without
        /// resourceAssemblyName.
        /// </summary>
        Icon GetIcon(Assembly currentAssembly, string currentNamespace, Enum resourceID, CultureInfo culture, string resourceAssemblyName);
        /// <summary>
        /// String-keyed icon lookup, with no resource assembly given.
        /// </summary>
        Icon GetIcon(Assembly currentAssembly, string currentNamespace, string resourceID, CultureInfo culture);
        /// <summary>
        /// String-keyed icon lookup, read from the named resource assembly.
        /// </summary>
        Icon GetIcon(Assembly currentAssembly, string currentNamespace, string resourceID, CultureInfo culture, string resourceAssemblyName);

		#endregion //Resource Images
	}
}
