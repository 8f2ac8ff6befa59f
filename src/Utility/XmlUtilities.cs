namespace LanlaNex.Platform.Utility
{
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Collections.Specialized;

    /// <summary>
    /// Utility class for xml related functionality.
    /// </summary>
    public sealed class XmlUtilities
    {
        /// <summary>
        /// Validates xml file with schema.
        /// </summary>
        /// <param name="pathToXmlFile">Path to xml file.</param>
        /// <param name="pathToSchema">Path to schema file.</param>
        /// <returns>Colleciton of string of validation errors.</returns>
        public StringCollection ValidateSchema(string pathToXmlFile, string pathToSchema)
        {
            ParameterValidator.VerifyString(pathToXmlFile);
            ParameterValidator.VerifyString(pathToSchema);

            // The errors collection is an instance field that is returned directly, so each call
            // clears the results of the previous call, including a collection a caller still
            // holds.
            validatingErrors.Clear();

            XmlSchemaSet xmlSchemaSet = new XmlSchemaSet();
            // A null target namespace makes the schema set use the targetNamespace declared inside
            // the schema file.
            xmlSchemaSet.Add(null, pathToSchema);

            XmlReader xmlReader = null;
            try
            {
                XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
                xmlReaderSettings.Schemas.Add(xmlSchemaSet);
                xmlReaderSettings.ValidationType = ValidationType.Schema;
                // With a handler attached, schema errors go to the handler instead of being
                // thrown, so reading continues and every error in the file is collected in one
                // pass.
                xmlReaderSettings.ValidationEventHandler += new ValidationEventHandler(xmlReaderSettings_ValidationEventHandler);

                XmlTextReader xmlTextReader = new XmlTextReader(pathToXmlFile);
                // With no resolver, the text reader does not fetch external resources such as DTDs
                // or entities referenced by the file.
                xmlTextReader.XmlResolver = null;
                xmlReader = XmlReader.Create(xmlTextReader, xmlReaderSettings);
                // Validation happens only as the reader advances, so the whole document is read to
                // the end and the nodes themselves are discarded.
                while (xmlReader.Read())
                { }
            }
            finally
            {
                xmlReader.Close();
            }

            // An empty collection means the file matched the schema with no errors or warnings.
            return validatingErrors;
        }

        /// <summary>
        /// Creates a new element with the spcified value and adds it to a specified parent element.
        /// </summary>
        /// <param name="parentXmlElement">The parent xml element to add the element to.</param>
        /// <param name="elementName">The name of the element to add.</param>
        /// <param name="elementValue">The value of the element to add.</param> 
        /// <returns>The XmlElement with the specified information.</returns>
        public static XmlElement AddElement(XmlElement parentXmlElement, string elementName ,string elementValue)
        {
            // Passing a null namespace selects the overload branch that creates the element with
            // no namespace.
            return AddElement(parentXmlElement
                        , elementName
                        , elementValue
                        , null);
        }

        /// <summary>
        /// Creates a new element with the spcified value and adds it to a specified parent element.
        /// </summary>
        /// <param name="parentXmlElement">The parent xml element to add the element to.</param>
        /// <param name="elementName">The name of the element to add.</param>
        /// <param name="elementValue">The value of the element to add.</param> 
        /// <param name="targetNamespace">The namesapce of the element to add.</param> 
        /// <returns>The XmlElement with the specified information.</returns>
        public static XmlElement AddElement(XmlElement parentXmlElement, string elementName, string elementValue, string targetNamespace)
        {
            ParameterValidator.VerifyNonNull(parentXmlElement);
            ParameterValidator.VerifyString(elementName);

            XmlElement newElement = null;

            // Any non-null namespace, including an empty string, goes to the namespaced overload;
            // only null creates the element without a namespace.
            if (targetNamespace != null)
            {
                newElement = parentXmlElement.OwnerDocument.CreateElement(elementName, targetNamespace);
            }
            else
            {
                newElement = parentXmlElement.OwnerDocument.CreateElement(elementName);
            }
            
            // InnerText escapes markup characters, so the value is stored as text and not parsed
            // as XML; a null value leaves the element empty.
            newElement.InnerText = elementValue;
            parentXmlElement.AppendChild(newElement);

            return newElement;
        }
        
        /// <summary>
        /// Adds an attribute to the specified element.
        /// </summary>
        /// <param name="xmlElement">XmlElement to add the attribute to.</param>
        /// <param name="attributeName">The name of the attribute to add.</param>
        /// <param name="attributeValue">The value of the attribute to add.</param>
        /// <returns>Added XmlAttribute object</returns>
        public static XmlAttribute AddAttribute(XmlElement xmlElement, string attributeName, string attributeValue)
        {
            ParameterValidator.VerifyNonNull(xmlElement);
            ParameterValidator.VerifyString(attributeName);

            XmlAttribute newAttribute = xmlElement.OwnerDocument.CreateAttribute(attributeName);
            newAttribute.Value = attributeValue;

            // Appending an attribute whose name already exists on the element replaces the old
            // attribute and does not add a second one.
            xmlElement.Attributes.Append(newAttribute);

            return newAttribute;
        }

        /// <summary>
        /// Gets the value of the attribute with specified name from specified xml element.
        /// </summary>
        /// <param name="xmlElement">XmlElement to get the attribute value from.</param>
        /// <param name="attributeName">The name of the attribute to get.</param>
        /// <returns>The value of the attribute specified.</returns>
        /// <exception cref="System.ArgumentNullException">Either the xmlElement or attributeName is null or value is an empty string.</exception>
        public static string GetAttributeValue(XmlElement xmlElement, string attributeName)
        {
            ParameterValidator.VerifyNonNull(xmlElement);
            // Only null is rejected here, so an empty attribute name is passed on to the lookup.
            ParameterValidator.VerifyNonNull(attributeName);

            System.Xml.XmlAttribute xmlAttribute = (XmlAttribute)xmlElement.Attributes.GetNamedItem(attributeName);

            if (xmlAttribute != null)
                return xmlAttribute.Value;

            // Null means the attribute is absent, which is distinct from an attribute that is
            // present with an empty value.
            return null;
        }

        /// <summary>
        /// Gets the element value. If there are multiple matches for this search tag then only the first instance is returned. The tag specification follows the XPath specification
        /// </summary>
        /// <param name="parentXmlElement">Parent element to retrieve the element.</param>
        /// <param name="elementName">Element to retrieve.</param>
        /// <param name="namespaceManager">The xml namespace manager. May be null if not required</param>
        /// <returns>The element value.</returns>
        public static string GetXmlElementValue(XmlElement parentXmlElement, string elementName, XmlNamespaceManager namespaceManager)
        {
            ParameterValidator.VerifyNonNull(parentXmlElement);
            ParameterValidator.VerifyString(elementName);

            XmlElement xmlElement = null;

            if (namespaceManager != null)
            {
                // The element name is an XPath expression evaluated relative to the parent, and
                // any prefixes in it must be declared in the namespace manager.
                xmlElement = (XmlElement)parentXmlElement.SelectSingleNode(elementName, namespaceManager);
            }
            else
            {
                xmlElement = (XmlElement)parentXmlElement.SelectSingleNode(elementName);
            }

            // If the expression selects a node that is not an element, the cast above throws
            // InvalidCastException before this check is reached; null means nothing matched.
            if (xmlElement != null)
                return xmlElement.InnerText;

            return null;
        }

        /// <summary>
        /// Gets the element. If there are multiple matches for this search tag then only the first element is returned. The tag specification follows the XPath specification
        /// </summary>
        /// <param name="parentXmlElement">Parent element to retrieve the element.</param>
        /// <param name="elementName">Element to retrieve.</param>
        /// <param name="namespaceManager">The xml namespace manager. May be null if not required</param>
        /// <returns>The element.</returns>
        public static XmlElement GetXmlElement(XmlElement parentXmlElement, string elementName, XmlNamespaceManager namespaceManager)
        {
            ParameterValidator.VerifyNonNull(parentXmlElement);
            ParameterValidator.VerifyString(elementName);

            if (namespaceManager != null)
            {
                // Only the first node in document order is returned when the expression matches
                // several nodes.
                return (XmlElement)parentXmlElement.SelectSingleNode(elementName, namespaceManager);
            }
            else
            {
                return (XmlElement)parentXmlElement.SelectSingleNode(elementName);
            }
        }

        private void xmlReaderSettings_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Warnings and errors both arrive here, and only their message text is kept, so the
            // severity is not recorded.
            validatingErrors.Add(e.Message);
        }

        private StringCollection validatingErrors = new StringCollection();
    }
}
