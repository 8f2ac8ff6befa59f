#region Using Directives
using System;
using System.Globalization;
using System.Xml;
using LanlaNex.Platform.Diagnostics;
#endregion

namespace LanlaNex.Platform.Configuration {
  /// <summary>
  /// This class handles the retrieval of configuration data from a local object registered
  /// with <see cref="LanlaNex.Platform.Config"/>
  /// </summary>
  class LocalConfigurationReader : IConfigurationReader, INamespaceManager {
    string application;
    private INamespaceManager manager;
    /// <summary>
    /// Constructs configuration manager for the default application or current executable
    /// </summary>
    public LocalConfigurationReader() {
      this.application = "";
      this.manager = new NamespaceManager();
    }
    /// <summary>
    /// Constructs configuration manager for the given application
    /// </summary>
    /// <param name="application">The application to load the configuration information for</param>
    public LocalConfigurationReader(string application) {
      this.application = (application == null) ? "" : application;
      this.manager = new NamespaceManager();
    }
    #region IConfigurationReader Members
    /// <summary>
    /// Return the specified configuration section
    /// </summary>
    /// <param name="section">The section to retrieve from the config file, specified as a tree
    /// where each level in the tree is a backslash-delimited section
    /// </param>
    /// <returns>An XmlNode object representing the retrieved node</returns>
    /// <exception cref="ConfigurationException"><list type="bullet">
    ///  <item><'"{0}\{1}" is not the expected platform configuration version and may be from a
    ///    newer version of the platform and not compatible with this one.</item>
    ///  <item>section is a required parameter. Please add a section to your call to the configuration
    ///    manager.</item>
    ///  </list></exception>
    XmlNode IConfigurationReader.GetConfiguration(string section) {
      // Null is returned, not an error, when no local handler or no node is registered.
      ConfigurationTrace.ConfigurationProgressLogger.LogDebug("ConfigurationReader:GetConfiguration Section='{0}'", section);
      ConfigurationSectionHandler hdlr = Config.GetLocalConfigurationHandler();
      if (hdlr == null) {
        return null;
      }

      XmlNode node = hdlr.XmlNode;
      if (node == null) {
        return null;
      }

      string xPathQuery;
      // When the configuration has a namespace, the prefix is registered to it and the query uses
      // prefixed names; without this, unprefixed steps would not match namespaced elements.
      if (string.Empty != node.NamespaceURI) {
        manager.NamespaceManager.AddNamespace(Config.xmlConfigurationPrefix, node.NamespaceURI);
        xPathQuery = ConfigXPath.CreateFullQuery(this.application, section, true);
      } else {
        xPathQuery = ConfigXPath.CreateFullQuery(this.application, section);
      }
      ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:GetConfiguration xPathQuery='{0}'", xPathQuery);
      return node.SelectSingleNode(xPathQuery, this.manager.NamespaceManager);
    }

    /// <summary>
    /// Return the configuration values for a specified configuration secion
    /// </summary>
    /// <param name="section">The section to retrieve from the config file, specified as a tree
    /// where each level in the tree is a backslash-delimited section
    /// </param>
    /// <returns>A string containing the value of the configuration value - enumerated types will
    /// be converted into a string where the value is the same as the enumerated label - e.g.
    /// a configuration specifying 'Critical' will be converted into a string with the value of 'Critical'
    /// </returns>
    /// <exception cref="ConfigurationException"><list type="bullet">
    ///  <item><'"{0}\{1}" is not the expected platform configuration version and may be from a
    ///    newer version of the platform and not compatible with this one.</item>
    ///  <item>section is a required parameter. Please add a section to your call to the configuration
    ///    manager.</item>
    ///  </list></exception>
    string IConfigurationReader.GetConfigurationValue(string section) {
      XmlNode node = ((IConfigurationReader)this).GetConfiguration(section);
      if (node != null) {
        return node.InnerText;
      }
      return null;
    }


    /// <summary>
    /// Return the specified configuration section for the given node
    /// </summary>
    /// <param name="node">Returned by <see cref="resultsUp"/>method</param>
    /// <returns>The results of the query going up the tree from current last call</returns>
    public XmlNode GetConfigNode(string section, XmlNode node) {
      if (node != null) {
        if ((string.Empty != node.NamespaceURI) && (-1 == section.IndexOf(":", StringComparison.Ordinal))) {
          section = String.Format(CultureInfo.InvariantCulture, "{0}:{1}", Config.xmlConfigurationPrefix, section);
        }
        return node.SelectSingleNode(section, this.manager.NamespaceManager);
      }
      return null;
    }
    /// <summary>
    ///Get the configuration section for a given node
    /// </summary>
    /// <param name="section">The section to retrieve from the config file, specified as a tree
    /// where each level in the tree is a backslash-delimited section
    /// </param>
    /// <param name="node">Returned by <see cref="resultsUp"/>method</param>
    /// <returns>The results of the query going up the tree from current last call</returns>
    XmlNodeList IConfigurationReader.GetConfigNodes(string section, XmlNode node) {
      if (node == null) {
        return null;
      }

      string query;
      // A section with no prefix gets the configuration prefix in a namespaced document, but only
      // a simple name works; "a/b" becomes "prefix:a/b", which prefixes only the first step.
      if ((string.Empty != node.NamespaceURI) && (-1 == section.IndexOf(":", StringComparison.Ordinal))) {
        // This needs the prefix registered by GetConfiguration first, otherwise the query fails on
        // an unknown prefix.
        query = String.Format(CultureInfo.InvariantCulture, "{0}:{1}", Config.xmlConfigurationPrefix, section);
      } else {
        query = section;
      }

      return node.SelectNodes(query, this.manager.NamespaceManager);
    }

    /// <summary>
    /// Return the configuration values for a specific configuration setting
    /// </summary>
    /// <param name="section">The section to retrieve from the config file, specified as a tree
    /// where each level in the tree is a backslash-delimited section
    /// </param>
    /// <param name="node">Returned by <see cref="resultsUp"/>method</param>
    /// <returns>A string containing the value of the configuration value - enumerated types will
    /// be converted into a string where the value is the same as the enumerated label - e.g.
    /// a configuration specifying 'Critical' will be converted into a string with the value of 'Critical'
    /// </returns>
    /// <exception cref="ConfigurationException"><list type="bullet">
    ///  <item><'"{0}\{1}" is not the expected platform configuration version and may be from a
    ///    newer version of the platform and not compatible with this one.</item>
    ///  <item>section is a required parameter. Please add a section to your call to the configuration
    ///    manager.</item>
    ///  </list></exception>
    string IConfigurationReader.GetConfigNodeValue(string section, XmlNode node) {
      XmlNode n = GetConfigNode(section, node);
      if (n != null) {
        return n.InnerText;
      }
      return null;
    }

    #endregion

    #region INamespaceManager Members

    bool INamespaceManager.AddNamespace(string prefix, string uri) {
      this.manager.AddNamespace(prefix, uri);
      return this.manager.NamespaceManager.HasNamespace(prefix);
    }

    XmlNamespaceManager INamespaceManager.NamespaceManager {
      get {
        return this.manager.NamespaceManager;
      }
    }
    #endregion
  }
}
