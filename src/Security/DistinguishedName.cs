using System;
using LanlaNex.Platform.Utility;
using System.Collections;


namespace LanlaNex.Platform.Security
{
    /// <MetaDataID>{571fe679-8dcf-4cd9-a687-091f85cb242b}</MetaDataID>
    public class DistinguishedName
    {
        Hashtable attributes = new Hashtable();
        string originalDistinguishedName;

        /// DistinguishedName constructor

        public DistinguishedName(string distinguishedName)
        {
            // Both ',' and ';' separate elements, so a value containing either character is split
            // apart.
            string[] elements = distinguishedName.Split(',', ';' );
            foreach (string element in elements)
            {
                // An element without '=' throws IndexOutOfRangeException on entry[1]; text after a
                // second '=' is dropped.
                string[] entry = element.Split('=');
                string name  = entry[0].Trim();
                string value = entry[1].Trim();
                // Names are case-sensitive keys, and a repeated attribute keeps only its last
                // value.
                attributes[name] = value;
            }
            // Stored only after parsing succeeds.
            originalDistinguishedName = distinguishedName;
        }

        /// Returns true if attribute with specified name exists in the distinguished name, false otherwise

        public bool HasAttribute(string attributeName)
        {
            return attributes.Contains(attributeName);
        }

        /// Using altribute name as an index returns a string containing corresponding attribute value or an empty string
        /// in the case attribute with such name does not exist in the distinguished name

        public string this[string attributeName]
        {
            get
            {
                // A missing attribute yields an empty string, never null.
                if (attributes.Contains(attributeName))
                    return attributes[attributeName].ToString();
                else
                    return string.Empty;
            }
        }
    }
}
