namespace LanlaNex.Platform.Configuration {
	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Security.AccessControl;
	using System.Security.Principal;
	using System.Xml;
	using LanlaNex.Platform.NameSpaceSchema;
	using LanlaNex.Platform.Utility;
	
	/// <summary>
	/// Provides functions for installation and configuration for a product.
	/// </summary>
	[Guid("78d85d67-e0af-11d8-a2bb-505054503030")]
	public class ConfigInstall : IConfigInstall {
		/// <summary>
		/// Performs any configuration level requirements for a host computer prior to
		/// installing components, which is required before the host can be used.
		/// </summary>
		public void PrepareComputer() {
		}

		/// <summary>
		/// Sets the Application block, which is the COM Host, Assembly or Service in order
		/// to host components in the specified <paramref name="application"/>.
		/// </summary>
		/// <param name="application">
		/// Application block host name that is loading component
		/// </param>
		/// <param name="directory">
		/// Home directory of the product to be installed
		/// </param>
		public void SetApplicationHomeDirectory(string application, string directory) {
            Config.SetApplicationHomeDirectory(application, directory);
        }


		/// <summary>
		/// Sets the configuration file for the specified <paramref name="application"/>.
		/// </summary>
		/// <param name="application">
		/// Application block host name that is loading component
		/// </param>
		/// <param name="fileName">
		/// File name of the configuration file
		/// </param>
		public void SetApplicationConfigurationFile(string application, string fileName) {
            Config.SetApplicationConfigurationFile(application, fileName);
		}

		/// <summary>
		/// Performs the configuration initialization for the product by clearing the
		/// read-only flag of the configuration file and writing its content back.
		/// </summary>
		/// <param name="application">
		/// Name of the application.
		/// </param>
		/// <param name="configurationFile">
		/// Complete file name of the configuration file
		/// </param>
		public void InitializeConfiguration(string application, string configurationFile) {
			IConfigurationReader reader = Config.GetConfigurationReader(configurationFile, application);
			
			// "." reads the whole configuration, which is written back unchanged below.
			XmlNode configuration = reader.GetConfiguration("."); // Copy the entire file as is.
			System.IO.FileAttributes attribs = System.IO.File.GetAttributes(configurationFile);
			// The read-only flag must be cleared before the writer opens the file, or the write
			// fails.
			attribs &= ~System.IO.FileAttributes.ReadOnly;
			System.IO.File.SetAttributes(configurationFile, attribs);
			IConfigurationWriter writer = Config.GetConfigurationWriter(configurationFile, application);
			writer.SetConfiguration(".", configuration.OuterXml);
		}

		/// <summary>
		/// Create an event source handle for the configuration file and the application
		/// for the specific <paramref name="logName"/> to be used with extending the
		/// standard event log.
		/// </summary>
		/// <param name="source">
		/// Source name to use if possible.
		/// </param>
		/// <param name="logName">
		/// Log name to use if possible.
		/// </param>
		public void CreateEventSource(string source, string logName) {
			// Creating an event source needs administrative rights, which is why this runs at
			// install time; an existing source is kept with its current log.
			if( !EventLog.SourceExists(source) )
				EventLog.CreateEventSource(source, logName);
		}


	}//public class ConfigInstall
}
