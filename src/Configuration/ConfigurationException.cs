using System;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Text;
using System.Configuration;
using System.Web;
using System.Threading;
using LanlaNex.Platform.I18N;
using LanlaNex.Platform.Exceptions;
using LanlaNex.Platform;


namespace LanlaNex.Platform.Configuration
{
    /// <summary>
    /// This exception represent an error associated with the LanlaNex Clinical 
    /// application
    /// </summary>
    /// <seealso cref="LanlaNex.Platform.Exceptions.PlatformException" />
    [Serializable()]
    [DebuggerNonUserCode()]
    [GeneratedCodeAttribute("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0")]
    public class ConfigurationException : PlatformException, IPlatformExceptionResource
    {
        private ResourceString<ConfigurationExceptionMessages.Strings> resourceString;
        private string unformattedParameterString;
        #region constructors
        /// <summary>
        /// Initializes a new instance of the ConfigurationException class.
        /// </summary>
        public ConfigurationException()
            : base()
        {
            ExceptionManager.Trace(this);
        }
        /// <summary>
        /// Initializes a new instance of the ConfigurationException class.
        /// </summary>
        /// <param name="innerException">The internal Exception </param>
        /// <param name="messageId">The ConfigurationExceptionMessages.Strings corresponding to the Exception Text</param>
        /// <param name="args">The resource string parameters</param>
        public ConfigurationException(Exception innerException, ConfigurationExceptionMessages.Strings messageId , params Object[] args)
            : base(SeverityType.Error, ConfigurationExceptionMessages.FormatString(messageId, ConfigurationExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.Configuration", messageId.ToString()), innerException)
        {
            this.resourceString = new ResourceString<ConfigurationExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = ConfigurationExceptionMessages.ResourceManager.GetString(messageId.ToString(), ConfigurationExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        /// <summary>
        /// Initializes a new instance of the ConfigurationException class.
        /// </summary>
        /// <param name="messageId">The ConfigurationExceptionMessages.Strings resource to put as the message</param>
        /// <param name="args">Arguments to format the resource with</param>
        public ConfigurationException(ConfigurationExceptionMessages.Strings messageId , params Object[] args)
            : base(ConfigurationExceptionMessages.FormatString(messageId, ConfigurationExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.Configuration", messageId.ToString()))
        {
            this.resourceString = new ResourceString<ConfigurationExceptionMessages.Strings>(messageId, args);
            this.unformattedParameterString = ConfigurationExceptionMessages.ResourceManager.GetString(messageId.ToString(), ConfigurationExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        #endregion constructors
        #region serialization constructor
        /// <summary>
        /// Initializes a new instance of the ConfigurationException class.
        /// </summary>
        /// <param name="info">the serialization info structure</param>
        /// <param name="context">the serialization context</param>
        protected ConfigurationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null) 
            {
                throw new ArgumentNullException("info");
            }
            string resourceXml = (string) (info.GetValue("resourceString", typeof(string)));
            resourceString = resourceXml == null ? null : ResourceString<ConfigurationExceptionMessages.Strings>.FromXml(resourceXml);
            unformattedParameterString = (string) (info.GetValue("unformattedParameterString", typeof(string)));
        ExceptionManager.Trace(this);
        }
        #endregion serialization constructor
        #region properties
        /// <summary>
        /// The 'MessageId' property.
        /// </summary>
        /// <value>MessageId is a ConfigurationExceptionMessages.String that contains the resource identifier for the Exception message.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ConfigurationExceptionMessages.Strings MessageId
        {
            get
            {
                return this.resourceString.Item;
            }
        }
        /// <summary>
        /// The 'ResourceArguments' property.
        /// </summary>
        /// <value>ResourceArguments returns an object array containing the original, unformatted arguments.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object[] ResourceArguments
        {
            get
            {
                return this.resourceString.Arguments;
            }
        }
        /// <summary>
        /// The 'ResourceIdentifier' property.
        /// </summary>
        /// <value>ResourceIdentifier is a string that contains the resource identifier for the Exception message.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string ResourceIdentifier
        {
            get
            {
                return this.resourceString.Item.ToString();
            }
        }
        /// <summary>
        /// The 'UnformattedParameterString' property.
        /// </summary>
        /// <value>UnformattedParameterString returns the unformatted string for display when localization is used.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string UnformattedParameterString
        {
            get
            {
                return this.unformattedParameterString;
            }
        }
        /// <summary>
        /// The 'Message' property.
        /// </summary>
        /// <value>Message is a string that contains the localized Message portion of the exception.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override string Message
        {
            get
            {
                if (this.resourceString == null)
                {
                    return base.Message;
                }
                return ConfigurationExceptionMessages.FormatString(this.MessageId, System.Threading.Thread.CurrentThread.CurrentCulture, this.ResourceArguments);
            }
        }
        #endregion properties
        #region public methods
        /// <summary>
        /// Method to get message formatted in a particular culture.
        /// </summary>
        /// <param name="CultureInfo">The culture to use to format the message.</param>
        /// <returns>A string that contains the fully formatted message.</returns>
        public virtual string GetFormattedMessage(System.Globalization.CultureInfo CultureInfo)
        {
            return ConfigurationExceptionMessages.FormatString(this.MessageId, CultureInfo, this.ResourceArguments);
        }
        /// <summary>
        /// Serialization function.
        /// </summary>
        /// <param name="info">The serialization information structure.</param>
        /// <param name="context">The streaming context.</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            base.GetObjectData(info, context);

            info.AddValue("resourceString", resourceString == null ? null : resourceString.ToXml());
            info.AddValue("unformattedParameterString", unformattedParameterString);
        }
        #endregion public methods
    }
}
