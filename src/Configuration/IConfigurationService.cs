namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// Gives the managers of the application, system and user settings.
	/// </summary>
	public interface IConfigurationService
	{
		IConfigurationMgr ApplicationSettings();

		IConfigurationMgr SystemSettings();

		IConfigurationMgr UserSettings();
	}
}
