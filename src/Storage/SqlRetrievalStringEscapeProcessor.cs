using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using LanlaNex.Platform.Storage.Exceptions.Messages;
using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform.Storage
{
	///<MetaDataID>{841d235a-a405-405c-ad9a-9fb9a917d447}</MetaDataID>
	public class SqlRetrievalStringEscapeProcessor : IStringEscapeProcessor
	{
        /// <MetaDataID>{fbb8884a-68f7-4d89-8cff-2c20cefd9345}</MetaDataID>
        public SqlRetrievalStringEscapeProcessor()
		{
		}

		/// <MetaDataID>{820b76bd-8e52-456e-af6e-1e102819adcf}</MetaDataID>
        public string EscapeString(string stringToEscape, EscapeMode escapeMode)
		{
            // Defaults to escaping only single quotes, the ANSI string delimiter.
            return EscapeString(stringToEscape, AnsiDelimitersToProcess, escapeMode);
		}

        // SelectList parameters with a ' in them cause sql error when using ISession.get()
        // This is becuase the EscapeString method is used when loading a Reference Type
        // with a an SqlHelper.CreateObjectByKey() method where criteria of the reference type has 
        // SelectListPharameters that contain a '.
        // This method takes the string and escapes it.
        /// <MetaDataID>{ec4d5039-268c-47e3-850b-a3f7e4c4472d}</MetaDataID>
        public string EscapeString(string stringToEscape, char[] charsToEscape, EscapeMode escapeMode)
        {
            // Null passes through unchanged; escapeMode is not used by this method.
            if (stringToEscape == null)
            {
                return null;
            }

            string s = (string)stringToEscape.Clone();
            foreach (char c in charsToEscape)
            {
                int location = s.IndexOf(c.ToString(CultureInfo.InvariantCulture), StringComparison.Ordinal);

                while (location > -1)
                {
                    // Doubles the character in place, e.g. O'Brien becomes O''Brien.
                    s = s.Insert(location, c.ToString());
                    // Skips both the original and the inserted copy so the new character is not
                    // found again and doubled forever.
                    int nextLocation = location + 2;

                    // Stops once the doubled pair ends the string, since IndexOf with a start
                    // index beyond the end would throw.
                    if (nextLocation >= s.Length)
                    {
                        location = -1;
                    }
                    else
                    {
                        location = s.IndexOf(c, nextLocation);
                    }
                }
            }
            
            return s;

        }

        /// <summary>
        /// A single-element array holding the apostrophe, used by the two-argument overload.
        /// </summary>
        static char[] AnsiDelimitersToProcess = new char[] { Convert.ToChar("'", CultureInfo.InvariantCulture) };
    }
}
