namespace LanlaNex.Platform.InstallationQualification.Messages
{
    using System;
    using System.Xml.Serialization;
    using System.IO;
    using LanlaNex.Platform.I18N;
    
    [System.CodeDom.Compiler.GeneratedCode("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
    public class IQExceptionMessages
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        
        internal IQExceptionMessages()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("LanlaNex.Platform.Resources.IQException", typeof(IQException).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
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
        
        public static string ArrayListGetRecords
        {
            get
            {
                return ResourceManager.GetString("ArrayListGetRecords", resourceCulture);
            }
        }
        
        public static string FileNotFound
        {
            get
            {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        public static string IQFault
        {
            get
            {
                return ResourceManager.GetString("IQFault", resourceCulture);
            }
        }
        
        public static string IQXMLFormatError
        {
            get
            {
                return ResourceManager.GetString("IQXMLFormatError", resourceCulture);
            }
        }
        
        public static string NotTargetSchemaException
        {
            get
            {
                return ResourceManager.GetString("NotTargetSchemaException", resourceCulture);
            }
        }
        
        public static string PropertyAlreadyDefined
        {
            get
            {
                return ResourceManager.GetString("PropertyAlreadyDefined", resourceCulture);
            }
        }
        
        public static string PropertyNotDefined
        {
            get
            {
                return ResourceManager.GetString("PropertyNotDefined", resourceCulture);
            }
        }
        
        public static string UnableToGenerateXML
        {
            get
            {
                return ResourceManager.GetString("UnableToGenerateXML", resourceCulture);
            }
        }
        
        public static string UnableToQuerySystemInformation
        {
            get
            {
                return ResourceManager.GetString("UnableToQuerySystemInformation", resourceCulture);
            }
        }
        
        public static string W32ProductDebuggerBreak
        {
            get
            {
                return ResourceManager.GetString("W32ProductDebuggerBreak", resourceCulture);
            }
        }
        
        public static string W32QuickFix
        {
            get
            {
                return ResourceManager.GetString("W32QuickFix", resourceCulture);
            }
        }
        
        public static string WMIRegistryGetValue
        {
            get
            {
                return ResourceManager.GetString("WMIRegistryGetValue", resourceCulture);
            }
        }
        
        public static string FileNotFoundFormat(object arg0)
        {
            return string.Format(resourceCulture, FileNotFound, arg0);
        }
        
        public static string NotTargetSchemaExceptionFormat(object arg0, object arg1)
        {
            return string.Format(resourceCulture, NotTargetSchemaException, arg0, arg1);
        }
        
        public static string PropertyAlreadyDefinedFormat(object arg0)
        {
            return string.Format(resourceCulture, PropertyAlreadyDefined, arg0);
        }
        
        public static string PropertyNotDefinedFormat(object arg0)
        {
            return string.Format(resourceCulture, PropertyNotDefined, arg0);
        }
        
        public enum Strings
        {
            ArrayListGetRecords, 
            FileNotFound, 
            IQFault, 
            IQXMLFormatError, 
            MultiPropertyDefinition,
            NotTargetSchemaException, 
            PropertyAlreadyDefined, 
            PropertyNotDefined, 
            QualifyManifestLoadFailure,
            UnableToGenerateXML, 
            UnableToQuerySystemInformation, 
            UndefinedProperty,
            W32ProductDebuggerBreak, 
            W32QuickFix, 
            WMIRegistryGetValue
        }
        
        /// <summary>
        /// Deserializes a ResourceString object from XML into the appropriate
        /// resource and culture contexts.
        /// </summary>
        /// <param name="resource">
        /// The first argument to deserialize() should be a string containing XML
        /// data that was generated by the serialize() method or members of the
        /// ResourceString class.
        /// </param>
        /// <param name="culture">
        /// The second argument should be the <code>System.CultureInfo</code> for
        /// the message should be rendered into.
        /// </param>
        public static string DeserializeString(string resource, System.Globalization.CultureInfo culture)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ResourceString<Strings>));
            StringReader reader = new StringReader(resource);
            try
            {
                ResourceString<Strings> message = ((ResourceString<Strings>)(serializer.Deserialize(reader)));
                return FormatString(message.Item, culture, message.Arguments);
            }
            finally
            {
                reader.Dispose();
            }
        }
        
        public static string FormatString(Strings resource, System.Globalization.CultureInfo culture, params object[] args)
        {
            System.Globalization.CultureInfo cultureToUse = resourceCulture;
            try
            {
                if ((culture != null)) 
                {
                    cultureToUse = culture;
                }
                return string.Format(cultureToUse, ResourceManager.GetString(resource.ToString(), cultureToUse), args);
            }
            catch (System.FormatException)
            {
                return ResourceManager.GetString(resource.ToString(), cultureToUse);
            }
            catch (Exception)
            {
                return string.Format(cultureToUse, "Failed to load resource {0}", resource.ToString());
            }
        }

        /// <summary>
        /// Serializes a resource id and its argument as XML using the
        /// format defined in the ResourceString class definition.
        /// </summary>
        /// <param name="resource">
        /// The first argument should be the resource id to output.
        /// </param>
        /// <param name="args">
        /// The second argument should be an array containing all the substitution
        /// parameters for the resource identified by the "resource" argument.
        /// </param>
        public static string SerializeString(Strings resource, params object[] args)
        {
            ResourceString<Strings> message = new ResourceString<Strings>(resource, args);
            XmlSerializer serializer = new XmlSerializer(typeof(ResourceString<Strings>));
            StringWriter writer = new StringWriter();
            try
            {
                serializer.Serialize(writer, message);
                return writer.ToString();
            }
            finally
            {
                writer.Dispose();
            }
        }
    }
}
