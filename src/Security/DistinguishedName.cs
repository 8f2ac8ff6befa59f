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
            // Both ',' and ';' separate elements, except where quoted or escaped with '\'.
            string[] elements = SplitElements(distinguishedName);
            foreach (string element in elements)
            {
                if (element.Trim().Length == 0)
                    continue;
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

        private static string[] SplitElements(string distinguishedName)
        {
            ArrayList elements = new ArrayList();
            System.Text.StringBuilder current = new System.Text.StringBuilder();
            bool quoted = false;
            for (int i = 0; i < distinguishedName.Length; i++)
            {
                char c = distinguishedName[i];
                if (c == '\\' && i + 1 < distinguishedName.Length)
                {
                    current.Append(c).Append(distinguishedName[++i]);
                    continue;
                }
                if (c == '"')
                    quoted = !quoted;
                if (!quoted && (c == ',' || c == ';'))
                {
                    elements.Add(current.ToString());
                    current.Length = 0;
                }
                else
                    current.Append(c);
            }
            elements.Add(current.ToString());
            return (string[])elements.ToArray(typeof(string));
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
