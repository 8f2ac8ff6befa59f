namespace LanlaNex.Platform.NameSpaceSchema
{
	/// <summary>
	/// Code Documenattion Framework rules schema type names.
	/// </summary>
	public class NSDocumentationFramework : SchemaTypeName
	{
        /// <summary>
        /// The unversioned name of the documentation framework namespace.
        /// </summary>
        public const string Name = "urn:www.lanlanex.com/Platform/DocumentationFramework";

        /// <summary>
        /// The version of this namespace.
        /// </summary>
        public const string NSVersion = "/1.0";

        /// <summary>
        /// The versioned documentation framework namespace.
        /// </summary>
        public const string DocumentationFrameworkNameSpace = "urn:www.lanlanex.com/Platform/DocumentationFramework" + "/1.0";
	}
}
