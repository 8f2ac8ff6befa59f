using System;
using System.Xml;

namespace LanlaNex.Platform.Configuration {
	/// <summary>
    /// The <see cref="ApplicationSettings"/> should not be used. Use the ConfigReader to get information
    /// from the configuration file.
	/// </summary>
	[Obsolete("Use configuration reader")]
	public class ApplicationSettings : BaseConfig {

		public ApplicationSettings(IConfigurationMgr appsettings) : base(appsettings) {
		}

		/// <summary>
		/// Stores the settings values back to the configuration file.
		/// </summary>
		public void Store() {
            base.Store();
		}


		/// <summary>
		/// Loads the configuration from the XML document into this programmable
		/// model.
		/// </summary>
		public void Load() {
			base.Load();
		}

        #region property Section (ReadOnly)
		/// <summary>
		/// Returns a reference to the "configuration" root
		/// XmlElement section in the configuration.
		/// </summary>
        public override System.Xml.XmlElement Section {
            get {
                // The section is cached after the first lookup that finds it. While the element is
                // missing, the lookup runs again on every call.
                if (section == null) {
                    section = Document.SelectSingleNode("/configuration", NamespaceManager) as XmlElement;
                }
                return section;
            }
        }
		#endregion


		#region property NamespaceManager (ReadOnly)
		/// <summary>
		/// Returns, or lazily initializes, the XmlNamespaceManager for this configuration.
		/// </summary>
		public override XmlNamespaceManager NamespaceManager {
			get {
				if (nsmgr == null) {
					// No prefixes are added, so queries through this manager can only use names
					// with no namespace.
					nsmgr = new XmlNamespaceManager(Document.NameTable);
				}
				return nsmgr;
			}
		}
		#endregion

		
		#region property Version (Read/Write)
		/// <summary>
		/// Gets or sets the version number of the client/application.
		/// </summary>
		public string Version {
			get {
                // Reads the "value" element under Section whose name attribute is "Version". The
                // setter writes the same element.
                return GetNodeValue(Section, "value[@name='Version']");
			}
			set {
                SetNodeValue(Section, "value[@name='Version']", value);
			}
		}
		#endregion

	}
}
