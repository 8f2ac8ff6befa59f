namespace LanlaNex.Platform.HelpManager.Exceptions.Messages {
    using LanlaNex.Platform.I18N;
    using System;
    using System.IO;
    using System.Resources;
    using System.Xml.Serialization;

    #region T4PLATFORM AUTO GENERATED

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
    public class HelpManagerExceptionMessage  {

        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
		
        internal HelpManagerExceptionMessage() {}

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanlaNex.Platform.Resources.HelpManagerExceptionMessage", typeof(HelpManagerExceptionMessage).Assembly);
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
		
        public static string ControlCulture_DoesNotExist {
            get {
                return ResourceManager.GetString("ControlCulture_DoesNotExist", resourceCulture);
            }
        }

        public static string ControlName_DoesNotExist {
            get {
                return ResourceManager.GetString("ControlName_DoesNotExist", resourceCulture);
            }
        }
        
        public static string InvalidCulture {
            get {
                return ResourceManager.GetString("InvalidCulture", resourceCulture);
            }
        }

        public static string DeserializeString(string resource, System.Globalization.CultureInfo culture) {
            XmlSerializer serializer = new XmlSerializer(typeof(global::LanlaNex.Platform.I18N.ResourceString<Strings>));
            StringReader r = new StringReader(resource);
            try {
                global::LanlaNex.Platform.I18N.ResourceString<Strings> rs = (global::LanlaNex.Platform.I18N.ResourceString<Strings>)serializer.Deserialize(r);
                return FormatString(rs.Item, culture, rs.Arguments);
            }
            finally {
                r.Dispose();
            }
        }

        public static string FormatString(Strings resource, System.Globalization.CultureInfo culture, params object[] args) {
            
            System.Globalization.CultureInfo c = resourceCulture;
            try {
                if (culture != null) {
                    c = culture;
                }

                return string.Format(c, ResourceManager.GetString(resource.ToString(), c), args);
            }
            catch (FormatException) {
                //ignore, return without ${0} replacement
                return ResourceManager.GetString(resource.ToString(), c);
            }
            catch(Exception) {
                return string.Format(c, "Failed to load resource {0}", resource.ToString());
            }
        }

        public static string SerializeString(Strings resource, params object[] args) {
            global::LanlaNex.Platform.I18N.ResourceString<Strings> message = new global::LanlaNex.Platform.I18N.ResourceString<Strings>(resource, args);
            XmlSerializer serializer = new XmlSerializer(typeof(global::LanlaNex.Platform.I18N.ResourceString<Strings>));
            StringWriter w = new StringWriter();
            try {
                serializer.Serialize(w, message);
                return w.ToString();
            }
            finally {
                w.Dispose();
            }
        }

        public enum Strings {
            ControlCulture_DoesNotExist,
            ControlName_DoesNotExist,
            InvalidCulture,
        }
	}
    #endregion T4PLATFORM AUTO GENERATED
}
