namespace LanlaNex.Platform.ConfigurableObjectCreation.Exceptions.Messages {
    using System;
    using System.Resources;
    using System.Globalization;
    using System.ComponentModel;
    using LanlaNex.Platform.Exceptions;
    using LanlaNex.Platform.I18N;
    using System.IO;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
    public class ClassFactoryExceptionMessages {
        
        private static ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        internal ClassFactoryExceptionMessages() {
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("LanlaNex.Platform.Resources.ClassFactoryException", typeof(ClassFactoryException).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public enum Strings {
            
            AssemblyNotFound,
            
            ClassNameNotFound,

            ClassNotFound,
            
            ErrorLoadingAssembly,

            ErrorObtainingObject,

            InvalidInitializationData,
            
            InvalidObjectSpecification,
            
            LockObjectTimeout,
            
            ObjectNotDefinedInConfig,

            ObjectNotFound,
            
            TypeRequired,
        }
        
        public static string AssemblyNotFound {
            get {
                return ResourceManager.GetString("AssemblyNotFound", resourceCulture);
            }
        }
        
        public static string ClassNotFound {
            get {
                return ResourceManager.GetString("ClassNotFound", resourceCulture);
            }
        }
        
        public static string InvalidInitializationData {
            get {
                return ResourceManager.GetString("InvalidInitializationData", resourceCulture);
            }
        }
        
        public static string InvalidObjectSpecification {
            get {
                return ResourceManager.GetString("InvalidObjectSpecification", resourceCulture);
            }
        }
        
        public static string LockObjectTimeout {
            get {
                return ResourceManager.GetString("LockObjectTimeout", resourceCulture);
            }
        }
        
        public static string ObjectNotFound {
            get {
                return ResourceManager.GetString("ObjectNotFound", resourceCulture);
            }
        }
        
        public static string TypeRequired {
            get {
                return ResourceManager.GetString("TypeRequired", resourceCulture);
            }
        }
        
        public static string AssemblyNotFoundFormat(object arg0, object arg1) {
            return string.Format(resourceCulture, AssemblyNotFound, arg0, arg1);
        }
        
        public static string ClassNotFoundFormat(object arg0, object arg1, object arg2) {
            return string.Format(resourceCulture, ClassNotFound, arg0, arg1, arg2);
        }
        
        public static string ObjectNotFoundFormat(object arg0) {
            return string.Format(resourceCulture, ObjectNotFound, arg0);
        }
        
        public static string DeserializeString(string resource, System.Globalization.CultureInfo culture) {
            XmlSerializer ser = new XmlSerializer(typeof(ResourceString<Strings>));
            StringReader sr = new StringReader(resource);
            try {
                ResourceString<Strings> val = ((ResourceString<Strings>)(ser.Deserialize(sr)));
                return FormatString(val.Item, culture, val.Arguments);
            }
            finally {
                sr.Dispose();
            }
        }
        
        public static string FormatString(Strings resource, System.Globalization.CultureInfo culture, params object[] args) {
            System.Globalization.CultureInfo cultureToUse = resourceCulture;
            try {
                if ((culture != null)) {
                    cultureToUse = culture;
                }
                return string.Format(cultureToUse, ResourceManager.GetString(resource.ToString(), cultureToUse), args);
            }
            catch (FormatException ) {
                return ResourceManager.GetString(resource.ToString(), cultureToUse);
            }
            catch (Exception ) {
                return string.Format(cultureToUse, "Failed to load resource {0}", resource.ToString());
            }
        }
        
        public static string SerializeString(Strings resource, params object[] args) {
            ResourceString<Strings> val = new ResourceString<Strings>(resource, args);
            XmlSerializer ser = new XmlSerializer(typeof(ResourceString<Strings>));
            StringWriter sw = new StringWriter();
            try {
                ser.Serialize(sw, val);
                return sw.ToString();
            }
            finally {
                sw.Dispose();
            }
        }
    }
}
