namespace LanlaNex.Platform.Notification.Exceptions {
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
    public class NotificationException : PlatformException, IPlatformExceptionResource
    {
        
        /// internal wrapper for resource messageId.
        private ResourceString<NotificationExceptionMessages.Strings> resourceString;
        
        /// internal wrapper for the unformatted parameter string.
        private string unformattedParameterString;
        
        public NotificationException() : 
                base()
        {
            ExceptionManager.Trace(this);
        }
        
        public NotificationException(System.Exception innerException, NotificationExceptionMessages.Strings messageId, params object[] args) : 
                base(SeverityType.Error, 
                NotificationExceptionMessages.FormatString(messageId, NotificationExceptionMessages.Culture, args), GenerateExceptionId("LanlaNex.Platform.Notification.Exceptions", messageId.ToString()), innerException)
        {
            this.resourceString = new ResourceString<NotificationExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = NotificationExceptionMessages.ResourceManager.GetString(messageId.ToString(), NotificationExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        public NotificationException(NotificationExceptionMessages.Strings messageId, params object[] args) : 
                base(NotificationExceptionMessages.FormatString(messageId, NotificationExceptionMessages.Culture, args), GenerateExceptionId("LanlaNex.Platform.Notification.Exceptions", messageId.ToString()))
        {
            this.resourceString = new ResourceString<NotificationExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = NotificationExceptionMessages.ResourceManager.GetString(messageId.ToString(), NotificationExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        protected NotificationException(SerializationInfo info, StreamingContext context) : 
                base(info, context)
        {
            if ((info == null))
            {
                throw new ArgumentNullException("info");
            }
            string resourceXml = (string)info.GetValue("resourceString", typeof(string));
            this.resourceString = resourceXml == null ? null : ResourceString<NotificationExceptionMessages.Strings>.FromXml(resourceXml);
            this.unformattedParameterString = ((string)(info.GetValue("unformattedParameterString", typeof(string))
                        ));
            ExceptionManager.Trace(this);
        }

        /// Additional property to expose the resource message id.
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public NotificationExceptionMessages.Strings MessageId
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
                if (this.resourceString == null)
                {
                    return base.Message;
                }
                return NotificationExceptionMessages.FormatString(MessageId, Thread.CurrentThread.CurrentCulture, ResourceArguments);
            }
        }
        
        /// Allow message formatting based on an arbitrary culture object.
        public virtual string GetFormattedMessage(CultureInfo CultureInfo)
        {
            return NotificationExceptionMessages.FormatString(MessageId, CultureInfo, ResourceArguments);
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
