using System;
using System.Collections;
using System.Management; 

namespace LanlaNex.Platform.Storage
{
	/// <summary>
	/// A <see cref="IStringEscapeProcessor"/> class which understand string scape mechanism
	/// for XML inner text.
	/// </summary>
	public class XmlInnerTextStringEscapeProcessor: IStringEscapeProcessor
	{
		private const string AmpersandEscaped = "&amp;";
		private const string QuoteEscaped = "&quot;";
		private const string ApostrapheEscaped = "&apos;";
		private const string LessThanEscaped = "&lt;";
		private const string GreaterThanEscaped = "&gt;";

		/// <summary>
		/// Maps each entity reference, as it appears in the text, to the single character it stands
		/// for. The keys are unique, so adding the same entity twice would throw.
		/// </summary>
		private Hashtable xmlEscapeMappings = new Hashtable();

		#region Constructors

		/// <summary>
		/// Default Constructor
		/// </summary>
		public XmlInnerTextStringEscapeProcessor()
		{
			// The table must be filled before EscapeString runs. Otherwise the text comes back
			// unchanged.
			CreateXmlEscapeMappings();
		}

		#endregion
		#region IStringEscapeProcessor
		private void CreateXmlEscapeMappings()
		{
			xmlEscapeMappings.Add(AmpersandEscaped, "&");
			xmlEscapeMappings.Add(QuoteEscaped, "\"");
			xmlEscapeMappings.Add(ApostrapheEscaped, "'");
			xmlEscapeMappings.Add(LessThanEscaped, "<");
			xmlEscapeMappings.Add(GreaterThanEscaped, ">");
		}

		/// <summary>
		/// Replaces the xml entity references in <paramref name="stringToEscape"/> with
		/// the characters they stand for.
		/// </summary>
		/// <param name="stringToEscape">The string to be processed</param>
		/// <param name="escapeMode">Not used by this processor</param>
		/// <returns>The processed string</returns>
		public string EscapeString(string stringToEscape, EscapeMode escapeMode)
		{
			// Null, empty or whitespace-only input is returned as is. For example, "   " is
			// returned with its spaces kept.
			if ((stringToEscape == null) 
				|| (stringToEscape.Trim().Length == 0))
			{
				return stringToEscape;
			}

			// Each Replace returns a new string, so the caller's string is never altered.
			string escapedString = (string) stringToEscape.Clone();

			// Each entity is replaced across the whole string. For example, "a &lt; b" becomes "a
			// < b".
			foreach(string keyString in xmlEscapeMappings.Keys)
			{
				if (keyString != AmpersandEscaped)
				{
					escapedString = escapedString.Replace(keyString, xmlEscapeMappings[keyString] as string);
				}
			}
			escapedString = escapedString.Replace(AmpersandEscaped, xmlEscapeMappings[AmpersandEscaped] as string);
			return escapedString;
		}

		/// <summary>
		/// The list of characters to escape is ignored. Only the fixed entity table applies.
		/// </summary>
		string IStringEscapeProcessor.EscapeString(string stringToEscape, char[] charsToEscape, EscapeMode escapeMode)
		{
			return EscapeString(stringToEscape, escapeMode);
		}
		#endregion
	}
}
