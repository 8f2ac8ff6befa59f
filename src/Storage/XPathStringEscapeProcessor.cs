/*
 * Turns a string into an XPath string literal. Text with no apostrophe is single-quoted. Otherwise
 * a concat() expression is built whose parts are double-quoted, with any double quote emitted as
 * its own single-quoted argument.
 */
using System;
using System.Globalization;

namespace LanlaNex.Platform.Storage
{
    public class XPathStringEscapeProcessor : IStringEscapeProcessor
	{
        private static char[] AnsiDelimitersToProcess = new char[] { Convert.ToChar("'", CultureInfo.InvariantCulture) };

        public XPathStringEscapeProcessor()
		{
		}

        public string EscapeString(string stringToEscape, EscapeMode escapeMode)
        {
            return this.EscapeString(stringToEscape, AnsiDelimitersToProcess, escapeMode);
        }

        public string EscapeString(string stringToEscape, char[] charsToEscape, EscapeMode escapeMode)
        {
            // Null input yields null rather than a literal.
            if (stringToEscape == null)
            {
                return null;
            }

            String escapedString = (String)stringToEscape.Clone();
            
            foreach (Char charToEscape in charsToEscape)
            {
                int charToEscapeIndex = escapedString.IndexOf(charToEscape);
                if (charToEscapeIndex > -1)
                {
                    // Splits just after the first apostrophe, so "O'Brien" becomes
                    // concat("O'","Brien").
                    return string.Format(CultureInfo.InvariantCulture,
                        "concat({0},{1})", QuoteForConcat(escapedString.Substring(0, charToEscapeIndex + 1)),
                        QuoteForConcat(escapedString.Substring(charToEscapeIndex + 1, escapedString.Length - (charToEscapeIndex + 1))));
                }
                else
                {
                    return string.Concat("'", escapedString, "'");
                }
            }
            // Reached only when charsToEscape is empty, returning the text unquoted.
            return escapedString;
        }

        /// <summary>
        /// Wraps a part in double quotes for use as concat arguments; any double quote inside it
        /// becomes its own single-quoted argument.
        /// </summary>
        private static string QuoteForConcat(string part)
        {
            // For the part a"b this yields "a",'"',"b".
            return "\"" + part.Replace("\"", "\",'\"',\"") + "\"";
        }
	}
}
