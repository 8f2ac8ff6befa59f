/*
 * Tests how application configuration is found, registered, read and written, and the settings
 * classes built on it: component documents, system properties and user properties. Each instance
 * gets its own temporary folder and a unique application name for registry registration. The
 * constructor starts the test application, and Dispose removes that name's registry key and the
 * folder. Tests that change the test application's own configuration file save its bytes first,
 * then write them back and clear Cache in a finally block, so later tests read the original
 * content.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using LanlaNex.Platform.Configuration;
using LanlaNex.Platform.Storage;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	public class ConfigurationTests : IDisposable
	{
		/// <summary>
		/// A new folder per test instance keeps one test's files out of another's way.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "lnx-cfg-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// A unique name keeps the Applications key this instance may create apart from any other,
		/// and lets Dispose delete only that key.
		/// </summary>
		private readonly string registered = "LanlaNexReg" + Guid.NewGuid().ToString("N");

		public ConfigurationTests()
		{
			Directory.CreateDirectory(folder);
			// Runs before every test, so each one sees Application.Name already set to
			// TestApplication.Name.
			TestApplication.Start();
		}

		public void Dispose()
		{
			using (RegistryKey apps = Registry.LocalMachine.OpenSubKey(@"Software\LanlaNex\Framework\Applications", true))
			{
				// The key exists only when the test registered the name; DeleteSubKeyTree without
				// the flag throws on a missing key, hence the check.
				if (apps != null && apps.OpenSubKey(registered) != null)
				{
					apps.DeleteSubKeyTree(registered);
				}
			}
			Directory.Delete(folder, true);
		}

		private static string Normal(string path)
		{
			// Paths are compared with forward slashes, so the assertions hold whichever separator
			// the platform and the configuration produce.
			return path.Replace('\\', '/');
		}

		private string NewFile(string name, string applicationXml)
		{
			string file = Path.Combine(folder, name);
			// A minimal 1.0 file with one application element named after the test application;
			// applicationXml goes inside it, so an element such as greeting becomes a top-level
			// section.
			File.WriteAllText(file, "<configuration><Platform.Settings ver='urn:www.lanlanex.com/Platform/Configuration/1.0'><applications>"
				+ "<application name='" + TestApplication.Name + "'>" + applicationXml + "</application></applications></Platform.Settings></configuration>");
			return file;
		}

		[Fact]
		public void ApplicationFilesAreFoundThroughTheFrameworkFile()
		{
			// The home folder is TestApp below the base directory, with a trailing slash; the
			// config file and the CONFIG special folder are built from it.
			string home = Normal(AppDomain.CurrentDomain.BaseDirectory).TrimEnd('/') + "/TestApp/";
			Assert.Equal(home, Normal(Config.GetApplicationHomeDirectory(TestApplication.Name)));
			Assert.Equal(home + "LanlaNexTests.config", Normal(Config.GetApplicationConfigurationFile(TestApplication.Name)));
			Assert.Equal(home + "CONFIG", Normal(Config.GetApplicationSpecialFolder(TestApplication.Name, "Config").FullName));

			// An unknown name gives null for the file but an exception with CannotFindApplication
			// for a reader.
			Assert.Null(Config.GetApplicationConfigurationFile("NoSuchApplication"));
			ConfigurationException unknown = Assert.Throws<ConfigurationException>(() => Config.GetApplicationConfigurationReader("NoSuchApplication"));
			Assert.Equal(ConfigurationExceptionMessages.Strings.CannotFindApplication, unknown.MessageId);
		}

		[Fact]
		public void InstallRegistersAnApplicationInTheRegistry()
		{
			string file = NewFile("registered.config", "<greeting>registered</greeting>");
			// Marked read-only before the install; the assertion below shows
			// InitializeConfiguration clears that attribute.
			File.SetAttributes(file, FileAttributes.ReadOnly);
			IConfigInstall install = new ConfigInstall();
			install.SetApplicationHomeDirectory(registered, folder);
			install.SetApplicationConfigurationFile(registered, "registered.config");
			// The test application's name is passed, since the file's application element carries
			// that name and not the registered one.
			install.InitializeConfiguration(TestApplication.Name, file);

			// Home directory and file name can be joined with a doubled slash, which Replace
			// collapses before the comparison.
			Assert.Equal(Normal(file), Normal(Config.GetApplicationConfigurationFile(registered)).Replace("//", "/"));
			Assert.Equal(folder, Normal(Config.GetApplicationSpecialFolder(registered, "Home").FullName).TrimEnd('/'));
			Assert.Equal(0, (int)(File.GetAttributes(file) & FileAttributes.ReadOnly));
			Assert.Equal("registered", Config.GetConfigurationReader(file, TestApplication.Name).GetConfigurationValue("greeting"));
		}

		[Fact]
		public void ApplicationStartsByName()
		{
			Assert.Equal(TestApplication.Name, Application.Name);
			Assert.EndsWith("TestApp/CONFIG", Normal(Configuration.Application.ConfigurationDirectory));
			Assert.EndsWith("TestApp/XSD", Normal(Configuration.Application.SchemaDirectory));
			Assert.Equal(Config.GetApplicationConfigurationFile(TestApplication.Name), Configuration.Application.ConfigurationFile);
			// Both startup initializers ran exactly once, in this order, when the application
			// started.
			Assert.Equal(new[] { "predb", "after" }, StartupRecorder.Runs);

			// The name can be set only once; the failed second set leaves the first name in place.
			ConfigurationException second = Assert.Throws<ConfigurationException>(() => Application.Name = "AnotherApplication");
			Assert.Equal(ConfigurationExceptionMessages.Strings.ApplicationAlreadySet, second.MessageId);
			Assert.Equal(TestApplication.Name, Application.Name);
		}

		// A process with the library but no framework file beside it cannot start.
		[Fact]
		public void StartFailsWithoutAFrameworkFile()
		{
			// Only code is copied, so the new domain's base folder has the library but no
			// framework file.
			foreach (string name in new[] { "LanlaNex.Platform.dll", "log4net.dll", "LanlaNex.Platform.Tests.dll" })
			{
				File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(folder, name));
			}
			// A separate domain is needed because this domain's Application.Name is already set
			// and cannot be set again.
			AppDomain domain = AppDomain.CreateDomain("NoFrameworkFile", null, new AppDomainSetup { ApplicationBase = folder });
			try
			{
				Starter starter = (Starter)domain.CreateInstanceFromAndUnwrap(Path.Combine(folder, "LanlaNex.Platform.Tests.dll"), typeof(Starter).FullName);
				string error = starter.Start(TestApplication.Name);
				// The error names the missing framework file by its full, quoted path inside the
				// folder.
				Assert.StartsWith("Could not find file", error);
				Assert.Contains(folder, error);
				Assert.EndsWith("LanlaNex.Platform.Config\"", error);
			}
			finally
			{
				AppDomain.Unload(domain);
			}
		}

		/// <summary>
		/// Deriving from MarshalByRefObject runs Start inside the other domain, and only the
		/// message string comes back, not the exception.
		/// </summary>
		public class Starter : MarshalByRefObject
		{
			public string Start(string name)
			{
				try
				{
					Application.Name = name;
					return null;
				}
				catch (Exception e)
				{
					return e.Message;
				}
			}
		}

		[Fact]
		public void SectionsAndValuesAreRead()
		{
			IConfigurationReader reader = Config.GetApplicationConfigurationReader(TestApplication.Name);
			Assert.Equal("objects", reader.GetConfiguration("classfactory").FirstChild.Name);
			Assert.Equal("hello", Config.GetConfigurationValue(TestApplication.Name, "greeting"));
			// The third argument declares the security prefix and its namespace uri as
			// "prefix:uri", which the path then uses.
			Assert.Equal("LANLANEX", Config.GetConfigurationValue(TestApplication.Name, "security:auth/security:DefaultSecurityDomain",
				"security:urn:www.lanlanex.com/Platform/Security/Authentication/1.0"));
			// The local reader gives a different value for the same section than the application
			// file does.
			Assert.Equal("hello from the process", Config.GetLocalConfigurationReader(TestApplication.Name).GetConfigurationValue("greeting"));

			// The same section of another file of the application is that file's value.
			string other = NewFile("other.config", "<greeting>other</greeting>");
			// Creating another file leaves what the existing reader returns unchanged.
			Assert.Equal("hello", reader.GetConfigurationValue("greeting"));
			Assert.Equal("other", Config.GetConfigurationReader(other, TestApplication.Name).GetConfigurationValue("greeting"));
			// A missing section is null, not an exception.
			Assert.Null(reader.GetConfiguration("nosuchsection"));

			// A file of a version this library doesn't know is refused, not read.
			string newer = Path.Combine(folder, "newer.config");
			// Only the version in the namespace differs, so the refusal comes from that version
			// alone.
			File.WriteAllText(newer, File.ReadAllText(other).Replace("Configuration/1.0", "Configuration/9.9"));
			Assert.Equal(ConfigurationExceptionMessages.Strings.UknownVersion,
				Assert.Throws<ConfigurationException>(() => Config.GetConfigurationReader(newer, TestApplication.Name)).MessageId);
		}

		[Fact]
		public void SectionsAndValuesAreWritten()
		{
			string file = Path.Combine(folder, "written.config");
			// The file does not exist yet; reading it gives null for the section instead of
			// failing.
			Assert.Null(Config.GetConfigurationReader(file, TestApplication.Name).GetConfiguration("colour"));
			IConfigurationWriter writer = Config.GetConfigurationWriter(file, TestApplication.Name);
			writer.SetConfigurationValue("colour", "blue");
			writer.SetConfiguration("limits", "<limits><max>5</max></limits>");
			// An element marked encrypted='false' is saved encrypted: the file shows
			// encrypted='true' and other text, while the reader still returns the plain value.
			writer.SetConfiguration("secret", "<secret encrypted='false'>pw</secret>");
			// Setting the value again replaces it, so "red" is read back and not "blue".
			writer.SetConfigurationValue("colour", "red");

			IConfigurationReader reader = Config.GetConfigurationReader(file, TestApplication.Name);
			Assert.Equal("red", reader.GetConfigurationValue("colour"));
			Assert.Equal("5", reader.GetConfigurationValue("limits/max"));
			Assert.Equal("pw", reader.GetConfigurationValue("secret"));
			XmlDocument saved = new XmlDocument();
			saved.Load(file);
			XmlElement secret = (XmlElement)saved.SelectSingleNode("//secret");
			Assert.Equal("true", secret.GetAttribute("encrypted"));
			Assert.NotEqual("pw", secret.InnerText);

			Config.SetApplicationHomeDirectory(registered, folder);
			Config.SetApplicationConfigurationFile(registered, "written.config");
			// Writes through the newly registered name: Config finds written.config from the home
			// directory and file name set just above; null declares no namespaces.
			Config.SetConfigurationValue(registered, "colour", "green", null);
			Assert.Equal("green", Config.GetConfigurationValue(registered, "colour"));
			// A value at a path, in a prefix's namespace, and holding markup characters.
			string[] fx = { "fx:urn:example/fx" };
			// limits/max already holds 5 from the writer above, so this changes the existing value
			// to 40.
			Config.SetConfigurationValue(registered, "limits/max", "40", null);
			Config.SetConfigurationValue(registered, "fx:rate", "1.5", fx);
			// Markup characters are escaped on the way in and read back unchanged.
			Config.SetConfigurationValue(registered, "owner", "Smith & Co", null);
			Assert.Equal("40", Config.GetConfigurationValue(registered, "limits/max"));
			Assert.Equal("1.5", Config.GetConfigurationValue(registered, "fx:rate", fx));
			Assert.Equal("Smith & Co", Config.GetConfigurationValue(registered, "owner"));
		}

		[Fact]
		public void ComponentDocumentsLoadAndStore()
		{
			string file = Path.Combine(folder, "settings.xml");
			File.WriteAllText(file, "<configuration><display><value name='Title'>Tests</value></display></configuration>");
#pragma warning disable 618
			ApplicationSettings settings = new ApplicationSettings(new FileConfigurationMgr(file));
			Section display = settings.GetSection("display");
			Assert.Equal("Tests", display.GetValue("Title"));
			Assert.False(display.ValueAttributeExists("Missing", "name"));
			Assert.Equal(ConfigurationExceptionMessages.Strings.BaseConfig_AttributeNotFound,
				Assert.Throws<ConfigurationException>(() => display.GetValueAttribute("Missing", "name")).MessageId);
			// Non-ASCII text checks that characters survive a store and a reload from a new
			// manager.
			display.SetValue("Title", "Bestände Ü");
			settings.Store();
			Assert.Equal("Bestände Ü", new ApplicationSettings(new FileConfigurationMgr(file)).GetSection("display").GetValue("Title"));
			display.RemoveValue("Title");
			settings.Store();
			// After RemoveValue and Store, a fresh load reads the value as null.
			Assert.Null(new ApplicationSettings(new FileConfigurationMgr(file)).GetSection("display").GetValue("Title"));

			// Reload finds a section again by its position among elements of the same name.
			string sections = Path.Combine(folder, "sections.xml");
			File.WriteAllText(sections, "<configuration><display><value name='Title'>A</value></display><display><value name='Title'>B</value></display></configuration>");
			// The second display section (index 1) holds B; after Reload it must still hold B and
			// not the first section's A.
			Section second = (Section)new ApplicationSettings(new FileConfigurationMgr(sections)).GetSections("display")[1];
			second.Reload();
			Assert.Equal("B", second.GetValue("Title"));
#pragma warning restore 618

			// Reload drops unsaved changes of a cached file.
			Section platform = new ApplicationSettings(new FileConfigurationApp()).GetSection("Platform.Settings");
			// Changed in memory only and not stored, so Reload must bring back the name from the
			// file.
			platform.XPathSetValue("applications/application/@name", "unsaved");
			platform.Reload();
			Assert.Equal(TestApplication.Name, platform.XPathGetValue("applications/application/@name"));

			// System settings kept in the application's own file, loaded all at once.
			string applicationFile = Configuration.Application.ConfigurationFile;
			// The file's bytes are saved here and written back in finally, with Cache cleared,
			// because SetProperty below stores into it.
			byte[] original = File.ReadAllBytes(applicationFile);
			try
			{
				SystemSettings system = new SystemSettings(SystemSettings.SystemSettingsLoadingMode.LoadAll);
				Assert.Equal("25", system.GetProperty("MaxUsers").PropertyValue);
				Assert.Null(system.GetProperty("NoSuchProperty"));
				system.SetProperty(new SystemProperty("MaxSeats", "175", "int"));
				// MaxUsers from the file plus the MaxSeats just set.
				Assert.Equal(2, system.GetAllProperties().Length);
				// A new instance reloads from the file, showing SetProperty stored MaxSeats; the
				// values come back with MaxUsers first.
				system = new SystemSettings(SystemSettings.SystemSettingsLoadingMode.LoadAll);
				Assert.Equal(new[] { "25", "175" }, Array.ConvertAll(system.GetPropertiesByType("int"), p => p.PropertyValue));
			}
			finally
			{
				File.WriteAllBytes(applicationFile, original);
				Cache.Clear();
			}
		}

		[Fact]
		public void ConfigurationManagerLoadsAndStoresEachFileThroughItsManager()
		{
			string applicationFile = Configuration.Application.ConfigurationFile;
			byte[] original = File.ReadAllBytes(applicationFile);
			try
			{
				// The manager is reached through the service that ClassFactory creates from the
				// test application's configuration.
				IConfigurationManager manager = ((ConfigurationService)ClassFactory.CreateInstance(TestApplication.Name, "ConfigurationService")).ConfigurationManager;
				Assert.NotNull(manager.AppSettingsLoad().Configuration.SelectSingleNode("//log4net"));
				ConfigurationData system = manager.SysSettingsLoad();
				Assert.NotNull(system.Configuration.SelectSingleNode("//classfactory"));
				// Storing the system settings back must leave the user properties and the
				// classfactory section readable afterwards.
				manager.SysSettingsStore(system);
				Assert.Equal("dark", new FileConfigurationUser().Load().SelectSingleNode("//User[@id='7']/Property[@name='Theme']").InnerText);
				Assert.NotNull(Config.GetApplicationConfigurationReader(TestApplication.Name).GetConfiguration("classfactory"));

				// Loading system settings through a filter is refused with NotImplemented.
				ConfigurationException filtered = Assert.Throws<ConfigurationException>(() => manager.SysSettingsLoadWithFilter(new SystemSettingsFilter("int")));
				Assert.Equal(ConfigurationExceptionMessages.Strings.NotImplemented, filtered.MessageId);
			}
			finally
			{
				File.WriteAllBytes(applicationFile, original);
				Cache.Clear();
			}
		}

		[Fact]
		public void UserAndSystemPropertiesGoThroughTheProgramsManager()
		{
			UserSettings user = new UserSettings("7");
			Assert.Equal("dark", user.GetProperty("Theme").PropertyValue);
			// The user id can be given per call, reading user 8 through an instance made for user
			// 7.
			Assert.Equal("light", user.GetProperty(8, "Theme").PropertyValue);
			Assert.False(user.HasProperty(8, "Font"));
			// The check below reads yet another new instance, so the property must be stored and
			// not only held by this one.
			user = new UserSettings("7");
			user.SetProperty(new UserProperty("7", "Font", "serif", "string"));
			Assert.Equal("serif", new UserSettings("7").GetProperty("Font").PropertyValue);

			SystemSettings system = new SystemSettings(SystemSettings.SystemSettingsLoadingMode.LoadWhenNeeded);
			// PropertyStore supplies the configuration that the properties below are read from and
			// stored to.
			system.SetConfiguration(new PropertyStore());
			Assert.Equal("north", system.GetProperty("Region").PropertyValue);
			Assert.True(system.HasProperty("Region"));
			Assert.False(system.HasProperty("Elsewhere"));

			// Loaded when needed, each property's change is stored, with or without a concurrency mode.
			system.SetProperties(new[] { new SystemProperty("Region", "north-east", "string"), new SystemProperty("MaxSeats", "175", "int") });
			Assert.Equal("north-east", system.GetProperty("Region").PropertyValue);
			Assert.Equal("175", system.GetProperty("MaxSeats").PropertyValue);
			system.SetProperties(new[] { new SystemProperty("Region", "south", "string"), new SystemProperty("MaxSeats", "180", "int") }, ConcurrencyModeType.Unspecified);
			Assert.Equal("south", system.GetProperty("Region").PropertyValue);
			Assert.Equal("180", system.GetProperty("MaxSeats").PropertyValue);
			// A change of letter case alone is a change too.
			system.SetProperties(new[] { new SystemProperty("Region", "South", "string") });
			Assert.Equal("South", system.GetProperty("Region").PropertyValue);
		}
	}
}
