/*
 * Defines the exception raised for installation qualification failures, whose text comes from a
 * resource id and substitution arguments rather than a fixed string. The id-based constructors
 * format the message once for the base class and derive an exception id from the namespace and the
 * id's name. They also keep the id and arguments in a ResourceString and record the raw resource
 * template. Message and GetFormattedMessage rebuild the text from the stored id and arguments, so
 * the same exception can later be shown in another culture. Serialization writes the
 * ResourceString as XML plus the template under fixed keys, and every constructor ends with
 * ExceptionManager.Trace.
 */
namespace LanlaNex.Platform.InstallationQualification.Messages
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using LanlaNex.Platform.Exceptions;

    [Serializable, System.CodeDom.Compiler.GeneratedCode("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0"), DebuggerNonUserCode]
    public class IQException : PlatformException, IPlatformExceptionResource
    {
        /// <summary>
        /// Null when built by the parameterless constructor or deserialized without a stored
        /// resource string; Message checks for this, while MessageId, ResourceArguments and
        /// ResourceIdentifier read it directly.
        /// </summary>
        private I18N.ResourceString<IQExceptionMessages.Strings> resourceString;
        private string unformattedParameterString;
        
        public IQException() 
        {
            ExceptionManager.Trace(this);
        }

        /// <summary>
        /// The base message is formatted here in IQExceptionMessages.Culture; a format error in the
        /// resource yields the unformatted template instead of an exception from the constructor.
        /// </summary>
        public IQException(Exception innerException, IQExceptionMessages.Strings messageId, params object[] args) : base(SeverityType.Error, IQExceptionMessages.FormatString(messageId, IQExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.InstallationQualification.Messages", messageId.ToString()), innerException) 
        {
            resourceString = new I18N.ResourceString<IQExceptionMessages.Strings>(messageId, args);
            // Keeps the raw resource template, placeholders unfilled, for callers that need the
            // text before argument substitution.
            unformattedParameterString = IQExceptionMessages.ResourceManager.GetString(messageId.ToString(), IQExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }

        public IQException(IQExceptionMessages.Strings messageId, params object[] args) : base(IQExceptionMessages.FormatString(messageId, IQExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.InstallationQualification.Messages", messageId.ToString())) 
        {
            resourceString = new I18N.ResourceString<IQExceptionMessages.Strings>(messageId, args);
            unformattedParameterString = IQExceptionMessages.ResourceManager.GetString(messageId.ToString(), IQExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        protected IQException(SerializationInfo info, StreamingContext context) : base(info, context) 
        {
            if ((info == null)) 
            {
                throw new ArgumentNullException("info");
            }
            string resourceXml = ((string)(info.GetValue("resourceString", typeof(string))));
            // A null value means the instance was serialized without a resource string, so it is
            // restored as null and Message falls back to the base message.
            resourceString = (resourceXml == null) ? null : I18N.ResourceString<IQExceptionMessages.Strings>.FromXml(resourceXml);
            unformattedParameterString = ((string)(info.GetValue("unformattedParameterString", typeof(string))));
            ExceptionManager.Trace(this);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IQExceptionMessages.Strings MessageId
        {
            get
            {
                return resourceString.Item;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object[] ResourceArguments
        {
            get
            {
                return resourceString.Arguments;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string ResourceIdentifier
        {
            get
            {
                return resourceString.Item.ToString();
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string UnformattedParameterString
        {
            get
            {
                return unformattedParameterString;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override string Message
        {
            get
            {
                if (resourceString == null)
                {
                    return base.Message;
                }
                // Rebuilt on every read in the calling thread's current culture, so it can differ
                // from the text formatted in the constructor under IQExceptionMessages.Culture.
                return IQExceptionMessages.FormatString(MessageId, System.Threading.Thread.CurrentThread.CurrentCulture, ResourceArguments);
            }
        }
        
        public virtual string GetFormattedMessage(System.Globalization.CultureInfo CultureInfo)
        {
            // A null culture makes FormatString use IQExceptionMessages.Culture instead.
            return IQExceptionMessages.FormatString(MessageId, CultureInfo, ResourceArguments);
        }
        
        public override void GetObjectData(SerializationInfo info, StreamingContext context) 
        {
            if ((info == null)) 
            {
                throw new ArgumentNullException("info");
            }
            base.GetObjectData(info, context);
            // These key names must match the ones read in the serialization constructor, where
            // FromXml reverses this ToXml.
            info.AddValue("resourceString", (resourceString == null) ? null : resourceString.ToXml());
            info.AddValue("unformattedParameterString", unformattedParameterString);
        }
    }
}
