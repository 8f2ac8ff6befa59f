namespace LanlaNex.Platform.Diagnostics
{
    using System.Collections;
    using System.Xml;
    using System;
    using System.Xml.Serialization;
    using log4net;
    using log4net.Core;
    using log4net.Config;
    using log4net.Util;
    using System.Globalization;

    /// <summary>
    /// This class is a service that is associated with the C# Diagnostic client.
    /// It is used to log messages to appenders located on the server. These logger messages
    /// are transferred to this class remotely. This class is meant to send logger 
    /// events to different appenders that appear in the log4net configuration on the server.
    /// </summary>
    [XmlRoot("DiagnosticManager", Namespace="urn:www.lanlanex.com/Platform/Diagnostic/DiagnosticManager/1.0", IsNullable=false)]
	[XmlType("DiagnosticManager", Namespace="urn:www.lanlanex.com/Platform/Diagnostic/DiagnosticManager/1.0")]
    public class DiagnosticManager : IDiagnosticManager
    {
        /// <summary>
		/// Static constructor configures log4net using the standard configuration mechanisms.
		/// </summary>
		static DiagnosticManager()
		{
			// initialize log4net
			using(LoggerConfig loggerConfig = new LoggerConfig())
			{
				// Runs once per AppDomain before any instance is created, so all managers share
				// the server-side log4net setup.
				log4net.Config.XmlConfigurator.Configure(loggerConfig.Log4net);
			}
		}

        /// <summary>
		/// Create log4net logger
		/// </summary>	
		private log4net.Core.ILogger logger;
		
        /// <summary>
        /// Constructor performs any necessary initialisations.
        /// </summary>
        public DiagnosticManager()
        {
            // Set up log4net LoggerData.
            logger = LogManager.GetLogger(typeof(DiagnosticManager)).Logger;
        }
        /// <summary>
		/// Creates loggingEvents to be sent to the associated appenders.
		/// </summary>
		/// <param name="loggerData">Data for a logger event.</param>
		public void LogEvents(LoggerData loggerData)
		{
			LogToAppenders(CreateEvents(loggerData.Node));
		}

		/// <summary>
		/// Creates a loggingEvent object from the loggerData.Node object.
		/// </summary>
        /// <param name="rootNode">The xmlNode that contains the loggerData to be put into a loggingEvent object..</param>
		/// <returns>The list of logging events.</returns>
		private ArrayList CreateEvents(XmlNode rootNode)
		{
			// .NET remoting employs Xml serialization in the transport of this payload. We 
			// need to non-mapCompliant name-spacing. This XML document was circulated with a 
			// schema name space attached. The following code deals with this issue.
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(
				rootNode.OwnerDocument.NameTable);

			// Events must be in this logger namespace; elements in any other namespace are not
			// matched and are dropped.
			nsmgr.AddNamespace("logger", "urn:www.lanlanex.com/Platform/Logger/1.0");
			
			XmlNodeList nodelist = rootNode.SelectNodes("logger:event", nsmgr);

			// Sized to the node count; an empty payload produces an empty list and logs nothing.
			ArrayList events = new ArrayList(nodelist.Count);

			foreach (XmlNode node in nodelist)
			{
				events.Add(ConstructEvent(node, nsmgr));
			}
           
			return events;
		}
		
		/// <summary>
		/// Takes an logging event node , creates the loggerData object and the corresponding
		/// loggingEvent object from it.
		/// </summary>
		/// <param name="eventNode">The event node.</param>
		/// <param name="nsmgr">The namespace manager for the logger namespace.</param>
		/// <returns>The logging event.</returns>
		private LoggingEvent ConstructEvent(XmlNode eventNode, XmlNamespaceManager nsmgr)
		{
			LoggingEventData eventData = new LoggingEventData();

			// The sort order/structure of this XML doc is important.  
			// For speed reasons I felt it prudent to avoid looking
			// for the possibility of each item in the client data.
			XmlNode xn = null;
			if((xn = eventNode.SelectSingleNode("logger:LoggerName", nsmgr)) != null)
				eventData.LoggerName = xn.InnerText;
			if((xn = eventNode.SelectSingleNode("logger:Level", nsmgr)) != null)
				eventData.Level = new Level(Int32.Parse(xn.Attributes["Value"].Value, CultureInfo.InvariantCulture),
					xn.Attributes["Name"].Value);
			if((xn = eventNode.SelectSingleNode("logger:Message", nsmgr)) != null)
				eventData.Message = xn.InnerText;
			if ((xn = eventNode.SelectSingleNode("logger:ThreadName", nsmgr)) != null)
				eventData.ThreadName = xn.InnerText;
			if ((xn = eventNode.SelectSingleNode("logger:TimeStamp", nsmgr)) != null)
				eventData.TimeStamp = new DateTime(Int64.Parse(xn.InnerText, CultureInfo.InvariantCulture));
			if ((xn = eventNode.SelectSingleNode("logger:LocationInformation", nsmgr)) != null)
				eventData.LocationInfo = new LocationInfo(xn.Attributes["ClassName"].Value,
                                                          xn.Attributes["MethodName"].Value,
                                                          xn.Attributes["FileName"].Value,
                                                          xn.Attributes["LineNumber"].Value);
			if ((xn = eventNode.SelectSingleNode("logger:UserName", nsmgr)) != null)
				eventData.UserName = xn.InnerText;
			if ((xn = eventNode.SelectSingleNode("logger:Identity", nsmgr)) != null)
				eventData.Identity = xn.InnerText;
			if ((xn = eventNode.SelectSingleNode("logger:ExceptionString", nsmgr)) != null)
				eventData.ExceptionString = xn.InnerText;
			if ((xn = eventNode.SelectSingleNode("logger:Domain", nsmgr)) != null)
				eventData.Domain = xn.InnerText;
			// The element name is matched exactly as spelled here, so senders must use the same
			// spelling.
			if ((xn = eventNode.SelectSingleNode("logger:MappedConext", nsmgr)) != null)
			{
				XmlNodeList nl = xn.SelectNodes("logger:mappedValue", nsmgr);
				if (nl != null)
				{
					if (eventData.Properties == null)
						eventData.Properties = new PropertiesDictionary();
					// Non-element children in the list would fail the XmlElement cast.
					foreach (XmlElement node in nl)
					{
						string key = node.GetAttribute("Key");
						string val = node.InnerText;
						eventData.Properties[key] = val;
					}
				}
			}
			if ((xn = eventNode.SelectSingleNode("logger:Properties", nsmgr)) != null) 
			{
				if (eventData.Properties == null)
					eventData.Properties = new PropertiesDictionary();
				XmlNodeList nl = xn.SelectNodes("logger:PropValue", nsmgr);
				if (nl != null)
				{
					foreach (XmlElement node in nl)
					{
						string key = node.GetAttribute("Key");
						string val = node.InnerText;
						eventData.Properties[key] = val;
					}
				}
			}
			return new LoggingEvent(eventData);
		}
		
		/// <summary>
		/// Sends the loggingEvents to all appenders being used.
		/// </summary>
		/// <param name="loggingEvents">The events to log.</param>
		private void LogToAppenders(ArrayList loggingEvents)		
		{
			foreach(LoggingEvent loggingEvent in loggingEvents)
			{
				// Events go through this manager's logger, so appenders attached to it receive
				// them whatever LoggerName the event carries.
				logger.Log(loggingEvent);
			}
		}
    }
}
