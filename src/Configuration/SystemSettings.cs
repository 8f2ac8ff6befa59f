using System;
using System.Collections;
using System.Globalization;
using System.Xml;
using System.Net.Configuration;
using LanlaNex.Platform.Configuration;
using LanlaNex.Platform.Storage;
using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// Settings kept under the user "system". The loading mode decides whether lookups use the
	/// whole loaded document or fetch one property section at a time.
	/// </summary>
	public class SystemSettings : Properties
	{
		/// <summary>
		/// Defaults to LoadWhenNeeded in every constructor that does not take a mode.
		/// </summary>
		private SystemSettingsLoadingMode mode;

		#region Constructors.
		public SystemSettings()
			:base("system", true)
		{
			IConfigurationService service = ClassFactory.CreateInstance(Application.Name, "ConfigurationService") as IConfigurationService;
            SetConfiguration(service.SystemSettings());
		}

        /// <summary>
        /// Initializes a new instance of the SystemSettings class using specified loading mode.
        /// </summary>
        /// <param name="mode">Loading mode.</param>
        public SystemSettings(SystemSettingsLoadingMode mode)
            : base("system", true)
		{
			IConfigurationService service = ClassFactory.CreateInstance(Application.Name, "ConfigurationService") as IConfigurationService;
            SetConfiguration(service.SystemSettings());
            this.mode = mode;
            // Only LoadAll loads eagerly; LoadWhenNeeded defers to each lookup.
            if (this.mode == SystemSettingsLoadingMode.LoadAll)
            {
                Load();
            }
		}

		public SystemSettings(bool store)
			:base("system", store)
		{
			IConfigurationService service = ClassFactory.CreateInstance(Application.Name, "ConfigurationService") as IConfigurationService;
            SetConfiguration(service.SystemSettings());
		}
		#endregion

		#region Methods.
		/// <summary>
		/// The propertyType argument is not used by this overload.
		/// </summary>
		public SystemSettings(string propertyType)
			:base("system", true)
		{
			IConfigurationService service = ClassFactory.CreateInstance(Application.Name, "ConfigurationService") as IConfigurationService;
            SetConfiguration(service.SystemSettings());
		}

        /// <summary>
        /// Initializes a new instance of the SystemSettings class using specified loading mode.
        /// </summary>
        /// <param name="mode">Loading mode.</param>
        public SystemSettings(string propertyType, SystemSettingsLoadingMode mode)
            : base("system", true)
		{
			IConfigurationService service = ClassFactory.CreateInstance(Application.Name, "ConfigurationService") as IConfigurationService;
            SetConfiguration(service.SystemSettings());
            this.mode = mode;
            // In LoadAll mode only properties of the given type are loaded, filtered on
            // PROPERTY_TYPE.
            if (this.mode == SystemSettingsLoadingMode.LoadAll)
            {
                Hashtable filter = new Hashtable();
                filter.Add(PROPERTY_TYPE, propertyType);
                Load(filter);
            }
		}

        /// <summary>
        /// Set an system setting.
        /// </summary>
        /// <param name="sysProperty">A system setting. Its name and value cannot be null.</param>
        /// <param name="concurrencyMode">A mode for concurrency checking.</param>
        /// <returns>The result of the setting process.</returns>
        public ConcurrentUpdateResult SetProperty(SystemProperty sysProperty, ConcurrencyModeType concurrencyMode)
        {
            if (sysProperty == null)
            {
                throw new ConfigurationException(ConfigurationExceptionMessages.Strings.NullProperty);
            }

			string validProperty = ParameterValidator.VerifyXPathString(sysProperty.PropertyName);
            // The name is escaped as an XPath attribute literal, so quotes in it cannot end the
            // predicate early.
            string xPath = string.Format(CultureInfo.InvariantCulture, "//Property[@name = {0}]", StringEscapeUtilities.EscapeString(validProperty, EscapeMode.XPathAttributeName));

            XmlElement xmlProperty= null;

            if (NodeExists(sysProperty.PropertyName, xPath))
            {
                xmlProperty = SelectNode(sysProperty.PropertyName, xPath);
                this.ModifyElement(xmlProperty, sysProperty);
            }
            else
            {
                xmlProperty = CreateElement(sysProperty);
                
            }

            // The cache is invalidated before storing so later reads do not return the value from
            // before the change.
            InvalidateCache();

            if (store)
            {
                ConcurrentUpdateListResult storeResult = Store(concurrencyMode);
                if (storeResult.ModificationInfo != null)
                {
                    // A single property can report at most one conflict; any other count is
                    // returned with no modification info.
                    if (storeResult.ModificationInfo.Length == 1)
                    {
                        return new ConcurrentUpdateResult(storeResult.Status, storeResult.ModificationInfo[0]);
                    }
                    else
                    {
                        return new ConcurrentUpdateResult(storeResult.Status, null);
                    }
                }
                else
                {
                    return new ConcurrentUpdateResult(storeResult.Status, null);
                }
            }
            else
            {
                // Without storing there is nothing to check for concurrency, so the result always
                // reports success.
                return new ConcurrentUpdateResult(ConcurrencyCheckStatusType.Succeeded, new ModificationInfo());
            }
        }

        /// <summary>
        /// Validation to see if this system setting has the specified property name.
        /// Will load the specified property configuration, if necessary.
        /// </summary>
        /// <param name="propName">The name of the setting we're looking for.</param>
        /// <returns>true if the setting is found.</returns>
        public bool HasProperty(string propName)
        {
            if (GetProperty(propName) != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Validation to see if this system setting has the specified property name.
        /// Note: does not attempt to load the specific property that may be needed.
        /// </summary>
        /// <param name="propName">The name of the setting we're looking for.</param>
        /// <returns>true if the setting is found.</returns>
        public bool HasPropertyCached(string propName)
        {
            if (GetCachedProperty(propName) != null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// A convenience method for set a group of system settings without doing a concurrency check.
        /// </summary>
        /// <param name="syssettings">The settings to be added or modified.</param>
        public void SetProperties(SystemProperty[] syssettings)
        {
            foreach (SystemProperty sysProperty in syssettings)
            {
				string strippedProperty = ParameterValidator.VerifyXPathString(sysProperty.PropertyName);
                string xPath = string.Format(CultureInfo.InvariantCulture, "//Property[@name = {0}]", StringEscapeUtilities.EscapeString(strippedProperty, EscapeMode.XPathAttributeName));
				if (NodeExists(sysProperty.PropertyName, xPath))
                {
                    XmlElement xmlProperty = SelectNode(sysProperty.PropertyName, xPath);
					// The value is compared case-sensitively, so a change only in letter case is
					// written back.
					if (string.Compare(xmlProperty.InnerText, sysProperty.PropertyValue, StringComparison.Ordinal) != 0)
					{
						// value is not the same as before, so modify it;
						ModifyElement(xmlProperty, sysProperty);
					}
                }
                else
                {
                    CreateElement(sysProperty);
                }

                // In LoadWhenNeeded mode each property is changed in a document of its own, so
                // each change is stored before the next property is loaded.
                InvalidateCache();

                if (store)
                {
                    Store();
                }
            }
        }

        /// <summary>
        /// A convenience method for set a group of system settings using the specified concurrency check mode.
        /// </summary>
        /// <param name="syssettings">The settings to be added or modified.</param>
        /// <param name="concurrencyMode">The concurrency check mode to be used.</param>
        public ConcurrentUpdateListResult SetProperties(SystemProperty[] syssettings, ConcurrencyModeType concurrencyMode)
        {
            XmlDocument doc;
            XmlElement xmlProperty;
            ConcurrentUpdateListResult result = new ConcurrentUpdateListResult(ConcurrencyCheckStatusType.Succeeded, null);
            foreach (SystemProperty sysProperty in syssettings)
            {
                string validProperty = ParameterValidator.VerifyXPathString(sysProperty.PropertyName);
                string xPath = string.Format(CultureInfo.InvariantCulture, "//Property[@name = {0}]", StringEscapeUtilities.EscapeString(validProperty, EscapeMode.XPathAttributeName));

                if (NodeExists(sysProperty.PropertyName, xPath))
                {
                    // The document is fetched per property, after the check, because in LoadWhenNeeded
                    // mode each name loads its own section and document, the one that is stored.
                    doc = GetDocument(sysProperty.PropertyName);
                    xmlProperty = SelectNode(doc, sysProperty.PropertyName, xPath);
                    ModifyElement(xmlProperty, sysProperty);
                }
                else
                {
                    CreateElement(sysProperty);
                }

                InvalidateCache();

                // Each property's change is stored; a failed concurrency check ends the update.
                if (store)
                {
                    result = Store(concurrencyMode);
                    if (result.Status != ConcurrencyCheckStatusType.Succeeded)
                    {
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Retrieve the system settings bases on the specified system setting name from the cached data.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public SystemProperty GetCachedProperty(string name)
        {
            string xPath = string.Format(CultureInfo.InvariantCulture, "//Property[@name = {0}]", StringEscapeUtilities.EscapeString(name, EscapeMode.XPathAttributeName));
            return CreateProperty(SelectNode(name, xPath));
        }

        /// <summary>
        /// Retrieves the system settings bases on the specified system setting name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public SystemProperty GetProperty(string name)
        {
			// Verify this doesn't have "//", indicates malicious XPath invader.
			name = ParameterValidator.VerifyXPathString(name);
            // Rejects a name that the validator turned into null before any XPath is built from
            // it.
            if (name == null)
            {
                throw new ConfigurationException(ConfigurationExceptionMessages.Strings.InvalidPropertyName, name);
            }
           XmlDocument doc = null;
           
            if (mode == SystemSettings.SystemSettingsLoadingMode.LoadWhenNeeded)
            {
                doc = Retrieve(name, true);
            }
            else
            {
                Load();
                doc = this.Document;
            }

            string xPath = string.Format(CultureInfo.InvariantCulture, "//Property[@name = {0}]", StringEscapeUtilities.EscapeString(name, EscapeMode.XPathAttributeName));
            XmlElement xmlProperty = doc.SelectSingleNode(xPath) as XmlElement;
            return CreateProperty(xmlProperty);
        }

        /// <summary>
        /// A convenience method retrieving a group of system settings.
        /// </summary>
        /// <param name="names">The names of the settings to be retrieved.</param>
        /// <returns>An array of retrieved system settings.</returns>
        public SystemProperty[] GetProperties(string[] names)
        {
			ParameterValidator.VerifyNonNull(names);

            XmlDocument doc = null;
            
            if (mode == SystemSettings.SystemSettingsLoadingMode.LoadWhenNeeded)
            {
                doc = Retrieve(names, true);
            }
            else
            {
                Load();
                doc = this.Document;
            }

            // The result lines up with names by index; a name that is not found gives a null
            // entry.
            SystemProperty[] properties = new SystemProperty[names.Length];
            int i = 0;
            foreach (string name in names)
            {
				string strippedName =ParameterValidator.VerifyXPathString(name);
                properties[i++] = CreateProperty(doc.SelectSingleNode(string.Format( CultureInfo.InvariantCulture,
                    "//Property[@name = {0}]", StringEscapeUtilities.EscapeString(strippedName, EscapeMode.XPathAttributeName))) as XmlElement);
            }
            return properties;
        }

        /// <summary>
        /// A convenience method to retrieve the system settings of a certain type.
        /// This method will check the cached system settings to determine whether
        /// these system settings have been retrieved. If the system settings are not
        /// cached, it will fetch them from the data repository.
        /// </summary>
        /// <param name="type">The type of the system settings to be retrieved.</param>
        /// <returns>An array of system settings.</returns>
        public SystemProperty[] GetPropertiesByType(string type)
        {
            // Searches only the current Section and never fetches from the repository, so
            // properties not loaded yet are absent from the result.
            string xPath = string.Format(CultureInfo.InvariantCulture, "//Property[@type={0}]", StringEscapeUtilities.EscapeString(type, EscapeMode.XPathAttributeName));
        
            XmlNodeList propNodes = SelectNodes(this.Section, xPath);
            SystemProperty[] syssettings = new SystemProperty[propNodes.Count];
            
            int index = 0;
            foreach (XmlElement xmlProperty in propNodes)
            {
                syssettings[index++] = CreateProperty(xmlProperty);
            }
        
            return syssettings;
        }

        /// <summary>
        /// A convenience method to retrieve all the system settings. It will check the cached
        /// system settings to determine whether these system settings have been retrieved.
        /// If the system settings are not cached, it will fetch them from the data repository.
        /// </summary>
        /// <returns>An array of system settings.</returns>
        public SystemProperty[] GetAllProperties()
        {
            // force this to be relative of GetSection(filter).  We actually want the latest copy
            document = null; // of GetSection(filter)

            XmlNodeList propNodes = SelectNodes(this.Section, "//Property");
            SystemProperty[] syssettings = new SystemProperty[propNodes.Count];
            int index = 0;
            foreach (XmlElement xmlProperty in propNodes)
            {
                syssettings[index++] = CreateProperty(xmlProperty);
            }

            return syssettings;
        }

        /// <summary>
        /// Set an system setting without doing concurrency check.
        /// </summary>
        /// <param name="sysProperty">A system setting. Its name and value cannot be null.</param>
        public void SetProperty(SystemProperty sysProperty)
        {
            if (sysProperty == null)
            {
                throw new ConfigurationException(ConfigurationExceptionMessages.Strings.NullProperty);
            }

            // This overload rejects a null value; the overload that takes a concurrency mode does
            // not check the value.
            if (sysProperty.PropertyValue == null)
            {
                throw new ConfigurationException(ConfigurationExceptionMessages.Strings.NullPropertyValue);
            }

			string validProperty = ParameterValidator.VerifyXPathString(sysProperty.PropertyName);
            string xPath = string.Format(CultureInfo.InvariantCulture, "//Property[@name = {0}]", StringEscapeUtilities.EscapeString(validProperty, EscapeMode.XPathAttributeName));

            if (NodeExists(sysProperty.PropertyName, xPath))
            {
                XmlElement xmlProperty = SelectNode(sysProperty.PropertyName, xPath);
                ModifyElement(xmlProperty, sysProperty);
            }
            else
            {
                CreateElement(sysProperty);
            }

            InvalidateCache();

            if (store)
            {
                Store();
            }
        }

		/// <summary>
		///	NONE of these methods should attempt to check for "system" type above.
		///	All operations for SystemSettings should be limited to this type only.
		/// </summary>
		/// <param name="xPath"></param>
		/// <returns></returns>
		bool NodeExists(string propertyName, string xPath)
		{
			if (mode == SystemSettings.SystemSettingsLoadingMode.LoadAll)
			{
				return NodeExists(this.Section, xPath);
			}
			else
			{
				return NodeExists(GetSectionNode(propertyName), xPath);
			} 
		}

        XmlElement SelectNode(string propertyName, string xPath)
        {
			if (mode == SystemSettings.SystemSettingsLoadingMode.LoadAll)
			{
				return SelectNode(this.Section, xPath) as XmlElement;
			}
			else
			{
				return SelectNode(GetSection(propertyName), xPath) as XmlElement;
			}
        }

        XmlElement SelectNode(XmlDocument document, string propertyName, string xPath)
        {
			ParameterValidator.VerifyNonNull(document);
			if (mode == SystemSettings.SystemSettingsLoadingMode.LoadAll)
			{
				return SelectNode(this.Section, xPath) as XmlElement;
			}
			else
			{
				return SelectNode(GetSection(document, propertyName), xPath) as XmlElement;
			}
        }

		XmlNode GetSectionNode(string propertyName)
		{
			if (mode == SystemSettings.SystemSettingsLoadingMode.LoadAll)
			{
				return this.Section;
			}
			else
			{
				return GetSection(propertyName);
			}
		}



		SystemProperty CreateProperty(XmlElement xmlProperty)
		{
			if (xmlProperty != null)
			{
				string innerText = StringEscapeUtilities.EscapeString(xmlProperty.InnerText, EscapeMode.FromXmlInnerText);
				// Throws if any of name, type, lastModified or lastModifiedBy is missing from the
				// element.
				SystemProperty property = new SystemProperty(xmlProperty.Attributes["name"].Value, innerText,
					xmlProperty.Attributes["type"].Value, new ModificationInfo(TimeUtil.Deserialize(xmlProperty.Attributes["lastModified"].Value),
					xmlProperty.Attributes["lastModifiedBy"].Value));

				// Reading a property changes its element, marking it as read unless a change is pending.
				string state = xmlProperty.GetAttribute("state");
				if (state != "new" && state != "modified")
				{
					xmlProperty.SetAttribute("state", "read");
				}

				return property;
			}
			else
			{
				return null;
			}
		}

        // never go to the database to resolve this because it will cause an infinite loop
		XmlDocument GetDocument(string propertyName)
		{
			// In LoadAll mode the loaded document is returned and no fetch is made.
			if (this.mode == SystemSettings.SystemSettingsLoadingMode.LoadAll)
			{
				return this.Document;
			}
			else
			{
				return base.GetDocument(propertyName);
			}
		}


        /// <summary>
        /// Create a setting element based on the provided setting instance.
        /// </summary>
        /// <param name="sysProperty"></param>
        /// <returns>The setting element.</returns>
        XmlElement CreateElement(SystemProperty sysProperty)
        {
            XmlElement xmlProperty = GetDocument(sysProperty.PropertyName).CreateElement("Property");
            xmlProperty.InnerText = sysProperty.PropertyValue;
            xmlProperty.SetAttribute("name", sysProperty.PropertyName);
            xmlProperty.SetAttribute("type", sysProperty.PropertyType);
            if (sysProperty.LastModified != null)
            {
                xmlProperty.SetAttribute("lastModified", TimeUtil.Serialize(sysProperty.LastModified.ModificationTime));
                xmlProperty.SetAttribute("lastModifiedBy", sysProperty.LastModified.ModifiedBy);
            }
            else
            {
                xmlProperty.SetAttribute("lastModified", TimeUtil.Serialize(DateTime.Now));
                xmlProperty.SetAttribute("lastModifiedBy", string.Empty);
            }
            // New elements are marked "new" and modified ones "modified", so saving can tell
            // inserts from updates.
            xmlProperty.SetAttribute("state", "new");

            // The element is added under the system user node, which must already exist, otherwise
            // xmlUser is null and AppendChild throws.
            XmlElement xmlUser = SelectNode(xmlProperty.OwnerDocument, sysProperty.PropertyName, "//User[@id = 'system']");
            xmlUser.AppendChild(xmlProperty);
            
			modified = true;

            return xmlProperty;
        }

        /// <summary>
        /// Modify a setting element according to the provided setting instance.
        /// </summary>
        /// <param name="xmlProperty"></param>
        /// <param name="sysProperty"></param>
        void ModifyElement(XmlElement xmlProperty, SystemProperty sysProperty)
        {
            xmlProperty.SetAttribute("name", sysProperty.PropertyName);
            xmlProperty.SetAttribute("type", sysProperty.PropertyType);
            xmlProperty.SetAttribute("state", "modified");
            if (sysProperty.LastModified != null)
            {
                xmlProperty.SetAttribute("lastModified", TimeUtil.Serialize(sysProperty.LastModified.ModificationTime));
                xmlProperty.SetAttribute("lastModifiedBy", sysProperty.LastModified.ModifiedBy);
            }
            else if (xmlProperty.Attributes["lastModified"].Value.Length == 0)
            {
                xmlProperty.SetAttribute("lastModified", TimeUtil.Serialize(DateTime.Now));
                xmlProperty.SetAttribute("lastModifiedBy", string.Empty);
            }
            xmlProperty.InnerText = sysProperty.PropertyValue;
            
			modified = true;
        }
		#endregion

		#region Enumerations
		public enum SystemSettingsLoadingMode
		{
			LoadWhenNeeded,
			LoadAll,
		}
		#endregion
	}
}
