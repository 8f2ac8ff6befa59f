namespace LanlaNex.Platform.Configuration {
	using System;
	using System.Globalization;
	using System.Runtime.InteropServices;
	using System.Xml;
    using LanlaNex.Platform.NameSpaceSchema;

	/// <summary>
	/// Reads and writes the globalization settings in the configuration of a product.
	/// </summary>
	[Guid("ac1306d4-18ee-4d19-b53d-409102690993")]
	public class ConfigGlobalization {
		/// <summary>
		/// Name of the configuration section, and also the query passed to the reader and to
		/// ConfigXPath.
		/// </summary>
		private static readonly string m_QueryString = "globalization";

		// Global Names in File used to set globalization values in configuration files.
		private static readonly string xmlFileEncoding = "fileEncoding";
		private static readonly string xmlRequestEncoding = "requestEncoding";
		private static readonly string xmlResponseEncoding = "responseEncoding";
		private static readonly string xmlCulture = "culture";
		private static readonly string xmlUICulture = "uiCulture";

		/// <summary>
		/// Get the <c>File, Request, Response</c> encodings as well as the culture
		/// configuration information.
		/// </summary>
		/// <param name="appName">
		/// A string containing the name of the product hosting the configuration data.
		/// </param>
		/// <param name="fileEncoding">
		/// A string containing the name of the File Encoding for the product.
		/// An empty string is returned if this value was not set and the invoking code
		/// should use a default value. UTF8 is the recommended default value.
		/// </param>
		/// <param name="requestedEncoding">
		/// A string containing the name of the Request Encoding for the product. An empty
		/// string is returned if this value was not set and the invoking code should use a
		/// default value. UTF8 is the recommended default value.
		/// </param>
		/// <param name="responseEncoding">
		/// A string containing the name of the Response Encoding for the product. An empty
		/// string is returned if this value was not set and the invoking code should use a
		/// default value. UTF8 is the recommended default value.
		/// </param>
		/// <param name="culture">
		/// A string containing the culture to be used in the product. An empty string is
		/// returned if this value was not set and the invoking code should use a
		/// default value.
		/// </param>
		/// <param name="uiCulture">
		/// A string containing the UI culture to be used in the product. An empty string
		/// is returned if this value was not set and the invoking code should use a
		/// default value.
		/// </param>
		public static void GetGlobalization(string appName, out string fileEncoding, out string requestedEncoding,
			out string responseEncoding, out string culture, out string uiCulture) {
			IConfigurationReader configurationReader = Config.GetApplicationConfigurationReader(appName);
			GetGlobalization(configurationReader, out fileEncoding, out requestedEncoding, out responseEncoding, out culture, out uiCulture);
		}

		/// <summary>
		/// Get the <c>File, Request, Response</c> encodings as well as the culture
		/// configuration information.
		/// </summary>
		/// <param name="reader">
		/// An <c>IConfigurationReader</c> for the configuration reader used.
		/// </param>
		/// <param name="fileEncoding">
		/// A string containing the name of the File Encoding for the product.
		/// An empty string is returned if this value was not set and the invoking code
		/// should use a default value. UTF8 is the recommended default value.
		/// </param>
		/// <param name="requestedEncoding">
		/// A string containing the name of the Request Encoding for the product. An empty
		/// string is returned if this value was not set and the invoking code should use a
		/// default value. UTF8 is the recommended default value.
		/// </param>
		/// <param name="responseEncoding">
		/// A string containing the name of the Response Encoding for the product. An empty
		/// string is returned if this value was not set and the invoking code should use a
		/// default value. UTF8 is the recommended default value.
		/// </param>
		/// <param name="culture">
		/// A string containing the culture to be used in the product. An empty string is
		/// returned if this value was not set and the invoking code should use a
		/// default value.
		/// </param>
		/// <param name="uiCulture">
		/// A string containing the UI culture to be used in the product. An empty string
		/// is returned if this value was not set and the invoking code should use a
		/// default value.
		/// </param>
		public static void GetGlobalization(IConfigurationReader reader,
			out string fileEncoding, out string requestedEncoding,
			out string responseEncoding, out string culture, out string uiCulture) {
            // All outputs start as empty strings, so a missing section or attribute yields an
            // empty value, never null.
            XmlNode globalizationNode = reader.GetConfiguration(m_QueryString);
			requestedEncoding = "";
			fileEncoding = "";
			responseEncoding = "";
			culture = "";
			uiCulture = "";

			if ( globalizationNode == null )
				return;

			XmlAttribute attribute = globalizationNode.Attributes[xmlFileEncoding];
			if (attribute != null)
				fileEncoding = attribute.Value;

			attribute = globalizationNode.Attributes[xmlRequestEncoding];
			if (attribute != null)
				requestedEncoding = attribute.Value;

			attribute = globalizationNode.Attributes[xmlResponseEncoding];
			if (attribute != null)
				responseEncoding = attribute.Value;

			attribute = globalizationNode.Attributes[xmlCulture];
			if (attribute != null)
				culture = attribute.Value;

			attribute = globalizationNode.Attributes[xmlUICulture];
			if (attribute != null)
				uiCulture = attribute.Value;
		}

		/// <summary>
		/// Sets the globalization attributes for a product configuration file.
		/// </summary>
		/// <param name="appname">
		/// Name of the application.
		/// </param>
		/// <param name="fileEncoding">
		/// A string for the file encoding.
		/// </param>
		/// <param name="requestedEncoding">
		/// A string for the request encoding.
		/// </param>
		/// <param name="responseEncoding">
		/// A string for the response encoding.
		/// </param>
		/// <param name="culture">
		/// A string for the culture.
		/// </param>
		/// <param name="uiCulture">
		/// A string for the UI culture.
		/// </param>
		/// <param name="nsmngr">
		/// Name Space Manager
		/// </param>
		/// <returns>
		/// A boolean which is true if the configuration file was updated.  False otherwise.
		/// </returns>
		// throws ConfigurationException
		public static bool SetGlobalization(
			string appname, string fileEncoding, string requestedEncoding,
			string responseEncoding, string culture, string uiCulture,
			XmlNamespaceManager nsmngr) {

			// Only attributes that already exist are changed; missing ones are not added, so a
			// value cannot be introduced through this method.
			bool result = false;
            XmlDocument xmldoc = null;

			string qryStr = "";
			string configPath = "";
			try {
				string fn = Config.GetApplicationConfigurationFile(appname);
				xmldoc = ConfigurationUtils.ConfigXmlDocLoader(fn);
                
				qryStr = m_QueryString;
				configPath = ConfigXPath.CreateFullQuery(appname, qryStr);
				
				// A missing globalization node leaves the file untouched and returns false without
				// saving.
				XmlNode node = xmldoc.SelectSingleNode(configPath, nsmngr);
				if (node != null) {
					XmlAttribute attribute;
					attribute = node.Attributes[xmlFileEncoding];
					if (attribute != null)
						attribute.Value = fileEncoding;
					attribute = node.Attributes[xmlRequestEncoding];
					if (attribute != null)
						attribute.Value = requestedEncoding;
					attribute = node.Attributes[xmlResponseEncoding];
					if (attribute != null)
						attribute.Value = responseEncoding;
					attribute = node.Attributes[xmlCulture];
					if (attribute != null)
						attribute.Value = culture;
					attribute = node.Attributes[xmlUICulture];
					if (attribute != null)
						attribute.Value = uiCulture;

					// Set before saving, but any failure in the save or cache clear is rethrown,
					// so false is returned only when the node was absent.
					result = true;
					ConfigurationUtils.ConfigXmlDocSave(fn, appname, xmldoc, nsmngr);
					// The cache is cleared after saving so later reads see the new values.
					Cache.Clear();
				}
			}
			catch(Exception e) {
				result = false;
				String exceptionDiagnostic = string.Format(CultureInfo.InvariantCulture, "Section: {0} Query: {1}", qryStr, configPath);
				// Every failure, including loading the file or a bad query, is wrapped with the
				// section and query for diagnosis.
				throw new ConfigurationException(e, ConfigurationExceptionMessages.Strings.ConfigSetGlobalizationValueFailure, exceptionDiagnostic);
			}

			return result;
		}
	}//public class ConfigGlobalization
}
