using System.Configuration;

using LanlaNex.Platform.I18N;
using System.Drawing.Design;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// File configuration based on the system configuration file.
	/// </summary>
	public class FileConfigurationSys: FileConfigurationBase
	{
		#region Constructors

		/// <summary>
		/// Constructor for a system configuration.
		/// </summary>
		public FileConfigurationSys() : base()
		{
			// The path must be assigned before ConfigureFile, which throws if that file does not
			// exist.
			configFile = Application.ConfigurationFile;

			ConfigureFile();
		}
		#endregion Constructors
	}
}
