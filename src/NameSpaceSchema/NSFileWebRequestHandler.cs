namespace LanlaNex.Platform.NameSpaceSchema
{
	/// <summary>
	/// Summary description for NSFileWebRequestHandler.
	/// </summary>
	public class NSFileWebRequestHandler : SchemaTypeName
	{
		/// <summary>
		/// Desired Element Name
		/// </summary>
		public const string Name = "urn:www.lanlanex.com/Platform/FileWebRequestHandler";

		/// <summary>
		/// NamespaceVersion
		/// </summary>
		public const string NSVersion = "/1.0";

		/// <summary>
		/// NameSpace for FileWebRequestHandler
		/// </summary>
		public const string FileWebRequestHandlerNameSpace = "urn:www.lanlanex.com/Platform/FileWebRequestHandler/1.0";

		/// <summary>
		/// Constructor
		/// </summary>
		public NSFileWebRequestHandler()
		{
		}
	}
}
