namespace LanlaNex.Platform.Installation.Installer.Messages
{
	/// <summary>
	///Formats the strings for display in the user's locale.
	///</summary>
	/// <remarks>Message catalog to uniquely identify messages that will be displayed on a console.</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
    public class InstallationInstallerMessage
    {
        /// <summary>
        /// This enumeration is used in creating the code to use this resource.
        /// </summary>
        /// <remarks>
        /// do not assign specific number ranges here since the values may be combined as flags.
        /// They will certainly be reused so don't make assumptions about the meaning of the value.
        /// Instead always reference the individual elements by name.
        /// </remarks>
        public enum Strings
        {
            /// <summary>
            ///Given
            ///
            ///Description: Generic process component message</summary>
            ///<value>&lt;ProcessComponent xmlns=&quot;urn:www.lanlanex.com/Platform/Installation/Installer/Installer/OutputArgs/1.0&quot;&gt;
            ///  &lt;Arguments&gt;
            ///    &lt;Name IsData=&quot;true&quot;&gt;Platform_Web_Services&lt;/Name&gt;
            ///  &lt;/Arguments&gt;
            ///&lt;/ProcessComponent&gt;
            ///Description: Generic process component message</value>
            ProcessComponent,
            
            /// <summary>
            ///Given
            ///
            ///Description: Generic process file message</summary>
            ///<value>&lt;ProcessFile xmlns=&quot;urn:www.lanlanex.com/Platform/Installation/Installer/Installer/OutputArgs/1.0&quot;&gt;
            ///  &lt;Arguments&gt;
            ///    &lt;Name IsData=&quot;true&quot;&gt;Setup.xml&lt;/Name&gt;
            ///  &lt;/Arguments&gt;
            ///&lt;/ProcessFile&gt;
            ///Description: Generic process file message</value>
            ProcessFile,
            
            /// <summary>
            ///Given
            ///
            ///Description: Generic process file message</summary>
            ///<value>&lt;SetupXmlFile xmlns=&quot;urn:www.lanlanex.com/Platform/Installation/Installer/Installer/OutputArgs/1.0&quot;&gt;
            ///  &lt;Arguments&gt;
            ///    &lt;Name IsData=&quot;true&quot;&gt;Setup.xml&lt;/Name&gt;
            ///    &lt;Path IsData=&quot;true&quot;&gt;installsource/setup.xml&lt;/Path&gt;
            ///  &lt;/Arguments&gt;
            ///&lt;/SetupXmlFile&gt;
            ///Description: Generic process file message</value>
            SetupXmlFile,
        }

        /// <summary>
        /// Return the string corresponding to the Strings key formatted with the supplied arguments.
        /// </summary>
        /// <param name='arg0'>Argument
        ///
        ///Description: first input value is inserted in place of {0} in resource string.</param>
        public static string ProcessComponentFormat(System.Object arg0)
        {
            return System.String.Format(resourceCulture, ProcessComponent, arg0);
        }

        /// <summary>
        /// Return the string corresponding to the Strings key formatted with the supplied arguments.
        /// </summary>
        /// <param name='arg0'>Argument
        ///
        ///Description: first input value is inserted in place of {0} in resource string.</param>
        public static string ProcessFileFormat(System.Object arg0)
        {
            return System.String.Format(resourceCulture, ProcessFile, arg0);
        }

        /// <summary>
        /// Return the string corresponding to the Strings key formatted with the supplied arguments.
        /// </summary>
        /// <param name='arg0'>Argument
        ///
        ///Description: first input value is inserted in place of {0} in resource string.</param>
        ///<param name='arg1'>Argument
        ///
        ///Description: second input value is inserted in place of {1} in resource string.</param>
        public static string SetupXmlFileFormat(System.Object arg0, System.Object arg1)
        {
            return System.String.Format(resourceCulture, SetupXmlFile, arg0, arg1);
        }

        /// <summary>
        /// Deserialize a resource string into its corresponding value and return just that value as a string.
        /// </summary>
        /// <param name="resource">the serialized resource string</param>
        /// <param name="culture">The culture to use as a parameter for the Format methods. A null causes the default culture for this type to be used.</param>
        public static string DeserializeString(System.String resource, System.Globalization.CultureInfo culture)
        {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(LanlaNex.Platform.I18N.ResourceString<Strings>));
            using (System.IO.StringReader reader = new System.IO.StringReader(resource))
            {
                LanlaNex.Platform.I18N.ResourceString<Strings> resourceString = (LanlaNex.Platform.I18N.ResourceString<Strings>)serializer.Deserialize(reader);
                return FormatString(resourceString.Item, culture, resourceString.Arguments);
            }
        }

        /// <summary>
        /// Return the string corresponding to the Strings key formatted with the supplied arguments.
        /// </summary>
        /// <param name="resource">the Strings key corresponding to the desired string</param>
        /// <param name="culture">The culture to use as a parameter for the Format methods. A null causes the default culture for this type to be used.</param>
        /// <param name="args">access the kind of parameterization required for a particular resource.</param>
        public static string FormatString(Strings resource, System.Globalization.CultureInfo culture, params System.Object[] args)
        {
            System.Globalization.CultureInfo selectedCulture = resourceCulture;
            try
            {
                if (culture != null) selectedCulture = culture;
                return System.String.Format(selectedCulture, ResourceManager.GetString(resource.ToString(), selectedCulture), args);
            }
            catch (System.FormatException) 
            {
                return ResourceManager.GetString(resource.ToString(), selectedCulture);
            }
            // Note that things could really be badly messed up and the string table unloadable.
            // If that is the case, then the other exceptions e.g. ArguementException and ArguementNullException are possible.
            // The user should not have to deal with these exceptions!!!            
            catch (System.Exception)
            {
                return System.String.Format(selectedCulture, "Failed to load resource {0}", resource.ToString());
            }
        }
        /// <summary>
        /// Return the string corresponding to the Strings key formatted with the supplied arguments.
        /// </summary>
        /// <param name="resource">the Strings key corresponding to the desired string</param>
        /// <param name="args">access the kind of parameterization required for a particular resource.</param>
        public static string SerializeString(Strings resource, params System.Object[] args)
        {
            // create the ResourceString class to be serialized.
            LanlaNex.Platform.I18N.ResourceString<Strings> rs = new LanlaNex.Platform.I18N.ResourceString<Strings>(resource, args);
            // serialize to xml.
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(LanlaNex.Platform.I18N.ResourceString<Strings>));
            using (System.IO.StringWriter writer = new System.IO.StringWriter())
            {
                serializer.Serialize(writer, rs);
                return writer.ToString();
            }
        }
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Initializes the InstallationInstallerMessage.
        /// </summary>
        /// <remarks>
        /// No one should ever need to explicitly use this method since a static constructor (type initializer) prevents 
        /// anyone from calling this method, yet ensures that this method will be called exactly once before any 
        /// InstallationInstallerMessage features are used.  The justification for not making 
        /// this internal constructor private is that doing so would mean that any HTMLDocs would not show any 
        /// API exposed by any InstallationInstallerMessage.
        /// </remarks>
        internal InstallationInstallerMessage()
        {
        }


        /// <summary>
        /// The underlying <see cref="ResourceManager"/> for this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("LanlaNex.Platform.Resources.InstallationInstallerMessage", typeof(InstallationInstallerMessage).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// The underlying <see cref="Culture"/> for this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        #region individual message string accessors

        /// <summary>
        ///Resource look-up property.
        /// </summary>
        ///<remarks>unformatted: Message Catalog = 50010500, Model = 8 (ProcessComponent 50010408)
        ///Given
        ///
        ///Description: Generic process component message</remarks>
        public static string ProcessComponent
        {
             get
            {
                return ResourceManager.GetString("ProcessComponent", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resource look-up property.
        /// </summary>
        ///<remarks>unformatted: Message Catalog = 50010501, Model = 8 (ProcessFile 50010408)
        ///Given
        ///
        ///Description: Generic process file message</remarks>
        public static string ProcessFile
        {
             get
            {
                return ResourceManager.GetString("ProcessFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///Resource look-up property.
        /// </summary>
        ///<remarks>unformatted: Message Catalog = 50010502, Model = 8 (SetupXmlFile 50010408)
        ///Given
        ///
        ///Description: Generic process file message</remarks>
        public static string SetupXmlFile
        {
             get
            {
                return ResourceManager.GetString("SetupXmlFile", resourceCulture);
            }
        }
        #endregion
    }
}
