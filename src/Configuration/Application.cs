namespace LanlaNex.Platform.Configuration
{
    using System;
    using System.Configuration;
    using System.Globalization;
    using System.IO;
    using System.Xml;
    using System.Xml.Schema;
    using log4net;
    using log4net.Config;
    using LanlaNex.Platform;
    using LanlaNex.Platform.Diagnostics;

    /// <summary>
    ///     Provides information about the currently executing application.
    /// </summary>
    public class Application
    {
        private static string configFile;
        private static string configurationDirectory;
        private static string schemaDirectory;
        private static string binDirectory;

        private const string configDirectoryAlias = "Config";
        private const string schemaDirectoryAlias = "Schema";

        private const string initializersSection = "startUpInitializers";
        private const string initializerElement = "startUpInitializer";

        /// <summary>
        ///     Gets or sets the application name. This property can be set only once.
        /// </summary>
        /// <value>
        ///     <para> Specifies or determines the name of the application on which the configuration is being
        ///         applied.
        ///     </para>
        /// </value>
        public static string Name
        {
            get
            {
                VerifyApplicationName();
                return Application.appName;
            }
            set
            {
                lock (m_applicationCriticalSection)
                {
                    // Setting the current value again changes nothing, including null before any
                    // name is set.
                    if (value == Application.appName)
                    {
                        return;
                    }

                    if (Application.appName != null && value != Application.appName)
                    {
                        throw new ConfigurationException(ConfigurationExceptionMessages.Strings.ApplicationAlreadySet);
                    }

                    // The name is stored before the file checks below. If one of them throws, the
                    // name stays set, and setting the same value again returns at the equality
                    // check without repeating these steps.
                    Application.appName = value;
                    // From here on, published exceptions carry this application name.
                    PlatformException.ApplicationName = value;

                    // remove any defined appenders on the global logger and setup the
                    // default log4net config
                    ConfigureGlobalLogger();
                    // This is logged only after the global logger is configured, so the message
                    // has an appender to reach.
                    ConfigurationTrace.ConfigurationProgressLogger.LogDebug(
                        "Configuration.Application:Name Global Logger for Log4Net has been configured");

                    // locate the framework configuration file
                    var platformConfigFile = Config.GetFrameworkConfigurationFileName();

                    // verify the framework configuration file exists
                    if (File.Exists(platformConfigFile) == false)
                    {
                        ConfigurationTrace.ConfigurationProgressLogger.LogError(
                            "Configuration.Application:Name '{0}' file does not exist",
                            platformConfigFile);
                        string message = ConfigurationExceptionMessages.DoesNotExistFormat(platformConfigFile);
                        throw new Exception(message);
                    }

                    // locate the application configuration file
                    Application.configFile = Config.GetApplicationConfigurationFile(Application.appName);

                    // ensure the application configuration settings were found and that the files exist
                    if (Application.configFile == null)
                    {
                        string message = ConfigurationExceptionMessages.AppConfigNotFoundFormat(platformConfigFile);
                        throw new Exception(message);
                    }

                    if (File.Exists(Application.configFile) == false)
                    {
                        string message = ConfigurationExceptionMessages.DoesNotExistFormat(Application.configFile);
                        throw new Exception(message);
                    }

                    // configure all the directory information.
                    Application.binDirectory = Config.GetApplicationHomeDirectory(Application.appName);
                    DirectoryInfo specialFolder = Config.GetApplicationSpecialFolder(Application.appName, Application.configDirectoryAlias);
                    // FullName is a rooted path, so Path.Combine returns it unchanged and only the
                    // fallback is relative to the bin directory. With a bin directory of
                    // C:\App\bin and no special folder, the result is C:\App\bin\CONFIG.
                    Application.configurationDirectory = Path.Combine(
                        Application.binDirectory,
                        specialFolder == null ? "CONFIG" : specialFolder.FullName);
                    specialFolder = Config.GetApplicationSpecialFolder(Application.appName, Application.schemaDirectoryAlias);
                    Application.schemaDirectory = Path.Combine(Application.binDirectory, specialFolder == null ? "XSD" : specialFolder.FullName);

                    ConfigurationTrace.DetailedConfigurationProgressLogger.LogDebug(
                        "Application:Name Configure log4Net based on application config settings");
                    using (var logger = new LoggerConfig())
                    {
                        XmlConfigurator.Configure(logger.Log4net);
                    }

                    // Now that everything is configured, run any defined
                    // start-up initializers
                    if (AutoRunStartUpInitializers)
                    {
                        // Initializers run while the lock is still held, so other threads reading
                        // the name wait until they finish. An initializer on this thread can read
                        // Name because the name is already stored.
                        RunStartupInitializers();
                    }
                }
            }
        }

        public static bool HasNameBeenSet
        {
            get
            {
                lock (m_applicationCriticalSection)
                {
                    // Unlike the other getters, this one does not try to load the name from the
                    // web configuration, so it never throws for an unset name.
                    return (Application.appName != null);
                }
            }
        }

        /// <summary>
        ///     Controls whether start-up initializers are automatically ran
        ///     when settign the name. By default this is true; however in
        ///     special cases, such as when a console is being used to 
        ///     contect WSDL information, this must be disabled because it
        ///     is desired that start-up type initializers aren't run, but
        ///     rather the WSDL capture tasks and HTTP adapters are loaded
        ///     up.
        /// </summary>
        public static bool AutoRunStartUpInitializers
        {
            get
            {
                lock (m_applicationCriticalSection)
                {
                    return Application.autoRunStartUpInitializers;
                }
            }
            set
            {
                lock (m_applicationCriticalSection)
                {
                    // This only has an effect if changed before the name is first set, because
                    // initializers run from the Name setter.
                    Application.autoRunStartUpInitializers = value;
                }
            }
        }

        /// <summary>
        ///     Configures the default global logger. It will remove any defined
        ///     appenders on the global logger and then uses the config section
        ///     to configure the logger.
        /// </summary>
        protected static void ConfigureGlobalLogger()
        {
            try
            {
                // configure a basic default logger that writes to the console
                XmlConfigurator.Configure(LoggerConfig.DefaultLog4net);

                // configure the global logger with the framework configured settings. This is
                // required so the framework based logger can work because it looks for specific
                // trace channels that are defined in the config file for appenders. If these
                // aren't found then the log messages still don't go anywhere
                XmlElement element = LoggerConfig.GlobalLog4net;
                // The global settings are optional. Without them, only the console default
                // configured first applies.
                if (element != null)
                {
                    XmlConfigurator.Configure(element);
                }
            }
            catch (Exception ex)
            {
                PlatformException.PublishEx(ex);
                // The failure is published and then rethrown with its original stack, so callers
                // still see it.
                throw;
            }
        }

        /// <summary>
        ///     Gets the configuration file for the specified application.
        /// </summary>
        public static string ConfigurationFile
        {
            get
            {
                VerifyApplicationName();
                return Application.configFile;
            }
        }

        /// <summary>
        ///     Gets the configuration directory or collection of configuration files for the application. 
        /// </summary>
        public static string ConfigurationDirectory
        {
            get
            {
                VerifyApplicationName();
                return Application.configurationDirectory;
            }
        }

        /// <summary>
        ///     Gets the schema directory or collection of schema files for the application. 
        /// </summary>
        public static string SchemaDirectory
        {
            get
            {
                VerifyApplicationName();
                return Application.schemaDirectory;
            }
        }

        /// <summary>
        ///     Gets the application root bin directory.
        /// </summary>
        public static string BinDirectory
        {
            get
            {
                VerifyApplicationName();
                return Application.binDirectory;
            }
        }

        /// <summary>
        /// Provides an instance of the IConfigurationReader interface. It uses the current application configurtion
        /// file as its source of configuration information.
        /// </summary>
        /// <param name="namespaceInfo"> A collection of namespace prefix,URI they follow a notation of NS:URI where the 
        /// namespace prefix should be followed by ':' and then the namespace URI
        /// </param>
        /// <returns></returns>
        public static IConfigurationReader GetConfigurationReader(params string[] namespaceInfo)
        {
            VerifyApplicationName();
            lock (m_applicationCriticalSection)
            {
                IConfigurationReader reader = Config.GetConfigurationReader(Application.configFile, Application.appName);

                // A null or empty array adds no namespaces.
                if (namespaceInfo != null)
                {
                    foreach (string namespaceEntry in namespaceInfo)
                    {
                        // parse the array to reference the collection of structures representing
                        // namespace prefixes and uri references. The format is NS:URI
                        string[] nameSpaces = namespaceEntry.Split(':');
                        if (nameSpaces.Length == 2)
                        {
                            reader.NamespaceManager.AddNamespace(nameSpaces[0], nameSpaces[1]);
                        }
                        else if (nameSpaces.Length == 3)
                        {
                            reader.NamespaceManager.AddNamespace(
                                nameSpaces[0],
                                string.Format(CultureInfo.InvariantCulture, "{0}:{1}", nameSpaces[1], nameSpaces[2]));
                        }
                        else
                        {
                            // Exception ID "0". This is the exact PlatformException type, so it
                            // traces itself as it is constructed.
                            throw new PlatformException("Namespace could not be parsed", "0");
                        }
                    }
                }

                return reader;
            }
        }

        /// <summary>
        /// Verifies that the hosting application name has been set.
        /// </summary>
        private static void VerifyApplicationName()
        {
            ConfigurationTrace.ConfigurationProgressLogger.LogDebug(
                "Configuration.Application:VerifyApplicationName Entered");
            if (Application.appName == null)
            {
                lock (m_applicationCriticalSection)
                {
                    // let's see if the web.config file has the assembly key running if
                    // not we have no clue how to set the applicaiton name
                    ConfigureGlobalLogger();
                    // Assigning Name here runs the full setter. The lock is re-entrant, so the
                    // nested lock in the setter does not block. A missing section gives null,
                    // which the setter treats as unchanged, and the check below then throws.
                    Name = (string)System.Configuration.ConfigurationManager.GetSection(
                        string.Format(CultureInfo.InvariantCulture, "{0}.Web/applicationName", Config.xmlPlatformSettings));
                    if (Application.appName == null)
                    {
                        throw new ApplicationException("The application name has not been set.");
                    }
                }
            }
        }

        /// <summary>
        /// Runs two passes over all configured start-up initializers, the first
        /// run being those marked with predb="true", and seconds being those
        /// without the predb flag set to true.
        /// </summary>
        public static void RunStartupInitializers()
        {
            ConfigurationTrace.ConfigurationProgressLogger.LogDebug("Application:RunStartupInitializers Entered");
            // Initializers marked predb run first, Cache is cleared, and then the rest run. Each
            // pass rereads the configuration. An exception from any initializer stops every
            // initializer after it, including the whole second pass.
            ProcessStartupInitializers(true);

            Cache.Clear();

            ProcessStartupInitializers(false);
        }

        /// <summary>
        /// Called by RunStartupInitializers, invokes the configured start-up initializers
        /// whose predb flag matches the requested pass.
        /// </summary>
        /// <param name="processPredb"></param>
        private static void ProcessStartupInitializers(bool processPredb)
        {
            IConfigurationReader reader = GetConfigurationReader(new string[] { });
            XmlNode section = reader.GetConfiguration(initializersSection);
            if (section != null)
            {
                // Within each pass, initializers run in document order. A missing section means
                // nothing runs in either pass.
                XmlNodeList list = reader.GetConfigNodes(initializerElement, section);
                foreach (XmlNode initializer in list)
                {
                    if (processPredb == RunPredb(initializer))
                    {
                        InvokeInitMethod(initializer);
                    }
                }
            }
        }

        private static void InvokeInitMethod(XmlNode initializer)
        {
            // The cast throws if the configured type does not implement IApplicationStartup. A
            // null instance is reported below with the element's inner XML.
            IApplicationStartup app = (IApplicationStartup)ClassFactory.GetObjectInstance(appName, initializer);

            if (app == null)
            {
                throw new ConfigurationException(
                    ConfigurationExceptionMessages.Strings.ConfigurationElementNotPresent,
                    initializer.InnerXml);
            }

            app.Init();
        }

        private static bool RunPredb(XmlNode initializer)
        {
            if (initializer.Attributes != null)
            {
                XmlAttribute predb = initializer.Attributes["predb"];
                // Only a predb value of "true", in any letter case, selects the first pass. A
                // missing attribute or any other value, such as "1", leaves the initializer for
                // the second pass.
                if (predb != null && string.Compare(predb.Value, "true", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        private static object m_applicationCriticalSection = new object();
        private static string appName = null;
        private static bool autoRunStartUpInitializers = true;

    }
}
