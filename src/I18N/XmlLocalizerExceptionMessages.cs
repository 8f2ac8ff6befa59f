namespace LanlaNex.Platform.I18N
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Resources;
    using System.Xml.Serialization;

    [GeneratedCode("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
    public class XmlLocalizerExceptionMessages
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal XmlLocalizerExceptionMessages()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("LanlaNex.Platform.Resources.XmlLocalizerException", typeof(XmlLocalizerException).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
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

        public static string AssemblyNotFound
        {
            get
            {
                return ResourceManager.GetString("AssemblyNotFound", resourceCulture);
            }
        }

        public static string AttributeEmpty
        {
            get
            {
                return ResourceManager.GetString("AttributeEmpty", resourceCulture);
            }
        }

        public static string AttributeMissingOrEmpty
        {
            get
            {
                return ResourceManager.GetString("AttributeMissingOrEmpty", resourceCulture);
            }
        }

        public static string AttributeRestrictionAlreadyAdded
        {
            get
            {
                return ResourceManager.GetString("AttributeRestrictionAlreadyAdded", resourceCulture);
            }
        }

        public static string ManifestResourceNotFound
        {
            get
            {
                return ResourceManager.GetString("ManifestResourceNotFound", resourceCulture);
            }
        }

        public static string NodeNotFound
        {
            get
            {
                return ResourceManager.GetString("NodeNotFound", resourceCulture);
            }
        }

        public static string NodeRestrictionAlreadyAdded
        {
            get
            {
                return ResourceManager.GetString("NodeRestrictionAlreadyAdded", resourceCulture);
            }
        }

        public static string ResourceAssemblyVersionMismatch
        {
            get
            {
                return ResourceManager.GetString("ResourceAssemblyVersionMismatch", resourceCulture);
            }
        }

        public static string StringResourceNotFound
        {
            get
            {
                return ResourceManager.GetString("StringResourceNotFound", resourceCulture);
            }
        }

        public static string AssemblyNotFoundFormat(object arg0)
        {
            CultureInfo culture = resourceCulture;
            string format = AssemblyNotFound;
            object[] args = new object[] { arg0 };
            return string.Format(culture, format, args);
        }

        public static string AttributeEmptyFormat(object arg0, object arg1)
        {
            CultureInfo culture = resourceCulture;
            string format = AttributeEmpty;
            object[] args = new object[] { arg0, arg1 };
            return string.Format(culture, format, args);
        }

        public static string AttributeMissingOrEmptyFormat(object arg0, object arg1)
        {
            CultureInfo culture = resourceCulture;
            string format = AttributeMissingOrEmpty;
            object[] args = new object[] { arg0, arg1 };
            return string.Format(culture, format, args);
        }

        public static string ManifestResourceNotFoundFormat(object arg0)
        {
            CultureInfo culture = resourceCulture;
            string format = ManifestResourceNotFound;
            object[] args = new object[] { arg0 };
            return string.Format(culture, format, args);
        }

        public static string NodeNotFoundFormat(object arg0, object arg1)
        {
            CultureInfo culture = resourceCulture;
            string format = NodeNotFound;
            object[] args = new object[] { arg0, arg1 };
            return string.Format(culture, format, args);
        }

        public static string ResourceAssemblyVersionMismatchFormat(object arg0, object arg1)
        {
            CultureInfo culture = resourceCulture;
            string format = ResourceAssemblyVersionMismatch;
            object[] args = new object[] { arg0, arg1 };
            return string.Format(culture, format, args);
        }

        public static string StringResourceNotFoundFormat(object arg0, object arg1)
        {
            CultureInfo culture = resourceCulture;
            string format = StringResourceNotFound;
            object[] args = new object[] { arg0, arg1 };
            return string.Format(culture, format, args);
        }

        /// <summary>
        ///     Takes localized string returned from PlataformException.Message and deserializes it
        /// </summary>        
        public static string DeserializeString(string resource, CultureInfo culture)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ResourceString<XmlLocalizerExceptionMessages.Strings>));
            using (StringReader reader = new StringReader(resource))
            {
                ResourceString<XmlLocalizerExceptionMessages.Strings> message = (ResourceString<XmlLocalizerExceptionMessages.Strings>)serializer.Deserialize(reader);
                return FormatString(message.Item, culture, message.Arguments);
            }
        }

        /// <summary>
        ///     Gets a localized string and formats it
        /// </summary>        
        public static string FormatString(XmlLocalizerExceptionMessages.Strings resource, CultureInfo culture, params object[] args)
        {
            CultureInfo currentParseCulture = resourceCulture;
            try
            {
                if (culture != null)
                {
                    currentParseCulture = culture;
                }

                return String.Format(currentParseCulture, XmlLocalizerExceptionMessages.ResourceManager.GetString(resource.ToString(), currentParseCulture), args);
            }
            catch (FormatException)
            {
                return XmlLocalizerExceptionMessages.ResourceManager.GetString(resource.ToString(), currentParseCulture);
            }
            catch (Exception)
            {
                return string.Format(currentParseCulture, "Failed to load resource {0}", resource.ToString());
            }
        }

        /// <summary>
        ///     Creates a Resource element which is serialized.
        /// </summary>        
        public static string SerializeString(XmlLocalizerExceptionMessages.Strings resource, params object[] args)
        {
            ResourceString<XmlLocalizerExceptionMessages.Strings> rs = new ResourceString<XmlLocalizerExceptionMessages.Strings>(resource, args);
            XmlSerializer serializer = new XmlSerializer(typeof(ResourceString<XmlLocalizerExceptionMessages.Strings>));
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, rs);
                return writer.ToString();
            }
        }

        // Enum that this class generated from
        public enum Strings
        {
            AssemblyNotFound,
            AttributeEmpty,
            AttributeMissingOrEmpty,
            AttributeRestrictionAlreadyAdded,
            MalformedLocalizationAttribute,
            ManifestResourceNotFound,
            MissingLocalizationAttribute,
            MissingLocalizationNode,
            MissingLocalizedResource,
            NodeNotFound,
            NodeRestrictionAlreadyAdded,
            NoResourceAssemblyFile,
            NoResourceAssemblyResources,
            ResourceAssemblyVersionMismatch,
            StringResourceNotFound,
        }
    }
}
