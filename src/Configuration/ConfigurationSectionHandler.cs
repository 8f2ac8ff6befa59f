using System.Configuration;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// Handles the configuration section: 
	///  &lt;Configuration&gt;
    ///      &lt;LocalConfigurations&gt;
    ///          &lt;LocalConfiguration&gt;
    ///  </summary>
	internal class ConfigurationSectionHandler : IConfigurationSectionHandler
	{
		private XmlNode node = null;

		/// <summary>
		/// Sole constructor, used by .Net framework to instanciate everything.
		/// </summary>
		public ConfigurationSectionHandler(XmlNode node)
		{
			this.node = node;
		}

		#region IConfigurationSectionHandler interface implementation
		object IConfigurationSectionHandler.Create(object parent, object context, XmlNode node)
		{
            // Create only stores the node and returns this same instance, so the handler itself is
            // the section value. XmlNode reflects the last node passed in.
            this.node = node;
            return this;
		}
		#endregion IConfigurationSectionHandler interface implementation

        /// <summary>
        /// Gets a handle on the local configuration for a given application.
        /// </summary>
        /// <param name="application">The name of the application.</param>
        /// <returns>Configuration reader for the application.</returns>
        public IConfigurationReader GetLocalConfiguration(string application)
        {
            // A new reader is created on every call. The section node is not used for it.
            return new LocalConfigurationReader(application);
        }

        #region Properties

		/// <summary>
		/// Gets the XmlNode associated with this section.
		/// </summary>
		public XmlNode XmlNode
		{
			get
			{
				return node;
			}
		}
        #endregion
    }
}
