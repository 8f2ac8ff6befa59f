/*
 * Reads and writes typed settings against the started test application's configuration file. The
 * constructor starts the application before each test. Most tests only read connection strings,
 * globalization, web service URLs, data areas, assembly mappings, the security domain, performance
 * settings and switches. The setter test first saves the file's text, writes through each setter
 * and reads the values back, then restores the text and clears the cache so later tests see the
 * original values.
 */
using System;
using System.IO;
using LanlaNex.Platform.Configuration;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	// Typed settings read from the test application's file (TestApp/LanlaNexTests.config, "Typed settings").
	public class TypedSettingsTests
	{
		private const string App = TestApplication.Name;

		public TypedSettingsTests()
		{
			TestApplication.Start();
		}

		[Fact]
		public void ConnectionStringIsBuiltFromItsPartsWithThePasswordDecrypted()
		{
			string type, assembly, className;
			// The expected data source is this machine's name, read from COMPUTERNAME, and the
			// password appears in clear text after decryption.
			string computer = Environment.GetEnvironmentVariable("COMPUTERNAME");
			Assert.Equal("Data Source=" + computer + ";Initial Catalog=Sales;User ID=sales;Password=s3cret",
				ConfigDBConnection.GetConnectionString(App, "Main", out type, out assembly, out className));
			Assert.Equal(new[] { "SqlServer", "System.Data", "System.Data.SqlClient.SqlConnection" }, new[] { type, assembly, className });
		}

		[Theory]
		[InlineData("Main", "u", "", "Data Source={0};Initial Catalog=Sales;User ID=u;Password=%PASSWORD%")]
		[InlineData("Plain", "u", "p", "Data Source=db1;User ID=u")]
		public void CallerValuesReplaceTheConfiguredOnes(string name, string user, string password, string expected)
		{
			string type;
			// string.Format fills {0} with the machine name; the Plain row has no placeholder and
			// passes through unchanged.
			Assert.Equal(string.Format(expected, Environment.GetEnvironmentVariable("COMPUTERNAME")),
				Config.GetConnectionString(App, name, user, password, null, out type));
		}

		[Fact]
		public void TypedSettingsReadTheirSections()
		{
			string fileEncoding, requestEncoding, responseEncoding, culture, uiCulture;
			ConfigGlobalization.GetGlobalization(App, out fileEncoding, out requestEncoding, out responseEncoding, out culture, out uiCulture);
			Assert.Equal(new[] { "utf-8", "utf-16", "utf-8", "fr-FR", "de-DE" }, new[] { fileEncoding, requestEncoding, responseEncoding, culture, uiCulture });
			Assert.Equal("http://localhost/Orders.asmx", ConfigWebService.GetWebServiceURL(App, "Orders"));
			Assert.Equal("dbo", ConfigDataArea.GetValue(App, "Main", null));
			// Each mapping comes back as its entry's inner XML, tags included, in file order.
			Assert.Equal(new[] { "<assembly>LanlaNex.Orders</assembly>", "<assembly>LanlaNex.Sales</assembly>" }, ConfigAssemblyMapping.GetValues(App));
			Assert.Equal("LANLANEX", new Configuration.Security().GetDefaultSecurityDomain());
			PerformanceConfiguration.SystemSettingsPerformanceConfiguration performance = PerformanceConfiguration.GetSystemSettingsPerformanceConfiguration();
			Assert.True(performance.Cache);
			Assert.Equal(TimeSpan.FromMinutes(5), performance.AbsoluteTimeSpan);
		}

		[Fact]
		public void MissingEntriesGiveTheirDefaults()
		{
			string type;
			// Missing entries give different defaults: null for a connection string, empty strings
			// for a URL and a data area, and off for a switch.
			Assert.Null(Config.GetConnectionString(App, "None", out type));
			Assert.Equal("", ConfigWebService.GetWebServiceURL(App, "None"));
			Assert.Equal("", ConfigDataArea.GetValue(App, "None", null));
			Assert.False(new ApplicationBooleanSwitch(App, "None").Enabled);
		}

		[Fact]
		public void BooleanSwitchIsOnForAPositiveValue()
		{
			Assert.True(new ApplicationBooleanSwitch(App, "On").Enabled);
			Assert.False(new ApplicationBooleanSwitch(App, "Off").Enabled);
			// A value that cannot be parsed throws FormatException when the switch is constructed,
			// before Enabled is read.
			Assert.Throws<FormatException>(() => new ApplicationBooleanSwitch(App, "Bad"));
		}

		[Fact]
		public void SettersSaveWhatIsReadBack()
		{
			// The whole text is saved before any setter runs, so finally can put the file back
			// exactly even if a setter or an assert fails midway.
			string file = Config.GetApplicationConfigurationFile(App);
			string saved = File.ReadAllText(file);
			try
			{
				string type, culture, ignored;
				// The password holds an ampersand, which XML must escape. The check below finds no
				// escaped plain copy in the saved file, yet the read-back gives the clear
				// password.
				Assert.True(ConfigDBConnection.SetConnectionString(App, "Main", "u2", "Tern&5530", "d2", "User ID=%USER%;Password=%PASSWORD%;Initial Catalog=%DATABASE%", "Oracle", null));
				Assert.True(ConfigGlobalization.SetGlobalization(App, "utf-8", "utf-8", "utf-8", "en-GB", "en-GB", null));
				// The query string's ampersand must survive saving and reading back.
				Assert.True(ConfigWebService.SetWebServiceURL(App, "Orders", "http://localhost/Orders2.asmx?a=1&b=2", null));
				Assert.True(ConfigDataArea.SetValue(App, "Main", "owner2", null));
				new Configuration.Security().SetDefaultSecurityDomain("OTHER");

				Assert.DoesNotContain(">Tern&amp;5530<", File.ReadAllText(file));
				Assert.Equal("User ID=u2;Password=Tern&5530;Initial Catalog=d2", Config.GetConnectionString(App, "Main", out type));
				Assert.Equal("Oracle", type);
				ConfigGlobalization.GetGlobalization(App, out ignored, out ignored, out ignored, out culture, out ignored);
				Assert.Equal("en-GB", culture);
				Assert.Equal("http://localhost/Orders2.asmx?a=1&b=2", ConfigWebService.GetWebServiceURL(App, "Orders"));
				Assert.Equal("owner2", ConfigDataArea.GetValue(App, "Main", null));
				Assert.Equal("OTHER", new Configuration.Security().GetDefaultSecurityDomain());
			}
			finally
			{
				File.WriteAllText(file, saved);
				// Clearing the cache drops the values read during the test; otherwise later reads
				// could still return the written ones after the file is restored.
				Cache.Clear();
			}
		}
	}
}
