namespace LanlaNex.Platform.Configuration
{
	using System.Xml;

	/// <summary>
	/// This class encapsulates the access to manage security configuration.
	/// </summary>
	public class Security
	{
		/// <summary>
		/// Constructor of the Security configuration class
		/// </summary>
		public Security(){}

		/// <summary>
		/// Sets the default security domain
		/// </summary>
		/// <param name="securityDomain">The desired default domain.</param>
		public void SetDefaultSecurityDomain(string securityDomain)
		{
            // The configuration file is chosen by the current application name.
            string applicationName = LanlaNex.Platform.Application.Name;
            string fileName = Config.GetApplicationConfigurationFile(applicationName);
			XmlDocument doc = ConfigurationUtils.ConfigXmlDocLoader(fileName);

			string query = ConfigXPath.CreateFullQuery(applicationName, "security:auth/security:DefaultSecurityDomain");

			XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
			nsmgr.AddNamespace("security", "urn:www.lanlanex.com/Platform/Security/Authentication/1.0");

			XmlNode node = doc.SelectSingleNode(query, nsmgr);
			// When the element is absent nothing is created or saved, and the call has no effect.
			if (node != null) 
			{
				node.InnerText = securityDomain;
				// The file is saved before the cache is cleared so later reads pick up the new
				// value from disk.
				ConfigurationUtils.ConfigXmlDocSave(fileName, applicationName, doc, null);
				// Clear the cache so other parts of the application will be aware of the 
				// change.
				Cache.Clear();
			}
		}

		/// <summary>
		/// Gets the default security domain as a string.
		/// </summary>
		/// <returns>The default security domain</returns>
		public string GetDefaultSecurityDomain()
		{
            string applicationName = LanlaNex.Platform.Application.Name;

			string fileName = Config.GetApplicationConfigurationFile(applicationName);
			XmlDocument doc = ConfigurationUtils.ConfigXmlDocLoader(fileName);
					
			string query = ConfigXPath.CreateFullQuery(applicationName, "security:auth/security:DefaultSecurityDomain");

			XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
			nsmgr.AddNamespace("security", "urn:www.lanlanex.com/Platform/Security/Authentication/1.0");

			XmlNode node = doc.SelectSingleNode(query, nsmgr);
			if (node != null) 
			{
				return node.InnerText;
			}

			// Null means the element is absent, as distinct from an empty domain.
			return null;
		}
	}
}
