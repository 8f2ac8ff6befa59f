namespace LanlaNex.Platform.Web {
    using LanlaNex.Platform.I18N;
    using System.Xml.Serialization;
    using System.IO;
    using System.Configuration.Install;
    using System.Reflection;
    using System.Globalization;
    using System;
    using System.CodeDom.Compiler;
    using Logging = LanlaNex.Platform.Diagnostics;
    
    
    /// Resource Messages class file.
    [GeneratedCode("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
    public class PlatformWebExceptionMessages
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PlatformWebExceptionMessages()
        {
        }
        
        /// Returns the cached ResourceManager instance used by this class.
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanlaNex.Platform.Resources.PlatformWebException", typeof(PlatformWebException).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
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

        /// Looks up a localized string
        public static string FileRequestHandlerQueryStringParameterNotFound
        {
            get
            {
                return ResourceManager.GetString("FileRequestHandlerQueryStringParameterNotFound", resourceCulture);
            }
        }
        
        /// Looks up a localized string
        public static string FileRequestHandlerTypeMissing
        {
            get
            {
                return ResourceManager.GetString("FileRequestHandlerTypeMissing", resourceCulture);
            }
        }
        
        /// Looks up a localized string
        public static string FileRequestHandlerTypeNotFound
        {
            get
            {
                return ResourceManager.GetString("FileRequestHandlerTypeNotFound", resourceCulture);
            }
        }
        
        /// Looks up a localized string
        public static string FileWebRequestHandlerConfigurationSectionNotFound
        {
            get
            {
                return ResourceManager.GetString("FileWebRequestHandlerConfigurationSectionNotFound", resourceCulture);
            }
        }
        
        /// Looks up a localized string
        public static string FileWebRequestHandlerInvalidReader
        {
            get
            {
                return ResourceManager.GetString("FileWebRequestHandlerInvalidReader", resourceCulture);
            }
        }
        
        /// Looks up a localized string
        public static string HelpRequestHandlerConfigurationSectionNotFound
        {
            get
            {
                return ResourceManager.GetString("HelpRequestHandlerConfigurationSectionNotFound", resourceCulture);
            }
        }

        /// Looks up a localized string
        public static string HelpRequestHandlerInvalidReader
        {
            get
            {
                return ResourceManager.GetString("HelpRequestHandlerInvalidReader", resourceCulture);
            }
        }

        public static string FileRequestHandlerQueryStringParameterNotFoundFormat(object arg0)
        {
            return string.Format(resourceCulture, FileRequestHandlerQueryStringParameterNotFound, arg0);
        }

        public static string FileRequestHandlerTypeNotFoundFormat(object arg0)
        {
            return string.Format(resourceCulture, FileRequestHandlerTypeNotFound, arg0);
        }

        public static string FileWebRequestHandlerConfigurationSectionNotFoundFormat(object arg0)
        {
            return string.Format(resourceCulture, FileWebRequestHandlerConfigurationSectionNotFound, arg0);
        }

        /// Deserialize an xml fragment into a localized string
        public static string DeserializeString(string resource, CultureInfo culture)
        {
            XmlSerializer serializer =  new XmlSerializer( typeof(ResourceString<Strings>) );
            using ( StringReader reader = new StringReader( resource ) )
            {
                ResourceString<Strings> resourceString = (ResourceString<Strings>) serializer.Deserialize(reader);
                return FormatString(resourceString.Item, culture, resourceString.Arguments);
            }
        }
        
        /// Format a localized string
        public static string FormatString(Strings resource, CultureInfo culture, params object[] args)
        {
            //Set the locale to show the errors in
            CultureInfo finalCulture = resourceCulture;
            
            try
            {
                if (culture != null)
                {
                    finalCulture = culture;
                }
                return string.Format(finalCulture, ResourceManager.GetString(resource.ToString(), finalCulture), args);
            }
            catch (FormatException)
            {
                return ResourceManager.GetString(resource.ToString(), finalCulture);
            }
            //In case there is a bug in the exception handling framework
            catch (System.Exception) 
            {
                return string.Format(finalCulture, "Failed to load resource {0}", resource.ToString());
            }
        }
        
        /// Serialize a localized string and arguments into an Xml fragment
        public static string SerializeString(Strings resource, params object[] args)
        {
            ResourceString<Strings> resourceString = new ResourceString<Strings>(resource, args);

            XmlSerializer serializer =  new XmlSerializer( typeof(ResourceString<Strings>) );
            using ( StringWriter writer = new StringWriter() )
            {
                serializer.Serialize(writer, resourceString);
                return writer.ToString();
            }
        }

        [GeneratedCode("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
        public enum Strings
        {
            
            FileRequestHandlerQueryStringParameterNotFound,
            
            FileRequestHandlerTypeMissing,
            
            FileRequestHandlerTypeNotFound,
            
            FileWebRequestHandlerConfigurationSectionNotFound,
            
            FileWebRequestHandlerInvalidReader,
            
            HelpRequestHandlerConfigurationSectionNotFound,
            
            HelpRequestHandlerInvalidReader,
        }
    }
}
