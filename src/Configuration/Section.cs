using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Data;
using System.Xml;
using System.Text;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// This class represents a section in a configuration file.  A section holds
	/// the values of that configuration group.  A value node contains a name attribute 
	/// and a value attribute which represent a configuration group and its corresponding
	/// value.  A section is expected to have multiple value nodes.  Each general
	/// configuration object that inherits from this class also exposes properties
	/// for specific values.
	/// 
	/// This object expects the configuration file to conform to the following:
	/// 
	/// <nodeHirearchy>
	///		<rootNode name="configuration">
	///			<innerNode name="someConfigGroup">
	///				<valueNode name="value" attribute="name" value="">
	///				<valueNode name="value" attribute="name" value="">
	///		</node2>
	///	  <nodeHirearchy>
	///</nodeHirearchy>
	///
	///where nothing but the name attribute of the valueNode can be changed.
	///
	///In the above "someConfigGroup" is referenced by the string section and "value"
	///is the name of each valueNode and the inner text represents the value of that
	///valueNode value node values would be referenced by their name attribute.
	/// </summary>  
	public class Section
	{
		#region "Constructors"

		/// <summary>
		/// This constructor takes a BaseConfig file as its only argument and stores it
		/// in a class variable.
		/// 
		/// This constructor is not available to generate programatically, but to inheriting
		/// classes.
		/// </summary>
		/// <param name="config">A BaseConfig object (Usually a ConfigurationFile or ConfigurationUser)</param>
		internal protected Section (BaseConfigWithoutDispose config)
		{
			// Stored before any section lookup, because the xpath constructor uses config to find
			// the node.
			this.config = config;
		}

		/// <summary>
		/// This constructor takes a BaseConfig and an XmlNode.  This is for objects that implement
		/// the Section objects so that they can choose to use their own iterator mechanism to
		/// find their current section rather then use the default one.
		/// </summary>
		/// <param name="config">A BaseConfig object (Usually a ConfigurationFile or ConfigurationUser)</param>
		/// <param name="section">An XmlNode representing a section (by using their own iterator mechanism)</param>
		internal protected Section (BaseConfigWithoutDispose config, XmlNode section): this (config)
		{
			this.section = section;
		}

		/// <summary>
		/// This constructor takes a BaseConfig and an Xpath string.  This is for objects that implement
		/// the Section objects so that they can choose to use their own XPath to find
		/// the current section rather then use the default one.
		/// </summary>
		/// <param name="config">A BaseConfig object (Usually a ConfigurationFile or ConfigurationUser)</param>
		/// <param name="xpath">An XPath string that will be used to locate the section node.</param>
		internal protected Section (BaseConfigWithoutDispose config, String xpath): this (config)
		{
			this.config = config;
			// The xpath is resolved once, relative to config.Section. If it matches nothing,
			// section stays as whatever SelectNode returns for no match, and later calls work
			// against that value.
			this.section = config.SelectNode(config.Section, xpath);
		}

		#endregion

		#region "Section level attributes"

		/// <summary>
		/// This function checks to see if an attribute of the current section
		/// exists
		/// </summary>
		/// <param name="name">The name of the attribute</param>
		/// <returns>
		/// True - The attribute exists<br></br>
		/// False - The attribute does not exist
		/// </returns>
		public bool SectionAttributeExists(String name)
		{
			// All section-level calls act on the section node itself. Only the single-node
			// overloads are used.
			return this.Config.AttributeExists(this.section, name);
		}
		
		/// <summary>
		/// This function retrieves the value of an attribute.  If the attribute does not exist
		/// it will return a null value.  This function will only return the first attribute that matches
		/// the string passed to attribute.
		/// </summary>
		/// <param name="attribute">The name of the attribute to retrieve</param>
		/// <returns>
		/// String - The attribute's value
		/// null - The attribute doesn't exist.
		/// </returns>
		public String GetSectionAttribute(String attribute)
		{
			return this.Config.GetAttributeValue(this.section, attribute);
		}

		/// <summary>
		/// This function sets the newvalue of an attribute.  If the attribute does not exist,
		/// it is created.  This function will only set the first attribute in the current section
		/// node that matches the string pased to attribute.
		/// </summary>
		/// <param name="attribute">The name of the attribute to set or create</param>
		/// <param name="newvalue">The new value to set the attribute to</param>
		public void SetSectionAttribute(String attribute, String newvalue)
		{
			this.Config.SetAttributeValue(this.section, attribute, newvalue);
		}

		#endregion
	
		#region "Named node attributes"

		/// <summary>
		/// This function checks to see if an attribute on a named node exists
		/// </summary>
		/// <param name="name">The name of the node in question</param>
		/// <param name="attribute">The name of the attriubte on the named node</param>
		/// <returns>
		/// True - The attribute exists on the named node<br></br>
		/// False - The attribute doesn't exist on the named node
		/// </returns>
		public bool ValueAttributeExists(String name, String attribute)
		{
			String xpath;
			// Every named lookup builds the same pattern. For name "Timeout" that gives
			// value[@name='Timeout'], a child of the section. A name containing an apostrophe ends
			// the quoted literal early and changes the XPath.
			xpath = String.Format(CultureInfo.InvariantCulture, "value[@name='{0}']", name);
			// The same path is built in each named method below. A change to the value element's
			// name or key attribute must be made in all of them.
			return this.Config.AttributeExists(this.section, xpath, attribute);
		}
		
		/// <summary>
		/// This function retrieves the value of an attribute on a named node.  If the
		/// attribute or the named node don't exist, the return value is null.
		/// </summary>
		/// <param name="name">The name of the <value> node in question</param>
		/// <param name="attribute">The name of the attribute to retrieve</param>
		/// <returns>
		/// String - The value of the attribute on the <value> node.
		/// NULL - The attribute or the node don't exist.
		/// </returns>
		public String GetValueAttribute(String name, String attribute)
		{
			String xpath;
			xpath = String.Format(CultureInfo.InvariantCulture, "value[@name='{0}']", name);
			return this.Config.GetAttributeValue(this.section, xpath, attribute);
		}

		/// <summary>
		/// This function sets the value of an attribute on a named node.  If the attribute
		/// or the named node does not exist, it creates them with the corresponding values.
		/// </summary>
		/// <param name="name">The name of the node to set the attribute on</param>
		/// <param name="attribute">The name of the attribute to set or create</param>
		/// <param name="newvalue">The new value to set the attribute to</param>
		public void SetValueAttribute(String name, String attribute, String newvalue)
		{
			String xpath;
			xpath = String.Format(CultureInfo.InvariantCulture, "value[@name='{0}']", name);
			// What gets created when the node or attribute is missing is decided by
			// Config.SetAttributeValue. This method only supplies the path.
			this.Config.SetAttributeValue(this.section, xpath, attribute, newvalue);
		}


		#endregion
	
		#region "Handling values of <value> tags under the <section>"

		/// <summary>
		/// Checks to see if a <value> tag exists with the name attribute of <paramref name="name"/>
		/// </summary>
		/// <param name="name">the name attribute of the value tag you want to see if exists</param>
		/// <returns>
		/// True - the node exists
		/// False - the node doesn't exist
		/// </returns>
		public bool ValueExists(String name)
		{
			String xpath;
			xpath = String.Format(CultureInfo.InvariantCulture, "value[@name='{0}']", name);

			return this.Config.NodeExists(this.section, xpath);
		}

		/// <summary>
		/// Retrieves the value tag under the section node in question
		/// </summary>
		/// <param name="name">the name attribute of the value tag you want to retrieve</param>
		/// <returns>
		/// String - the inner text of the value tag you are retrieving
		/// </returns>    
		public String GetValue(String name)
		{
			String xpath;
			xpath = String.Format(CultureInfo.InvariantCulture, "value[@name='{0}']", name);

			// Returns whatever GetNodeValue gives for a missing node. GetStream handles that value
			// as null.
			return config.GetNodeValue(section, xpath);
		}

		/// <summary>
		/// Sets the inner text of the value tag under the section node in question
		/// </summary>
		/// <param name="name">the name attribute of the value tag you want to set</param>
		/// <param name="newvalue">The value you would like to set the inner text to</param>
		public void SetValue(String name, String newvalue)
		{
			String xpath;
			xpath = String.Format(CultureInfo.InvariantCulture, "value[@name='{0}']", name);

			// The path is relative to this section. The same name in another section is a
			// different value.
			config.SetNodeValue(this.section, xpath, newvalue);
		}


		/// <summary>
		/// This function adds a value node to the section node, using the given
		/// namespace for the new node
		/// </summary>
		/// <param name="name">the name of the value node</param>
		/// <param name="newvalue">the value of the value node</param>
		/// <param name="namespaceUri">the namespace of the value node</param>
		public void AddValue(String name, String newvalue, string namespaceUri)
		{
			String xpath;
			xpath = String.Format(CultureInfo.InvariantCulture, "value[@name='{0}']", name);

			// The name is passed twice. It is used once to locate an existing node through the
			// path, and once as the name attribute for a new one.
			this.Config.AddNodeValue(this.section, xpath, name, newvalue, namespaceUri);
		}

		/// <summary>
		/// This function is identical to the above AddValue except that is 
		/// assumes the string passed to newvalue is not from any namespace
		/// </summary>
		/// <param name="name">the name of the value node</param>
		/// <param name="newvalue">the value of the value node</param>
		public void AddValue(String name, String newvalue)
		{
			// An empty namespace URI means the new node belongs to no namespace.
			AddValue(name, newvalue, "");
		}

		/// <summary>
		/// This function removes a value node from the section node.
		/// </summary>
		/// <param name="name"> the name of the tag to remove.</param>
		public void RemoveValue(String name)
		{
			String xpath;
			xpath = String.Format(CultureInfo.InvariantCulture, "value[@name='{0}']", name);

			// Only the node matched by this section-relative path is removed. Nothing is written
			// to disk until Store is called.
			this.Config.RemoveNodeValue(this.section, xpath);

		}


		#endregion

		#region "Streams"
		/// <summary>
		/// This function returns a Stream object that is built from the value tag that matches
		/// the requested name.
		/// </summary>
		/// <param name="name">The tag to retrieve the value from</param>
		/// <returns>A stream object with the corresponding value (This can be passed into DataSet
		/// objects to retrieve and XML document, etc)</returns>
		public Stream GetStream(String name)
		{
			// UTF-16 little-endian without a byte-order mark. SetStream decodes with the same
			// encoding, so the two round-trip. For example, "AB" becomes the 4 bytes 41 00 42 00.
			UnicodeEncoding codec = new UnicodeEncoding();

			String xpath, s;
			
			xpath = String.Format(CultureInfo.InvariantCulture, "value[@name='{0}']", name);
			
			s = this.config.GetNodeValue(this.section, xpath);

			// A missing value produces an empty stream rather than null, so callers can always
			// read from the result.
			// The stream is returned positioned at 0 and is owned by the caller.
			return new MemoryStream(s != null ? codec.GetBytes(s) : new byte[0]);
		}

		/// <summary>
		/// This function can be used to set a stream object to the representative value
		/// of name.
		/// </summary>
		/// <param name="name">The value tag to set the text of</param>
		/// <param name="newstream">The stream that contains the new value for the text (This means
		/// it can be an XML or an image converted to a string, etc(</param>
		public void SetStream(String name, Stream newstream)
		{
			UnicodeEncoding codec = new UnicodeEncoding();

			String xpath;
			int length;
			byte[] buf;

			xpath = String.Format(CultureInfo.InvariantCulture, "value[@name='{0}']", name);
			
			// Reads from the stream's current position, sized by its total Length. The stream must
			// be seekable, and its Length must fit in an int.
			length = (int)newstream.Length;
			buf = new byte[length];
			// Read is repeated until the buffer is full or the stream ends. Only the bytes actually
			// read are decoded.
			int read = 0;
			int n;
			while (read < length && (n = newstream.Read(buf, read, length - read)) > 0)
			{
				read += n;
			}

			// The bytes are decoded as UTF-16. An odd byte count leaves a trailing partial
			// character that is not decoded.
			this.config.SetNodeValue(this.section, xpath, codec.GetString(buf, 0, read));

		}

		#endregion

		#region "Misc. functions"
		/// <summary>
		/// This function reloads the current configuration file, thus clearing any changes
		/// that were made programatically, and selects the section node again.
		/// </summary>
		public void Reload()
		{
			// Reloading replaces the document, so the old section node no longer belongs to it.
			// The node has to be found again afterwards, by its positional path taken before the
			// reload.
			string path = section != null ? GetNodePath(section) : null;
			config.Reload();

			if (path != null)
			{
				this.section = config.SelectNode(this.config.Section, path);
			}

		}

		private static string GetNodePath(XmlNode node)
		{
			StringBuilder path = new StringBuilder();
			for (; node != null && node.NodeType == XmlNodeType.Element; node = node.ParentNode)
			{
				int index = 1;
				for (XmlNode sibling = node.PreviousSibling; sibling != null; sibling = sibling.PreviousSibling)
				{
					if (sibling.NodeType == XmlNodeType.Element && sibling.Name == node.Name)
					{
						index++;
					}
				}
				path.Insert(0, String.Format(CultureInfo.InvariantCulture, "/{0}[{1}]", node.Name, index));
			}
			return path.ToString();
		}

		/// <summary>
		/// This function stores the changes that were made programatically to the local file.
		/// </summary>
		public void Store()
		{
			// Saves the whole configuration file, including changes made through other Section
			// objects that share this config.
			config.Store();
		}

		/// <summary>
		/// Gets the configuration file object that holds this section.
		/// </summary>
		public BaseConfigWithoutDispose Config
		{
			get {return config;}
		}

		#endregion

		#region "Xpath functions"

		/// <summary>
		/// This function checks to see if an attribute exists using xpath
		/// </summary>
		/// <param name="xpath">The xpath where the attribute is located</param>
		/// <param name="attribute">The name of the attribute</param>
		/// <returns>
		/// True - The attribute exists
		/// False - The attribute does not exist
		/// </returns>
		public bool XPathAttributeExists(String xpath, String attribute)
		{
			// The xpath methods below take any path relative to the section node, without the
			// value[@name] convention.
			return this.Config.AttributeExists(this.section, xpath, attribute);
		}
		
		/// <summary>
		/// This function retrieves the value of an attribute using xpath.  If the attribute and
		/// named node are not found, the return value is null.
		/// </summary>
		/// <param name="xpath">The xpath of the attribute</param>
		/// <param name="attribute">The name of the attribute to retrieve</param>
		/// <returns>
		/// String - the value of the attribute
		/// null - the attribute was not found at the xpath
		/// </returns>
		public String XPathGetAttribute(String xpath, String attribute)
		{
			return this.Config.GetAttributeValue(this.section, xpath, attribute);
		}

		/// <summary>
		/// This function sets the value of an attribute using xpath.  If the attribute is not
		/// found it is created.  If the xpath points to a node that does not exist, it is created.
		/// </summary>
		/// <param name="xpath">The xpath to locate the attribute</param>
		/// <param name="attribute">The name of the attribute to set or create</param>
		/// <param name="newvalue">The new value of the attribute</param>
		public void XPathSetAttribute(String xpath, String attribute, String newvalue)
		{
			this.Config.SetAttributeValue(this.section, xpath, attribute, newvalue);
		}

		/// <summary>
		/// basically the same way GetValues are handled, except the match pattern doesn't
		/// assume a scheme to go by; the xpath is matched relative to the section node.
		/// </summary>
		/// <param name="xpath">an xpath to get the node</param>
		/// <returns>
		/// True - there is valid xpath for this section
		/// False - no values were found that match xpath
		/// </returns>
		public bool XPathValueExists(String xpath)
		{
			return this.Config.NodeExists(this.section, xpath);
		}

		/// <summary>
		/// basically the same way GetValues are handled, except the match pattern doesn't
		/// assume a scheme to go by; the xpath is matched relative to the section node.
		/// </summary>
		/// <param name="xpath">an xpath to get the node</param>
		/// <returns>
		/// String - Inner text of the first node found via xpath
		/// </returns>
		public String XPathGetValue(String xpath)
		{
			return config.GetNodeValue(this.section, xpath);
		}

		/// <summary>
		/// This function uses xpath to find a node and changed its value.  If it
		/// does not exist, it is created.
		/// </summary>
		/// <param name="xpath">the xpath to find the node to change its value</param>
		/// <param name="newvalue">the value to make the new inner text of the node</param>
		public void XPathSetValue(String xpath, String newvalue)
		{
			config.SetNodeValue(this.section, xpath, newvalue);
		}

		/// <summary>
		/// This function uses xpath to find a node and it removes it from the tree.
		/// </summary>
		/// <param name="xpath">the xpath to find the node to remove</param>
		public void XPathRemoveValue(String xpath)
		{
			this.Config.RemoveNodeValue(this.section, xpath);
		}

		#endregion
	
		#region "Member variables"

		/// <summary>
		/// This is the config file object
		/// </summary>
		protected BaseConfigWithoutDispose config;
		/// <summary>
		/// This is the section node that the file object is holding thats in question
		/// </summary>
		protected XmlNode section;     

		#endregion
	}
}
