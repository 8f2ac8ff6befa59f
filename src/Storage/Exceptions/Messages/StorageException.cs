#pragma warning disable 1591

namespace LanlaNex.Platform.Storage.Exceptions.Messages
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

    /// <MetaDataID>{ab81eea8-2dd7-432e-8c39-ec69e002cfc2}</MetaDataID>

    [GeneratedCode("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0")]
    [global::System.Serializable()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class StorageException:PlatformException, IPlatformExceptionResource
    {
        private LanlaNex.Platform.I18N.ResourceString<LanlaNex.Platform.Storage.Exceptions.Messages.StorageExceptionMessages.Strings> resourceString;
        private string unformattedParameterString;

        public StorageException()
        {
            ExceptionManager.Trace(this);
        }

        public StorageException(System.Exception innerException, StorageExceptionMessages.Strings messageId, params object[] args)
            : base(SeverityType.Error, 
                   StorageExceptionMessages.FormatString(messageId, StorageExceptionMessages.Culture, args), 
                   GenerateExceptionId("LanlaNex.Platform.Storage.Exceptions.Messages", messageId.ToString()), innerException)
        {
            this.resourceString = new LanlaNex.Platform.I18N.ResourceString<LanlaNex.Platform.Storage.Exceptions.Messages.StorageExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = LanlaNex.Platform.Storage.Exceptions.Messages.StorageExceptionMessages.ResourceManager.GetString(messageId.ToString(), StorageExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }

        public StorageException(StorageExceptionMessages.Strings messageId, params object[] args)
            : base(StorageExceptionMessages.FormatString(messageId, StorageExceptionMessages.Culture, args), 
                   GenerateExceptionId("LanlaNex.Platform.Storage.Exceptions.Messages", messageId.ToString()))
        {
            this.resourceString = new LanlaNex.Platform.I18N.ResourceString<LanlaNex.Platform.Storage.Exceptions.Messages.StorageExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = LanlaNex.Platform.Storage.Exceptions.Messages.StorageExceptionMessages.ResourceManager.GetString(messageId.ToString(), StorageExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }

        /// <MetaDataID>{5e6f1a57-6819-506d-b98c-be14fe027ec5}</MetaDataID>
        protected  StorageException(SerializationInfo info, StreamingContext context): base(info, context)
        {
            if (info == null)
                throw new System.ArgumentNullException("info");

            string resourceXml = (string)info.GetValue("resourceString", typeof(string));
            this.resourceString = resourceXml == null ? null : LanlaNex.Platform.I18N.ResourceString<StorageExceptionMessages.Strings>.FromXml(resourceXml);
            this.unformattedParameterString = (string) info.GetValue("unformattedParameterString", typeof(string));
            ExceptionManager.Trace(this);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public StorageExceptionMessages.Strings MessageId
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
              return StorageExceptionMessages.FormatString(this.MessageId, Thread.CurrentThread.CurrentCulture, this.ResourceArguments);
            }
        }
        public virtual string GetFormattedMessage(CultureInfo CultureInfo)
        {
          return StorageExceptionMessages.FormatString(this.MessageId, CultureInfo, this.ResourceArguments);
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
