using System.Xml;

using LanlaNex.Platform.Configuration;
using LanlaNex.Platform.Utility;
using LanlaNex.Platform.Constants;

namespace LanlaNex.Platform.Diagnostics
{
	/// <summary>
	/// Reads this application's logging section and exposes its log4net element. Every event-log
	/// appender in it is made to use the application name as its event source.
	/// </summary>
	public class LoggerConfig : BaseConfig
	{
		public static readonly string DefaultEventSourceName = "LanlaNex";
		private XmlElement log4NetNode;

		/// <summary>
		/// The XPath comes from Application.Name once per instance, when the field is initialised.
		/// </summary>
		private string loggerSectionXPath = ConfigXPath.GetApplicationXPath(Application.Name);

		public LoggerConfig() : base()
		{
			// Settings come from the configuration service made for this application. If the
			// factory returns anything other than an IConfigurationService, the cast gives null
			// and the next call throws.
			IConfigurationService configService = ClassFactory.CreateInstance(Application.Name, "ConfigurationService") as IConfigurationService;
			SetConfiguration(configService.ApplicationSettings());
		}

		public override XmlElement Section
		{
			get
			{
				// The section is looked up lazily and cached. A missing section stays null and is
				// searched for again on every access.
				if (section == null)
				{
					section = Document.SelectSingleNode(loggerSectionXPath) as XmlElement;
				}
				return section;
			}
		}

		public override XmlNamespaceManager NamespaceManager
		{
			get
			{
				// With no namespace manager, queries on this section match only unprefixed element
				// names.
				return null;
			}
		}

		public XmlElement Log4net
		{
			get
			{
				// The element is cached after the first lookup, so the appender rewrite runs once
				// per instance. Later edits to the document are not picked up.
				if (log4NetNode == null)
				{
					log4NetNode = SelectNode(Section, "log4net") as XmlElement;
					// This overwrites any applicationName already set in the file with
					// Application.Name.
					if (log4NetNode != null)
					{
						FixupAppenders(log4NetNode);
					}
				}
				return log4NetNode;
			}
		}


		/// <summary>
		/// reads the global log4net xml element within the framework file.
		/// </summary>
		public static XmlElement GlobalLog4net
		{
			get
			{
				// The framework file is loaded from disk on every access, with nothing cached. The
				// result is null when the file has no log4net element.
				string configFile = Config.GetFrameworkConfigurationFileName();
				XmlDocument ConfigDocument = new XmlDocument();
				ConfigDocument.Load(configFile);
				return ConfigDocument.SelectSingleNode(ConfigXPath.CreateFullQuery(null, "log4net")) as XmlElement;

			}
		}

		/// <summary>
		/// Provides a default log4net xml element.  This is to be used when settings are
		/// not available anywhere else (eg, if they have not been setup in an application's
		/// logging or framework configuration files.
		/// </summary>
		public static XmlElement DefaultLog4net
		{
			get
			{
				// A new document is built on every call, so callers may change the result without
				// affecting later calls.
				XmlDocument ConfigDocument = new XmlDocument();

				// <log4net>
				XmlElement log4net = ConfigDocument.AppendChild(ConfigDocument.CreateElement("log4net")) as XmlElement;

				//		<appender name="EventLogAppender" type="log4net.Appender.EventLogAppender">
				XmlElement appender = log4net.AppendChild(ConfigDocument.CreateElement("appender")) as XmlElement;
				// The root element's appender-ref refers to this name, so the two must stay
				// identical.
				appender.Attributes.Append(ConfigDocument.CreateAttribute("name")).Value = "EventLogAppender";
				appender.Attributes.Append(ConfigDocument.CreateAttribute("type")).Value = "log4net.Appender.EventLogAppender";

				//			<applicationName value="(default event source name)"/>
				XmlElement applicationName = appender.AppendChild(ConfigDocument.CreateElement("applicationName")) as XmlElement;
				// The default configuration uses the shared platform event source instead of the
				// application name.
				applicationName.Attributes.Append(ConfigDocument.CreateAttribute("value")).Value = DefaultEventSourceName;

				//			<filter type="log4net.Filter.LevelRangeFilter">
				XmlElement filter = appender.AppendChild(ConfigDocument.CreateElement("filter")) as XmlElement;

				//			<filter type="log4net.Filter.LevelRangeFilter">
				filter.Attributes.Append(ConfigDocument.CreateAttribute("type")).Value = "log4net.Filter.LevelRangeFilter";

				//				<levelMin value="ERROR"/>
				XmlElement levelMin = filter.AppendChild(ConfigDocument.CreateElement("levelMin")) as XmlElement;
				//				<levelMin value="ERROR"/>
				levelMin.Attributes.Append(ConfigDocument.CreateAttribute("value")).Value = "ERROR";

				//				<levelMax value="ERROR" />
				XmlElement levelMax = filter.AppendChild(ConfigDocument.CreateElement("levelMax")) as XmlElement;
				//				<levelMax value="ERROR"/>
				levelMax.Attributes.Append(ConfigDocument.CreateAttribute("value")).Value = "ERROR";

				//			<layout type="log4net.Layout.PatternLayout">
				XmlElement layout = appender.AppendChild(ConfigDocument.CreateElement("layout")) as XmlElement;

				//			<layout type="log4net.Layout.PatternLayout">
				layout.Attributes.Append(ConfigDocument.CreateAttribute("type")).Value = "log4net.Layout.PatternLayout";

				//				<conversionPattern value="%m" />
				XmlElement conversionPattern = layout.AppendChild(ConfigDocument.CreateElement("conversionPattern")) as XmlElement;
				// The "%m" pattern writes the bare message text, with no timestamp or level.
				conversionPattern.Attributes.Append(ConfigDocument.CreateAttribute("value")).Value = "%m";

				//		<root>
				XmlElement root = log4net.AppendChild(ConfigDocument.CreateElement("root")) as XmlElement;

				//			<level value="ERROR" />
				XmlElement level = root.AppendChild(ConfigDocument.CreateElement("level")) as XmlElement;
				//			<level value="ERROR" />
				level.Attributes.Append(ConfigDocument.CreateAttribute("value")).Value = "ERROR";
                
				//			<appender-ref ref="EventLogAppender" />
				XmlElement appenderRef = root.AppendChild(ConfigDocument.CreateElement("appender-ref")) as XmlElement;
				//			<appender-ref ref="EventLogAppender" />
				appenderRef.Attributes.Append(ConfigDocument.CreateAttribute("ref")).Value = "EventLogAppender";

				// The returned element is the root of its own document, which is already attached.
				// Importing it into another document requires ImportNode.
				return log4net;
			}
		}

		private void FixupAppenders(XmlElement log4NetNode)
		{
			FixupAppenders(log4NetNode, Application.Name);
		}

		private void FixupAppenders(XmlElement log4NetNode, string eventSourceName)
		{
			// The leading "//" searches the whole owner document, not only below log4NetNode.
			// Event-log appenders elsewhere in the same document are rewritten as well.
			string appenderPath = "//appender[@type='log4net.Appender.EventLogAppender']";
			XmlNodeList nodeList = log4NetNode.SelectNodes(appenderPath);

			foreach (XmlElement xmlNode in nodeList)
			{
				// select the node
				XmlElement applicationName = xmlNode.SelectSingleNode("applicationName") as XmlElement;

				// if the note doesn't exist, create it
				if (applicationName == null)
				{
					// A missing applicationName element is added, so every matched appender ends
					// up with one.
					applicationName = xmlNode.AppendChild(xmlNode.OwnerDocument.CreateElement("applicationName")) as XmlElement;
				}

				// if the value attribute doesn't exist on the node, create it
				if (applicationName.Attributes["value"] == null)
				{
					// A missing value attribute is added first so the assignment below cannot hit
					// null.
					applicationName.Attributes.Append(applicationName.OwnerDocument.CreateAttribute("value"));
				}

				// set the value attribute to the passed useful eventSourceName
				applicationName.Attributes["value"].Value = eventSourceName;
			}
		}
	}
}
