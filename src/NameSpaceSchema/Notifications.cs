namespace LanlaNex.Platform.NameSpaceSchema
{
	/// <summary>
	/// Summary description for Notifications.
	/// </summary>
	public class Notifications : SchemaTypeName
	{
		/// <summary>
		/// Desired Element Name
		/// </summary>
		private const string Name = "/Notifications";

		/// <summary>
		/// NamespaceVersion
		/// </summary>
		public const string NSVersion = "/1.0";

		/// <summary>
		/// Notification Name Space
		/// </summary>
		public const string NameSpace = "urn:www.lanlanex.com/Platform/Notifications/1.0";

		/// <summary>
		/// Constructor
		/// </summary>
		public Notifications()
		{
		}

		/// <summary>
		/// Returns Notification NameSpace
		/// </summary>
		public static string GetNameSpace = "urn:www.lanlanex.com/Platform/Notifications/1.0";

	}
}
