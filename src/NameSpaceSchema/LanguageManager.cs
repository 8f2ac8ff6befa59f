/*
 * Gathers the namespace strings and concept names for the Language and LanguageSortGroup schemas
 * as constants on a SchemaTypeName subclass.
 */
using System.Xml.Schema;

namespace LanlaNex.Platform.NameSpaceSchema
{
	// Language Schemas
	public class LanguageManager : SchemaTypeName
	{
		/// <summary>
		/// Name is the namespace base without a version. Appending NSVersion gives the same text as
		/// NameSpace and LanguageNameSpace.
		/// </summary>
		public const string Name = "urn:www.lanlanex.com/Platform/Language";
		public const string NSVersion = "/1.0";
		
		private const string LanguageName = "/Language";
		private const string LanguageSortGroupName = "/LanguageSortGroup";
		public const string NameSpace = "urn:www.lanlanex.com/Platform/Language/1.0";
        public const string Module = "Language";
        public const string LanguageConceptName = "Language";
		public const string LanguageNameSpace = "urn:www.lanlanex.com/Platform/Language/1.0";		
		public const string LanguageManagerNameSpace = "urn:www.lanlanex.com/Platform/LanguageManager/1.0";

        public const string LanguageSortGroupConceptName = "LanguageSortGroup";
        public const string LanguageSortGroupNameSpace = "urn:www.lanlanex.com/Platform/LanguageSortGroup/1.0";		
		/// <summary>
		/// This holds the same text as LanguageSortGroupNameSpace, while LanguageManagerNameSpace
		/// has its own path segment.
		/// </summary>
		public const string LanguageSortGroupManagerNameSpace = "urn:www.lanlanex.com/Platform/LanguageSortGroup/1.0";		

		/// <summary>
		/// This is a static field, not a const, so its value is read at run time.
		/// </summary>
		public static string GetNameSpace = "urn:www.lanlanex.com/Platform/Language/1.0";
	}
}
