#region Using Directives

using System;
using System.Globalization;
using System.Xml;
using LanlaNex.Platform.Diagnostics;
using LanlaNex.Platform.Utility;


#endregion

namespace LanlaNex.Platform.Configuration {
  #region ConfigurationWriter

  /// <summary>
  /// This class is used to set remote configuration settings
  /// Create an instance of IConfigurationWriter to call SetConfiguration
  /// </summary>
  public class ConfigurationWriter : IConfigurationWriter, INamespaceManager {
    private string applicationName;
    private string filename;
    private INamespaceManager manager;

    public ConfigurationWriter(string filename, string application) {
      ConfigurationTrace.ConfigurationProgressLogger.LogDebug("ConfigurationWriter:ConfigurationWriter filename='{0}', application='{1}'", filename, application);
      this.applicationName = application;
      this.filename = filename;
      this.manager = new NamespaceManager();
    }

    #region IConfigurationWriter Members
    /// <summary>
    /// This will set configuration settings in the config file using XML passed to it
    /// Note that this will not take DIFFing into account - THe XML will be loaded regardless
    /// </summary>
    /// <param name="section">Configuration section</param>
    /// <param name="xml">String of XML represnting the configuration</param>
    void IConfigurationWriter.SetConfiguration(string section, string xml) {
      ConfigurationWriterEx.SetConfiguration(this.filename, this.applicationName, section, xml, this.manager.NamespaceManager);
    }
    /// <summary>
    /// Sets a configuration value
    /// </summary>
    /// <param name="section">Configuration section</param>
    /// <param name="valueToSet">String value</param>
    void IConfigurationWriter.SetConfigurationValue(string section, string valueToSet) {
      // The new element is the path's last step, in its prefix's namespace, and the value its text.
      string name = section.Substring(section.LastIndexOf('/') + 1);
      int colon = name.IndexOf(':');
      XmlElement element = new XmlDocument().CreateElement(name, colon < 0 ? null : this.manager.NamespaceManager.LookupNamespace(name.Substring(0, colon)));
      element.InnerText = valueToSet;
      ConfigurationWriterEx.SetConfiguration(this.filename, this.applicationName, section, element.OuterXml, this.manager.NamespaceManager);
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
  #endregion

  #region ConfigurationWriterEx

  /// <summary>
  /// This class allows writing / removal of configuration data from Xml Configuration file
  /// </summary>
  public class ConfigurationWriterEx {
    /// <summary>
    /// Replaces or creates one section in the file and saves it; an empty or null xml removes an
    /// existing section, or only creates the missing path when there is none.
    /// </summary>
    public static void SetConfiguration(string filename, string application, string section, string xml, XmlNamespaceManager nsmngr) {
      ConfigurationTrace.ConfigurationProgressLogger.LogDebug("ConfigurationWriter:SetConfiguration filename='{0}', application='{1}', section='{2}', xml='{3}'", filename, application, section, xml);
      XmlDocument doc = new XmlDocument();
      string actualXml = xml == null ? "" : xml;
      actualXml = actualXml.Trim();

      // ' a simple "<" character is not valid
      const string xmlPrefix = "<?xml";
      // A leading XML declaration is cut off because the fragment is later loaded into the same
      // document and placed inside the tree.
      if (actualXml.Length > 0 && actualXml.StartsWith(xmlPrefix, StringComparison.Ordinal)) {
        actualXml = actualXml.Substring(actualXml.IndexOf("?>", StringComparison.Ordinal) + 2);
      }
      doc = ConfigurationUtils.ConfigXmlDocLoader(filename);

      ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationWriter:SetConfiguration Processing the request");
      //  Build XPath query to find existing node
      try {
        string xPathQuery = ConfigXPath.CreateFullQuery(application, section);
        ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationWriter:SetConfiguration xPathQuery='{0}'", xPathQuery);

        //  See if we can find a node in the config file
        XmlNode node = doc.SelectSingleNode(xPathQuery, nsmngr);

        XmlNode parent = null;
        XmlNode insertBeforeNode = null;

        if (node != null) {
          // if we find the desired node, delete it.
          ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationWriter:SetConfiguration Matching node found");
          // The next sibling is kept so the replacement goes back in the same position rather than
          // at the end.
          insertBeforeNode = node.NextSibling;
          parent = node.ParentNode;
          node = parent.RemoveChild(node);
        } else {
          // the node wasn't found so perhaps it needs to be created
          ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationWriter:SetConfiguration Matching node NOT found");

          //  walk down the xpath query until we find the parent of the node we're removing
          // The query starts with "//": the walk begins after the leading slashes.
          int idx = xPathQuery.Length - xPathQuery.TrimStart('/').Length;
          int lastSlashLocation = xPathQuery.IndexOf('/', idx);
          // When the root is the configuration node the walk starts at the document, so the first
          // path step matches the root itself instead of a child of it.
          if (doc.DocumentElement.Name == Config.xmlConfiguration) {
            parent = doc; // we process this one because it doesn't really exist, it isn't like some thing really exist for the configuration node.
          } else {
            parent = doc.DocumentElement; // this is also what we had before.  For unit tests this will be 'localConfiguration'
          }
          // Each pass takes the text between slashes as one step; with "a/b/c" the steps are "a"
          // and "b", and the last step, the section itself, is left for the new xml.
          while (lastSlashLocation > 0) {
            // get the nodename in an xpath search is the string between two backward slashs
            string sectionName = xPathQuery.Substring(idx, lastSlashLocation - idx);

            // get the index up to the location of the last slash
            // move the cursor and index ahead two letters
            idx += lastSlashLocation - idx + 1;
            node = parent.SelectSingleNode(sectionName, nsmngr);

            // if the node doesn't exist create it.  WARNING race condition, lock around this code.
            if (node == null) {
              // needs to be created
              if (parent == doc) {
                // if we are adding a configuration node then we really don't want to add another config node.
                // so the parent is 'PlatformConfiguration'
                parent = doc.DocumentElement;
              }
              // Under the applications node a new step becomes an application element named after
              // the application, not an element named after the step.
              if (parent.Name == Config.xmlApps) {
                node = doc.CreateNode(XmlNodeType.Element, Config.xmlApplication, null);
                ((XmlElement)node).SetAttribute("name", application);
              } else {
                node = doc.CreateNode(XmlNodeType.Element, sectionName, null);
              }

              parent.AppendChild(node);
              ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebugFormatted("ConfigurationWriter:SetConfiguration Add new node '{0}'", node);

              // The node is looked up again through the XPath after being appended; if the step
              // does not match the created element, node is null and the next pass fails.
              node = parent.SelectSingleNode(sectionName, nsmngr);
            }

            // update nodes
            parent = node;

            // find potential node
            lastSlashLocation = xPathQuery.IndexOf('/', idx + 1);
          }
        }

        // here we add new nodes, if needed
        if (actualXml.Length > 0 && parent != null) {
          // save off this node.
          //  We CANNOT use InnerXML as it doesn't work on the document node
          XmlElement rootNode = doc.DocumentElement;
          // No resolver is set, so external entities and DTDs in the supplied xml are not fetched.
          doc.XmlResolver = null;
          doc.LoadXml(actualXml);

          // Here we add the XML to the node.  The call 'LoadXml' above replaces the whole XmlDoucment object in doc
          // since we wanted to add our node and not overwrite the XML contexts that exist putting back the root node
          // keeps the current context but we add the XML we got into the tree.
          if (insertBeforeNode == null) {
            parent.AppendChild(doc.DocumentElement);
          } else {
            parent.InsertBefore(doc.DocumentElement, insertBeforeNode);
          }
          doc.AppendChild(rootNode);
        }
        ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebugFormatted("ConfigurationWriter:SetConfiguration Encrypt element prior to saving");
        // Encryption runs on the whole document before saving, so values decrypted in memory are
        // written back encrypted.
        ConfigurationEncryptor.Encrypt(doc.DocumentElement, nsmngr);

        // Save file
        ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebugFormatted("ConfigurationWriter:SetConfiguration Save file '{0}' to disk", filename);
        XmlWriterSettings settings = new XmlWriterSettings();
        settings.Indent = true;
        settings.Encoding = System.Text.Encoding.UTF8;
        XmlWriter xmlWriter = XmlWriter.Create(filename, settings);
        if (xmlWriter == null) {
          throw new ConfigurationException(ConfigurationExceptionMessages.Strings.XmlWriterCreationFailed, filename);
        }

        // Saving through the parent's owner document reaches the same document even when parent is
        // the document itself.
        parent.OwnerDocument.Save(xmlWriter);
        // The writer is closed only on success; if Save throws it stays open until collected.
        xmlWriter.Close();

        // The whole cache is cleared, so every reader reloads from disk after any write.
        Cache.Clear();  // Remove all cached objects from the remote cache
      } catch (Exception e) {
        // Every failure, including a bad path or malformed xml, reaches the caller wrapped with
        // the section name.
        throw new ConfigurationException(e, ConfigurationExceptionMessages.Strings.UpdateProcessingError, section);
      }
    }
  }
  #endregion
}
