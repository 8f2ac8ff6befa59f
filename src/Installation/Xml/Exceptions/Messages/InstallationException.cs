#pragma warning disable 1591

namespace LanlaNex.Platform.Installation.Xml.Exceptions.Messages
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Threading;

    using LanlaNex.Platform;
    using LanlaNex.Platform.Exceptions;

    [GeneratedCode("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0")]
    [global::System.Serializable()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class InstallationException:PlatformException, IPlatformExceptionResource
    {
        private LanlaNex.Platform.I18N.ResourceString<InstallationExceptionMessages.Strings> resourceString;
        private string unformattedParameterString;

        public InstallationException()
        {
            ExceptionManager.Trace(this);
        }

        public InstallationException(System.Exception innerException, InstallationExceptionMessages.Strings messageId, params object[] args)
            : base(SeverityType.Error, 
                   InstallationExceptionMessages.FormatString(messageId, InstallationExceptionMessages.Culture, args), 
                   GenerateExceptionId("LanlaNex.Platform.Installation.Xml.Exceptions.Messages", messageId.ToString()), innerException)
        {
            this.resourceString = new LanlaNex.Platform.I18N.ResourceString<InstallationExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = InstallationExceptionMessages.ResourceManager.GetString(messageId.ToString(), InstallationExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }

        public InstallationException(InstallationExceptionMessages.Strings messageId, params object[] args)
            : base(InstallationExceptionMessages.FormatString(messageId, InstallationExceptionMessages.Culture, args), 
                   GenerateExceptionId("LanlaNex.Platform.Installation.Xml.Exceptions.Messages", messageId.ToString()))
        {
            this.resourceString = new LanlaNex.Platform.I18N.ResourceString<InstallationExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = InstallationExceptionMessages.ResourceManager.GetString(messageId.ToString(), InstallationExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }

        protected  InstallationException(SerializationInfo info, StreamingContext context): base(info, context)
        {
            if (info == null)
                throw new System.ArgumentNullException("info");

            string resourceXml = (string)info.GetValue("resourceString", typeof(string));
            this.resourceString = resourceXml == null ? null : LanlaNex.Platform.I18N.ResourceString<InstallationExceptionMessages.Strings>.FromXml(resourceXml);
            this.unformattedParameterString = (string) info.GetValue("unformattedParameterString", typeof(string));
            ExceptionManager.Trace(this);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public InstallationExceptionMessages.Strings MessageId
        {
            get 
            {
                return this.resourceString.Item;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public object[] ResourceArguments
        {
            get 
            {
                return this.resourceString.Arguments;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string ResourceIdentifier
        {
            get 
            {
                return this.resourceString.Item.ToString();
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string UnformattedParameterString
        {
            get 
            {
                return this.unformattedParameterString;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public override string Message
        {
            get 
            {
              if (this.resourceString == null)
              {
                  return base.Message;
              }
              return InstallationExceptionMessages.FormatString(this.MessageId, Thread.CurrentThread.CurrentCulture, this.ResourceArguments);
            }
        }
        public virtual string GetFormattedMessage(CultureInfo CultureInfo)
        {
          return InstallationExceptionMessages.FormatString(this.MessageId, CultureInfo, this.ResourceArguments);
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
                throw new System.ArgumentNullException("info");

            base.GetObjectData(info, context);
            info.AddValue("resourceString", this.resourceString == null ? null : this.resourceString.ToXml());
            info.AddValue("unformattedParameterString", unformattedParameterString);
        }
    }
}
