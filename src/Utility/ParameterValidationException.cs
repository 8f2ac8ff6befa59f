#pragma warning disable 1591

namespace LanlaNex.Platform.Utility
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

    /// <MetaDataID>{91b7ef7e-5cf1-4dab-8ff1-eabded5a2b63}</MetaDataID>

    [GeneratedCode("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0")]
    [global::System.Serializable()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ParameterValidationException:PlatformException, IPlatformExceptionResource
    {
        private LanlaNex.Platform.I18N.ResourceString<ParameterValidationExceptionMessages.Strings> resourceString;
        private string unformattedParameterString;

        public ParameterValidationException()
        {
            ExceptionManager.Trace(this);
        }

        public ParameterValidationException(System.Exception innerException, ParameterValidationExceptionMessages.Strings messageId, params object[] args)
            : base(SeverityType.Error, 
                   ParameterValidationExceptionMessages.FormatString(messageId, ParameterValidationExceptionMessages.Culture, args), 
                   GenerateExceptionId("LanlaNex.Platform.Utility", messageId.ToString()), innerException)
        {
            this.resourceString = new LanlaNex.Platform.I18N.ResourceString<LanlaNex.Platform.Utility.ParameterValidationExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = LanlaNex.Platform.Utility.ParameterValidationExceptionMessages.ResourceManager.GetString(messageId.ToString(), ParameterValidationExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }

        public ParameterValidationException(ParameterValidationExceptionMessages.Strings messageId, params object[] args)
            : base(ParameterValidationExceptionMessages.FormatString(messageId, ParameterValidationExceptionMessages.Culture, args), 
                   GenerateExceptionId("LanlaNex.Platform.Utility", messageId.ToString()))
        {
            this.resourceString = new LanlaNex.Platform.I18N.ResourceString<LanlaNex.Platform.Utility.ParameterValidationExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = LanlaNex.Platform.Utility.ParameterValidationExceptionMessages.ResourceManager.GetString(messageId.ToString(), ParameterValidationExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }

        /// <MetaDataID>{7595281c-5544-4144-b405-bcc92032ceed}</MetaDataID>
        protected  ParameterValidationException(SerializationInfo info, StreamingContext context): base(info, context)
        {
            if (info == null)
                throw new System.ArgumentNullException("info");

            string resourceXml = (string)info.GetValue("resourceString", typeof(string));
            this.resourceString = resourceXml == null ? null : LanlaNex.Platform.I18N.ResourceString<ParameterValidationExceptionMessages.Strings>.FromXml(resourceXml);
            this.unformattedParameterString = (string) info.GetValue("unformattedParameterString", typeof(string));
            ExceptionManager.Trace(this);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ParameterValidationExceptionMessages.Strings MessageId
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
              return ParameterValidationExceptionMessages.FormatString(this.MessageId, Thread.CurrentThread.CurrentCulture, this.ResourceArguments);
            }
        }
        public virtual string GetFormattedMessage(CultureInfo CultureInfo)
        {
          return ParameterValidationExceptionMessages.FormatString(this.MessageId, CultureInfo, this.ResourceArguments);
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
