/*
 * Exercises XmlLocalizer on small form documents whose elements carry a localization:id attribute.
 * Each test builds a resource assembly with base name Doc.Strings and a French satellite. An
 * optional Platform.Localization block inside the document names that assembly and restricts which
 * parts of a button are localized. Resource keys are the id for an element's text and id_attribute
 * for each attribute, as Greeting_title and Save_tooltip show. The tests cover translating to
 * French, writing a resx of the default texts, checking resource coverage, the three
 * missing-resource modes, the PreLocalizeItem hook and the rejection of incomplete settings.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Xml;
using LanlaNex.Platform.I18N;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	public class LocalizationTests
	{
		private const string Body =
			"<label localization:id='Greeting' title='Hi'>Hello</label>" +
			"<button localization:id='Save' tooltip='Save file' width='10'>Save</button>";

		/// <summary>
		/// The name from TestAssemblies.NewName is used both for the saved assemblies and in the
		/// ResourceAssembly name attribute of Settings.
		/// </summary>
		private readonly string name = TestAssemblies.NewName();
		private readonly Assembly resources;

		// A resource assembly with Doc.Strings and its French satellite, loaded so that
		// Assembly.Load finds it by name.
		public LocalizationTests()
		{
			string dir = TestAssemblies.NewDirectory();
			// Only the main assembly is loaded; the satellite is saved under a fr subfolder with
			// the .resources assembly name and fr culture, which is where .NET satellite lookup
			// searches.
			resources = Assembly.LoadFrom(TestAssemblies.Save(dir, new AssemblyName(name), "Doc.Strings.resources",
				new Hashtable { { "Greeting", "Hello" }, { "Greeting_title", "Hi" }, { "Save", "Save" }, { "Save_tooltip", "Save file" } }));
			TestAssemblies.Save(Path.Combine(dir, "fr"), new AssemblyName(name + ".resources") { CultureInfo = new CultureInfo("fr") }, "Doc.Strings.fr.resources",
				new Hashtable { { "Greeting", "Bonjour" }, { "Greeting_title", "Salut" }, { "Save", "Enregistrer" }, { "Save_tooltip", "Enregistrer le fichier" } });
		}

		/// <summary>
		/// For button, localizeValue='false' keeps the text, and the tooltip restriction makes
		/// tooltip the one localized attribute, so width='10' is left untouched.
		/// </summary>
		private string Settings
		{
			get
			{
				return "<localization:Platform.Localization>" +
					"<localization:ResourceAssemblies><localization:ResourceAssembly name='" + name + "' baseName='Doc.Strings'/></localization:ResourceAssemblies>" +
					"<localization:NodeRestrictions><localization:NodeRestriction name='button' localizeValue='false'>" +
					"<localization:AttributeRestriction name='tooltip'/></localization:NodeRestriction></localization:NodeRestrictions>" +
					"</localization:Platform.Localization>";
			}
		}

		private static Stream Document(string content)
		{
			// Wraps content in a form root declaring the localization prefix, so both the settings
			// block and the localization:id attributes resolve to
			// XmlLocalizer.LocalizationNamespace.
			return new MemoryStream(Encoding.UTF8.GetBytes("<form xmlns:localization='" + XmlLocalizer.LocalizationNamespace + "'>" + content + "</form>"));
		}

		private static XmlDocument Localize(XmlLocalizer localizer, string content, CultureInfo culture)
		{
			MemoryStream output = new MemoryStream();
			localizer.LocalizeDocument(Document(content), output, culture);
			XmlDocument result = new XmlDocument();
			result.Load(output);
			return result;
		}

		[Fact]
		public void LocalizeDocumentTranslatesMarkedElementsAsTheDocumentsSettingsSay()
		{
			// The parameterless XmlLocalizer takes its resources from the Settings block; fr-FR
			// falls back to the fr satellite.
			XmlDocument result = Localize(new XmlLocalizer(), Settings + Body, new CultureInfo("fr-FR"));

			// The settings block and the localization:id attributes are gone from the output,
			// while the namespace declaration stays on the root.
			Assert.Equal("<form xmlns:localization=\"" + XmlLocalizer.LocalizationNamespace + "\">" +
				"<label title=\"Salut\">Bonjour</label><button tooltip=\"Enregistrer le fichier\" width=\"10\">Save</button></form>",
				result.DocumentElement.OuterXml);
		}

		[Fact]
		public void GenerateResourceFileWritesTheTextsTheLocalizerWouldLookUp()
		{
			MemoryStream resx = new MemoryStream();
			// The button text "Save" is absent because localizeValue='false'; only the tooltip of
			// the button gets a key.
			new XmlLocalizer().GenerateResourceFile(Document(Settings + Body), resx);

			Dictionary<string, object> entries = new ResXResourceReader(new MemoryStream(resx.ToArray())).Cast<DictionaryEntry>()
				.ToDictionary(e => (string)e.Key, e => e.Value);
			Assert.Equal(new Dictionary<string, object> { { "Greeting", "Hello" }, { "Greeting_title", "Hi" }, { "Save_tooltip", "Save file" } }, entries);
		}

		[Fact]
		public void CanLocalizeDocumentTellsWhetherEveryTextHasAResource()
		{
			// Given the resource assembly directly, so a document without a settings block can
			// still be checked.
			XmlLocalizer localizer = new XmlLocalizer(resources);

			Assert.True(localizer.CanLocalizeDocument(Document(Settings + Body)));
			// Without the button's restriction its width attribute needs a resource too.
			Assert.False(localizer.CanLocalizeDocument(Document(Body)));
		}

		[Fact]
		public void MissingResourceIsIgnoredPublishedOrThrownAsTheModeSays()
		{
			// Missing is not among Doc.Strings' keys; under the default mode the element keeps its
			// own text.
			XmlLocalizer localizer = new XmlLocalizer(new ResourceManager("Doc.Strings", resources));
			const string missing = "<p localization:id='Missing'>Keep</p>";

			// InvariantCulture reads the neutral resources in the main assembly.
			Assert.Equal("Keep", Localize(localizer, missing, CultureInfo.InvariantCulture).DocumentElement.InnerText);

			localizer.ResourceExceptions = ResourceExceptionsMode.Publish;
			using (LogCapture log = new LogCapture())
			{
				Assert.Equal("Keep", Localize(localizer, missing, CultureInfo.InvariantCulture).DocumentElement.InnerText);
				// Publish mode logs an Error through the exception logger and still leaves the
				// text in place.
				Assert.Contains(log.From("LanlaNex.Platform.Exception"), e => e.Level == log4net.Core.Level.Error && e.RenderedMessage.Contains("Localized resource Missing is missing from Doc.Strings"));
			}

			localizer.ResourceExceptions = ResourceExceptionsMode.Throw;
			XmlLocalizerException thrown = Assert.Throws<XmlLocalizerException>(() => Localize(localizer, missing, CultureInfo.InvariantCulture));
			Assert.Equal(XmlLocalizerExceptionMessages.Strings.MissingLocalizedResource, thrown.MessageId);
		}

		[Fact]
		public void PreLocalizeItemLetsAHandlerSeeAndReplaceEachValue()
		{
			XmlLocalizer localizer = new XmlLocalizer(resources);
			List<string> seen = new List<string>();
			localizer.PreLocalizeItem += (sender, e) =>
			{
				// Records node, id, attribute name (empty for element text), culture and the
				// already translated value.
				seen.Add(string.Join("|", e.NodeName, e.LocalizationId, e.AttributeName, e.Culture.Name, e.Value));
				// Changing e.Value changes what is written, so the output shows the added mark.
				e.Value += "!";
			};

			XmlNode label = Localize(localizer, "<label localization:id='Greeting' title='Hi'>Hello</label>", new CultureInfo("fr")).DocumentElement.FirstChild;

			// Here the element text is raised before its title attribute.
			Assert.Equal(new[] { "label|Greeting||fr|Bonjour", "label|Greeting|title|fr|Salut" }, seen);
			Assert.Equal("<label title=\"Salut!\">Bonjour!</label>", label.OuterXml);
		}

		[Theory]
		[InlineData("<p localization:id='Greeting'>Hello</p>", XmlLocalizerExceptionMessages.Strings.MissingLocalizationNode,
			"Missing localization node ResourceAssembly in Platform.Localization.")]
		[InlineData("<localization:Platform.Localization><localization:ResourceAssemblies><localization:ResourceAssembly/></localization:ResourceAssemblies></localization:Platform.Localization>", XmlLocalizerExceptionMessages.Strings.MissingLocalizationAttribute,
			"Missing localization attribute name on ResourceAssembly.")]
		public void DocumentWithoutUsableResourceSettingsIsRejected(string content, XmlLocalizerExceptionMessages.Strings expected, string text)
		{
			// In the first case an id appears with no settings block and no resources given to the
			// constructor. In the second, a ResourceAssembly lacks its name attribute.
			XmlLocalizerException thrown = Assert.Throws<XmlLocalizerException>(() => Localize(new XmlLocalizer(), content, CultureInfo.InvariantCulture));
			Assert.Equal(expected, thrown.MessageId);
			Assert.Equal(text, thrown.Message);
		}
	}
}
