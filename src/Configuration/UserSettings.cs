namespace LanlaNex.Platform.Configuration
{
	using System;
	using System.Xml;
	using System.Collections;
	using LanlaNex.Platform.Storage;
	using System.Configuration;
	using System.Configuration.Internal;
	using System.Globalization;
	using System.Security.Principal;
	

	using LanlaNex.Platform;
    using LanlaNex.Platform.Utility;
	/// <summary>
	///Class to handle the custom section.
	/// </summary>
	public class UserSettings : Properties
	{
		/// <summary>
		/// Load parameters for this instance; GetProperty(int, string) clears and refills it, so it
		/// always reflects the user last loaded.
		/// </summary>
		private Hashtable paramMap;
		public UserSettings(string userid) : base (userid, true)
		{
			// The configuration service is created by name through ClassFactory, so a missing
			// registration leaves this null and the next line throws.
			IConfigurationService configurationService = 
				ClassFactory.CreateInstance(LanlaNex.Platform.Application.Name, "ConfigurationService") as IConfigurationService;
			this.SetConfiguration(configurationService.UserSettings()); 
			
			// Capacity 2 covers the user id and the optional property type; the other constructors
			// follow the same load sequence.
			paramMap = new Hashtable(2);
			paramMap.Add(Properties.USERID, userid);
			this.Load(paramMap);
		}

		public UserSettings(string userid, bool store) : base (userid, store)
		{
			IConfigurationService configurationService = 
				ClassFactory.CreateInstance(LanlaNex.Platform.Application.Name, "ConfigurationService") as IConfigurationService;
			this.SetConfiguration(configurationService.UserSettings()); 
			
			paramMap = new Hashtable(2);
			paramMap.Add(Properties.USERID, userid);
			this.Load(paramMap);
		}

		public UserSettings(string userid,string propertyType) : base (userid, true)
		{
			IConfigurationService configurationService = 
				ClassFactory.CreateInstance(LanlaNex.Platform.Application.Name, "ConfigurationService") as IConfigurationService;
			this.SetConfiguration(configurationService.UserSettings()); 
			
			paramMap = new Hashtable(2);
			paramMap.Add(Properties.USERID, userid);
			paramMap.Add(Properties.PROPERTY_TYPE, propertyType);
			this.Load(paramMap);
		}

		public UserSettings(string userid,string propertyType, bool store) : base (userid, store)
		{
			IConfigurationService configurationService = 
				ClassFactory.CreateInstance(LanlaNex.Platform.Application.Name, "ConfigurationService") as IConfigurationService;
			this.SetConfiguration(configurationService.UserSettings()); 
			
			paramMap = new Hashtable(2);
			paramMap.Add(Properties.USERID, userid);
			paramMap.Add(Properties.PROPERTY_TYPE, propertyType);
			this.Load(paramMap);
		}

		public UserProperty GetProperty(string name)
		{
			UserProperty usrProperty;
			if(name == null)
			{
				throw new ConfigurationException(ConfigurationExceptionMessages.Strings.NullPropertyName,name);
			}
			try
			{
				// The name is escaped as an XPath attribute literal so quotes inside it cannot
				// break the query; a name with no match yields null, not an exception.
				XmlElement xmlProperty = this.SelectNode(this.Section ,
					string.Format(CultureInfo.InvariantCulture,
					"//Property[@name = {0}]",
					StringEscapeUtilities.EscapeString(name, EscapeMode.XPathAttributeName))) as XmlElement;
				// CreateProperty returns null for a missing node, so GetProperty returns null
				// rather than throwing when the property is absent.
				usrProperty = CreateProperty(xmlProperty);
			}
			catch (Exception e)
			{
				// Any parse or lookup failure, including a missing attribute on the stored
				// element, is wrapped with the user id and property name.
				throw new ConfigurationException(e, ConfigurationExceptionMessages.Strings.FailedToGet,this.userid , name);
			}
			return usrProperty;
		}
        
        /// <summary>
        /// This method returns user property.
        /// </summary>
        /// <param name="userid">Id of a user.</param>
        /// <param name="name">Name of property to retrieve.</param>
        public UserProperty GetProperty(int userid, string name)
        {
            // Dropping the cached document forces Load to read the other user's settings instead
            // of reusing the current ones.
            document = null;
            paramMap.Clear();
            paramMap.Add(Properties.USERID, userid);
            Load(paramMap);
            return GetProperty(name);      
        }

		public UserProperty[] GetAllProperties()
		{
			// Reading every property also marks each element's state as read inside
			// CreateProperty.
			XmlNodeList properties = this.SelectNodes(this.Section, "//Property");
			UserProperty[] propertyList = new UserProperty[properties.Count];
			int i = 0;
			foreach(XmlElement prop in properties)
			{
				propertyList[i++] = CreateProperty(prop);
			}
			return propertyList;
		}

		public void SetProperty(UserProperty usrProperty)
		{
		
			if( usrProperty == null)
			{
				throw new ConfigurationException(ConfigurationExceptionMessages.Strings.NullProperty);
			}
			if( usrProperty.PropertyValue == null)
			{
				throw new ConfigurationException(ConfigurationExceptionMessages.Strings.NullPropertyValue);
			}
			// Existing properties are updated in place and new ones appended, so a name is never
			// stored twice under one user.
			string xmlpath = string.Format(CultureInfo.InvariantCulture, "//Property[@name = {0}]", StringEscapeUtilities.EscapeString(usrProperty.PropertyName, EscapeMode.XPathAttributeName));
			if(NodeExists(this.Section, xmlpath))
			{
				XmlElement xmlProperty = this.SelectNode(this.Section , xmlpath) as XmlElement;
				ModifyElement(xmlProperty, usrProperty);
			}
			else
			{
				CreateElement(usrProperty);
			}
			// With store off, changes stay only in the in-memory document until something else
			// stores it.
			if(store)
			{
				Store();
			}
		}
		// Overloaded method with concurrency checking logic
		public ConcurrentUpdateResult SetProperty(UserProperty usrProperty, ConcurrencyModeType concurrencyMode)
		{
			if( usrProperty == null)
			{
				throw new ConfigurationException(ConfigurationExceptionMessages.Strings.NullProperty);
			}
			if( usrProperty.PropertyValue == null)
			{
				throw new ConfigurationException(ConfigurationExceptionMessages.Strings.NullPropertyValue);
			}

			string xmlpath = string.Format(CultureInfo.InvariantCulture, "//Property[@name = {0}]", StringEscapeUtilities.EscapeString(usrProperty.PropertyName, EscapeMode.XPathAttributeName));
			if(NodeExists(this.Section, xmlpath))
			{
				XmlElement xmlProperty = this.SelectNode(this.Section , xmlpath) as XmlElement;
				ModifyElement(xmlProperty, usrProperty);
			}
			else
			{
				CreateElement(usrProperty);
			}
			if(store)
			{
				// The store reports one modification record per saved object; only one property
				// changed here, so exactly one is expected.
				ConcurrentUpdateListResult modListRes = Store(concurrencyMode);
				if(modListRes.ModificationInfo != null)
				{
					// Expect only one ModInfo object in Modification Info [] because only one
					// object of type UserProperty is being saved to store. 
					if(modListRes.ModificationInfo.Length == 1)
					{
						return new ConcurrentUpdateResult(modListRes.Status,modListRes.ModificationInfo[0]);
					}
					else if(modListRes.ModificationInfo.Length > 1)
					{
						// throw exception because more than one modification info objects.
						throw new ConfigurationException(ConfigurationExceptionMessages.Strings.MoreThanOneModInfo);
					}
					else
					{
						// throw exception because length of modification info is not 1.
						throw new ConfigurationException(ConfigurationExceptionMessages.Strings.UnableToReturnModInfoArray);
					}
				}
				// No modification info means the status is returned without a record.
				return new ConcurrentUpdateResult(modListRes.Status, null);
			}
			// Without storing, no concurrency check happens, so success is reported with an empty
			// modification record.
			return new ConcurrentUpdateResult(ConcurrencyCheckStatusType.Succeeded, new ModificationInfo());
		}

		public void SetProperties(UserProperty[] usrsettings)
		{
			// A null array throws here; unlike SetProperty, null elements and null values are not
			// checked before use.
			foreach(UserProperty usrProperty in usrsettings)
			{
				string xmlpath = string.Format(CultureInfo.InvariantCulture, "//Property[@name = {0}]", StringEscapeUtilities.EscapeString(usrProperty.PropertyName, EscapeMode.XPathAttributeName));
				if(NodeExists(this.Section, xmlpath))
				{
					XmlElement xmlProperty = this.SelectNode(this.Section , xmlpath) as XmlElement;
					ModifyElement(xmlProperty, usrProperty);
				}
				else
				{
					CreateElement(usrProperty);
				}
			}
			if(store)
			{
				Store();
			}
		}
		
		// Overloaded method with option of concurrency checking. Return value of this method is a single object
		// which will indicate success/error occurred while checking for concurrency of different objects represented
		// by UserProperty array.
		public ConcurrentUpdateResult SetProperties(UserProperty[] usrsettings, ConcurrencyModeType concurrencyMode)
		{
			// Concurrency mode is taken out as it is meaningless to just save these objects to config.
			SetProperties(usrsettings);
			// The concurrency mode is ignored and success is always reported.
			return new ConcurrentUpdateResult(ConcurrencyCheckStatusType.Succeeded, new ModificationInfo());
		}
		public bool HasProperty(int userid, string propName)
		{
			try
			{
				// Any failure while loading or reading counts as absent; this also reloads the
				// document for that user.
				return this.GetProperty(userid, propName) != null;
			}
			catch
			{
				return false;
			}
		}

		public bool HasProperty(string propName)
		{
			// Unlike the overload above, exceptions from GetProperty propagate here.
			if(this.GetProperty(propName)!=null)
				return true;
			return false;
		}

		/// <summary>
		/// Method to construct a UserProperty object from a XmlProperty object in document
		/// </summary>
		private UserProperty CreateProperty(XmlElement xmlProperty)
		{
			if (xmlProperty != null)
			{
                // The owning user id comes from the parent User element; missing name, type,
                // lastModified or lastModifiedBy attributes throw here.
                UserProperty property = new UserProperty(xmlProperty.ParentNode.Attributes["id"].Value,
				xmlProperty.Attributes["name"].Value,
				xmlProperty.InnerXml,
				xmlProperty.Attributes["type"].Value,
				new ModificationInfo(
				//This is how datetime string is printed in xml document.
				DateTime.Parse(xmlProperty.Attributes["lastModified"].Value, CultureInfo.InvariantCulture),
				xmlProperty.Attributes["lastModifiedBy"].Value));
			
				// Marking the element read lets the store tell untouched properties from new or
				// modified ones, so a pending change keeps its state.
				string state = xmlProperty.GetAttribute("state");
				if (state != "new" && state != "modified")
				{
					xmlProperty.SetAttribute("state","read");
				}
				return property;
			}
			return null;
		}
		/// <summary>
		/// Method to create a xmlproperty element and initialize.
		/// </summary>
		private XmlElement CreateElement(UserProperty usrProperty)
		{
			XmlElement xmlProperty = this.Document.CreateElement("Property");
			if(usrProperty.PropertyValue != null)
			{
				xmlProperty.InnerXml = usrProperty.PropertyValue;
			}
			xmlProperty.SetAttribute("name",usrProperty.PropertyName);
			xmlProperty.SetAttribute("type",usrProperty.PropertyType);
			xmlProperty.SetAttribute("state","new");
			// The User node for the property's identity must already exist in the section,
			// otherwise AppendChild fails on null.
			XmlElement userNode = this.SelectNode(this.Section, string.Format(CultureInfo.InvariantCulture, "//User[@id = {0}]",StringEscapeUtilities.EscapeString(usrProperty.IdentityId, EscapeMode.XPathAttributeName))) as XmlElement;
			userNode.AppendChild(xmlProperty);
			// Setting modified makes the next store write the document.
			this.modified = true;

			if(usrProperty.LastModified != null)
			{
				xmlProperty.SetAttribute("lastModified", LanlaNex.Platform.Utility.TimeUtil.Serialize(usrProperty.LastModified.ModificationTime));
				xmlProperty.SetAttribute("lastModifiedBy",usrProperty.LastModified.ModifiedBy);
			}
			else
			{
				// Without supplied modification info the new property is stamped with the current
				// local time and no author.
				xmlProperty.SetAttribute("lastModified", LanlaNex.Platform.Utility.TimeUtil.Serialize(DateTime.Now));
				xmlProperty.SetAttribute("lastModifiedBy",string.Empty);
			}
			return xmlProperty;
		}
		/// <summary>
		/// Method to modify the element,when store is called the element
		/// will be forcefully updated.
		/// Modified = True.
		/// </summary>
		private void ModifyElement(XmlElement xmlProperty, UserProperty usrProperty)
		{
			xmlProperty.SetAttribute("name",usrProperty.PropertyName);
			xmlProperty.SetAttribute("type",usrProperty.PropertyType);
			xmlProperty.SetAttribute("state","modified");
			xmlProperty.InnerXml = usrProperty.PropertyValue;
			//Set the modified to true because it is modified to false when store a UserConfigurationDocument.
			this.modified = true; 			
			//update the lastmodified date and  who updated it.
			if(usrProperty.LastModified != null)
			{
				xmlProperty.SetAttribute("lastModified", LanlaNex.Platform.Utility.TimeUtil.Serialize(usrProperty.LastModified.ModificationTime));
				xmlProperty.SetAttribute("lastModifiedBy", usrProperty.LastModified.ModifiedBy);
			}
			//update the timestamp.
			else if(xmlProperty.Attributes["lastModified"].Value.Length == 0)
			{
				xmlProperty.SetAttribute("lastModified", LanlaNex.Platform.Utility.TimeUtil.Serialize(DateTime.Now));
				xmlProperty.SetAttribute("lastModifiedBy",string.Empty);
			}
			this.modified = true; 			
		}
	}
}
