namespace LanlaNex.Platform.Installation.Installer.Exceptions.Messages {
    using System;
    using System.Diagnostics;
    using System.Resources;
    using System.Runtime.Serialization;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using LanlaNex.Platform.Exceptions;
    using System.Threading;
    using LanlaNex.Platform.I18N;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    
    
    [Serializable()]
    [DebuggerNonUserCode()]
    [GeneratedCodeAttribute("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0")]
    public class InstallerException : PlatformException, IPlatformExceptionResource {
        
        private ResourceString<InstallerExceptionMessages.Strings> resourceString;
        
        private string unformattedParameterString;
        
        public InstallerException() : 
                base() {
            ExceptionManager.Trace(this);
        }
        
        public InstallerException(System.Exception innerException, InstallerExceptionMessages.Strings messageId, params object[] args) : 
                base(SeverityType.Error, InstallerExceptionMessages.FormatString(messageId, InstallerExceptionMessages.Culture, args), 
                    PlatformException.GenerateExceptionId("LanlaNex.Platform.Installation.Installer.Exceptions.Messages", messageId.ToString()), 
                    innerException) {
            this.resourceString = new ResourceString<InstallerExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = InstallerExceptionMessages.ResourceManager.GetString(messageId.ToString(), InstallerExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        public InstallerException(InstallerExceptionMessages.Strings messageId, params object[] args) : 
                base(InstallerExceptionMessages.FormatString(messageId, InstallerExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.Installation.Installer.Exceptions.Messages", messageId.ToString())) {
            this.resourceString = new ResourceString<InstallerExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = InstallerExceptionMessages.ResourceManager.GetString(messageId.ToString(), InstallerExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        protected InstallerException(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
            if ((info == null)) {
                throw new ArgumentNullException("info");
            }
            string resourceXml = (string)info.GetValue("resourceString", typeof(string));
            this.resourceString = resourceXml == null ? null : ResourceString<InstallerExceptionMessages.Strings>.FromXml(resourceXml);
            this.unformattedParameterString = ((string)(info.GetValue("unformattedParameterString", typeof(string))));
            ExceptionManager.Trace(this);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public InstallerExceptionMessages.Strings MessageId {
            get {
                return this.resourceString.Item;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object[] ResourceArguments {
            get {
                return this.resourceString.Arguments;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string ResourceIdentifier {
            get {
                return this.resourceString.Item.ToString();
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string UnformattedParameterString {
            get {
                return this.unformattedParameterString;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override string Message {
            get {
                if (this.resourceString == null) {
                    return base.Message;
                }
                return InstallerExceptionMessages.FormatString(this.MessageId, Thread.CurrentThread.CurrentCulture, this.ResourceArguments);
            }
        }
        
        public virtual string GetFormattedMessage(System.Globalization.CultureInfo CultureInfo) {
            return InstallerExceptionMessages.FormatString(this.MessageId, CultureInfo, this.ResourceArguments);
        }
        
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
