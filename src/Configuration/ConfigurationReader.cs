#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Security.Permissions;
using System.Xml;
using LanlaNex.Platform.Diagnostics;
using LanlaNex.Platform.Utility;

#endregion

namespace LanlaNex.Platform.Configuration {
  #region  Config reader implementation

  /// <summary>
  /// Loads one configuration file for one application, checks its version, runs an optional startup
  /// hook, decrypts it and caches the document so later readers built with the same file and
  /// application reuse it.
  /// </summary>
  public class ConfigurationReader : IConfigurationReader, INamespaceManager {
    protected XmlDocument doc;
    protected string application;
    protected INamespaceManager manager;
    string fileName = "";
    /// <summary>
    /// A stored version is accepted when it contains the configuration namespace and any one of
    /// these version strings, so adding a version here widens what the constructor accepts.
    /// </summary>
    static string[] compatibleVersions = new string[] { "1.0", "1.1", "1.2", "1.3" };
    static string configName = "urn:www.lanlanex.com/Platform/Configuration/";

    /// <summary>
    /// Constructs a handler with a reference to a config file and the application we want config settings for.
    /// </summary>
    /// <param name="fileName">The full real path to the config file</param>
    /// <param name="application">The application that we want config info for. Must not
    /// Must not include the '.config' extension</param>
    /// <exception cref="ConfigurationException"><list type="bullet">
    ///  <item><'"{0}" is not the expected platform configuration version and may be from a
    ///    newer version of the platform and not compatible with this one.</item>
    ///  </list></exception>
    public ConfigurationReader(string fileName, string application) {
      ConfigurationTrace.ConfigurationProgressLogger.LogDebug("ConfigurationReader:ConfigurationReader FileName='{0}', Application='{1}'", fileName, application);
      ParameterValidator.VerifyString(fileName);
      this.fileName = fileName;
      this.application = (application == null) ? "" : application;
      this.manager = new NamespaceManager();
      try {
        // The key joins file name and application with no separator, so a file and application
        // pair that concatenate to the same text share one cached document.
        string cacheKey = fileName + application;

        // Every reader takes this one lock, so only one thread loads, checks, decrypts and caches
        // a given document; a second thread waits and then finds it in the cache.
        lock (typeof(Cache))
        {
          // Get the cached configuration document
          this.doc = Cache.Get(cacheKey) as XmlDocument;

          // Version check, startup hook and decryption run only on a cache miss, so a cached
          // document skips all three until its file changes or the cache is cleared.
          if (this.doc == null)
          {
            this.doc = ConfigurationUtils.ConfigXmlDocLoader(fileName);


            XmlNode versionNode = null;
            try {
              ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:ConfigurationReader Version Check...");
              versionNode = this.doc.SelectSingleNode(ConfigXPath.PlatformSettingsVersionQuery());
              if (versionNode != null) {
                XmlAttributeCollection xmlAttrCollection = versionNode.Attributes;

                if ((xmlAttrCollection != null) && (xmlAttrCollection.Count > 0)) {
                  // Only a "ver" attribute is read; a node whose attributes do not include it
                  // throws here, and the catch below turns that into a published error.
                  string spcVersion = xmlAttrCollection["ver"].Value;
                  ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:ConfigurationReader Version ='{0}'", spcVersion);
                  // The literal is never empty, so this test always passes and the version is
                  // always compared.
                  if ("urn:www.lanlanex.com/Platform/Configuration/1.0".Length > 0) {
                    // An exact match on the 1.0 urn skips the loop; anything else must pass the
                    // compatibility loop.
                    if (String.Compare(spcVersion, "urn:www.lanlanex.com/Platform/Configuration/1.0", StringComparison.Ordinal) != 0) {
                      bool verCheck = false;
                      foreach (string version in compatibleVersions) {
                        if ((spcVersion.IndexOf(version, StringComparison.Ordinal) >= 0) && (spcVersion.IndexOf(configName, StringComparison.Ordinal) >= 0)) {
                          verCheck = true;
                        }
                      }

                      if (verCheck == false) {
                        throw new ConfigurationException(ConfigurationExceptionMessages.Strings.UknownVersion, spcVersion);
                      }
                    }
                  }
                } else {
                  throw new ConfigurationException(ConfigurationExceptionMessages.Strings.MissingConfigNode, "Platform.Settings Namespace");
                }
              } else {
                throw new ConfigurationException(ConfigurationExceptionMessages.Strings.MissingConfigNode, "Platform.Settings Namespace");
              }
            } catch (Exception ex) {
              new ConfigurationException(ex, ConfigurationExceptionMessages.Strings.UknownError).Publish();
              // A document of an unknown version is neither decrypted nor cached. One without a
              // version, such as the minimal document Config writes for a new file, is read.
              ConfigurationException versionFailure = ex as ConfigurationException;
              if (versionFailure != null && versionFailure.MessageId == ConfigurationExceptionMessages.Strings.UknownVersion) {
                throw;
              }
            }

            // The hook is looked up under the same node as the version, and runs before
            // decryption, so it sees the document with settings still encrypted.
            string readerInitializer = ConfigXPath.PlatformSettingsVersionQuery() + "/readerInitializer";
            XmlNode initializer = this.doc.SelectSingleNode(readerInitializer);
            if (initializer != null) {
              InvokeInitMethod(initializer);
            }

            ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:ConfigurationReader Decrypt settings...");
            // Decryption works on the cached document in place, so every reader sharing the cache
            // entry gets decrypted values.
            ConfigurationEncryptor.Decrypt(doc.DocumentElement);

            ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:ConfigurationReader Add to cache...");
            // The file dependency keys the cache entry to the file on disk, so a change to the
            // file on disk drops this document.
            Cache.AddWithCallBack(cacheKey, doc, new CacheDependency(fileName));
          }
        }
      } catch (Exception ex) {
        // Rethrowing with "throw ex" resets the stack trace to this line.
        throw ex;
      }
    }

    /// <summary>
    /// Call initialization routine on platformconfig = initialization takes place here
    /// </summary>
    /// <param name="initializer"></param>
    private static void InvokeInitMethod(XmlNode initializer) {
      // A null result from the factory and a failed cast are reported differently: null throws the
      // configuration error below, a wrong type throws an invalid cast exception.
      IApplicationStartup iapp = ((IApplicationStartup)ClassFactory.GetObjectInstance(null, initializer));
      if (iapp == null) {
        throw new ConfigurationException(ConfigurationExceptionMessages.Strings.UnableToCreateReader, initializer.InnerXml);
      }
      iapp.Init();
    }


    /// <summary>
    /// Calling this method Clears the Cache for the associated Config file
    /// </summary>
    public void InvalidateCache() {
      // Clears the whole cache, not just entries for this file.
      Cache.Clear();
    }

    /// <summary>
    /// Return the specified configuration section for the given node
    /// </summary>
    /// <param name="node">Returned by <see cref="resultsUp"/>method</param>
    /// <returns>The results of the query going up the tree from current last call</returns>
    public XmlNode GetConfigNode(string section, XmlNode node) {
      if (node != null) {
        return node.SelectSingleNode(section, this.manager.NamespaceManager);
      }
      return null;
    }

    /// <summary>
    /// Return the specific node of the given configuration method
    /// </summary>
    /// <param name="section">The section to retrieve from the config file, specified as a tree
    /// where each level in the tree is a backslash-delimited section
    /// </param>
    /// <param name="node">Returned by <see cref="resultsUp"/>method</param>
    /// <returns>The results of the query going up the tree from current last call</returns>
    /// <exception cref="ConfigurationException"> See <see cref="GetConfiguration"/></exception>
    public string GetConfigNodeValue(string section, XmlNode node) {
      XmlNode n = GetConfigNode(section, node);
      if (n != null) {
        return n.InnerText;
      }
      return null;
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
      ConfigurationTrace.ConfigurationProgressLogger.LogDebug("ConfigurationReader:GetConfiguration section = '{0}'", section);
      ParameterValidator.VerifyNonNull(section);

      string xPathQuery = ConfigXPath.CreateFullQuery(this.application, section);

      ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:ConfigurationReader xPathQuery='{0}'", xPathQuery);

      // The key holds the file and the namespaces as well, since the same query means another
      // node in another file or with other prefixes.
      StringBuilder namespaces = new StringBuilder();
      foreach (KeyValuePair<string, string> ns in this.manager.NamespaceManager.GetNamespacesInScope(XmlNamespaceScope.Local)) {
        namespaces.AppendFormat(CultureInfo.InvariantCulture, "{0}={1};", ns.Key, ns.Value);
      }
      string cacheKey = String.Format(CultureInfo.InvariantCulture, "Config.XPath={0}|{1}|{2}", this.fileName, xPathQuery, namespaces);
      ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:PopulateConfigSectionHandler CacheKey='{0}'", cacheKey);

      XmlNode node = null;

      object cachedObject = Cache.Get(cacheKey);
      // The first check runs without a lock so frequent lookups avoid contention; a miss is
      // rechecked under the lock.
      if (cachedObject != null) {
        // Special case for commonly accessed nodes (like LogDestinations)
        ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:GetConfiguration Found key '{0}' in 1st check. Return section", cacheKey);
        node = (XmlNode)cachedObject;
      } else {
        // Locks the shared cached document, so readers of the same file serialize their misses
        // while other files proceed.
        lock (this.doc) {
          cachedObject = Cache.Get(cacheKey);
          if (cachedObject != null) {
            // in case there are two threads simultaneously
            ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:DetailedConfigurationProgressLogger Found key '{0}' in 2nd check. Return section", cacheKey);
            node = (XmlNode)cachedObject;
          } else {
            node = this.RetrieveConfigurationNode(xPathQuery);
            // Missing sections are not cached, so each lookup for an absent section queries the
            // document again.
            if (node != null) {
              Cache.AddWithCallBack(cacheKey, node, new CacheDependency(this.fileName));
            }
          }
        }
      }

      return node;
    }

    /// <summary>
    /// Retrieve configuration node
    /// </summary>
    /// <param name="query">Xpath query to the node</param>
    /// <returns>Returned configuration node</returns>
    private XmlNode RetrieveConfigurationNode(string query) {
      ConfigurationTrace.ConfigurationProgressLogger.LogDebug("ConfigurationReader:RetrieveConfigurationNode xPathQuery='{0}'", query);
      XmlNode node = this.doc.SelectSingleNode(query, this.manager.NamespaceManager);
      if (node != null) {
        return node.Clone();
      }
      return null;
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
      return GetConfigNodeValue(section, node);
    }

    /// <summary>
    /// Return the specified configuration section for the given node
    /// </summary>
    /// <param name="node">Returned by <see cref="resultsUp"/>method</param>
    /// <returns>The results of the query going up the tree from current last call</returns>
    XmlNodeList IConfigurationReader.GetConfigNodes(string section, XmlNode node) {
      XmlNodeList rList = null;
      ConfigurationTrace.ConfigurationProgressLogger.LogDebug("ConfigurationReader:GetConfigNodes Entered");
      if (node != null) {
        ConfigurationTrace.ConfigurationProgressLogger.LogDebug("ConfigurationReader:GetConfigNodes section = '{0}', Node ='{1}'", section, node.Name);
        rList = node.SelectNodes(section, this.manager.NamespaceManager);
      }
      return rList;
    }

    #endregion

    #region INamespaceManager Members

    /// <summary>
    /// Returns whether the prefix is registered after the call, which is true even when it was
    /// already present.
    /// </summary>
    bool INamespaceManager.AddNamespace(string prefix, string uri) {
      this.manager.AddNamespace(prefix, uri);
      return this.manager.NamespaceManager.HasNamespace(prefix);
    }

    XmlNamespaceManager INamespaceManager.NamespaceManager {
      get {
        return manager.NamespaceManager;
      }
    }
    #endregion
  }
  #endregion
}
