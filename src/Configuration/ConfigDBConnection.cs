/*
 * Turns named database connection entries in an application's XML configuration into ready
 * connection strings, and writes such entries back. Each read overload gets a reader for the
 * application and ends in the eight-argument GetConnectionString. That method finds the
 * dbconnection element by name and takes either its raw text or its connection child with user,
 * password and database values. It then reads the type, assembly and class attributes and fills
 * the %NAME% placeholders through ParseConnectionString. SetConnectionString loads the
 * application's configuration file, rewrites the matching element in place, saves it and clears
 * Cache.
 */
using System;
using System.Configuration;
using System.Xml;
using System.Globalization;
using System.Runtime.InteropServices;
using LanlaNex.Platform.Diagnostics;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// Reads and updates named database connection strings in the configuration.
	/// </summary>
    [GuidAttribute("ad37afa2-f23f-4a12-96ca-d6a562b0fe32")]
	public class ConfigDBConnection
	{
        /// <summary>
        /// Placeholder names; ParseConnectionString wraps each in percent signs, so "USER" matches
        /// the text %USER% in a connection string.
        /// </summary>
        private static readonly string variableCOMPUTERNAME = "COMPUTERNAME";
        private static readonly string variableUSER = "USER";
        private static readonly string variablePASSWORD = "PASSWORD";
        private static readonly string variableDATABASE = "DATABASE";
        /// <summary>
        /// Attribute names read from the dbconnection element itself, not from its children.
        /// </summary>
        private static readonly string connectionTypeAttr = "type";
        private static readonly string connectionClassAttr = "class";
        private static readonly string connectionAsmblyAttr = "assembly";
        private static readonly string m_QueryString = "dbconnections/dbconnection[@name = '{0}']";

        // Parse a connection string
        public static string ParseConnectionString(string connectionString, string user, string password, string database)
        {
            // Replace the computer name placeholder in the connection string
            connectionString = connectionString.Replace(string.Format(CultureInfo.InvariantCulture, "%{0}%", variableCOMPUTERNAME), Environment.GetEnvironmentVariable(variableCOMPUTERNAME));
            // A null or empty value leaves its placeholder untouched, so "User Id=%USER%" stays
            // literal when no user is known.
            if (user != null && 0 < user.Length)
                connectionString = connectionString.Replace(string.Format(CultureInfo.InvariantCulture, "%{0}%", variableUSER), user);
            if (password != null && 0 < password.Length)
                connectionString = connectionString.Replace(string.Format(CultureInfo.InvariantCulture, "%{0}%", variablePASSWORD), password);
            if (database != null && 0 < database.Length)
            {
                // Database is special in that it could contain the computername
                database = database.Replace(string.Format(CultureInfo.InvariantCulture, "%{0}%", variableCOMPUTERNAME), Environment.GetEnvironmentVariable(variableCOMPUTERNAME));
                connectionString = connectionString.Replace(string.Format(CultureInfo.InvariantCulture, "%{0}%", variableDATABASE), database);
            }
            return connectionString;
        }

        // Public static method to retrieve and process a named DB connection string from the platform
        // configuration setting
        public static string GetConnectionString(string appName, string connName, out string connType)
        {
            // Passing null for user, password and database lets the values stored in the
            // configuration be used.
            IConfigurationReader reader = Config.GetApplicationConfigurationReader(appName);
            return GetConnectionString(reader, connName, null, null, null, out connType);
        }

        /// <summary>
        /// Non-null caller values win over the configuration's children; null ones fall back to
        /// them.
        /// </summary>
        public static string GetConnectionString(string appName, string connName, string user, string password, string database, out string connType)
        {
            IConfigurationReader reader = Config.GetApplicationConfigurationReader(appName);
            return GetConnectionString(reader, connName, user, password, database, out connType);
        }

        // Public static method to retrieve and process a named DB connection string from the platform
        // configuration setting
        public static string GetConnectionString(string appName, string connName, out string connType, out string assemblyName, out string className)
        {
            IConfigurationReader reader = Config.GetApplicationConfigurationReader(appName);
            return GetConnectionString(reader, connName, null, null, null, out connType, out assemblyName, out className);
        }

        public static string GetConnectionString(string appName, string connName, string user, string password, string database, out string connType, out string assemblyName, out string className)
        {
            IConfigurationReader reader = Config.GetApplicationConfigurationReader(appName);
            return GetConnectionString(reader, connName, user, password, database, out connType, out assemblyName, out className);
        }

        /// <summary>
        /// Same lookup, with the assembly and class names dropped.
        /// </summary>
        public static string GetConnectionString(IConfigurationReader reader, string connName, string user, string password, string database, out string connType)
        {
            connType = null;
            string assemblyName;
            string className;

            return GetConnectionString(reader, connName, user, password, database, out connType, out assemblyName, out className);
        }

		// This is the core implementation of the connection string retrieval. All other methods
		// call into this method.
        public static string GetConnectionString(IConfigurationReader reader, string connName, string user, string password, string database, out string connType, out string assemblyName, out string className)
        {
            // Out values stay null when the matching attribute is absent.
            connType = null;
            assemblyName = null;
            className = null;
            // This query will match the node that contains the specific
			// database connection information.
			string query = String.Format(CultureInfo.InvariantCulture, m_QueryString, connName);
            // A missing element gives null, while an element with empty text still goes through
            // parsing and gives an empty string.
            XmlNode connNode = reader.GetConfiguration(query);
            if (connNode == null)
                return null; // Not the same as an empty node
            string connection;

            // The default version of a connection string is just a raw string
			XmlNode conn = connNode.SelectSingleNode(Config.xmlConnection);
            // Without a connection child the element's whole inner text is the string, and the
            // user, password and database children are not read; only caller values can fill
            // placeholders.
            if (conn == null)
                connection = connNode == null ? null : connNode.InnerText;
            else
            {
                // It's the newer style connection string that contains elements
				// that reference the connection strings composition
                connection = conn.InnerText;
                // Only null counts as not supplied; an empty string skips the lookup here, and
                // ParseConnectionString then ignores it, leaving %USER% in the result.
                if (user == null)
                {
                    XmlNode subNode = connNode.SelectSingleNode(Config.xmlUserName);
                    if (subNode != null)
                    {
                        XmlAttribute att = subNode.Attributes[Config.xmlEncrypted];
                        user = subNode.InnerText;
                    }
                }
                if (password == null)
                {
                    XmlNode subNode = connNode.SelectSingleNode(Config.xmlPassword);

                    if (subNode != null)
                    {
                        XmlAttribute att = subNode.Attributes[Config.xmlEncrypted];
                        password = subNode.InnerText;
                    }
                }
                if (database == null)
                {
                    XmlNode subNode = connNode.SelectSingleNode(Config.xmlDatabase);
                    if (subNode != null)
                    {
                        XmlAttribute att = subNode.Attributes[Config.xmlEncrypted];
                        database = subNode.InnerText;
                    }
                }
            }

            // Get the connection type and the class and assembly if present
            XmlAttribute type = connNode.Attributes[connectionTypeAttr];
            // These attributes are read in both the raw and the composed style.
            if (type != null)
                connType = type.Value;
            XmlAttribute assemblyAttribute = connNode.Attributes[connectionAsmblyAttr];
            if (assemblyAttribute != null)
                assemblyName = assemblyAttribute.Value;
            XmlAttribute classAttribute = connNode.Attributes[connectionClassAttr];
            if (classAttribute != null)
                className = classAttribute.Value;
            // Return the specific connection string for that node.
			return ParseConnectionString(connection, user, password, database);
        }

        // Static method to update connection string
        public static bool SetConnectionString(string appname, string connName, string user, string password, string database, string connectionString, string connType, XmlNamespaceManager nsmngr)
        {
            // Returns false only when no element has that name; every exception is rethrown as a
            // ConfigurationException.
            bool bRet = false;
            string config, sectionPath;

            XmlDocument doc;
            string query = "";
            string fullQuery = "";
            try
            {
                config = Config.GetApplicationConfigurationFile(appname);
                doc = ConfigurationUtils.ConfigXmlDocLoader(config);

                // Obtain the XmlNode that we are about to modify
                query = string.Format(CultureInfo.InvariantCulture, m_QueryString, connName);
                // The relative query is combined with the application name into a document-level
                // path; nsmngr resolves any prefixes it uses.
                fullQuery = ConfigXPath.CreateFullQuery(appname, query);
                XmlNode node = doc.SelectSingleNode(fullQuery, nsmngr);

                // Check if properly retrieved
                if (node != null)
                {
                    // Update the type attribute
                    XmlAttribute attr = node.Attributes[Config.xmlConnectionType];
                    // An existing type attribute is overwritten, but none is created when it is
                    // missing.
                    if (null != attr)
                        attr.Value = connType;

                    // Update the connection
                    XmlNode subNode = node.SelectSingleNode(Config.xmlConnection);
                    if (null != subNode)
                    {
                        attr = subNode.Attributes[Config.xmlEncrypted];
                        // The values written are plain text, so any encrypted flag is reset to
                        // "false" to keep readers from treating them as encrypted.
                        if (null != attr)
                            attr.Value = "false";
                        subNode.InnerText = connectionString;
                    }

                    // Update the username
                    subNode = node.SelectSingleNode(Config.xmlUserName);
                    // Unlike the connection child, this child is not checked for null; a missing
                    // one ends in the catch below before anything is saved.
                    attr = subNode.Attributes[Config.xmlEncrypted];
                    if (null != attr)
                        attr.Value = "false";
                    subNode.InnerText = user;

                    // Update the password
                    subNode = node.SelectSingleNode(Config.xmlPassword);
                    attr = subNode.Attributes[Config.xmlEncrypted];
                    if (null != attr)
                        attr.Value = "false";
                    subNode.InnerText = password;

                    // Update the database
                    subNode = node.SelectSingleNode(Config.xmlDatabase);
                    attr = subNode.Attributes[Config.xmlEncrypted];
                    if (null != attr)
                        attr.Value = "false";
                    subNode.InnerText = database;

                    // Save the resulting document
                    ConfigurationUtils.ConfigXmlDocSave(config, appname, doc, nsmngr);
                    Cache.Clear();
                    bRet = true;
                }
            }
            catch (Exception e)
            {
                bRet = false;
                // Both query texts are empty strings if the failure happened before they were
                // built, e.g. while loading the file.
                sectionPath = "Section: " + query + " Query: " + fullQuery;
                throw new ConfigurationException(e, ConfigurationExceptionMessages.Strings.ConfigDBConnection,sectionPath);
            }
            return bRet;
        }
	}
}
