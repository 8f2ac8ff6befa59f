namespace LanlaNex.Platform.Security.LastActiveSuperUser.Exceptions.Messages
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Configuration.Install;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Xml;
    using System.Xml.Serialization;
    using log4net;
    using LanlaNex.Platform.I18N;
    
    [GeneratedCodeAttribute("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
    public class LastActiveSuperUserExceptionMessages
    {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal LastActiveSuperUserExceptionMessages()
        {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanlaNex.Platform.Resources.LastActiveSuperUserException", typeof(LastActiveSuperUserException).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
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
        
        public static string SuperUserStateCannotBeChanged
        {
            get
            {
                return ResourceManager.GetString("SuperUserStateCannotBeChanged", resourceCulture);
            }
        }
        
        public static string SuperUserTypeCannotBeChanged
        {
            get
            {
                return ResourceManager.GetString("SuperUserTypeCannotBeChanged", resourceCulture);
            }
        }
        
        /// <summary>
        /// Using the specified resource string, deserialize the string and format the ToString() result with the arguments extracted froom the serialized resource string
        /// </summary>
        public static string DeserializeString(string resource, global::System.Globalization.CultureInfo culture)
        {
            global::System.Xml.Serialization.XmlSerializer serializer = new global::System.Xml.Serialization.XmlSerializer(typeof(ResourceString<Strings>));
            global::System.IO.StringReader textReader = new System.IO.StringReader(resource);
            try
            {
                ResourceString<Strings> resString = (ResourceString<Strings>)serializer.Deserialize(textReader);
                return FormatString(resString.Item, culture, resString.Arguments);
            }
            finally {
                textReader.Dispose();
            }
        }
        
        public static string FormatString(Strings resource, global::System.Globalization.CultureInfo culture, params object[] args)
        {
            global::System.Globalization.CultureInfo usedCulture = resourceCulture;
            try
            {
                if ((culture != null))
                {
                    usedCulture = culture;
                }
                return string.Format(usedCulture, ResourceManager.GetString(resource.ToString(), usedCulture), args);
            }
            catch (global::System.FormatException)
            {
                return ResourceManager.GetString(resource.ToString(), usedCulture);
            }
            catch (global::System.Exception)
            {
                return string.Format(usedCulture, "Failed to load resource {0}", resource.ToString());
            }
        }
        
        /// <summary>
        /// A string containing the resource string and the arguments in xml format
        /// </summary>
        public static string SerializeString(Strings resource, params object[] args)
        {
            global::LanlaNex.Platform.I18N.ResourceString<Strings> resString = new global::LanlaNex.Platform.I18N.ResourceString<Strings>(resource, args);
            global::System.Xml.Serialization.XmlSerializer Serializer = new global::System.Xml.Serialization.XmlSerializer(typeof(ResourceString<Strings>));
            global::System.IO.StringWriter textWriter = new System.IO.StringWriter();
            try
            {
                Serializer.Serialize(textWriter, resString);
                return textWriter.ToString();
            }
            finally {
                textWriter.Dispose();
            }
        }
        
        public enum Strings
        {
            
            SuperUserStateCannotBeChanged = 0,
            
            SuperUserTypeCannotBeChanged = 1,
        }
    }
}
