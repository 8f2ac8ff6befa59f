using System; 
using System.Xml;
using System.Globalization;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// ConfigDataArea
	/// </summary>
	public class ConfigDataArea
	{
		/// <summary>
		/// Namespace bound to the "conn" prefix that m_QueryFormat uses; the reader or manager must
		/// map that prefix before the query runs.
		/// </summary>
		private static readonly string m_configNamespace="urn:www.lanlanex.com/Platform/Connections/1.0";
		/// <summary>
		/// {0} is the data-area name, inserted verbatim. A name holding a single quote breaks the
		/// XPath.
		/// </summary>
		private static readonly string m_QueryFormat = "conn:dataAreas/conn:dataArea[@name='{0}']/conn:tableowner";

		/// <summary>
		/// GetValue(appname, connName)
		/// </summary>
		/// <param name="appname">Application being configured</param>
		/// <param name="connName">connection that is used to connect to the database</param>
		/// <param name="nsmngr">namespace manager</param>
		/// <returns>string</returns>
		public static string GetValue(string appname, string connName, XmlNamespaceManager nsmngr)
		{
			IConfigurationReader reader = Config.GetApplicationConfigurationReader(appname);
            reader.AddNamespace("conn", m_configNamespace);
			return GetValue(reader, appname, connName, nsmngr);
		}

		/// <summary>
		/// GetValue(_reader, appname, connName)
		/// </summary>
		/// <param name="reader">configuration reader</param>
		/// <param name="appname">Application being configured</param>
		/// <param name="connName">connection that is used to connect to the database</param>
		/// <param name="nsmngr">namespace manager</param>
		/// <returns>string</returns>
		public static string GetValue(IConfigurationReader reader, string appname, string connName, XmlNamespaceManager nsmngr)
		{
			// An empty string, not null, comes back when no tableowner node matches.
			string tableOwner = "";
			string query =  string.Format(CultureInfo.InvariantCulture, m_QueryFormat, connName);
			XmlNode result = reader.GetConfiguration(query);
			if (result != null)
			{
				// InnerXml is used, so markup inside the node comes back as raw text.
				tableOwner = result.InnerXml;
			}
			return tableOwner;
		}

		/// <summary>
		/// SetValue(appname, connName, tableOwner, nsmngr)
		/// </summary>
		/// <param name="appname">Application being configured</param>
		/// <param name="connName">connection that is used to connect to the database</param>
		/// <param name="tableOwner">table owner</param>
		/// <param name="nsmngr">namespace manager</param>
		/// <returns>bool</returns>
		public static bool SetValue(string appname, string connName, string tableOwner, XmlNamespaceManager nsmngr)
		{
			bool result=false;

			string configFile;
			XmlDocument xmldoc;
			System.Xml.XmlAttribute attr;
			string section="";

			string xpath="";

			try
			{
				configFile = Config.GetApplicationConfigurationFile(appname);
				xmldoc=ConfigurationUtils.ConfigXmlDocLoader(configFile);

				NameTable nt = new NameTable();
				XmlNamespaceManager namespaceManager=new XmlNamespaceManager(nt);
				namespaceManager.AddNamespace("conn", m_configNamespace);

				section =  string.Format(CultureInfo.InvariantCulture, m_QueryFormat, connName);
				// The relative section query is widened to a full path under the application's
				// root before it runs against the raw document.
				xpath = ConfigXPath.CreateFullQuery(appname, section);
				
				string.Format(CultureInfo.InvariantCulture, "Config.XPath={0}", xpath);
				XmlNode node = xmldoc.SelectSingleNode(xpath, namespaceManager);

				if (node != null)
				{					
					// The stored value is plain text, so the encrypted flag is reset to "false".
					attr=node.Attributes[Config.xmlEncrypted];
					if (null != attr)
						attr.Value="false";
					node.InnerText = tableOwner;
					ConfigurationUtils.ConfigXmlDocSave(configFile, appname, xmldoc, nsmngr);		
					// Cached configuration would otherwise keep serving the old table owner.
					Cache.Clear();
					result=true;
				}
			} 		
			catch (Exception e)
			{
				result = false;
				string message = string.Format(CultureInfo.InvariantCulture, "Section: {0} Query: {1}", section, xpath);
				throw new ConfigurationException(e, ConfigurationExceptionMessages.Strings.CannotSetConfigurationData , new object[] {message});
			}
			return result;		
		}
	}
}
