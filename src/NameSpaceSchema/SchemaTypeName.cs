namespace LanlaNex.Platform.NameSpaceSchema
{
	/// <summary>
	/// Provides URN identification to applications that require a location of the schema and the name.
	/// </summary>
	public abstract class SchemaTypeName
	{
		/// <summary>
		/// Provides the base-url to all URNs.
		/// </summary>
		private const string BaseURN = "urn:www.lanlanex.com";

		/// <summary>
		/// Provides the base-nameroot to the Platform subsystem URN.
		/// </summary>
		private const string Platform = BaseURN + "/Platform";

		/// <summary>
		/// Provides access to the basic root of the Platform subsystem URN.
		/// </summary>
		public const string BaseName = Platform;

		// Provides a URN identifying no nameroot, intended to be used by systems to identify a programming error.
		// This URN should never be actually used.
		public const string NoNameSpace = "NoNamespace";
	}

	/// <summary>
	/// MHP Base Configuration
	/// </summary>
	public class Configuration : SchemaTypeName
	{
		public const string Name = "/Configuration";

		public const string NSVersion = "/1.0";

		public const string NameSpace = BaseName + Name + NSVersion;

		/// <summary>
		/// A mutable static copy of NameSpace; the const is compiled into callers but this value is
		/// read when it runs.
		/// </summary>
		public static string GetNameSpace = NameSpace;

		/// <summary>
		/// Same value as NameSpace.
		/// </summary>
		public const string ConfigurationSchema = BaseName + Name + NSVersion;

		/// <summary>
		/// WebConfiguration System Namespace URN
		/// </summary>
		public const string WebConfigurationSysNameSpace = BaseName + Name + "/WebConfigurationSys" + NSVersion;

		/// <summary>
		/// WebConfiguration User Namespace URN
		/// </summary>
		public const string WebConfigurationUserNameSpace = BaseName + Name + "/WebConfigurationUser" + NSVersion;

		/// <summary>
		/// Configuration Namespace URN
		/// </summary>
		public const string ConfigurationNameSpace = BaseName + Name + "/Configuration" + NSVersion;

		/// <summary>
		/// Configuration Manager Namespace URN
		/// </summary>
		public const string ConfigurationManagerNameSpace = BaseName + Name + "/ConfigurationManager" + NSVersion;

		/// <summary>
		/// Configuration Service Namespace URN
		/// </summary>
		public const string ConfigurationServiceNameSpace = BaseName + Name + "/ConfigurationService" + NSVersion;
	}
}
