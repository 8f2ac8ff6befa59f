namespace LanlaNex.Platform.NameSpaceSchema
{
	/// <summary>
	/// Diagnostic schema type names.
	/// </summary>
	public class Diagnostic : SchemaTypeName
	{
		/// <summary>
		/// This is the name segment for this schema.
		/// </summary>
		public const string Name = "/Diagnostic";

		/// <summary>
		/// This is the version for this namespace.
		/// </summary>
		public const string NSVersion = "/1.0";

        /// <summary>
        /// This is the qualified namespace definition for this schema.
        /// </summary>
        public const string NameSpace = "urn:www.lanlanex.com/Platform" + Name + NSVersion;

        /// <summary>
        /// This is the name space for the Diagnostic namespace.  XPath references to Event 
        /// elements or any other elements in the Diagnostic/Event namespace needs to reference 
        /// this variable to access the Diagnostic/Event namespace.
        /// </summary>
        public const string DiagnosticSchema = NameSpace;

        /// <summary>
        /// This is the name space for the LoggerWebAppender namespace. XML elements and attributes 
        /// that are in the LoggerWebAppender space use this variable to validate their input to
        /// be a valid LoggerWebAppender namespace.
        /// </summary>
        public const string LoggerWebAppenderNameSpace = "urn:www.lanlanex.com/Platform" + Name + "/LoggerWebAppender" + NSVersion;

        /// <summary>
        /// This is the name space for the DiagnosticManager namespace.  XML elements and
        /// attributes that are in the DiagnosticManager space use this variable to validate
        /// their input to be a valid DiagnosticManager namespace.
        /// </summary>
        public const string DiagnosticManagerNameSpace = "urn:www.lanlanex.com/Platform" + Name + "/DiagnosticManager" + NSVersion;

        /// <summary>
        /// This is the name space for the DiagnosticService namespace.  XML elements and
        /// attributes that are in the DiagnosticService space use this variable to validate
        /// their input to be a valid DiagnosticService namespace.
        /// </summary>
        public const string DiagnosticServiceNameSpace = "urn:www.lanlanex.com/Platform" + Name + "/DiagnosticService" + NSVersion;

		/// <summary>
		/// Get the name space for this application.
		/// </summary>
		public static string GetNameSpace = NameSpace;		
	}
}
