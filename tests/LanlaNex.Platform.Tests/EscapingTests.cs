/*
 * Tests StringEscapeUtilities, which picks an escape processor per EscapeMode. The cases compare
 * input with escaped output for the Storage, Retrieval, XPathAttributeName and FromXmlInnerText
 * modes, for a caller-given set of characters to double, for a processor swapped in with
 * AddImplementation, and for a mode with no processor.
 */
using System;
using LanlaNex.Platform.Storage;
using LanlaNex.Platform.Storage.Exceptions.Messages;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	public class EscapingTests : IDisposable
	{
		public void Dispose()
		{
			// xUnit disposes the class after each test, so the default processors come back even
			// when an assertion fails before a test's own reset.
			StringEscapeUtilities.ResetImplementations();
		}

		/// <summary>
		/// For XPath, text with a single quote becomes a concat() of pieces split after each quote,
		/// so "it's" gives "it'" and "s"; text without quotes is only wrapped in single quotes.
		/// </summary>
		[Theory]
		[InlineData(EscapeMode.Storage, "O'Br'ien''", "O''Br''ien''''")]
		[InlineData(EscapeMode.Retrieval, "'O'Brien'", "''O''Brien''")]
		[InlineData(EscapeMode.XPathAttributeName, "it's", "concat(\"it'\",\"s\")")]
		[InlineData(EscapeMode.XPathAttributeName, "abc", "'abc'")]
		[InlineData(EscapeMode.XPathAttributeName, "it's \"x\"", "concat(\"it'\",\"s \",'\"',\"x\",'\"',\"\")")]
		[InlineData(EscapeMode.FromXmlInnerText, "a &lt; b &quot;c&quot; &apos;", "a < b \"c\" '")]
		public void EachModeEscapesWithItsDefaultProcessor(EscapeMode mode, string text, string expected)
		{
			Assert.Equal(expected, StringEscapeUtilities.EscapeString(text, mode));
		}

		[Fact]
		public void CallerChosenCharactersAreDoubled()
		{
			Assert.Equal("say \"\"hi\"\" it's", StringEscapeUtilities.EscapeString("say \"hi\" it's", new[] { '"' }, EscapeMode.Storage));
		}

		[Fact]
		public void AddedProcessorReplacesTheDefaultUntilReset()
		{
			// Registering for Storage replaces its default, so "abc" now gets XPath quoting.
			StringEscapeUtilities.AddImplementation(EscapeMode.Storage, new XPathStringEscapeProcessor());
			Assert.Equal("'abc'", StringEscapeUtilities.EscapeString("abc", EscapeMode.Storage));

			StringEscapeUtilities.ResetImplementations();
			Assert.Equal("abc", StringEscapeUtilities.EscapeString("abc", EscapeMode.Storage));
		}

		[Fact]
		public void ModeWithoutProcessorGivesStorageException()
		{
			StorageException e = Assert.Throws<StorageException>(() => StringEscapeUtilities.EscapeString("a'b", (EscapeMode)9));
			Assert.Equal("No escape implementation was found for escape mode 9.", e.Message);
			Assert.Throws<StorageException>(() => StringEscapeUtilities.EscapeString("a'b", new[] { 'a' }, (EscapeMode)9));
			// Empty input comes back empty even for mode 9, which throws for any non-empty text.
			Assert.Equal("", StringEscapeUtilities.EscapeString("", (EscapeMode)9));
		}
	}
}
