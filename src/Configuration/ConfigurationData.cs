/*
 * Carries a configuration fragment as XML text so it can be serialized: Data exposes the stored
 * string as an XML attribute, and Configuration parses that string back into a new document on
 * each read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace LanlaNex.Platform.Configuration {
	/// <summary>
	/// Container for system setting.
	/// </summary>
	[XmlTypeAttribute("ConfigurationData", Namespace="urn:www.lanlanex.com/Platform/Configuration/Configuration/1.0")]
	[Serializable()]
	[XmlRootAttribute("ConfigurationData", Namespace="urn:www.lanlanex.com/Platform/Configuration/Configuration/1.0", IsNullable=false)]	
	public class ConfigurationData {
	
		public ConfigurationData() {
		}
		
		public ConfigurationData(XmlNode configuration) {
			this.configuration = configuration.OuterXml;
		}
		
		#region property ConfigurationNode (ReadOnly)
		/// <summary>
		/// The configuration data as an <see cref="XmlNode"/>.
		/// </summary>
		public XmlNode Configuration {
			// Each read builds a fresh XmlDocument, so edits to the returned node never reach the
			// stored string; the string must hold well-formed XML or LoadXml throws.
			get {
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(this.configuration);
				return doc;
			}
		}
		#endregion


		#region property Data (ReadWrite)
		/// <summary>
		/// The configuration node fragment.
		/// </summary>
		[XmlAttribute()]
		public string Data {
			get {
				return this.configuration;
			}
			set {
				this.configuration = value;
			}
		}
		#endregion
		

		#region private members

		string configuration;

		#endregion

	}
}
