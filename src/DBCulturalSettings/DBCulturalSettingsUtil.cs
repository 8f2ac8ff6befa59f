namespace LanlaNex.Platform.DBCulturalSettings
{
    using System.Xml;
    using System.Globalization;
    using LanlaNex.Platform.Configuration;
    using LanlaNex.Platform.Utility;

    /// <summary>
    /// The DBCulturalSettingsUtil class.
    /// </summary>
    public class DBCulturalSettingsUtil
    {
        // Local constant strings
        const string dbCulturalSettingsNodeName = "dbCulturalSettings";

        /// <summary>
        /// There is no need to create an instance of this class.
        /// </summary>
        private DBCulturalSettingsUtil()
        {
        }

        /// <summary>
        /// Gets the configuration reader initialized with the DBCulturalSettings namespaces.
        /// </summary>
        /// <returns>The Configuration Reader.</returns>
        public static IConfigurationReader GetConfigurationReader()
        {
            string cfgNS = string.Format(
                CultureInfo.InvariantCulture,
                "{0}:{1}",
                dbCulturalSettingsNodeName,
                "urn:www.lanlanex.com/Platform/DBCulturalSettings/1.0");

            // The reader takes an array of namespace declarations; this one holds a single entry.
            string[] nameSpace = {cfgNS};

            // Get the configuration reader for the DBCulturalSettings namespace.
            return Application.GetConfigurationReader(nameSpace);
        }

        /// <summary>
        /// Gets the configuration. This method can be called when the reader
        /// cannot be stored in the reader object for future use.
        /// </summary>
        /// <param name="reader">The configuration reader.</param>
        /// <param name="nodeName">The node name to get the configuration for.</param>
        /// <returns>The configuration as a Xml Node.</returns>
        public static XmlNode GetConfiguration(IConfigurationReader reader, string nodeName)
        {
            ParameterValidator.VerifyNonNull(reader);
            ParameterValidator.VerifyNonNull(nodeName);
            ParameterValidator.VerifyString(nodeName);

            // The path repeats the prefix, so a node name of "Formats" gives
            // "dbCulturalSettings/dbCulturalSettings:Formats".
            string configurationPath = string.Format(
                CultureInfo.InvariantCulture,
                "{0}/{0}:{1}",
                dbCulturalSettingsNodeName,
                nodeName);

            // Pull down from cfg file via configReader
            return reader.GetConfiguration(configurationPath);
        }

        /// <summary>
        /// Gets the configuration. This method can be called when the configuration
        /// reader object is not needed, meaning that this method will create a 
        /// configuration reader internally.
        /// </summary>
        /// <param name="nodeName">Name of the node.</param>
        /// <returns>The configuration as an xml node.</returns>
        public static XmlNode GetConfiguration(string nodeName)
        {
            ParameterValidator.VerifyNonNull(nodeName);
            ParameterValidator.VerifyString(nodeName);

            // A new reader is built on every call, so callers that look up several nodes can keep
            // one reader and pass it to the two-argument overload instead.
            IConfigurationReader reader = DBCulturalSettingsUtil.GetConfigurationReader();

            // NOTE: The reader object may be null for unit tests.
            if (reader == null)
            {
                // A missing reader yields null rather than an exception, and callers must handle
                // that null.
                return null;
            }

            return DBCulturalSettingsUtil.GetConfiguration(reader, nodeName);
        }

        /// <summary>
        /// Gets the object from <see cref="IConfigurationReader"/> passed in.
        /// </summary>
        /// <param name="nodeName">Name of the node for which object is required.</param>
        /// <returns>An instance of the object.</returns>
        public static object GetObjectFromConfiguration(string nodeName)
        {
            ParameterValidator.VerifyNonNull(nodeName);
            ParameterValidator.VerifyString(nodeName);

            // Get the configuration first.
            XmlNode xmlNode = DBCulturalSettingsUtil.GetConfiguration(nodeName);

            // Return null if no configuration found.
            if (xmlNode == null)
            {
                // Absent configuration is reported as null and no instance is created.
                return null;
            }

            // Use this to resolve to a concreted class.
            return global::LanlaNex.Platform.ClassFactory.GetObjectInstance(
                global::LanlaNex.Platform.Application.Name,
                xmlNode);
        }

    }
}
