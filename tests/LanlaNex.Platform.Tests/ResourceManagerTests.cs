/*
 * Runs the resource reader against assemblies written to disk by TestAssemblies. A main assembly
 * is loaded with Assembly.LoadFrom, and satellites or a name.resources.dll are saved where the
 * reader looks for them. The asserts then cover formatting of arguments, culture fallback, the
 * cache entry left by a lookup, the result for an unknown id, and the getters for bitmaps, icons
 * and streams. The last test opens an embedded .resources file directly, by namespace and file
 * name.
 */
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using LanlaNex.Platform.Exceptions;
using LanlaNex.Platform.I18N;
using LanlaNex.Platform.Resources;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	public class ResourceManagerTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test method, so each test gets its own folder and
		/// an assembly name nothing has loaded yet. Without that, an assembly loaded by an earlier
		/// test could answer a later test's lookups.
		/// </summary>
		private readonly string dir = TestAssemblies.NewDirectory();
		private readonly string name = TestAssemblies.NewName();

		[Fact]
		public void GetStringReadsTheAssemblysOwnResourcesAndItsSatellitesAndCachesThem()
		{
			Assembly assembly = Assembly.LoadFrom(TestAssemblies.Save(dir, new AssemblyName(name), "Co.Strings.resources", new Hashtable { { "Title", "Hello {0}" } }));
			TestAssemblies.Save(Path.Combine(dir, "fr"), new AssemblyName(name + ".resources") { CultureInfo = new CultureInfo("fr") }, "Co.Strings.fr.resources", new Hashtable { { "Title", "Bonjour {0}" } });

			// The id's text is formatted with the argument array: "Hello {0}" with "Ann" gives
			// "Hello Ann".
			Assert.Equal("Hello Ann", PFResourceManager.GetString(assembly, "Co.Strings", "Title", CultureInfo.InvariantCulture, new object[] { "Ann" }));
			// The cache key joins the resources assembly name, the base name and the id with
			// hyphens, and a hyphen with nothing after it ends the key for the invariant culture.
			// The cached value is the text before formatting.
			Assert.Equal("Hello {0}", Cache.Get(name + ".resources-Co.Strings-Title-"));
			// An unknown id is not an exception; it returns the formatted invalid-id message.
			Assert.Equal(PlatformExceptionMessages.InvalidResourceIDFormat("Nope"), PFResourceManager.GetString(assembly, "Co.Strings", "Nope", CultureInfo.InvariantCulture, null));
			// fr-FR has no satellite of its own, so the lookup falls back to the neutral fr
			// satellite. de has none at all and falls back to the main assembly's text on the next
			// line.
			Assert.Equal("Bonjour Ann", PFResourceManager.GetString(assembly, "Co.Strings", "Title", new CultureInfo("fr-FR"), new object[] { "Ann" }));
			Assert.Equal("Hello {0}", PFResourceManager.GetString(assembly, "Co.Strings", "Title", new CultureInfo("de"), null));

			// Without a culture the lookup, and so the cache key, follows the UI culture.
			CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
			// The thread's cultures outlive the test, so finally restores them even when an assert
			// fails. Otherwise later tests on this thread would run under fr or de.
			try
			{
				Thread.CurrentThread.CurrentCulture = new CultureInfo("fr");
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
				// Only the UI culture decides the lookup: the current culture is fr, yet a de UI
				// culture gives the English text.
				Assert.Equal("Hello {0}", PFResourceManager.GetString(assembly, "Co.Strings", "Title", null, null));
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr");
				Assert.Equal("Bonjour {0}", PFResourceManager.GetString(assembly, "Co.Strings", "Title", null, null));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = uiCulture;
			}
		}

		[Fact]
		public void BinaryResourcesComeFromTheAssemblysResourcesAssembly()
		{
			// The main assembly embeds nothing, so every binary below must come from the separate
			// resources assembly.
			Assembly assembly = Assembly.LoadFrom(TestAssemblies.Save(dir, new AssemblyName(name), null, null));
			// The library looks for name.resources.dll in the application's bin directory once an application is started.
			string resourcesDir = Configuration.Application.HasNameBeenSet ? Configuration.Application.BinDirectory : dir;
			TestAssemblies.Save(resourcesDir, new AssemblyName(name + ".resources"), "Co.Images.resources",
				new Hashtable { { "Logo", new Bitmap(3, 2) }, { "App", SystemIcons.Application }, { "Data", new byte[] { 1, 2, 3 } } });

			Assert.Equal(new Size(3, 2), PFResourceManager.GetBitmap(assembly, "Co.Images", "Logo", CultureInfo.InvariantCulture).Size);
			Assert.Equal(SystemIcons.Application.Size, PFResourceManager.GetIcon(assembly, "Co.Images", "App", CultureInfo.InvariantCulture).Size);
			Assert.Equal(new byte[] { 1, 2, 3 }, PFResourceManager.GetStream(assembly, "Co.Images", "Data", CultureInfo.InvariantCulture).ToArray());
			// A missing binary id gives null, unlike the string getter above, which returns a
			// message.
			Assert.Null(PFResourceManager.GetStream(assembly, "Co.Images", "Nope", CultureInfo.InvariantCulture));
		}

		[Fact]
		public void ResourceLoaderOpensAnEmbeddedFileByNamespaceAndName()
		{
			Assembly assembly = Assembly.LoadFrom(TestAssemblies.Save(dir, new AssemblyName(name), "Co.Strings.resources", new Hashtable { { "Title", "Hello" } }));

			// Namespace and file name together give the manifest name "Co.Strings.resources" that
			// Save embedded. The using block disposes the reader along with the stream it wraps.
			using (ResourceReader reader = new ResourceReader(ResourceLoader.GetEmbeddedResourceFileStream(assembly, "Co", "Strings.resources")))
			{
				Assert.Equal("Hello", new ResourceSet(reader).GetString("Title"));
			}
			// A file name that was never embedded gives a null stream, not an exception.
			Assert.Null(ResourceLoader.GetEmbeddedResourceFileStream(assembly, "Co", "Other.resources"));
		}
	}
}
