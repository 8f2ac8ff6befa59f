using System;
using System.Collections;
using System.Xml;
using LanlaNex.Platform.Storage;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// Provides reusable configuration support for business tier components.
	/// </summary>
	/// <remarks>
	/// This class is most often the base class for a configuration API DLL for a business component. 
	/// <para>The configuration API DLL wraps a configuration setting for a component or set of components and thereby provides an API that allows client programs to get and set the configuration settings from the exposed methods.</para>
	/// <para>BaseConfig is a helper class for API DLLs that manipuate XML structured configuration data. It provides basic methods for manipulating XmlDocument DOM objects. (http://www.w3.org/DOM/) </para>
	/// <para>Subclasses use the exposed methods to perform XmlText writes and XPath searches within the XmlDocument. BaseConfig provides some convenience, a modified status and a document cache. </para>
	/// </remarks>
#pragma warning disable 0419 //WARNING : A cref attribute must be a fully qualified reference. 
	public abstract class BaseConfig: BaseConfigWithoutDispose, IDisposable
#pragma warning restore 0419
	{
        #region constructors

		/// <summary>
		/// Constructs a new BaseConfig object.
		/// </summary>
		public BaseConfig()
		{
		}

		/// <summary>
		/// Constructs a new BaseConfig object with a configuration manager.
		/// </summary>
		public BaseConfig(IConfigurationMgr config)
            :base(config)
		{
		}

        #endregion

        #region IDisposable Members
        /// <summary>
		/// Disposes of the configuration object.
		/// </summary>
		/// <remarks>If the object is dirty, it saves it. Allows derived classes to 
		/// override this for different behavior.
		/// </remarks>
		public void Dispose()
		{
            // Called before storing, so the finalizer never runs, even if Store throws.
            GC.SuppressFinalize(this);
            InternalDispose(true); 
		}
        #endregion
        
        #region Object Overrides
        /// <summary>
		/// Disposes of the configuration object.
		/// </summary>
		/// <remarks>If the object is dirty, it saves it. Allows derived classes to 
		/// override this for different behavior.
		/// </remarks>
		private void InternalDispose(bool disposing)
		{
            // Only the Dispose path stores. The finalizer passes false and does nothing, because
            // the manager and document may already be finalized. Pending changes are lost unless
            // Dispose is called.
            if (disposing) // managed only. If modified, persist.
            {
                if (modified) {Store();}
            }
		}

		/// <summary>
		/// Disposes of the configuration object.
		/// </summary>
		/// <remarks>If the object is dirty, it saves it. Allows derived classes to 
		/// override this for different behavior.
		/// </remarks>
		~BaseConfig()
		{
		    InternalDispose(false);
		}
#endregion
	}
	
	/// <summary>
	/// Provides the same functionality as BaseConfig, except it does not Dispose of the
	/// section.
	/// </summary>
	/// <remarks>This class is most often the base class for a configuration API class for a particlar business component. </remarks>
	public abstract class BaseConfigWithoutDispose
	{
		private IConfigurationMgr config;

		/// <summary>
		/// The cached configuration document.
		/// </summary>
		protected XmlDocument document;

		/// <summary>
		/// The namespace manager.
		/// </summary>
		protected XmlNamespaceManager nsmgr;

		/// <summary>
		/// The configuration section.
		/// </summary>
		protected XmlElement section;

		/// <summary>
		/// The list of modifications.
		/// </summary>
		protected ArrayList aryModified;

		/// <summary>
		/// Indicates whether the document has been modified.
		/// </summary>
		protected bool modified;

		#region BaseConfigWithoutDispose Constructors

		/// <summary>
		/// Constructs a new BaseConfigWithoutDispose object.
		/// </summary>
		public BaseConfigWithoutDispose()
		{
			modified=false;
			aryModified = new ArrayList(25);
		}

		/// <summary>
		/// Constructs a new BaseConfigWithoutDispose object with a configuration manager.
		/// </summary>
		public BaseConfigWithoutDispose(IConfigurationMgr config)
		{
			// The configuration manager is held here. Every load and store goes through it, so it
			// must be set, here or through SetConfiguration, before any of them is used.
			this.config=config;
			document=null;
			nsmgr=null;
			section=null;
		}

		#endregion
	
		#region Public Properties

		/// <summary>
		/// Gets the configuration settings section.
		/// </summary>
		/// <remarks>This is the configuration settings section that is also the API property delegate.</remarks>
		public abstract XmlElement Section
		{
			get;
		}
	
		/// <summary>
		/// Gets the namespace.
		/// </summary>
		public abstract XmlNamespaceManager NamespaceManager
		{
			get;
		}
		#endregion Public Properties
		
		#region Public Methods
		
		/// <summary>
		/// Invalidates the configuration data cache.
		/// </summary>
		/// <remarks>The settings are reloaded when the next get method is called.</remarks>
		protected internal void InvalidateCache()
		{
			config.InvalidateCache();
		}

		/// <summary>
		/// Sets the configuration manager.
		/// </summary>
		public void SetConfiguration(IConfigurationMgr config)
		{
			this.config=config;
		}

		/// <summary>
		/// Retrieves the configuration settings and makes it available as a document 
		/// to the API methods.
		/// </summary>
		protected void Load()
		{
			// "as" yields null if the manager returns something other than an XmlDocument. In that
			// case Document calls Load again on its next access.
			document = config.Load() as XmlDocument;
		}

		/// <summary>
		/// Retrieves the configuration settings using the filter and makes it available as a document. 
		/// </summary>
		protected XmlDocument Retrieve(object filter, bool refresh)
		{
			if (refresh)
			{
				return config.ReloadSettings(filter);
			}
			else
			{
				return config.LoadSettings(filter);
			}
		}

		/// <summary>
		/// Retrieves the configuration settings and makes it available as a document 
		/// to the API methods.
		/// </summary>
		/// <param name="filterMap">The Map that has the filter for the Xpath and hence the data.</param>
		protected void Load(object filterMap)
		{
			// Loads with the filter only when nothing is cached. Once a document is held, the
			// filter is ignored; use Reload or GetDocument to replace it.
			if (document==null)
			{
				document = config.Load(filterMap) as XmlDocument;
			}
		}

		/// <summary>
		/// Forces a reload of the cache from the data source.
		/// </summary>
		protected internal void Reload()
		{
			// The cached document and its section hold the unsaved changes, so both are dropped.
			InvalidateCache();
			section=null;
			document = config.Load () as XmlDocument;
		}

		/// <summary>
		/// Flushes changes to the XmlDocument tree to the cache and data source.
		/// </summary>
		protected internal void Store()
		{
			// Does nothing unless a document is cached and a change has been flagged. The modified
			// flag is cleared only after config.Store returns, so a throw leaves it set for a
			// retry.
			if(document!=null && modified)
			{
				config.Store(document);
				modified=false;
			}
		}

		/// <summary>
		/// Flushes changes to the XmlDocument tree to the cache and data source while respecting concurrency.
		/// </summary>
		protected internal ConcurrentUpdateListResult Store(ConcurrencyModeType concurrencyMode)
		{
			if(document!=null && modified)
			{
				ConcurrentUpdateListResult result = config.Store(document, concurrencyMode);
				modified=false;
				return result;
			}
			else
			{
				// With nothing to write, reports Succeeded with a null array.
				return  new ConcurrentUpdateListResult(ConcurrencyCheckStatusType.Succeeded,null);
			}
		}

		/// <summary>
		/// Flushes changes to the specified XmlNode tree to the cache and data source.
		/// </summary>
		/// <param name="node">The XmlNode tree containing the configuration.</param>
		protected internal void Store(XmlNode node)
		{
			// Does not look at the cached document. It stores the given node whenever the modified
			// flag is set.
			if (modified)
			{
				config.Store(node);
				modified=false;
			}
		}
		#endregion Public Methods
		
		#region Companion Helper Methods
		/// <summary>
		/// Executes a select query and retrieves a node from the configuration settings.
		/// </summary>
		/// <param name="parent">The parent node.</param>
		/// <param name="xpath">The XPath query.</param>
		/// <returns>An XmlNode object.</returns>
		public XmlNode SelectNode (XmlNode parent, string xpath)
		{
			try
			{
				// Prefixes in xpath resolve through NamespaceManager. Any XPath failure is
				// rethrown as a ConfigurationException that carries the xpath.
				return parent.SelectSingleNode(xpath, NamespaceManager);
			}
			catch(Exception e)
			{
				throw new ConfigurationException(e, ConfigurationExceptionMessages.Strings.BaseConfig_XpathFailed, xpath);
			}
		}

		/// <summary>
		/// Executes a select query and retrieves a node set from the configuration settings.
		/// </summary>
		/// <param name="parent">The parent node.</param>
		/// <param name="xpath">The XPath query.</param>
		/// <returns>An XmlNodeList object.</returns>
		public XmlNodeList SelectNodes(XmlNode parent, string xpath)
		{
			XmlNodeList nodes = null;

			try
			{
				nodes = parent.SelectNodes(xpath, NamespaceManager);
			}
			catch(Exception e)
			{
				throw new ConfigurationException(e, ConfigurationExceptionMessages.Strings.BaseConfig_XpathFailed, xpath);
			}

			// SelectNodes returns an empty list when nothing matches, so this throw is reached
			// only for a null result.
			if (nodes != null) 
			{
				return nodes;
			}
			else
			{
				throw new ConfigurationException(ConfigurationExceptionMessages.Strings.BaseConfig_XpathFailed, xpath);
			}
		}


		/// <summary>
		/// Executes a select query and retrieves an attribute from the configuration settings.
		/// </summary>
		/// <param name="parent">The parent node.</param>
		/// <param name="xpath">The XPath query.</param>
		/// <param name="attribute">The name of the attribute.</param>
		/// <returns>An XmlAttribute object.</returns>
		/// <exception cref="ConfigurationException">Thrown if the attribute is not found.</exception>
		protected internal XmlAttribute SelectAttribute(XmlNode parent, string xpath, string attribute)
		{
			// The xpath must select an element; the attribute is then looked up on it by name.
			XmlElement element = SelectNode (parent,xpath) as XmlElement ;
			if (element != null && element.HasAttribute(attribute))
			{
				return element.Attributes[attribute];
			}

			throw new ConfigurationException(ConfigurationExceptionMessages.Strings.BaseConfig_AttributeNotFound,xpath,attribute);
		}

		/// <summary>
		/// Retrives the specified attribute from the specified node.
		/// </summary>
		/// <param name="parent">The XmlNode structure containing the settings.</param>
		/// <param name="attribute">The name of the attribute.</param>
		/// <returns>An XmlAttribute object.</returns>
		/// <exception cref="ConfigurationException">Thrown if the attribute is not found.</exception>
		protected internal XmlAttribute SelectAttribute(XmlNode parent, string attribute)
		{
			XmlElement element = parent as XmlElement ;
			if (element.HasAttribute(attribute))
			{
				return element.Attributes[attribute];
			}

			throw new ConfigurationException(ConfigurationExceptionMessages.Strings.BaseConfig_AttributeNotFound,element.Name,attribute);
		}

		/// <summary>
		/// Evaluates whether a node exists.
		/// </summary>
		/// <param name="parent">The parent element node.</param>
		/// <param name="xpath">XPath query.</param>
		/// <returns>Returns true if the node exists, false if not.</returns>
		public bool NodeExists (XmlNode parent, string xpath)
		{
			// True when at least one node matches.
			return !(null==parent.SelectSingleNode(xpath,NamespaceManager));
		}
			
		/// <summary>
		/// Gets the value of the node using XPath.
		/// </summary>
		/// <param name="parent">The parent element node.</param>
		/// <param name="xpath">XPath query.</param>
		/// <returns>Returns the text of the node.</returns>
		public string GetNodeValue (XmlNode parent, string xpath)
		{
			XmlNode tmpNode=SelectNode(parent,xpath);

			// Null marks a missing node, while an existing empty node gives "".
			return (tmpNode==null) ? null : tmpNode.InnerText;
		}

		/// <summary>
		/// Sets the value of the node using XPath.
		/// </summary>
		/// <param name="parent">The parent element node.</param>
		/// <param name="xpath">XPath query.</param>
		/// <param name="newValue">sets the value of the node.</param>
		public void SetNodeValue(XmlNode parent, string xpath, string newValue)
		{
			XmlNode tmpNode=SelectNode(parent,xpath);
			// Assigning InnerText replaces any child elements with a single text node.
			tmpNode.InnerText=newValue;
			modified=true;
		}
		
		/// <summary>
		/// Adds the  XmlNode to the collection of children.
		/// </summary>
		/// <param name="parent">The parent element node. Eg:-// ( Section/value[@name='excludedstudyareanames'] )[1]</param>
		/// <param name="xpath">XPath query.</param>
		/// <param name="newvalue">The newvalue.</param>
		/// <param name="namespaceUri">The XMLInstance namespaceUri.</param>
		protected internal void AddNodeValue(XmlNode parent, string xpath, string name, string newvalue, string namespaceUri)
		{
			// When the node already exists, nothing is added, but modified is still set, so the
			// next Store writes the document.
			if (! NodeExists(parent, xpath))
			{
				// Document loads the configuration on demand if nothing is cached.
				XmlElement newNode= Document.CreateNode(XmlNodeType.Element,"value",namespaceUri) as XmlElement;
				newNode.SetAttribute("name",name);
				// newvalue is parsed as markup, so "<a/>" becomes a child element and malformed
				// text throws.
				newNode.InnerXml=newvalue;
				parent.AppendChild(newNode);
			}
			modified=true;
		}

		/// <summary>
		/// Removes the XmlNode from the collection of children.
		/// </summary>
		/// <param name="parent">The parent element node. Eg:-// ( Section/value[@name='excludedstudyareanames'] )[1]</param>
		/// <param name="xpath">XPath query.</param>
		protected internal void RemoveNodeValue(XmlNode parent, string xpath)
		{
			if (NodeExists(parent, xpath))
			{
				XmlNode element=SelectNode(parent, xpath);
				// RemoveChild requires the selected node to be a direct child of parent.
				parent.RemoveChild(element);
				modified=true;
			}
		}

		/// <summary>
		/// Determines if the Xpath attribute exists
		/// </summary>
		/// <param name="parent">The parent element node.</param>
		/// <param name="xpath">Xpath</param>
		/// <param name="attribute">Attribute</param>
		/// <returns></returns>
		protected internal bool AttributeExists(XmlNode parent, string xpath, string attribute)
		{
			XmlElement element=SelectNode(parent, xpath) as XmlElement;
			return element != null && element.HasAttribute(attribute);
		}

		/// <summary>
		/// Determines if the attribute exists
		/// </summary>
		/// <param name="parent">The parent element node.</param>
		/// <param name="attribute">Attribute</param>
		/// <returns></returns>
		protected internal bool AttributeExists(XmlNode parent, string attribute)
		{
			XmlElement element=parent as XmlElement;
			return element.HasAttribute(attribute);
		}

		/// <summary>
		/// Gets the Attribute's text value.
		/// </summary>
		/// <param name="parent">The parent element node.</param>
		/// <param name="xpath">The XPath to the attribute.</param>
		/// <param name="attribute">The attribute whose text value is to be returned.</param>
		/// <returns>The text value of the Attribute.</returns>
		protected internal string GetAttributeValue(XmlNode parent,string xpath, string attribute)
		{
			return SelectAttribute(parent,xpath,attribute).InnerText;
		}

		/// <summary>
		/// Gets the Attribute's text value.
		/// </summary>
		/// <param name="parent">The parent element node.</param>
		/// <param name="attribute">The attribute whose text value is to be returned.</param>
		/// <returns>The text value of the Attribute.</returns>
		protected internal string GetAttributeValue(XmlNode parent,string attribute)
		{
			return SelectAttribute(parent,attribute).InnerText;
		}

		/// <summary>
		/// Sets the Attribute's text value.
		/// </summary>
		/// <param name="parent">The parent element node.</param>
		/// <param name="xpath">The XPath to the attribute.</param>
		/// <param name="attribute">The attribute whose text value is to be set.</param>
		protected internal void SetAttributeValue(XmlNode parent,string xpath, string attribute, string newValue)
		{
			SelectAttribute(parent,xpath,attribute).Value=newValue;
			modified=true;
		}

		/// <summary>
		/// Sets the Attribute's text value.
		/// </summary>
		/// <param name="parent">The parent element node.</param>
		/// <param name="attribute">The attribute whose text value is to be set.</param>
		protected internal void SetAttributeValue(XmlNode parent, string attribute, string newValue)
		{
			SelectAttribute(parent,attribute).Value=newValue;
			modified=true;
		}
		#endregion Companion Helper Methods

		#region  Helper Properties
		/// <summary>
		/// Gets the XML document containing the configuration settings.
		/// </summary>
		protected internal XmlDocument Document
		{
			get
			{
				// Lazy load: the first access fetches the configuration through the manager.
				if(document==null)
					Load();
				return document;
			}
		}
		#endregion Helper Properties

		#region helper methods
		/// <summary>
		/// Returns the XMLDocument.
		/// </summary>
		/// <param name="filter">The filter.</param>
		/// <returns>The requested Xml document. </returns>
		protected internal XmlDocument GetDocument(object filter)
		{
			// Replaces the cached document with a filtered, non-refreshing load.
			document = Retrieve(filter,false);
			return document;
		}
		#endregion helper methods

		#region XML manipulators
		/// <summary>
		/// Adds an XML namespace to the namespace manager.
		/// </summary>
		public bool AddNamespace(string prefix, string uri)
		{
			NamespaceManager.AddNamespace(prefix,uri);
			// Reports whether the prefix is registered after the add.
			return NamespaceManager.HasNamespace(prefix);
		}

		/// <summary>
		/// Gets a new configuration setting.
		/// </summary>
		/// <param name="xpath">The setting to retrieve.</param>
		/// <returns>The configuration setting entity.</returns>
		public Section GetSection(string xpath)
		{
			return new Section(this, xpath);
		}

		/// <summary>
		/// Gets an array of configuration settings from the specified xpath.
		/// </summary>
		/// <param name="xpath">The XMLPath</param>
		/// <returns>Returns an array of configuration settings.</returns>

		public ArrayList GetSections(string xpath)
		{
			ArrayList settings= new ArrayList();

			// The xpath is evaluated relative to Section, and each matching node is wrapped in its
			// own Section.
			XmlNodeList nodes = SelectNodes(Section, xpath);
			foreach(XmlNode node in nodes )
			{
				settings.Add(new Section(this,node));
			}

			return settings;
		}
		#endregion XML manipulators
	}
}
