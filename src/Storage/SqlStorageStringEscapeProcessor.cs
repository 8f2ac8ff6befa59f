using System;
using System.Globalization;
using System.Security.Principal;
using LanlaNex.Platform.Configuration;

namespace LanlaNex.Platform.Storage
{
	/// <summary>
	/// Given a string and the characters that direct how it is to be processed,
	/// performs that processing.
	/// </summary>
	public class SqlStorageStringEscapeProcessor : IStringEscapeProcessor
	{
		/// <summary>
		/// Only the single quote is doubled; other characters pass through unchanged.
		/// </summary>
		private char[] AnsiDelimitersToProcess	=	{Convert.ToChar("\'", CultureInfo.InvariantCulture)}; //process only Ansi

		/// <summary>
		/// Constructor.
		/// </summary>
		public SqlStorageStringEscapeProcessor()
		{
		}

		#region IStringEscapeProcessor methods

		/// <summary>
		/// Method to generate SQL string literal from a given string.
		/// </summary>
		/// <param name="stringToEscape">string to be processed</param>
		/// <param name="escapeMode">processing mode, which is <code>EscapeMode.SqlStringLiteral</code> in this case</param>
		/// <returns>Valid SQL string literal</returns>
		public string EscapeString(string stringToEscape, EscapeMode escapeMode)
		{
			return EscapeString(stringToEscape, this.AnsiDelimitersToProcess, escapeMode);
		}

		/// <summary>
		/// Return a copy of stringToProcess with delimiters properly escapted.
		/// </summary>
		public string EscapeString(string stringToProcess, char[] charsToProces, EscapeMode escapeMode)
		{
			if (stringToProcess == null)
				return null;

			// The loop rebuilds the string through Insert, so the caller's string is never
			// altered.
			string sProcessed = (string)stringToProcess.Clone();

			//created escaped string versions.
			foreach (char cProcess in charsToProces)
			{
				int iIndex = sProcessed.IndexOf(cProcess.ToString(), StringComparison.Ordinal);
				while (iIndex > -1)
				{
					// Doubling the quote makes one quote inside a SQL literal: O'Brien becomes
					// O''Brien.
					sProcessed = sProcessed.Insert(iIndex, cProcess.ToString());
					// The search skips both the original and the inserted character, so a doubled
					// quote is not doubled again.
					int iStart = iIndex + 2;
					if (iStart >= sProcessed.Length)
						iIndex = -1;
					else
						iIndex = sProcessed.IndexOf(cProcess, iStart);
				}
			}


			return sProcessed;
		}
		#endregion IStringEscapeProcessor methods

	}
}
