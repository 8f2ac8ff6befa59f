namespace LanlaNex.Platform.NameSpaceSchema
{
	/// <summary>
	/// The Report class containing all the namespace constants
	/// </summary>
	public class Report : SchemaTypeName
	{		
		/// <summary>
		/// Name already starts with the same urn prefix, so NameSpace repeats it, giving a value of
		/// the form urn:.../Platform urn:.../Platform/Report/1.0 without a space.
		/// </summary>
		private const string Name="urn:www.lanlanex.com/Platform/Report";
		
		public const string NSVersion="/1.0";
		
		//new updated namespace separated out name and version
		public const string NameSpace="urn:www.lanlanex.com/Platform"+Name+NSVersion;//don't put space around "+" because resource id don't take space

		// Reserve for future use, all the sub-namespace should be put under here

		public const string ReportTypeNameSpace = Name +"/ReportType/1.0";

		public const string ReportSystemObjectNameSpace = Name +"/ReportSystemObject/1.0";

        /// <summary>
        /// A static field, not a constant, so it can be reassigned at run time.
        /// </summary>
        public static string GetNameSpace = Report.NameSpace;
	}
}
