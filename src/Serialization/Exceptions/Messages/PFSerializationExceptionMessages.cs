namespace LanlaNex.Platform.Serialization.Exceptions.Messages {
    using System;
    using System.Xml.Serialization;
    using System.Globalization;
    
    
    /// <summary>
    ///   <summary>
    ///        This is the general resource class that allows you to load 
    ///        strings from resource files, or deserialize strings 
    ///        from XML which are then formatted with a culture and 
    ///        parameters
    ///      </summary>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
    public class PFSerializationExceptionMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PFSerializationExceptionMessages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceMan, null))) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanlaNex.Platform.Resources.PFSerializationException", typeof(PFSerializationException).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string InvalidSerializationData {
            get {
                return ResourceManager.GetString("InvalidSerializationData", resourceCulture);
            }
        }

        public static string MemberNotFound {
            get {
                return ResourceManager.GetString("MemberNotFound", resourceCulture);
            }
        }

        public static string NotSerializable {
            get {
                return ResourceManager.GetString("NotSerializable", resourceCulture);
            }
        }

        public static string InvalidSerializationDataFormat(object arg0) {
            return string.Format(resourceCulture, InvalidSerializationData, arg0);
        }

        public static string MemberNotFoundFormat(object arg0, object arg1) {
            return string.Format(resourceCulture, MemberNotFound, arg0, arg1);
        }

        public static string NotSerializableFormat(object arg0) {
            return string.Format(resourceCulture, NotSerializable, arg0);
        }
        /// <summary>
        /// Deserializes the resource from XML to use the resource manager.
        /// </summary>
        /// <param name="resource">XML representation of the resource, which has the message and arguments together.</param>
        /// <returns>translated string</returns>
        public static string DeserializeString(string resource, CultureInfo culture)
        {
            XmlSerializer deserializer = new XmlSerializer( typeof(LanlaNex.Platform.I18N.ResourceString<Strings>));
            using (System.IO.StringReader reader = new System.IO.StringReader(resource))
            {
                LanlaNex.Platform.I18N.ResourceString<Strings> serverMessage = (LanlaNex.Platform.I18N.ResourceString<Strings>)deserializer.Deserialize(reader);
                return FormatString(serverMessage.Item, culture, serverMessage.Arguments);
            }
        }
        /// <summary>
        /// Loads the format string, and formats it using the arguments and culture.
        /// </summary>
        /// <param name="resource">resource item from the string</param>
        /// <param name="culture">culture associated with the string, which should come from the client's request</param>
        /// <param name="args">array of objecvts to be formatted into the string</param>
        /// <returns>the formatted string</returns>
        public static string FormatString( Strings resource, CultureInfo culture, params object[] args)
        {
            CultureInfo usedCulture = resourceCulture;
            try
            {
                if (culture != null)
                {
                    usedCulture = culture;
                }
                return string.Format(usedCulture, ResourceManager.GetString(resource.ToString(), usedCulture), args);
            }
            catch (FormatException)
            {
                //if we get a format exception, at least we will return the base string.
                return ResourceManager.GetString(resource.ToString(), usedCulture);
            }
            catch (Exception)
            {
                return string.Format(usedCulture,"Failed to load resource {0}",resource.ToString());
            }
        }

        /// <summary>
        /// Serializes the resource to XML, so that the string can be deserialized into another AppDomain
        /// </summary>
        /// <param name="resource">resource item from the string</param>
        /// <param name="args">arguments associated with the string</param>
        /// <returns>XML representation of the resource</returns>
        public static string SerializeString( Strings resource, params object[] args)
        {
            LanlaNex.Platform.I18N.ResourceString<Strings> serverMessage = new LanlaNex.Platform.I18N.ResourceString<Strings>(resource,args);
                
            XmlSerializer serializer = new XmlSerializer(typeof(LanlaNex.Platform.I18N.ResourceString<Strings>));
            using (System.IO.StringWriter writer = new System.IO.StringWriter())
            {
                serializer.Serialize(writer, serverMessage);
                return writer.ToString();
            }
        }
        

        /// <summary>
        ///   Identifiers of the resource strings.
        /// </summary>
        public enum Strings {
            
            /// <summary>
            ///    Looks up a localized string similar to Data stream {0} does not match the expected serialization format..
            /// </summary>
            InvalidSerializationData,
            
            /// <summary>
            ///    Looks up a localized string similar to Member named {1} was not found in type {0}..
            /// </summary>
            MemberNotFound,
            
            /// <summary>
            ///    Looks up a localized string similar to The type {0} is not serializable..
            /// </summary>
            NotSerializable,

            RootNodeNotFound,

            XmlSerializerNotAvailable,
        }
    }
}
