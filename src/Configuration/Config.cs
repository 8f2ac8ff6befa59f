using System;
using System.Resources;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Globalization;
using System.Text;
using System.IO;
using Microsoft.Win32;
using FP = LanlaNex.Platform;
using LanlaNex.Platform.Diagnostics;
using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform.Configuration
{
   /// <summary>
   /// Config Class.
   /// </summary>
   /// <remarks>
   /// Config class.
   /// </remarks>
	[Guid("78d85d65-e0af-11d8-a2bb-505054503030")]
   public class Config
   {
      #region framework configuration
      /// <summary>The root node, platform settings are not configured here</summary>
      public const string frameworkConfigFile = "LanlaNex.Platform.Config";
      #endregion framework configuration

      #region application configuration

      /// <summary>The 'configuration' element</summary>
      public static string xmlConfiguration = "configuration";
      /// <summary>The 'xscfg' element</summary>
      public static string xmlConfigurationPrefix = "xscfg";
      /// <summary>The 'folder' element</summary>
      public static string xmlFolder = "folder";
      /// <summary>The 'file' element</summary>
      public static string xmlFile = "file";
      /// <summary>The 'Platform.Settings' element</summary>
      public static string xmlPlatformSettings = "Platform.Settings";
      /// <summary>The 'settings' element</summary>
      public static string xmlSettings = "settings";
      /// <summary>The 'applications' element</summary>
      public static string xmlApps = "applications";
      /// <summary>The 'application' element</summary>
      public static string xmlApplication = "application";
      /// <summary>The 'dbconnections' element</summary>
      public static string xmlDBConns = "dbconnections";
      /// <summary>The 'dbconnection' element</summary>
      public static string xmlDBConnection = "dbconnection";
      /// <summary>The 'connectionstring' element</summary>
      public static string xmlConnection = "connectionstring";
      /// <summary>The 'username' element</summary>
      public static string xmlUserName = "username";
      /// <summary>The 'password' element</summary>
      public static string xmlPassword = "password";
      /// <summary>The 'database' element</summary>
      public static string xmlDatabase = "database";
      /// <summary>The 'type' attribute</summary>
      public static string xmlConnectionType = "type";
      /// <summary>The 'encrypted' element</summary>
      public static string xmlEncrypted = "encrypted";
      /// <summary>The root element for a connection string referenced collaboration config</summary>
      public static string xmlDataAreas = "conn:DataAreas";
      /// <summary>The element for an area specific configuration</summary>
      public static string xmlDataArea = "conn:DataArea";
      /// <summary>The element for the TableOwner property within an area configuration</summary>
      public static string xmlDataAreaTableOwner = "conn:tableowner";
      /// <summary>The 'ProxyAddressHeader' element</summary>
      public static string xmlProxyAddressHeader = "ProxyAddressHeader";

      /// <summary> The empty doc - folder. just the root node</summary>
      public static string xmlDoc;

      #endregion application configuration

      #region registry configuration

      /// <summary>
      /// The 'LanlaNex\Framework' registry
      /// </summary>
      public static string LM_PF_Framework = @"LanlaNex\Framework";
      /// <summary>
      /// The 'LanlaNex' registry
      /// </summary>
      public static string keyLanlaNex = "LanlaNex";
      /// <summary>
      /// The 'Framework' registry
      /// </summary>
      public static string keyFramework = "Framework";
      /// <summary>
      /// The 'Applications' registry
      /// </summary>
      public static string keyApplications = "Applications";
      /// <summary>
      /// The 'Home' registry
      /// </summary>
      public static string keyName_Home = "Home";
      /// <summary>
      /// The 'Filename' registry
      /// </summary>
      public static string keyName_FileName = "FileName";
      #endregion registry configuration

      #region configuration code
      /// <summary>
      /// Maps application name to its full configuration file path. Filled on first lookup and
      /// never cleared, so later changes to the registry or framework file are not seen by this
      /// process.
      /// </summary>
      private static Hashtable applicationConfigurationTable = new Hashtable();

      /// <summary>
      /// Builds the minimal document written when a requested configuration file does not exist: a
      /// configuration root holding one empty Platform.Settings element.
      /// </summary>
      static Config() {
         StringBuilder sb = new StringBuilder();
         sb.Append("<?xml version='1.0' encoding='utf-8'?><");
         sb.Append(xmlConfiguration);
         sb.Append("><");
         sb.Append(xmlPlatformSettings);
         sb.Append("/></");
         sb.Append(xmlConfiguration);
         sb.Append(">");
         Config.xmlDoc = sb.ToString();
		}
      #endregion configuration code

      #region Get Directories

		/// <summary>
		/// Gets the application home directory.
		/// </summary>
		/// <param name="application">The application.</param>
		/// <returns>The home directory for an application.</returns>
      /// <remarks>
      /// If the <paramref name="application"/> is not found, an exception is thrown. The passed in file name (config file) is not
      /// passed back
      /// </remarks>
      public static string GetApplicationHomeDirectory(string application) {
         string fileName;
         // The configuration file name found during the lookup is thrown away here.
         return GetApplicationHomeDirectory(application, out fileName);
		}

		/// <summary>
		/// Gets the application home directory.
		/// </summary>
		/// <param name="application">The application.</param>
		/// <param name="fileName">Returned configuration file name.</param>
		/// <returns>The home directory for an application.</returns>
		/// <remarks>
		/// If the <paramref name="application"/> is not found, an exception is thrown. If the config file path was passed
		/// then it is returned in <paramref name="fileName"/>
		/// </remarks>
		public static string GetApplicationHomeDirectory(string application, out string fileName) {
            ConfigurationTrace.ConfigurationProgressLogger.LogDebug("Config:GetApplicationHomeDirectory Application='{0}'", application);
			DirectoryInfo appDirectory;
			string homeDirectory;
			string homeDirectoryWithSuffix;


			homeDirectory = null;
			try {
				appDirectory = GetApplicationSpecialFolder(application, keyName_Home, out fileName);
				if (appDirectory != null) {
					ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:GetApplicationHomeDirectory Home directory='{0}'",
                               appDirectory.FullName);
					homeDirectory = appDirectory.FullName;
				}
				// Adds a trailing backslash so callers can append a file name directly, e.g.
				// C:\Apps\Sales becomes C:\Apps\Sales\. A null home directory stays null.
				homeDirectoryWithSuffix = homeDirectory != null && homeDirectory.Length != 0 && homeDirectory[homeDirectory.Length - 1] !=
				                          '\\' ? homeDirectory + '\\' : homeDirectory;
			}
			catch (Exception ex) {
				throw ex;
			}

			return homeDirectoryWithSuffix;
		}

		/// <summary>
		/// Gets the application home directory.
		/// </summary>
		/// <param name="appName">Name of the app.</param>
		/// <param name="folderAlias">The folder alias.</param>
		/// <returns></returns>
      public static DirectoryInfo GetApplicationSpecialFolder(string appName, string folderAlias)
      {
         string fileName;
         return GetApplicationSpecialFolder(appName, folderAlias, out fileName);
      }

      /// <summary>
      /// Gets framework directory path.
      /// </summary>
      /// <returns>The root directory of the framework.</returns>
      public static string FrameworkDirectory
      {
         get
         {
            string frameworkFolder = "";
            // In design mode the executing assembly lies somewhere other than the installed
            // framework, so the registry Home folder of the named application is used instead.
            if ((FP.Application.IsInDesignMode) && (FP.Application.HasNameBeenSet))
            {
               string fileName;
               frameworkFolder = GetApplicationSpecialFolderFromRegistry(FP.Application.Name, keyName_Home, out fileName);
            }
            else
            {
               frameworkFolder = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            }
            return frameworkFolder;
         }
      }

      
      /// <summary>
      /// Gets the framework configuration file name.
      /// </summary>
      /// <returns>Framework configuration file name.</returns>
      public static string GetFrameworkConfigurationFileName()
      {
         return FrameworkDirectory + @"\" + frameworkConfigFile;
      }

		/// <summary>
		/// Gets the application stream folder.
		/// </summary>
		/// <param name="appName">Name of the app.</param>
		/// <param name="folderAlias">The folder alias.</param>
		/// <param name="configFileName">Name of the config file.</param>
		/// <returns></returns>
      public static DirectoryInfo GetApplicationSpecialFolder(string appName, string folderAlias, out string configFileName) {
			string frameworkConfigurationFile;
			string homeDirectory;
			string query;
			XmlNode configNode;
			XmlNode folderNode;
			IConfigurationReader configReader;
			XmlNode configNodeNameAttr;
         string frameworkFolder;
         ConfigurationTrace.ConfigurationProgressLogger.LogDebug("Config:GetApplicationSpecialFolder Application='{0}', FolderAlias='{1}'", appName, folderAlias);

         frameworkFolder = FrameworkDirectory;
			ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("Config:GetApplicationSpecialFolder FrameworkFolder = '{0}'", frameworkFolder);
			// The framework file lives beside the framework assembly, or in the design-mode Home
			// folder.
			frameworkConfigurationFile = frameworkFolder+ System.IO.Path.DirectorySeparatorChar + frameworkConfigFile;
			ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("Config:GetApplicationSpecialFolder FrameworkConfigurationFile = '{0}'", frameworkConfigurationFile);
			configNode = null;
			// Without the framework file, or without an entry for this application in it, the
			// lookup falls through to the registry.
			if (File.Exists(frameworkConfigurationFile)) {
				configReader = new ConfigurationReader(frameworkConfigurationFile, null);
				// The name is passed through the validator before being placed inside the quoted
				// XPath predicate.
				appName = ParameterValidator.VerifyXPathString(appName);
				query = string.Format(CultureInfo.InvariantCulture, "applications/application[@name = '{0}']", appName);
				ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:GetApplicationSpecialFolder Looking for '{0}' node",
				                       query);
				configNode = configReader.GetConfiguration(query);
			}

			if (configNode == null) {
				ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:GetApplicationSpecialFolder Node not found");
				// On the registry path the returned folder comes straight from the registry value
				// and is not joined to the framework folder.
				homeDirectory = GetApplicationSpecialFolderFromRegistry(appName, folderAlias, out configFileName);
				if ((homeDirectory == null) || (homeDirectory.Length == 0)) {
					ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug(
							"ConfigurationReader:GetApplicationSpecialFolder Could not find dir in register. Config file name cannot be set");
					configFileName = null;
					return null;
				}
				ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug(
						"ConfigurationReader:GetApplicationSpecialFolder Folder path in register='{0}'", 
						homeDirectory);
				return new DirectoryInfo(homeDirectory);
			}

			ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:GetApplicationSpecialFolder Node found.");
			folderNode =
					configNode.SelectSingleNode(string.Format(CultureInfo.InvariantCulture, "configuration/folder[@name='{0}']", folderAlias));
			configNodeNameAttr = configNode.SelectSingleNode("configuration/@filename");
			// When the entry gives no filename attribute, the framework configuration file name is
			// used as the application's file name.
			configFileName = configNodeNameAttr == null ? frameworkConfigFile : configNodeNameAttr.Value;
			if (folderNode != null) {
				// Folder text in the framework file is taken relative to the framework folder.
				return new DirectoryInfo(frameworkFolder + "\\" + folderNode.InnerText);
			}
			return null;
		}

		/// <summary>
		/// Get the special application folder from the registry.
		/// </summary>
		/// <param name="application">The application.</param>
		/// <param name="folderAlias">The folder alias.</param>
		/// <param name="fileName">To be filled as the name of the config file.</param>
		/// <returns>The folder.</returns>
		public static string GetApplicationSpecialFolderFromRegistry(string application, string folderAlias, out string fileName) {
			ConfigurationTrace.ConfigurationProgressLogger.LogDebug("ConfigurationReader:GetApplicationSpecialFolderFromRegistry Application '{0}', FolderAlias '{1}'",
			                    application, folderAlias);
			RegistryKey localMachine;
			string registryKeyName;
			RegistryKey applicationKey;
			object homeDirectoryObject;
			object fileNameObject;
			string sHomeDirectory;
			string sFileName;

         // Set first so every return path, including the failures, hands back the framework
         // configuration file name unless the registry holds a non-empty FileName.
         fileName = Config.frameworkConfigFile;
         if ((application == null) || (application.Length == 0)) {
            // With no application name the AppDomain base directory is returned and the registry
            // is not read.
            return AppDomain.CurrentDomain.BaseDirectory;
         }
			localMachine = Registry.LocalMachine.OpenSubKey("Software");
			// For an application named Sales this reads
			// HKLM\Software\LanlaNex\Framework\Applications\Sales.
			registryKeyName = string.Format(CultureInfo.InvariantCulture, @"{0}\{1}\{2}", LM_PF_Framework, keyApplications,
                                         application);

			applicationKey = localMachine.OpenSubKey(registryKeyName);
			if (applicationKey == null) {
				ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug(
						"ConfigurationReader:GetApplicationSpecialFolderFromRegistry Could not find registery key for {0}",
						registryKeyName);
				return null;
			}
			homeDirectoryObject = applicationKey.GetValue(folderAlias);
			fileNameObject = applicationKey.GetValue(keyName_FileName);
			if (homeDirectoryObject != null) {
				sHomeDirectory = (homeDirectoryObject as String).Trim();
				// Same trailing backslash rule as the home directory lookup; an all-blank value
				// stays empty.
				if ((sHomeDirectory.Length != 0) && (sHomeDirectory[sHomeDirectory.Length - 1] != '\\')) {
					sHomeDirectory = sHomeDirectory + '\\';
				}
				if (fileNameObject != null) {
					sFileName = (fileNameObject as String).Trim();
					if (0 < sFileName.Length) {
						fileName = sFileName;
					}
				}
				ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:GetApplicationSpecialFolderFromRegistry HomeDirectory='{0}'",
				                        sHomeDirectory);
				return sHomeDirectory;
			}
			return null;
		}

		#region Set Directories

		/// <summary>
		/// Sets the application home directory.
		/// </summary>
		/// <param name="application">The application.</param>
		/// <param name="directory">The directory.</param>
		public static void SetApplicationHomeDirectory(string application, string directory) {
			RegistryKey localMachine;
			RegistryKey lanlaNexKey;
			RegistryKey frameworkKey;
			RegistryKey applicationsKey;
			RegistryKey applicationKey;


			// Opens Software for writing, which needs rights to write under HKLM.
			localMachine = Registry.LocalMachine.OpenSubKey("Software", true);
			lanlaNexKey = null;
			frameworkKey = null;
			applicationsKey = null;
			applicationKey = null;

			// Each level is opened or created in turn so the whole LanlaNex\Framework\Applications
			// path exists before the application key is written.
			lanlaNexKey = localMachine.OpenSubKey(keyLanlaNex, true);
			if (lanlaNexKey == null) {
				lanlaNexKey = localMachine.CreateSubKey(keyLanlaNex);
			}

			frameworkKey = lanlaNexKey.OpenSubKey(keyFramework, true);
			if (frameworkKey == null) {
				frameworkKey = lanlaNexKey.CreateSubKey(keyFramework);
			}

			applicationsKey = frameworkKey.OpenSubKey(keyApplications, true);
			if (applicationsKey == null) {
				applicationsKey = frameworkKey.CreateSubKey(keyApplications);
			}

			// With a null application name the parent keys are still created but no value is
			// written.
			if (application != null)
         {
				applicationKey = applicationsKey.OpenSubKey(application, true);
				if (applicationKey == null) {
					applicationKey = applicationsKey.CreateSubKey(application);
				}

				if (directory == null || directory.Length == 0) {
					// An empty directory means the folder of the executing assembly, stored with a
					// trailing backslash.
					FileInfo appPath = new FileInfo(Assembly.GetExecutingAssembly().Location);
					directory = appPath.DirectoryName + "\\";
				}
				else {
					// A given directory is stored as its full path, with no trailing backslash
					// added.
					DirectoryInfo dir = new DirectoryInfo(directory);
					directory = dir.FullName;
				}

				applicationKey.SetValue(keyName_Home, directory);
			}
			
		}

		
		/// <summary>
		/// Sets the application config file name.
		/// </summary>
		/// <param name="application">The application.</param>
		/// <param name="fileName">The file name.</param>
		public static void SetApplicationConfigurationFile(string application, string fileName) {
			RegistryKey localMachine;
			RegistryKey lanlaNexKey;
			RegistryKey frameworkKey;
			RegistryKey applicationsKey;
			RegistryKey applicationKey;


			localMachine = Registry.LocalMachine.OpenSubKey("Software", true);
			lanlaNexKey = null;
			frameworkKey = null;
			applicationsKey = null;
			applicationKey = null;

			lanlaNexKey = localMachine.OpenSubKey(keyLanlaNex, true);
			if (lanlaNexKey == null) {
				lanlaNexKey = localMachine.CreateSubKey(keyLanlaNex);
			}

			frameworkKey = lanlaNexKey.OpenSubKey(keyFramework, true);
			if (frameworkKey == null) {
				frameworkKey = lanlaNexKey.CreateSubKey(keyFramework);
			}

			applicationsKey = frameworkKey.OpenSubKey(keyApplications, true);
			if (applicationsKey == null) {
				applicationsKey = frameworkKey.CreateSubKey(keyApplications);
			}

			if (application != null) {
				applicationKey = applicationsKey.OpenSubKey(application, true);
				if (applicationKey == null) {
					applicationKey = applicationsKey.CreateSubKey(application);
				}

				// A null file name is stored as an empty string; on read an empty FileName falls
				// back to the framework file name.
				if (fileName == null) {
					fileName = "";
				}

				applicationKey.SetValue(keyName_FileName, fileName);
			}
			
		}

		#endregion Set Directories

		#endregion Get Directories

		#region Create Configuration Reader

      /// <summary>
      /// Gets application configuration file name.
      /// </summary>
      /// <param name="application">Application name.</param>
      /// <returns>The configuration file name for the application.</returns>
      public static string GetApplicationConfigurationFile(string application) {
         Hashtable configurationTable;
			string homeDir;
         string fileName;
			object configFile;


         ConfigurationTrace.ConfigurationProgressLogger.LogDebug("Config:GetApplicationConfigurationFile Application='{0}'", application);
         // The lock serialises the first lookup for an application, so the home directory is
         // resolved once per application.
         lock ((configurationTable = applicationConfigurationTable)) {

            configFile = applicationConfigurationTable[application];

				if (configFile == null) {
					homeDir = GetApplicationHomeDirectory(application,out fileName);
					if (homeDir == null) {
						// A failed lookup is not cached, so it is tried again on the next call.
						return null;
					}
					// The home directory already ends in a backslash, e.g. C:\Apps\Sales\ plus
					// app.config gives C:\Apps\Sales\app.config.
					configFile = homeDir + fileName;
					applicationConfigurationTable[application] = configFile;
				}
			}

			ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebugFormatted("Config:GetApplicationConfigurationFile ConfigFile='{0}'", configFile);
			return configFile as string;
		}

		/// <summary>
		/// Throws a configuration exception when no file can be found for the application instead
		/// of returning null.
		/// </summary>
		public static IConfigurationReader GetApplicationConfigurationReader(string application) {
			string configFile;

			configFile = GetApplicationConfigurationFile(application);
			if (configFile == null || configFile.Length == 0) {
				throw new ConfigurationException(ConfigurationExceptionMessages.Strings.CannotFindApplication,application);
			}

			return new ConfigurationReader(configFile, application);
		}

      private static void SaveConfigDoc(string fileName) {
         XmlDocument pfFrameworkConfig = new XmlDocument();
         pfFrameworkConfig.Load(new System.IO.StringReader(Config.xmlDoc));
         pfFrameworkConfig.Save(fileName);
      }

      /// <summary>
      /// Gets configuration reader for a filename.
      /// </summary>
      /// <param name="fileName">Configuration file name.</param>
      /// <param name="application">Application name.</param>
      /// <returns>Configuration reader for the file.</returns>
      public static IConfigurationReader GetConfigurationReader(string fileName, string application) {
         // A missing file is created with the minimal document so the reader always has a root to
         // load.
         if (!File.Exists(fileName)) {
            SaveConfigDoc(fileName);
         }
			return new ConfigurationReader(fileName, application);
		}

      /// <summary>
      /// Gets local configuration reader
		/// </summary>
		/// <param name="application">The application.</param>
		/// <returns></returns>
		public static IConfigurationReader GetLocalConfigurationReader(string application) {
			ConfigurationSectionHandler configSectionHandler;

			configSectionHandler = GetLocalConfigurationHandler();
			if (configSectionHandler != null) {
				return configSectionHandler.GetLocalConfiguration(application);
			}
			return null;
		}
		#endregion Create Configuration Reader
      #region Get Configuration Data
      private static ConfigurationSectionHandler PopulateConfigSectionHandler() {
         XmlNamespaceManager myNameSpaceMgr;
         ConfigurationSectionHandler configSectionHandler;
         ConfigurationTrace.ConfigurationProgressLogger.LogDebug("ConfigurationReader:PopulateConfigSectionHandler");
         string configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
         ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:PopulateConfigSectionHandler File to be loaded '{0}'", configFile);
         string cacheName = string.Format(CultureInfo.InvariantCulture, "LocalConfigurationHandler.{0}", configFile);
         ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:PopulateConfigSectionHandler Key for Cache lookup '{0}'", cacheName);
         // First check without the lock; a second check inside the lock stops two threads from
         // loading and caching the same file.
         object configSectionHandlerObj = Cache.Get(cacheName);
         if (configSectionHandlerObj != null) {
            ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug("ConfigurationReader:PopulateConfigSectionHandler Found key in cache. return section handler");
            return (ConfigurationSectionHandler) configSectionHandlerObj;
         }
         lock (typeof(Config)) {
            configSectionHandlerObj = Cache.Get(cacheName);
            if (configSectionHandlerObj == null) {
               XmlDocument customConfig = new XmlDocument();
               customConfig.Load(configFile);
               // Encrypted parts are decrypted in memory before the section is read; the cached
               // handler holds the decrypted content.
               ConfigurationEncryptor.Decrypt(customConfig.DocumentElement);
               XmlNode customSection;
               // When the root has a namespace, the configuration element is found through the
               // xscfg prefix bound to that namespace; otherwise by its plain name.
               if (customConfig.DocumentElement.NamespaceURI != string.Empty) {
                  myNameSpaceMgr = new XmlNamespaceManager(customConfig.NameTable);
                  myNameSpaceMgr.AddNamespace(Config.xmlConfigurationPrefix, customConfig.DocumentElement.NamespaceURI);
                  customSection = customConfig.SelectSingleNode(string.Format(CultureInfo.InvariantCulture, "//{0}:{1}",
                                                                               Config.xmlConfigurationPrefix,
                                                                               Config.xmlConfiguration), myNameSpaceMgr);
               } else {
						customSection = customConfig.SelectSingleNode(string.Format(CultureInfo.InvariantCulture, "//{0}",Config.xmlConfiguration));
               }
               configSectionHandler = new ConfigurationSectionHandler(customSection);
               // The cached handler is tied to the configuration file, so a change to the file is
               // picked up on the next call.
               CacheDependency fileChangeDependency = new CacheDependency(configFile);
               Cache.Add(cacheName, configSectionHandler, fileChangeDependency);
            }else
               return (ConfigurationSectionHandler) configSectionHandlerObj;
         }
         return configSectionHandler;
      }
      internal static ConfigurationSectionHandler GetLocalConfigurationHandler() {
         return PopulateConfigSectionHandler();
      }
      #endregion Get Configuration Data

      /// <summary>
      /// Gets application configuration writer.
      /// </summary>
      /// <param name="application">Application name.</param>
      /// <returns>The configuration writer for the application.</returns>
      public static IConfigurationWriter GetApplicationConfigurationWriter(string application) {
         return new ConfigurationWriter(GetApplicationConfigurationFile(application),application);
      }

      /// <summary>
      /// Gets configuration writer for a filename.
      /// </summary>
      /// <param name="filename">Configuration file name.</param>
      /// <param name="application">Application name.</param>
      /// <returns>Configuration writer for the file.</returns>
      public static IConfigurationWriter GetConfigurationWriter(string filename, string application) {
			return new ConfigurationWriter(filename,application);
		}

      /// <summary>
      /// Gets application configuration value.
      /// </summary>
      /// <param name="application">Application name.</param>
      /// <param name="section">Application Section path, e.g. ApplicationSettings/PlatformDiagnostics/Logging.</param>
      /// <param name="namespaceInfo">Namespaces might be added to the reader prior to calling this method.</param>
      /// <returns>The value at the specified section.</returns>
      public static string GetConfigurationValue(string application, string section, params string[] namespaceInfo) {
         IConfigurationReader reader = GetApplicationConfigurationReader(application);
         if (namespaceInfo != null)
         {
            foreach (string str in namespaceInfo)
            {
               // Each entry has the form prefix:uri and is split at the first colon, e.g.
               // cfg:urn:x gives prefix cfg and uri urn:x. An entry with no colon makes Substring
               // throw.
               int indexOfColon = str.IndexOf(':');
               reader.NamespaceManager.AddNamespace(str.Substring(0, indexOfColon),str.Substring(indexOfColon + 1));
            }
         }
         return reader.GetConfigurationValue(section);
      }

      /// <summary>
      /// Sets application configuration value.
      /// </summary>
      /// <param name="application">Application name.</param>
      /// <param name="section">Application Section path, e.g. ApplicationSettings/PlatformDiagnostics/Logging.</param>
      /// <param name="valueToSet">Value to set.</param>
      /// <param name="namespaceInfo">Namespaces might be added to the writer prior to calling this method.</param>
      public static void SetConfigurationValue(string application, string section, string valueToSet, string[] namespaceInfo)
      {
         // Uses the same cached file path as the reader.
         IConfigurationWriter writer = GetConfigurationWriter(GetApplicationConfigurationFile(application), application);
         if (namespaceInfo != null)
         {
            foreach (string str in namespaceInfo)
            {
               // Each entry is split at its first colon, the same prefix:uri rule as in
               // GetConfigurationValue.
               int indexOfColon = str.IndexOf(':');
               writer.NamespaceManager.AddNamespace(str.Substring(0, indexOfColon), str.Substring(indexOfColon + 1));
            }
         }
         writer.SetConfigurationValue(section, valueToSet);
      }

      /// <summary>
      /// Gets connection string.
      /// </summary>
      /// <param name="appName">Application name.</param>
      /// <param name="connName">Connection name.</param>
      /// <param name="connType">The type of the database...</param>
      /// <returns>The connection string.</returns>
      public static string GetConnectionString(string appName, string connName, out string connType) {
         return ConfigDBConnection.GetConnectionString(appName, connName, out connType);
      }

      /// <summary>
      /// Gets connection string.
      /// </summary>
      /// <param name="appName">Application name.</param>
      /// <param name="connName">Connection name.</param>
      /// <param name="user">The user to substitute for the configured user. This allows users that authenticate
      /// against the same connection string to connect with a unique identifier.</param>
      /// <param name="password">The password to substitute for the configured password. This allows users that authenticate
      /// against the same connection string with a unique password.</param>
      /// <param name="database">The database to substitute for the configured database. This allows users that authenticate
      /// against the connection string to connect using unique databases.</param>
      /// <param name="connType">The type of the database...</param>
      /// <returns>The connection string.</returns>
      public static string GetConnectionString(string appName, string connName, string user, string password, string database, out string connType)
      {
         return ConfigDBConnection.GetConnectionString(appName, connName, user, password, database, out connType);
      }


      /// <summary>
      /// GetConnectionString Method
      /// </summary>
      /// <param name="reader">The configuration reader</param>
      /// <param name="connName">The Connection string name tagged in the config file.</param>
      /// <param name="user">The user to substitute for the configured user. This allows users that authenticate
      /// against the same connection string to connect with a unique identifier.</param>
      /// <param name="password">The password to substitute for the configured password. This allows users that authenticate
      /// against the same connection string with a unique password.</param>
      /// <param name="database">The database to substitute for the configured database. This allows users that authenticate
      /// against the connection string to connect using unique databases.</param>
      /// <param name="connType">The type of the database...</param>
      /// <returns>The connection string.</returns>
      public static string GetConnectionString(IConfigurationReader reader, string connName, string user, string password, string database, out string connType)
      {
         return ConfigDBConnection.GetConnectionString(reader, connName, user, password, database, out connType);
      }
   }//end class
}
