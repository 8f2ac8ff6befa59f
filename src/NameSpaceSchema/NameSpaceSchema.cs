namespace LanlaNex.Platform.NameSpaceSchema
{
    /// <summary>
    /// Define the Name space and Schema used by logger module.
    /// Derived from SchemaTypeName.
    /// </summary>
    public class Logger : SchemaTypeName
    {
        private const string Name = "/Logger";
        public const string NSVersion = "/1.0";
        public const string NameSpace = "urn:www.lanlanex.com/Platform/Logger/1.0";
        /// <summary>
        /// Static field, not const, so callers read it at run time and it can be reassigned; it
        /// starts equal to NameSpace.
        /// </summary>
        public static string GetNameSpace = NameSpace;
    }

    /// <summary>
    /// Define the Name space and Schema used by eventing module.
    /// Derived from SchemaTypeName.
    /// </summary>
    public class Eventing : SchemaTypeName
    {
        private const string Name = "/Eventing";
        public const string NSVersion = "/1.0";
        public const string NameSpace = "urn:www.lanlanex.com/Platform/Eventing/1.0";
        /// <summary>
        /// WS-Addressing and WS-Eventing namespace URIs from the 2004/08 drafts; XML documents
        /// match against these exact strings.
        /// </summary>
        public const string WSA = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        public const string WSA_PREFIX = "wsa";
        public const string WSE = "http://schemas.xmlsoap.org/ws/2004/08/eventing";
        public const string WSE_PREFIX = "wse";
        /// <summary>
        /// Same value as NameSpace, but paired with the "pfe" prefix for documents that use a
        /// prefix.
        /// </summary>
        public const string PFE = "urn:www.lanlanex.com/Platform/Eventing/1.0";
        public const string PFE_PREFIX = "pfe";
        public static string GetNameSpace = NameSpace;
    }
}
