/*
 * Declares loading and storing of the application, system and user settings as ConfigurationData.
 * System and user settings also have filtered loads. All three have store variants that take a
 * ConcurrencyModeType and return a ConcurrentUpdateListResult.
 */
using LanlaNex.Platform.Storage;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// Loads and stores the application, system and user settings.
	/// </summary>
	public interface IConfigurationManager
	{
		/// <summary>
		/// Application settings have no filtered load, unlike system and user settings.
		/// </summary>
		ConfigurationData AppSettingsLoad();

		ConfigurationData SysSettingsLoad();

		ConfigurationData SysSettingsLoadWithFilter(SystemSettingsFilter request);

		ConfigurationData UsrSettingsLoad();

		ConfigurationData UsrSettingsLoadWithFilter(UserSettingsFilter request);

		void AppSettingsStore(ConfigurationData data);

		void SysSettingsStore(ConfigurationData data);

		ConcurrentUpdateListResult SysSettingsStoreWithConcurrency(ConfigurationData data, ConcurrencyModeType modeType);

		ConcurrentUpdateListResult UsrSettingsStoreWithConcurrency(ConfigurationData data, ConcurrencyModeType modeType);

		ConcurrentUpdateListResult AppSettingsStoreWithConcurrency(ConfigurationData data, ConcurrencyModeType modeType);

		void UsrSettingsStore(ConfigurationData data);
	}
}
