using System;
using System.Globalization;
using System.Collections;
using LanlaNex.Platform.Storage.Exceptions.Messages;
using LanlaNex.Platform.Utility;


namespace LanlaNex.Platform.Storage
{
	/// <summary>
	/// Escapes strings using the processor assigned to each escape mode.
	/// </summary>
	public sealed class StringEscapeUtilities
	{
		/// <summary>
		/// The default delimiter set is a single apostrophe, and it is passed to every processor by
		/// the overload that takes no char array.
		/// </summary>
		static StringEscapeUtilities()
		{
			AnsiDelimitersToProcess = new Char[] { Convert.ToChar("'", CultureInfo.InvariantCulture) };
			// Runs the defaults once, so each of the four modes has a processor before the first
			// lookup.
			ResetImplementations();
		}
		
		private StringEscapeUtilities()
		{}

        private static char[] AnsiDelimitersToProcess;
        private static Hashtable assignedImplementations = new Hashtable();
        private static object criticalSection = new Object();

		static IStringEscapeProcessor GetEscapeProcessorImplementation(EscapeMode escapeMode)
		{
			// Returns null for a mode with no assigned processor; both EscapeString overloads turn
			// that null into a StorageException.
			return( (IStringEscapeProcessor) assignedImplementations[ escapeMode ] );
		}

        /// <summary>
        /// Restores the default processor for each escape mode.
        /// </summary>
		public static void ResetImplementations()
		{
			// Takes no lock, so calling this at the same time as AddImplementation can interleave
			// Clear and Add on the shared Hashtable.
			assignedImplementations.Clear();
			assignedImplementations.Add( EscapeMode.Storage, new SqlStorageStringEscapeProcessor());
			assignedImplementations.Add( EscapeMode.Retrieval, new SqlRetrievalStringEscapeProcessor());
			assignedImplementations.Add( EscapeMode.XPathAttributeName, new XPathStringEscapeProcessor());
			assignedImplementations.Add( EscapeMode.FromXmlInnerText, new XmlInnerTextStringEscapeProcessor());
		}

		/// <summary>
        ///  Assigns the processor for the given escaping mode, replacing any processor
        ///  already assigned to it.
		/// </summary>
        public static void AddImplementation(EscapeMode escapeMode, IStringEscapeProcessor processor )
		{
			ParameterValidator.VerifyNonNull( processor );

			// The lock keeps the remove and add together so two callers cannot both add the same
			// key, which would throw on Hashtable.Add.
			lock( criticalSection )
			{
                IStringEscapeProcessor assignedProcessor = 
                    (IStringEscapeProcessor) assignedImplementations[ escapeMode ];
			    if( assignedProcessor != null )
			    {
				    // Hashtable.Add throws on a duplicate key, so the old entry has to be removed
				    // first.
				    assignedImplementations.Remove( escapeMode );
			    }
			    assignedImplementations.Add( escapeMode, processor );
			}
		}

        /// <summary>
		/// Escapes the ANSI delimiter characters in a string using the
		/// processor assigned to the given escape mode.
		/// </summary>
		/// <param name="stringToEscape">the string needed to be escaped</param>
		/// <param name="escapeMode">The escaping mode to apply.</param>
		/// <returns></returns>
		public static string EscapeString(string stringToEscape, EscapeMode escapeMode)
		{
			// Null and empty input are returned as they are, even when no processor is assigned
			// for the mode.
			if(stringToEscape == null || stringToEscape.Length == 0)
			{ 
				return( stringToEscape ); 
				}

			IStringEscapeProcessor escapeProcessorImplementation = GetEscapeProcessorImplementation( escapeMode );
			if( escapeProcessorImplementation != null )
			{
				// The processor also receives the mode, so one processor can serve more than one
				// mode.
				return( escapeProcessorImplementation.EscapeString( stringToEscape, AnsiDelimitersToProcess, escapeMode ) );
			}
			else
			{
				throw new StorageException( StorageExceptionMessages.Strings.EscapedImplementationNotFound, escapeMode );
			}
		}

		/// <summary>
        /// Escape a string based on array of characters
		/// </summary>
		/// <param name="stringToEscape"></param>
		/// <param name="charsToEscape"> </param>
		/// <param name="escapeMode"></param>
		/// <returns></returns>
	    public static string EscapeString(string stringToEscape, char[] charsToEscape, EscapeMode escapeMode)
		{
			// Same rules as the overload above, but the caller picks the characters instead of the
			// default apostrophe.
			if(stringToEscape == null || stringToEscape.Length == 0)
			{ 
				return( stringToEscape );   }

			IStringEscapeProcessor escapeProcessorImplementation = GetEscapeProcessorImplementation( escapeMode );
			if( escapeProcessorImplementation != null )
			{
				return( escapeProcessorImplementation.EscapeString( stringToEscape, charsToEscape, escapeMode ) );
			}
			else
			{
				throw new StorageException( StorageExceptionMessages.Strings.EscapedImplementationNotFound, escapeMode );
			}
		}
	}

}
