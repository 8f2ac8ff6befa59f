using System;
using System.Globalization;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// This class is the user configuration file object. A user configuration file
	/// is somewhat special in that its schema is a concate of the original schema
	/// (representing the list of configuration settings ) and subsequent schemas can
	/// be overwritten by the user.
	/// </summary>
	public class FileConfigurationUser : FileConfigurationBase
	{
		/// <summary>
		/// default constructor
		/// </summary>
		public FileConfigurationUser()
		{
            // The file is always named "user.config" in the application's configuration directory.
            configFile = String.Format(CultureInfo.InvariantCulture, "{0}\\user.config", Application.ConfigurationDirectory);			
			// configFile must be set before this call, since it is the file being configured.
			ConfigureFile();
		}
	}
}
