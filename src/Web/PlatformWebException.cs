namespace LanlaNex.Platform.Web {
    using LanlaNex.Platform.I18N;
    using System.Xml.Serialization;
    using System.Threading;
    using System.Configuration.Install;
    using System.Globalization;
    using System;
    using System.Runtime.Serialization;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using LanlaNex.Platform.Exceptions;
    
    [Serializable()]
    [GeneratedCode("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    public class PlatformWebException : PlatformException, IPlatformExceptionResource
    {
        
        /// internal wrapper for resource messageId.
        private ResourceString<PlatformWebExceptionMessages.Strings> resourceString;
        
        /// internal wrapper for the unformatted parameter string.
        private string unformattedParameterString;
        
        public PlatformWebException() : 
                base()
        {
            ExceptionManager.Trace(this);
        }
        
        public PlatformWebException(System.Exception innerException, PlatformWebExceptionMessages.Strings messageId, params object[] args) : 
                base(SeverityType.Error, 
                PlatformWebExceptionMessages.FormatString(messageId, PlatformWebExceptionMessages.Culture, args), GenerateExceptionId("LanlaNex.Platform.Web", messageId.ToString()), innerException)
        {
            this.resourceString = new ResourceString<PlatformWebExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = PlatformWebExceptionMessages.ResourceManager.GetString(messageId.ToString(), PlatformWebExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        public PlatformWebException(PlatformWebExceptionMessages.Strings messageId, params object[] args) : 
                base(PlatformWebExceptionMessages.FormatString(messageId, PlatformWebExceptionMessages.Culture, args), GenerateExceptionId("LanlaNex.Platform.Web", messageId.ToString()))
        {
            this.resourceString = new ResourceString<PlatformWebExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = PlatformWebExceptionMessages.ResourceManager.GetString(messageId.ToString(), PlatformWebExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        protected PlatformWebException(SerializationInfo info, StreamingContext context) : 
                base(info, context)
        {
            if ((info == null))
            {
                throw new ArgumentNullException("info");
            }
            string resourceXml = (string)info.GetValue("resourceString", typeof(string));
            this.resourceString = resourceXml == null ? null : ResourceString<PlatformWebExceptionMessages.Strings>.FromXml(resourceXml);
            this.unformattedParameterString = ((string)(info.GetValue("unformattedParameterString", typeof(string))
                        ));
            ExceptionManager.Trace(this);
        }

        /// Additional property to expose the resource message id.
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public PlatformWebExceptionMessages.Strings MessageId
        {
            get
            {
                return resourceString.Item;
            }
        }

        /// Additional property to expose the resource message arguments.
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public object[] ResourceArguments
        {
            get
            {
                return resourceString.Arguments;
            }
        }

        /// Additional property to expose the resource message id.
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string ResourceIdentifier
        {
            get
            {
                return resourceString.Item.ToString();
            }
        }
        
        /// Additional property to expose the unformatted parameter string of the Resource String.
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string UnformattedParameterString
        {
            get
            {
                return unformattedParameterString;
            }
        }
        
        /// Returns a formatted message based on the thread culture.
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public override string Message
        {
            get
            {
                if ((resourceString == null))
                {
                    return base.Message;
                }
                return PlatformWebExceptionMessages.FormatString(MessageId, Thread.CurrentThread.CurrentCulture, ResourceArguments);
            }
        }
        
        /// Allow message formatting based on an arbitrary culture object.
        public virtual string GetFormattedMessage(CultureInfo CultureInfo)
        {
            return PlatformWebExceptionMessages.FormatString(MessageId, CultureInfo, ResourceArguments);
        }
        
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if ((info == null))
            {
                throw new ArgumentNullException("info");
            }
            base.GetObjectData(info, context);
            info.AddValue("resourceString", this.resourceString == null ? null : this.resourceString.ToXml());
            info.AddValue("unformattedParameterString", unformattedParameterString);
        }
    }
}
