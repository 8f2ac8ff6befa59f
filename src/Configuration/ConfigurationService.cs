/*
 * Exposes configuration access points for the platform: one ConfigurationManager created with the
 * service, plus application, system and user settings objects obtained from ClassFactory by name
 * under the current application's name.
 */
namespace LanlaNex.Platform.Configuration
{
	using LanlaNex.Platform.NameSpaceSchema;
	using LanlaNex.Platform;
	using System.Xml.Serialization;
	
	[XmlTypeAttribute("ConfigurationService", Namespace="urn:www.lanlanex.com/Platform/Configuration/ConfigurationService/1.0")]
	[XmlRootAttribute("ConfigurationService", Namespace="urn:www.lanlanex.com/Platform/Configuration/ConfigurationService/1.0", IsNullable=false)]
	public class ConfigurationService : IConfigurationService
	{

		/// <summary>
		/// Created once in the constructor, so every read of the ConfigurationManager property on
		/// the same service returns this same object.
		/// </summary>
		private ConfigurationManager configurationManager;

		/// <summary>
		/// Creates a new instance of ConfigurationService.
		/// </summary>
		public ConfigurationService()
		{
			configurationManager = new ConfigurationManager();
		}

		public IConfigurationManager ConfigurationManager
		{
			get
			{
				return configurationManager;
			}
		}


		/// <summary>
		/// The "as" cast yields null rather than throwing when ClassFactory returns an object that
		/// does not implement IConfigurationMgr; SystemSettings and UserSettings behave the same
		/// way.
		/// </summary>
		public IConfigurationMgr ApplicationSettings()
		{
			return ClassFactory.CreateInstance(LanlaNex.Platform.Application.Name,"ApplicationSettings") as IConfigurationMgr;
		}

		public IConfigurationMgr SystemSettings()
		{
			return ClassFactory.CreateInstance(LanlaNex.Platform.Application.Name,"SystemSettings") as IConfigurationMgr;
		}

		public IConfigurationMgr UserSettings()
		{
			return ClassFactory.CreateInstance(LanlaNex.Platform.Application.Name,"UserSettings") as IConfigurationMgr;
		}
	}//public class ConfigurationService
}
