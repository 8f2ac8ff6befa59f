/*
 * Sets the inherited configFile to application.config under Application.ConfigurationDirectory,
 * then calls ConfigureFile.
 */
using System.Globalization;

namespace LanlaNex.Platform.Configuration{
	public class FileConfigurationApp : FileConfigurationBase{
      public FileConfigurationApp() {
			configFile = string.Format(CultureInfo.InvariantCulture,"{0}\\application.config",Application.ConfigurationDirectory);
         ConfigureFile();
      }
   }
}
