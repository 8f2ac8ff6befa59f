namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// Installation and configuration functions for a product.
	/// </summary>
	public interface IConfigInstall
	{
		void PrepareComputer();

		void SetApplicationHomeDirectory(string application, string directory);

		void SetApplicationConfigurationFile(string application, string fileName);

		void InitializeConfiguration(string application, string configurationFile);

		void CreateEventSource(string source, string logName);
	}
}
