using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace LanlaNex.Platform.Diagnostics
{
	/// <summary>
	/// Used to insert configuration-related XML into the configuration files
	/// </summary>
	[Serializable]
	[XmlRoot("LoggerData", Namespace="urn:www.lanlanex.com/Platform/Configuration/1.0", IsNullable=false)]
    [XmlType("LoggerData", Namespace = "urn:www.lanlanex.com/Platform/Configuration/1.0")]
	public class LoggerData
	{
		#region constructors
		/// <summary>
		/// Default constructor required for serialization
		/// </summary>
		public LoggerData()
		{
		}

		/// <summary>
		/// Creates a LoggerData instance from an existing XmlNode
		/// containing configuration-related data.
		/// </summary>
		/// <param name="node">The XML node with the data</param>
		public LoggerData(XmlNode node)
		{
            // Only the node's markup is stored; the node itself is not kept, so later edits to it
            // are not seen here.
            this.loggerData = node.OuterXml;
		}
		#endregion constructors

		#region methods
		/// <summary>
		/// Gets the XML node of the logger configuration data.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public XmlNode Node
		{
			get
			{
                XmlDocument doc = new XmlDocument();
                // A new document is parsed on each read, so changes to the returned node do not
                // reach Data. Null or malformed Data throws here.
                doc.LoadXml(this.loggerData);
                return doc.DocumentElement;
			}
		}
		#endregion methods

		#region properties
		/// <summary>
		/// Gets or sets the serialized version of the logger data.
		/// </summary>
		[XmlAttribute]
		public string Data
		{
            // This attribute is what gets serialized; Node is ignored by the serializer and
            // rebuilt from it.
            get
            {
                return this.loggerData;
            }
            set
            {
                this.loggerData = value;
            }
		}
        #endregion properties

        #region fields
        private string loggerData;
		#endregion fields
    }
}
