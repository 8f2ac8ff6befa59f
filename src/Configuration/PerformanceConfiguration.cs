using System;
using System.Globalization;
using System.Xml;
using System.Configuration;

namespace LanlaNex.Platform.Configuration 
{
	/// <summary>
	/// Returns performance configuration objects configured
	/// according to the parameters set in the application configuration file.
	/// </summary>
	public class PerformanceConfiguration 
	{
        private PerformanceConfiguration() {}

		private static XmlNode GetCachingConfigurationNode()
		{
            // Produces "foo:" followed by the namespace URN. The prefix must match the "foo"
            // prefix used in the query below.
            string namespaceInfo = String.Format(CultureInfo.InvariantCulture,
                "{0}:{1}", 
                "foo",
                "urn:www.lanlanex.com/Platform/Performance/1.0"
                );

			IConfigurationReader configurationReader = null;

			// Any exception from reading configuration is treated as having no caching settings.
			try
			{
				configurationReader = Platform.Configuration.Application.GetConfigurationReader(new string[] {namespaceInfo});
				if (configurationReader != null)
				{
					return configurationReader.GetConfiguration("foo:Performance/foo:Caching");

				}
			}
			catch(Exception)
			{
				//there is no performance configuration section, hence there are no caching settings
				//so fall through and return null;
			}

			return null;
		}

		/// <summary>
		/// Gets an instance of the SystemSettingsPerformanceConfiguration class initalized
		/// with the current applications configuration settings.
		/// </summary>
		/// <returns>An instance of the SystemSettingsPerformanceConfiguration class.</returns>
		public static SystemSettingsPerformanceConfiguration GetSystemSettingsPerformanceConfiguration()
		{
			XmlNode performanceNode = GetCachingConfigurationNode();

			if (performanceNode != null)
			{

				XmlNamespaceManager nsMan = new XmlNamespaceManager(performanceNode.OwnerDocument.NameTable);
				nsMan.AddNamespace("foo", "urn:www.lanlanex.com/Platform/Performance/1.0");
				
				// The leading "/" starts the search at the document root, not at the caching node.
				XmlNode rootElementNode = performanceNode.SelectSingleNode("/foo:SystemSettings", nsMan);

				if (rootElementNode != null)
				{
					XmlAttribute cacheAttribute = (XmlAttribute)rootElementNode.Attributes.GetNamedItem("cache");
					if (cacheAttribute != null)
					{
						XmlAttribute absoluteTimeSpanAttribute = (XmlAttribute)rootElementNode.Attributes.GetNamedItem("absoluteTimeSpan");
						if (absoluteTimeSpanAttribute != null)
						{
							// Both attributes must be present. Convert.ToBoolean accepts only
							// "true" or "false" (in any case) and otherwise throws a
							// FormatException. TimeSpan.Parse reads a value such as "00:05:00" as
							// five minutes.
							return new SystemSettingsPerformanceConfiguration(
								Convert.ToBoolean(cacheAttribute.Value, CultureInfo.InvariantCulture),
								TimeSpan.Parse(absoluteTimeSpanAttribute.Value)
							);
						}
					}
				}

				// A missing element or attribute gives the default, which is caching off with a
				// zero time span.
				return SystemSettingsPerformanceConfiguration.DefaultConfiguration;
			}
			else
			{
				return SystemSettingsPerformanceConfiguration.DefaultConfiguration;
			}
		}
		/// <summary>
		/// Gets an instance of the ConfigurationSettingsPerformanceConfiguration class initalized
		/// with the current applications configuration settings.
		/// </summary>
		/// <returns>An instance of the ConfigurationSettingsPerformanceConfiguration class.</returns>
		public static ConfigurationSettingsPerformanceConfiguration GetConfigurationSettingsPerformanceConfiguration()
		{
			// A missing or empty setting gives the default of false. Text that is not a boolean
			// throws a FormatException.
			string cacheSetting = System.Configuration.ConfigurationManager.AppSettings["CachePlatformConfiguration"];
			if (cacheSetting != null && cacheSetting.Length > 0)
			{
				return new ConfigurationSettingsPerformanceConfiguration(
					Convert.ToBoolean(cacheSetting, CultureInfo.InvariantCulture)
				);
			}
			else
			{
				return ConfigurationSettingsPerformanceConfiguration.DefaultConfiguration;
			}
		}

		/// <summary>
		/// SystemSettingsPerformanceConfiguration maintain configuration values retrieved from
		/// the System.Configuration for the current application.
		/// </summary>
		public class SystemSettingsPerformanceConfiguration 
		{
			private bool cache;
			private TimeSpan absoluteTimeSpan;

			public SystemSettingsPerformanceConfiguration(bool cache, TimeSpan absoluteTimeSpan)
			{
				this.cache = cache;
				this.absoluteTimeSpan = absoluteTimeSpan;
			}

			public bool Cache 
			{
				get { return cache; }
			}

			public TimeSpan AbsoluteTimeSpan 
			{
				get { return absoluteTimeSpan; }
			}

			public static SystemSettingsPerformanceConfiguration DefaultConfiguration 
			{
				get { return new SystemSettingsPerformanceConfiguration(false, TimeSpan.Zero); }
			}
		}

		/// <summary>
		/// ConfigurationSettingsPerformanceConfiguration maintain configuration values retrieved from
		/// the application settings of the current application.
		/// </summary>
		public class ConfigurationSettingsPerformanceConfiguration 
		{
			private bool cache;

			public ConfigurationSettingsPerformanceConfiguration(bool cache)
			{
				this.cache = cache;
			}

			public bool Cache 
			{
				get { return cache; }
			}

			public static ConfigurationSettingsPerformanceConfiguration DefaultConfiguration 
			{
				get { return new ConfigurationSettingsPerformanceConfiguration(false); }
			}
		}
	}
}
