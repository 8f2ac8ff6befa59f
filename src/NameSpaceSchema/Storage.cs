namespace LanlaNex.Platform.NameSpaceSchema
{
    /// <summary>
    /// Holds the constant value that is needed for this Namespace.
    /// This should be used in all places in the code, where a 
    /// reference to this Namespace is needed.
    /// </summary>
    public class Storage : SchemaTypeName
    {
        /// <summary>
        /// Properly cased form of the namespace.
        /// </summary>
        public const string Name = "urn:www.lanlanex.com/Platform/Storage";

        /// <summary>
        /// NameSpace version currenly in use.
        /// </summary>
        public const string NSVersion = "/1.0";

        /// <summary>
        /// Namespace currently in use.
        /// </summary>
        public const string NameSpace = Name + NSVersion;

        /// <summary>
        /// Storage Schema namespace.
        /// </summary>
        public const string StorageSchema = "urn:www.lanlanex.com/Platform/Storage/1.0";

        /// <summary>
        /// Concurrency Check namespace.
        /// </summary>
        public const string ConcurrencyCheckNamespace = "urn:www.lanlanex.com/Platform/Storage/Concurrency/1.0";

        /// <summary>
        /// This is used by the SchemaTypeName base class.
        /// This is essentially a quick way to get the Namespace
		/// without having to use new to access the property.
        /// Use this to access the namespace at any time. 
        /// </summary>
        public static string GetNameSpace = NameSpace;

    }
}
