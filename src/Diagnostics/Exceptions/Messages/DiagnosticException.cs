namespace LanlaNex.Platform.Diagnostics.Exceptions.Messages {
    using LanlaNex.Platform.I18N;
    using System.Xml.Serialization;
    using System.Threading;
    using System.Configuration.Install;
    using System;
    using System.Runtime.Serialization;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using LanlaNex.Platform.Exceptions;
    
    [Serializable()]
    [GeneratedCode("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    public class DiagnosticException : PlatformException, IPlatformExceptionResource
    {
        
        /// internal wrapper for resource messageId.
        private ResourceString<DiagnosticExceptionMessages.Strings> resourceString;
        
        /// internal wrapper for the unformatted parameter string.
        private string unformattedParameterString;
        
        public DiagnosticException() : 
                base()
        {
            ExceptionManager.Trace(this);
        }
        
        public DiagnosticException(System.Exception innerException, DiagnosticExceptionMessages.Strings messageId, params object[] args) : 
                base(SeverityType.Error, 
                DiagnosticExceptionMessages.FormatString(messageId, DiagnosticExceptionMessages.Culture, args), GenerateExceptionId("LanlaNex.Platform.Diagnostics.Exceptions.Messages", messageId.ToString()), innerException)
        {
            this.resourceString = new ResourceString<DiagnosticExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = DiagnosticExceptionMessages.ResourceManager.GetString(messageId.ToString(), DiagnosticExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        public DiagnosticException(DiagnosticExceptionMessages.Strings messageId, params object[] args) : 
                base(DiagnosticExceptionMessages.FormatString(messageId, DiagnosticExceptionMessages.Culture, args), GenerateExceptionId("LanlaNex.Platform.Diagnostics.Exceptions.Messages", messageId.ToString()))
        {
            this.resourceString = new ResourceString<DiagnosticExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = DiagnosticExceptionMessages.ResourceManager.GetString(messageId.ToString(), DiagnosticExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        protected DiagnosticException(SerializationInfo info, StreamingContext context) : 
                base(info, context)
        {
            if ((info == null))
            {
                throw new ArgumentNullException("info");
            }
            string resourceXml = (string)info.GetValue("resourceString", typeof(string));
            this.resourceString = resourceXml == null ? null : ResourceString<DiagnosticExceptionMessages.Strings>.FromXml(resourceXml);
            this.unformattedParameterString = ((string)(info.GetValue("unformattedParameterString", typeof(string))
                        ));
            ExceptionManager.Trace(this);
        }

        /// Additional property to expose the resource message id.
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public DiagnosticExceptionMessages.Strings MessageId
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
                return DiagnosticExceptionMessages.FormatString(MessageId, Thread.CurrentThread.CurrentCulture, ResourceArguments);
            }
        }
        
        /// Allow message formatting based on an arbitrary culture object.
        public virtual string GetFormattedMessage(CultureInfo CultureInfo)
        {
            return DiagnosticExceptionMessages.FormatString(MessageId, CultureInfo, ResourceArguments);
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
