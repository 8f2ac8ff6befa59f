namespace LanlaNex.Platform.Security.Exceptions.Messages
{
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;

    using System.CodeDom.Compiler;
    using LanlaNex.Platform.Exceptions;
    using LanlaNex.Platform.I18N;
    
    #region Exception Class

    /// <summary>
    /// <para>SecurityException</para>
    /// <para>Namespace: LanlaNex.Platform.Security.Exceptions.Messages</para>
    /// </summary>
    #region SecurityExceptionMessages Funny Links
    /// <seealso cref="SecurityExceptionMessages"/>
    /// <seealso cref="SecurityException"/>
    /// <seealso cref="LanlaNex.Platform.Security.Exceptions.Messages"/>
    #endregion
    
    #region SecurityException Doc Comment

    /// <summary>
    /// <para>This is the SecurityException Class.</para>
    /// <preliminary/>
    /// </summary>
    /// 
    /// <para>Namespace: LanlaNex.Platform.Security.Exceptions.Messages</para>
    /// <seealso cref="SecurityExceptionMessages"/>
    /// <seealso cref="SecurityException"/>
    /// <seealso cref="LanlaNex.Platform.Security.Exceptions.Messages"/>

    #endregion

    [Serializable]
    [DebuggerNonUserCode]
    [GeneratedCode("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0")]
    public class SecurityException : PlatformException, IPlatformExceptionResource
    {
    	#region Fields
    	
    	private ResourceString<SecurityExceptionMessages.Strings> resourceString;
    	private string unformattedParameterString;
    	
    	#endregion Fields
    	
    	#region Constructors
        public SecurityException() : base()
        {
            ExceptionManager.Trace(this);
        }
        
        public SecurityException(Exception innerException, SecurityExceptionMessages.Strings messageId, params object[] args) : base(SeverityType.Error, SecurityExceptionMessages.FormatString(messageId, SecurityExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.Security.Exceptions.Messages", messageId.ToString()), innerException)
        {
			this.resourceString = new ResourceString<SecurityExceptionMessages.Strings>(messageId, args);
			this.unformattedParameterString = SecurityExceptionMessages.ResourceManager.GetString(messageId.ToString(), SecurityExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        public SecurityException(SecurityExceptionMessages.Strings messageId, params object[] args) : base(SecurityExceptionMessages.FormatString(messageId, SecurityExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.Security.Exceptions.Messages", messageId.ToString()))
        {
			this.resourceString = new ResourceString<SecurityExceptionMessages.Strings>(messageId, args);
			this.unformattedParameterString = SecurityExceptionMessages.ResourceManager.GetString(messageId.ToString(), SecurityExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        protected SecurityException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            if ((info == null))
            {
                throw new ArgumentNullException("info");
            }
            
            string resourceXml = (string)info.GetValue("resourceString", typeof(string));
            this.resourceString = resourceXml == null ? null : ResourceString<SecurityExceptionMessages.Strings>.FromXml(resourceXml);
            this.unformattedParameterString = ((string)(info.GetValue("unformattedParameterString", typeof(string))));
            ExceptionManager.Trace(this);
        }
    	#endregion Constructors
            
        #region Properties
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SecurityExceptionMessages.Strings MessageId
		{
			get
			{
				return this.resourceString.Item;
			}
		}
		
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object[] ResourceArguments
		{
			get
			{
				return this.resourceString.Arguments;
			}
		}
		
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string ResourceIdentifier
		{
			get
			{
				return this.resourceString.Item.ToString();
			}
		}
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string UnformattedParameterString
		{
			get
			{
				return this.unformattedParameterString;
			}
		}
		
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override string Message 
		{
			get
			{
				if (this.resourceString == null)
				{
					return base.Message;
				}
				return SecurityExceptionMessages.FormatString(this.MessageId, System.Threading.Thread.CurrentThread.CurrentCulture, this.ResourceArguments);
			}
		}
        #endregion Properties
        
        #region Methods
        
        public virtual string GetFormattedMessage(System.Globalization.CultureInfo CultureInfo)
        {
			return SecurityExceptionMessages.FormatString(this.MessageId, CultureInfo, this.ResourceArguments);
		}
		
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId="0", Justification="Calling the base.GetObjectData method will perform parameter validation.")]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if ((info == null))
            {
                throw new ArgumentNullException("info");
            }
            base.GetObjectData(info, context);
            info.AddValue("resourceString", this.resourceString == null ? null : this.resourceString.ToXml());
            info.AddValue("unformattedParameterString", this.unformattedParameterString);
        }
        #endregion Methods
    }

    #endregion Exception Class

}
