/*
 * Tests the utility helpers one by one: file and folder copying, stream copying, XML schema
 * validation and element helpers, DataTable change analysis and snapshots, parameter checks,
 * parsers, formatters, time helpers, lookups and host facts. Each test instance gets its own
 * temporary folder, created by the field initializer and deleted with its contents in Dispose.
 * Write puts text files under it, creating subfolders as needed. Only the last test starts the
 * test application and reads from it.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using LanlaNex.Platform.Configuration;
using LanlaNex.Platform.DBCulturalSettings;
using LanlaNex.Platform.Utility;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	public class UtilityTests : IDisposable
	{
		/// <summary>
		/// A new folder per test instance keeps files from different tests apart.
		/// </summary>
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		private string Write(string name, string text)
		{
			string path = Path.Combine(dir, name);
			// Creating the parent first lets a nested name such as src/sub/deep.txt be written in
			// one call.
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
			return path;
		}

		[Fact]
		public void ExeDirIsTheLibraryFolder()
		{
			Assert.True(Path.IsPathRooted(FileSystem.exeDir));
			Assert.True(File.Exists(Path.Combine(FileSystem.exeDir, "LanlaNex.Platform.dll")));
		}

		[Fact]
		public void FileReplaceAndBinaryReplaceWriteNewFiles()
		{
			string source = Write("a.txt", "x {N} y {N}");
			// The result goes to a new file and the source is left untouched; both new files are
			// deleted at the end.
			string replaced = FileSystem.FileReplace(source, "{N}", "42");
			Assert.Equal("x 42 y 42", File.ReadAllText(replaced));
			Assert.Equal("x {N} y {N}", File.ReadAllText(source));

			string binary = Path.Combine(dir, "b.bin");
			// The bytes are UTF-16. Each "{N}" becomes 7 right-aligned in three characters, the
			// token's own width, so the byte length stays the same. "Count={N}" becomes "Count=
			// 7", and "{{N}}{" becomes "{  7}{", because only the inner token matches.
			File.WriteAllBytes(binary, Encoding.Unicode.GetBytes("Count={N};{{N}}{"));
			string patched = FileSystem.BinaryReplace(binary, "{N}", 7);
			Assert.Equal("Count=  7;{  7}{", Encoding.Unicode.GetString(File.ReadAllBytes(patched)));
			Assert.NotEqual(patched, FileSystem.UniqueFileName());
			File.Delete(replaced);
			File.Delete(patched);
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void CopyFolderCopiesSubfoldersOnlyWhenRecursive(bool recursive)
		{
			Write(Path.Combine("src", "top.txt"), "top");
			Write(Path.Combine("src", "sub", "deep.txt"), "deep");
			string target = Directory.CreateDirectory(Path.Combine(dir, "dst")).FullName;

			// The last argument allows overwriting; false here is fine because the target starts
			// empty.
			FileSystem.CopyFolder(Path.Combine(dir, "src"), target, recursive, false);

			Assert.Equal("top", File.ReadAllText(Path.Combine(target, "top.txt")));
			// With recursive false, only the top-level file is copied and the sub folder is left
			// out.
			Assert.Equal(recursive, File.Exists(Path.Combine(target, "sub", "deep.txt")));
			// A second copy without overwrite fails on the files already there, and the call with
			// true succeeds over the same files.
			Assert.Throws<IOException>(() => FileSystem.CopyFolder(Path.Combine(dir, "src"), target, recursive, false));
			FileSystem.CopyFolder(Path.Combine(dir, "src"), target, recursive, true);
		}

		[Fact]
		public void CopyFolderOfMissingSourceOrTargetGivesUtilityException()
		{
			// The message names the missing source path; a missing target fails with the same
			// exception type.
			UtilityException e = Assert.Throws<UtilityException>(() => FileSystem.CopyFolder(Path.Combine(dir, "none"), dir, true, true));
			Assert.Equal("Cannot copy directory " + Path.Combine(dir, "none") + ".", e.Message);
			Assert.Throws<UtilityException>(() => FileSystem.CopyFolder(dir, Path.Combine(dir, "none"), true, true));
		}

		[Fact]
		public void StreamUtilCopiesPastOneBlock()
		{
			// Values cycle from 0 to 255 over 200000 bytes, so a chunk copied twice, skipped or
			// out of place makes the arrays differ.
			byte[] data = Enumerable.Range(0, 200000).Select(i => (byte)i).ToArray();
			MemoryStream to = new MemoryStream();
			StreamUtil.Copy(new MemoryStream(data), to);
			Assert.Equal(data, to.ToArray());
		}

		[Fact]
		public void ValidateSchemaCollectsEveryError()
		{
			string xsd = Write("t.xsd",
				"<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='urn:t' elementFormDefault='qualified'>" +
				"<xs:element name='list'><xs:complexType><xs:sequence><xs:element name='item' maxOccurs='unbounded'><xs:complexType>" +
				"<xs:attribute name='n' type='xs:int' use='required'/></xs:complexType></xs:element></xs:sequence></xs:complexType></xs:element></xs:schema>");
			string good = Write("good.xml", "<list xmlns='urn:t'><item n='1'/></list>");
			// bad.xml has two faults: a non-integer n and an item missing its required n. A count
			// of 2 shows validation goes on past the first error.
			string bad = Write("bad.xml", "<list xmlns='urn:t'><item n='x'/><item/></list>");

			XmlUtilities utilities = new XmlUtilities();
			Assert.Empty(utilities.ValidateSchema(good, xsd));
			Assert.Equal(2, utilities.ValidateSchema(bad, xsd).Count);
		}

		[Fact]
		public void XmlElementHelpersAddAndFindElementsAndAttributes()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("root"));
			// The text is escaped on write ("a&lt;b") and unescaped on read.
			XmlUtilities.AddElement(root, "plain", "a<b");
			XmlElement qualified = XmlUtilities.AddElement(root, "q", "v", "urn:q");
			XmlUtilities.AddAttribute(qualified, "id", "1");
			// Adding an existing attribute replaces its value, leaving one id="2".
			XmlUtilities.AddAttribute(qualified, "id", "2");

			Assert.Equal("<root><plain>a&lt;b</plain><q id=\"2\" xmlns=\"urn:q\">v</q></root>", root.OuterXml);
			Assert.Equal("2", XmlUtilities.GetAttributeValue(qualified, "id"));
			Assert.Null(XmlUtilities.GetAttributeValue(qualified, "none"));
			Assert.Equal("a<b", XmlUtilities.GetXmlElementValue(root, "plain", null));
			XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
			ns.AddNamespace("x", "urn:q");
			Assert.Same(qualified, XmlUtilities.GetXmlElement(root, "x:q", ns));
			// Without a namespace manager, plain "q" does not match the element in urn:q, so the
			// value is null.
			Assert.Null(XmlUtilities.GetXmlElementValue(root, "q", ns));
			// A null parent element is rejected by parameter validation.
			Assert.Throws<ParameterValidationException>(() => XmlUtilities.AddElement(null, "a", "b"));
		}

		/// <summary>
		/// Builds two rows keyed by id; AcceptChanges marks them Unchanged, so each test starts
		/// with no pending changes.
		/// </summary>
		private static DataTable Table()
		{
			DataTable table = new DataTable("t");
			table.Columns.Add("id", typeof(int));
			table.Columns.Add("name", typeof(string));
			table.PrimaryKey = new[] { table.Columns["id"] };
			table.Rows.Add(1, "a");
			table.Rows.Add(2, "b");
			table.AcceptChanges();
			return table;
		}

		[Fact]
		public void ChangeAnalyzerCombinesRowStatesAndColumnChanges()
		{
			DataTable table = Table();
			Assert.Equal(DataRowState.Unchanged, ChangeAnalyzer.GetChangeType(table));
			// Writing the value a cell already holds does not count as a column change.
			table.Rows[0]["name"] = "a";
			Assert.False(ChangeAnalyzer.DidColumnChange(table, "name"));

			table.Rows[0]["name"] = "z";
			table.Rows.Add(3, null);
			// Row 0 is Modified and the new row is Added, so the combined state is Added |
			// Modified. The name column reports Modified because of row 0, while id only has a
			// value in the added row, so it reports Added.
			Assert.Equal(DataRowState.Added | DataRowState.Modified, ChangeAnalyzer.GetChangeType(table));
			Assert.Equal(DataChangeType.Modified, ChangeAnalyzer.GetColumnChangeType(table, "name"));
			Assert.Equal(DataChangeType.Added, ChangeAnalyzer.GetColumnChangeType(table, "id"));
			Assert.True(ChangeAnalyzer.HasAdds(table) && ChangeAnalyzer.HasUpdates(table) && ChangeAnalyzer.HasChanges(table));
			Assert.False(ChangeAnalyzer.HasDeletes(table));

			// Deleting a committed row leaves it in the table as Deleted, which HasDeletes finds.
			table.Rows[1].Delete();
			Assert.True(ChangeAnalyzer.HasDeletes(table));
			DataSet set = new DataSet();
			set.Tables.Add(table);
			Assert.True(ChangeAnalyzer.DidColumnChange(set, "t", "name"));
			// An unknown table name gives false rather than an exception.
			Assert.False(ChangeAnalyzer.DidColumnChange(set, "other", "name"));
		}

		[Fact]
		public void SnapshotCopiesParentsBeforeChildrenWithRowStates()
		{
			DataSet set = new DataSet();
			DataTable child = set.Tables.Add("child");
			child.Columns.Add("parentId", typeof(int));
			DataTable parent = Table();
			set.Tables.Add(parent);
			// The relation also adds a foreign-key constraint, and child was added to the set
			// before parent. The snapshot must copy parent rows first, or the child row with
			// parentId 1 would have no parent when inserted.
			set.Relations.Add(parent.Columns["id"], child.Columns["parentId"]);
			child.Rows.Add(1);
			parent.Rows[1]["name"] = "changed";

			DataSet copy = Snapshot.Create(set);

			Assert.Equal(1, copy.Tables["child"].Rows.Count);
			Assert.Equal(2, copy.Tables["t"].Rows.Count);
			Assert.Equal(DataRowState.Modified, copy.Tables["t"].Rows[1].RowState);
			// The copy keeps row states and original values: the changed row is still Modified,
			// with "b" as its original name.
			Assert.Equal("b", copy.Tables["t"].Rows[1]["name", DataRowVersion.Original]);
			Assert.NotSame(parent.Rows[0], copy.Tables["t"].Rows[0]);
			// A lone table can be snapshotted too, giving its rows without a set.
			Assert.Equal(2, Snapshot.Create(parent).Rows.Count);

			// A table that refers to itself, as staff to their manager, is copied once.
			DataSet staff = new DataSet();
			DataTable people = Table();
			people.Columns.Add("managerId", typeof(int));
			staff.Tables.Add(people);
			// A self-relation from id to managerId; both rows have a null manager, and each row
			// must appear once in the copy.
			staff.Relations.Add(people.Columns["id"], people.Columns["managerId"]);
			Assert.Equal(2, Snapshot.Create(staff).Tables["t"].Rows.Count);
		}

		[Fact]
		public void ParameterValidatorRejectsNullEmptyAndXPathCharacters()
		{
			ParameterValidationException e = Assert.Throws<ParameterValidationException>(() => ParameterValidator.VerifyString(null));
			// The message is the generic invalid-parameter text, whatever the parameter.
			Assert.Equal("A method was called with an invalid parameter.", e.Message);
			Assert.Throws<ParameterValidationException>(() => ParameterValidator.VerifyString(""));
			Assert.Throws<ParameterValidationException>(() => ParameterValidator.VerifyNonNull(null));
			// An apostrophe would break a quoted XPath literal, so it is rejected.
			Assert.Throws<ParameterValidationException>(() => ParameterValidator.VerifyXPathString("a'b"));
			Assert.Throws<ParameterValidationException>(() => ParameterValidator.VerifyType(typeof(string), 1));
			Assert.Throws<ParameterValidationException>(() => ParameterValidator.Verify(false));
			// Whitespace-only text passes: only null and empty are rejected, and the argument is
			// returned as given.
			Assert.Equal(" ", ParameterValidator.VerifyString(" "));
			Assert.Equal("name", ParameterValidator.VerifyXPathString("name"));
		}

		[Fact]
		public void ArrayParserSplitsOnCommas()
		{
			// Integers are trimmed around commas, but strings keep their spaces and empty entries.
			// An empty entry among integers throws, while null or empty input gives an empty
			// array.
			Assert.Equal(new[] { 1, -2, 3 }, ArrayParser.ParseInt32("1, -2 ,3"));
			Assert.Empty(ArrayParser.ParseInt32(null));
			Assert.Equal(new[] { "a", "", " b" }, ArrayParser.ParseString("a,, b"));
			Assert.Empty(ArrayParser.ParseString(""));
			Assert.Throws<FormatException>(() => ArrayParser.ParseInt32("1,,2"));
		}

		[Fact]
		public void CommaSeparatedListFormatterJoinsLists()
		{
			CommaSeparatedListFormatter formatter = new CommaSeparatedListFormatter();
			// Traced: the array prints as "1, 2, 3", 2.5 with F2 as "2.50", null as nothing, and
			// "ab" as it is.
			Assert.Equal("[1, 2, 3] 2.50 - ab", string.Format(formatter, "[{0}] {1:F2} - {2}{3}", new[] { 1, 2, 3 }, 2.5, null, "ab"));
		}

		[Fact]
		public void HexEncodingParsesPairs()
		{
			// Hex digits are read in either case; a character that is not hex throws
			// FormatException.
			Assert.Equal(new byte[] { 0x0A, 0xFF, 0x10 }, HexEncoding.ToByteArray("0Aff10"));
			Assert.Throws<FormatException>(() => HexEncoding.ToByteArray("0G"));
		}

		[Fact]
		public void TimeUtilDeserializesWithTheGivenFormatAndPicksMaxAndMin()
		{
			// 1234560 ticks is 0.123456 seconds, so the round trip must keep at least
			// microseconds, along with the Local kind.
			DateTime time = new DateTime(2024, 1, 5, 13, 7, 9, DateTimeKind.Local).AddTicks(1234560);
			Assert.Equal(time, TimeUtil.Deserialize(TimeUtil.Serialize(time)));

			Assert.Equal(new DateTime(2024, 1, 5, 10, 0, 0), TimeUtil.Deserialize("05/01/2024 10:00", "dd/MM/yyyy HH:mm"));
			Assert.Equal("05.01.2024", TimeUtil.Serialize(time, "dd.MM.yyyy"));
			// Text that does not match the given format throws rather than being parsed loosely.
			Assert.Throws<FormatException>(() => TimeUtil.Deserialize("2024-01-05 10:00", "dd/MM/yyyy HH:mm"));
			Assert.Equal(time, TimeUtil.Max(time.AddDays(-1), time));
			Assert.Equal(time, TimeUtil.Min(time, time.AddDays(1)));
		}

		[Fact]
		public void DefaultDateTimeFormatterUsesShortFormsOfTheNamedCulture()
		{
			CultureInfo saved = Thread.CurrentThread.CurrentCulture;
			// The invariant culture fixes the output without a culture name: MM/dd/yyyy HH:mm.
			// Naming de-DE gives dd.MM.yyyy HH:mm instead.
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			try
			{
				DateTime time = new DateTime(2024, 1, 5, 13, 7, 0);
				IDateTimeFormatter formatter = new DefaultDateTimeFormatter();
				Assert.Equal("01/05/2024 13:07", formatter.GetDateTimeDisplayText(time, DateTimeFormatType.DateTime));
				Assert.Equal("05.01.2024 13:07", formatter.GetDateTimeDisplayText(time, DateTimeFormatType.DateTime, "de-DE"));
				Assert.Equal("13:07", formatter.GetDateTimeDisplayText(time, DateTimeFormatType.Time));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = saved;
			}
		}

		[Fact]
		public void LocalMachineTimeProviderGivesLocalTime()
		{
			ITimeProvider provider = LocalMachineTimeProvider.Current;
			DateTime before = DateTime.Now;
			DateTime now = provider.Now;
			// Now must fall between two reads of DateTime.Now and be of Local kind, and Current is
			// a single kept instance.
			Assert.InRange(now, before, DateTime.Now);
			Assert.Equal(DateTimeKind.Local, now.Kind);
			Assert.Same(provider, LocalMachineTimeProvider.Current);
		}

		[Fact]
		public void LookupBuilderKeysItemsByMember()
		{
			StringAssociation[] items = { new StringAssociation("a", "1"), new StringAssociation("b", "2"), new StringAssociation("a", "3") };
			// Traced: keys a, b, a; the repeated key keeps the first item, so the count is 2 and
			// "a" maps to items[0].
			Hashtable byKey = LookupBuilder.Build(items, "Key");
			Assert.Equal(2, byKey.Count);
			Assert.Same(items[0], byKey["a"]);
			Assert.Same(items[1], LookupBuilder.Build(items, typeof(StringAssociation), "Value")["2"]);
			Assert.Equal(3, LookupBuilder.Build(new[] { new System.Version(1, 0), new System.Version(2, 0), new System.Version(3, 0) }, "Major").Count);
			// Strings with no member name are keyed by themselves, and the repeat collapses. Boxed
			// integers passed through IEnumerable throw ArgumentException on a repeat instead.
			Assert.Equal(2, LookupBuilder.Build(new[] { "x", "y", "x" }).Count);
			Assert.Throws<ArgumentException>(() => LookupBuilder.Build((IEnumerable)new[] { 1, 1 }));
		}

		[Fact]
		public void WindowsFactsReadWhatThisHostHas()
		{
			Assert.Equal(Environment.OSVersion.VersionString, OSUtil.OperatingSystemVersion);
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				// Mono reports the kernel version: 6 takes the GetVersionEx path, which kernel32 lacks here.
				Assert.Equal(OperatingSystemType.Unknown, OSUtil.OperatingSystem);
				// The home lookup finds nothing on this host and gives an empty string, not null.
				Assert.Equal("", OracleHomeUtil.OracleHome);
			}
			// The reported address must be one of those the host name resolves to.
			Assert.Contains(Network.IPAddress, System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName()));
		}

		[Fact]
		public void DBCulturalSettingsAreReadFromTheirSection()
		{
			string file = Write("db.config",
				"<configuration><Platform.Settings ver='urn:www.lanlanex.com/Platform/Configuration/1.0'><applications>" +
				"<application name='DbApp'><dbCulturalSettings><Formats xmlns='urn:www.lanlanex.com/Platform/DBCulturalSettings/1.0'>" +
				"<date>yyyy-MM-dd</date></Formats></dbCulturalSettings></application></applications></Platform.Settings></configuration>");
			IConfigurationReader reader = Config.GetConfigurationReader(file, "DbApp");
			// GetConfiguration finds elements of the section only after the prefix maps to its
			// namespace.
			reader.AddNamespace("dbCulturalSettings", "urn:www.lanlanex.com/Platform/DBCulturalSettings/1.0");

			Assert.Equal("yyyy-MM-dd", DBCulturalSettingsUtil.GetConfiguration(reader, "Formats").InnerText);
			Assert.Null(DBCulturalSettingsUtil.GetConfiguration(reader, "Numbers"));
			// An empty name and a null reader are both rejected by parameter validation.
			Assert.Throws<ParameterValidationException>(() => DBCulturalSettingsUtil.GetConfiguration(reader, ""));
			Assert.Throws<ParameterValidationException>(() => DBCulturalSettingsUtil.GetConfiguration(null, "Formats"));

			// GetObjectFromConfiguration reads from the started application's file, unlike the
			// reader-based calls above.
			TestApplication.Start();
			Assert.IsType<DefaultDateTimeFormatter>(DBCulturalSettingsUtil.GetObjectFromConfiguration("dateTimeFormatter"));
			Assert.Null(DBCulturalSettingsUtil.GetObjectFromConfiguration("Formats"));
		}
	}
}
