namespace LanlaNex.Platform.Serialization.Exceptions.Messages
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Security.Permissions;
    using System.Globalization;
    using LanlaNex.Platform.Exceptions;
    
    /// <summary>
    ///        This is the general exception class that allows you to throw
    ///        exceptions using strings from resource files, to manage 
    ///        localization.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0")]
    [Serializable]
    [DebuggerNonUserCode]
    public class PFSerializationException : PlatformException, IPlatformExceptionResource {
        
        [NonSerialized]
        private global::LanlaNex.Platform.I18N.ResourceString<PFSerializationExceptionMessages.Strings> resourceString;
        
        private string unformattedParameterString;
        
        public PFSerializationException() {
            ExceptionManager.Trace(this);
        }
        
        public PFSerializationException(System.Exception innerException, PFSerializationExceptionMessages.Strings messageId, params object[] args) : 
                base(SeverityType.Error, PFSerializationExceptionMessages.FormatString(messageId, PFSerializationExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.Serialization.Exceptions.Messages", messageId.ToString()), innerException) {
            this.resourceString = new global::LanlaNex.Platform.I18N.ResourceString<PFSerializationExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = PFSerializationExceptionMessages.ResourceManager.GetString(messageId.ToString(), PFSerializationExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        public PFSerializationException(PFSerializationExceptionMessages.Strings messageId, params object[] args) : 
                base(PFSerializationExceptionMessages.FormatString(messageId, PFSerializationExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.Serialization.Exceptions.Messages", messageId.ToString())) {
            this.resourceString = new global::LanlaNex.Platform.I18N.ResourceString<PFSerializationExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = PFSerializationExceptionMessages.ResourceManager.GetString(messageId.ToString(), PFSerializationExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        protected PFSerializationException(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
            if ((info == null)) {
                throw new ArgumentNullException("info");
            }
            string resourceXml = (string)info.GetValue("resourceString", typeof(string));
            this.resourceString = resourceXml == null ? null : LanlaNex.Platform.I18N.ResourceString<PFSerializationExceptionMessages.Strings>.FromXml(resourceXml);
            this.unformattedParameterString = ((string)(info.GetValue("unformattedParameterString", typeof(string))));
            ExceptionManager.Trace(this);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public PFSerializationExceptionMessages.Strings MessageId {
            get {
                return this.resourceString.Item;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public object[] ResourceArguments {
            get {
                return this.resourceString.Arguments;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public string ResourceIdentifier {
            get {
                return this.resourceString.Item.ToString();
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public string UnformattedParameterString {
            get {
                return this.unformattedParameterString;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override string Message {
            get {
                if (this.resourceString == null) {
                    return base.Message;
                }
                return PFSerializationExceptionMessages.FormatString(this.MessageId, System.Threading.Thread.CurrentThread.CurrentCulture, this.ResourceArguments);
            }
        }

        public virtual string GetFormattedMessage(CultureInfo CultureInfo) {
            return PFSerializationExceptionMessages.FormatString(this.MessageId, CultureInfo, this.ResourceArguments);
        }
        
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            if ((info == null)) {
                throw new ArgumentNullException("info");
            }
            base.GetObjectData(info, context);
            info.AddValue("resourceString", this.resourceString == null ? null : this.resourceString.ToXml());
            info.AddValue("unformattedParameterString", this.unformattedParameterString);
        }
    }
}
