/*
 * Drives XmlInstallationManager through a manifest whose Components map the Recorder element to
 * RecordingInstaller, which appends one line per call to the static Calls list. For each
 * Installations or Downloads entry, the installer gets the entry's data and its Parameters as
 * arguments. The data is inline Data, a file opened as a stream, or, with passas, the file path as
 * an argument. It also gets a progress callback and a references table shared by the entries of
 * one manager call. Further cases cover unloadable manifests, entries rejected before any
 * installer runs, and the DownloadResults.xml file that Download writes to the working directory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using LanlaNex.Platform.Installation;
using LanlaNex.Platform.Installation.Installer.Exceptions.Messages;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	// The calling program's plug-in: records what XmlInstallationManager hands it.
	public class RecordingInstaller : IXmlInstaller
	{
		/// <summary>
		/// Static because the manager creates its own installer instances; each test clears it
		/// before running.
		/// </summary>
		public static readonly List<string> Calls = new List<string>();

		/// <summary>
		/// Builds one line as method|data|sorted key=value args|count. The count is how many
		/// earlier calls stored into the same references table, so the third entry of an Install
		/// run reads 2. Sorting makes the line independent of dictionary order.
		/// </summary>
		static string Record(string method, Stream data, IDictionary args, InstallingStatus progInfo, Hashtable references)
		{
			// A missing key reads as null, so the first call with a given table starts from 0.
			int seen = references["calls"] == null ? 0 : (int)references["calls"];
			references["calls"] = seen + 1;
			progInfo("Recorder", method);
			// Download passes no stream, and neither does an entry passed as a path, so "-" marks
			// the missing data.
			string text = data == null ? "-" : new StreamReader(data).ReadToEnd();
			List<string> pairs = new List<string>();
			if (args != null)
				foreach (DictionaryEntry e in args)
					pairs.Add(e.Key + "=" + e.Value);
			pairs.Sort();
			return method + "|" + text + "|" + string.Join(",", pairs) + "|" + seen;
		}

		public void Install(Stream xmlDataStream, IDictionary args, InstallingStatus progInfo, ref Hashtable references)
		{
			Calls.Add(Record("Install", xmlDataStream, args, progInfo, references));
		}

		public void Update(Stream xmlDataStream, IDictionary args, InstallingStatus progInfo, Hashtable references)
		{
			Calls.Add(Record("Update", xmlDataStream, args, progInfo, references));
		}

		public void Download(string downloadFolder, IDictionary args, InstallingStatus progInfo, Hashtable references)
		{
			// Download gets a folder name, taken from the entry's file attribute, instead of a
			// stream; it is appended as a fifth field.
			Calls.Add(Record("Download", null, args, progInfo, references) + "|" + downloadFolder);
		}
	}

	public class InstallationTests
	{
		/// <summary>
		/// Three install entries, one per way of giving data, and one download entry whose file
		/// attribute becomes the download folder.
		/// </summary>
		const string Manifest = @"<PlatformData>
  <Components>
    <Component type='Recorder' assembly='LanlaNex.Platform.Tests' class='LanlaNex.Platform.Tests.RecordingInstaller'/>
  </Components>
  <Installations>
    <!-- inline data, a file as a stream, a file passed as a path -->
    <Recorder><Parameters><Site>s1</Site></Parameters><Data><Item>inline</Item></Data></Recorder>
    <Recorder file='payload.xml'/>
    <Recorder file='payload.xml' passas='PayloadPath'/>
  </Installations>
  <Downloads>
    <Recorder file='out'><Parameters><Culture>en</Culture></Parameters></Recorder>
  </Downloads>
</PlatformData>";

		[Fact]
		public void ManifestInstallsUpdatesAndDownloadsThroughItsInstallers()
		{
			// A unique temp folder per run keeps the payload path distinct, so the expected
			// PayloadPath line matches only this run's file.
			string dir = Path.Combine(Path.GetTempPath(), "lnx-install-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string manifest = Path.Combine(dir, "install.xml");
			string payload = Path.Combine(dir, "payload.xml");
			File.WriteAllText(manifest, Manifest);
			File.WriteAllText(payload, "<Item>file</Item>");
			List<string> console = new List<string>();
			// Calls is static, so lines from earlier tests would otherwise appear in the sequence.
			RecordingInstaller.Calls.Clear();
			XmlInstallationManager manager = new XmlInstallationManager(console.Add);
			manager.Install(manifest);
			manager.Update(manifest);
			manager.Download(manifest);

			// Counts restart at 0 for Update and for Download, so each manager call hands its
			// installers a new references table. The file entry without passas has no arguments,
			// hence its empty field.
			Assert.Equal(new[] {
				"Install|<Item>inline</Item>|Site=s1|0",
				"Install|<Item>file</Item>||1",
				"Install|-|PayloadPath=" + payload + "|2",
				"Update|<Item>inline</Item>|Site=s1|0",
				"Update|<Item>file</Item>||1",
				"Update|-|PayloadPath=" + payload + "|2",
				"Download|-|Culture=en|0|out" }, RecordingInstaller.Calls);
			Assert.Contains("Recorder:Install", console);

			XmlDocument results = new XmlDocument();
			// Loaded by relative name because Download writes it to the current directory. It
			// echoes the manifest's components and download parameters.
			results.Load("DownloadResults.xml");
			File.Delete("DownloadResults.xml");
			Assert.Equal("LanlaNex.Platform.Tests.RecordingInstaller",
				results.SelectSingleNode("/PlatformData/Components/Component/@class").Value);
			Assert.Equal("en", results.SelectSingleNode("/PlatformData/Downloads/Recorder[@file='out']/Parameters/Culture").InnerText);

			// A download the manifest has no component for reaches NoSpecifiedComponent.
			File.WriteAllText(manifest, "<PlatformData><Components/><Downloads><Other file='out'/></Downloads></PlatformData>");
			Assert.Equal(InstallerExceptionMessages.Strings.NoSpecifiedComponent, Assert.Throws<InstallerException>(() => manager.Download(manifest)).MessageId);
			File.Delete("DownloadResults.xml");
			Directory.Delete(dir, true);
		}

		// The real error comes out, not a NullReferenceException from closing a reader never opened.
		[Theory]
		[InlineData("no-such-dir/install.xml", typeof(DirectoryNotFoundException))]
		[InlineData("", typeof(ArgumentException))]
		public void ManifestThatCannotBeLoadedGivesItsOwnError(string manifest, Type expected)
		{
			// A console delegate that discards progress messages.
			XmlInstallationManager manager = new XmlInstallationManager(delegate(string msg) { });
			// Record.Exception returns whatever was thrown, so IsType checks the exact type: an
			// empty path gives ArgumentException and a missing directory gives
			// DirectoryNotFoundException.
			Assert.IsType(expected, Record.Exception(() => manager.Install(manifest)));
		}

		// Each entry is checked against its component before anything is installed.
		[Theory]
		[InlineData("<Recorder file='missing.xml'/>", InstallerExceptionMessages.Strings.FileNotExist)]
		[InlineData("<Recorder/>", InstallerExceptionMessages.Strings.UnspecifiedInputData)]
		[InlineData("<Other><Data/></Other>", InstallerExceptionMessages.Strings.UnidentifiedComponent)]
		public void InvalidEntryGivesAnInstallerException(string entry, InstallerExceptionMessages.Strings id)
		{
			// Each case writes its own manifest with one Recorder component and only the entry
			// under test.
			string manifest = Path.Combine(Path.GetTempPath(), "lnx-install-" + Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(manifest, "<PlatformData><Components><Component type='Recorder' assembly='LanlaNex.Platform.Tests' "
				+ "class='LanlaNex.Platform.Tests.RecordingInstaller'/></Components><Installations>" + entry + "</Installations></PlatformData>");
			RecordingInstaller.Calls.Clear();
			try
			{
				InstallerException e = Assert.Throws<InstallerException>(() => new XmlInstallationManager(delegate(string msg) { }).Install(manifest));
				Assert.Equal(id, e.MessageId);
				Assert.Empty(RecordingInstaller.Calls);
			}
			finally
			{
				// Removed in finally so the manifest is not left behind when an assertion fails.
				File.Delete(manifest);
			}
		}
	}
}
