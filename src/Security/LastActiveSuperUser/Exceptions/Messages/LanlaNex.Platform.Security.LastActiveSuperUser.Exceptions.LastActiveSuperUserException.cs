namespace LanlaNex.Platform.Security.LastActiveSuperUser.Exceptions.Messages {
    using System;
    using System.Resources;
    using System.Text;
    using System.Threading;
    using LanlaNex.Platform;
    using LanlaNex.Platform.Exceptions;
    using LanlaNex.Platform.I18N;
    using LanlaNex.Platform.Security.LastActiveSuperUser.Exceptions.Messages;
    using System.Runtime.Serialization;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    
    [SerializableAttribute()]
    [GeneratedCodeAttribute("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0")]
    [DebuggerNonUserCodeAttribute()]
    public class LastActiveSuperUserException : PlatformException, IPlatformExceptionResource {
        
        private LanlaNex.Platform.I18N.ResourceString<LastActiveSuperUserExceptionMessages.Strings> resourceString;
        
        private string unformattedParameterString;
        
        public LastActiveSuperUserException() {
            ExceptionManager.Trace(this);
        }
        
        public LastActiveSuperUserException(System.Exception innerException, LastActiveSuperUserExceptionMessages.Strings messageId, params object[] args) : 
                base(SeverityType.Error, LastActiveSuperUserExceptionMessages.FormatString(messageId, LastActiveSuperUserExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.Security.LastActiveSuperUser.Exceptions.Messages", messageId.ToString()), innerException) {
            this.resourceString = new LanlaNex.Platform.I18N.ResourceString<LastActiveSuperUserExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = LastActiveSuperUserExceptionMessages.ResourceManager.GetString(messageId.ToString(), LastActiveSuperUserExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        public LastActiveSuperUserException(LastActiveSuperUserExceptionMessages.Strings messageId, params object[] args) : 
                base(LastActiveSuperUserExceptionMessages.FormatString(messageId, LastActiveSuperUserExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.Security.LastActiveSuperUser.Exceptions.Messages", messageId.ToString())) {
            this.resourceString = new LanlaNex.Platform.I18N.ResourceString<LastActiveSuperUserExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = LastActiveSuperUserExceptionMessages.ResourceManager.GetString(messageId.ToString(), LastActiveSuperUserExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        protected LastActiveSuperUserException(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
            if ((info == null)) {
                throw new System.ArgumentNullException("info");
            }
            string resourceXml = (string)info.GetValue("resourceString", typeof(string));
            this.resourceString = resourceXml == null ? null : LanlaNex.Platform.I18N.ResourceString<LastActiveSuperUserExceptionMessages.Strings>.FromXml(resourceXml);
            this.unformattedParameterString = ((string)(info.GetValue("unformattedParameterString", typeof(string))));
            ExceptionManager.Trace(this);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public LastActiveSuperUserExceptionMessages.Strings MessageId {
            get {
                return this.resourceString.Item;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public object[] ResourceArguments {
            get {
                return this.resourceString.Arguments;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string ResourceIdentifier {
            get {
                return this.resourceString.Item.ToString();
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string UnformattedParameterString {
            get {
                return this.unformattedParameterString;
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public override string Message {
            get {
                if (this.resourceString == null) {
                    return base.Message;
                }
                return LastActiveSuperUserExceptionMessages.FormatString(this.MessageId, System.Threading.Thread.CurrentThread.CurrentCulture, this.ResourceArguments);
            }
        }
        
        public virtual string GetFormattedMessage(System.Globalization.CultureInfo CultureInfo) {
            return LastActiveSuperUserExceptionMessages.FormatString(this.MessageId, CultureInfo, this.ResourceArguments);
        }
        
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) {
            if ((info == null)) {
                throw new System.ArgumentNullException("info");
            }
            base.GetObjectData(info, context);
            info.AddValue("resourceString", this.resourceString == null ? null : this.resourceString.ToXml());
            info.AddValue("unformattedParameterString", this.unformattedParameterString);
        }
    }
}
