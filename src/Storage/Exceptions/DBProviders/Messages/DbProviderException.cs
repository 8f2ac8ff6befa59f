namespace LanlaNex.Platform.Storage.Exceptions.DBProviders.Messages
{
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Threading;
    using System.Resources;
    using System.Security.Principal;
    using global::LanlaNex.Platform.Exceptions;
    using global::LanlaNex.Platform.Utility;
    using global::LanlaNex.Platform.I18N;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Globalization;

    /// <summary>
	/// Exception raised by the database providers.
	/// </summary>
    [GeneratedCode("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0")]
    [DebuggerNonUserCode()]
    [Serializable()]
    public class DbProviderException : PlatformException, IPlatformExceptionResource
    {
        private ResourceString<DbProviderExceptionMessages.Strings> resourceString;
        private string unformattedParameterString;

        /// <summary>Initializes a new instance of the <see cref="DbProviderException"/> class.</summary>
        /// <remarks> 
        /// When publishing an assembly, use this method of exception instantiation if you wish the
        /// exception message to be resolvable through the topic 
        /// <see href="23D7359C-3119-4a81-B1DF-F55E2079ABCB.htm">The 
        /// LanlaNex.Platform.Exceptions.PlatformException Subclass Has Failed to Load</see> if the generated resources dll
        /// has not been included in the release.
        /// </remarks> 
        public DbProviderException() : base()
        {
            ExceptionManager.Trace(this);
        }

        /// <summary>Initializes a new instance of the <see cref="DbProviderException"/> class.</summary>
        /// <remarks> 
        /// When publishing an assembly, use this method of exception instantiation if you wish the
        /// exception message to be resolvable through the topic 
        /// <see href="23D7359C-3119-4a81-B1DF-F55E2079ABCB.htm">The 
        /// LanlaNex.Platform.Exceptions.PlatformException Subclass Has Failed to Load</see> if the generated resources dll
        /// has not been included in the release.
        /// </remarks> 
        public DbProviderException(System.Exception innerException, DbProviderExceptionMessages.Strings messageId, params object[] args)
            : base(
			SeverityType.Error, 
			DbProviderExceptionMessages.FormatString(messageId,  DbProviderExceptionMessages.Culture, args), 
			PlatformException.GenerateExceptionId(@"LanlaNex.Platform.Storage.Exceptions.DBProviders.Messages", messageId.ToString()), 
			innerException)
        {
            resourceString = new ResourceString<DbProviderExceptionMessages.Strings>(messageId, args);
            unformattedParameterString = DbProviderExceptionMessages.ResourceManager.GetString(messageId.ToString(), DbProviderExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }

        /// <summary>Initializes a new instance of the <see cref="DbProviderException"/> class.</summary>
        /// <remarks> 
        /// When publishing an assembly, use this method of exception instantiation if you wish the
        /// exception message to be resolvable through the topic 
        /// <see href="23D7359C-3119-4a81-B1DF-F55E2079ABCB.htm">The 
        /// LanlaNex.Platform.Exceptions.PlatformException Subclass Has Failed to Load</see> if the generated resources dll
        /// has not been included in the release.
        /// </remarks> 
        public DbProviderException(DbProviderExceptionMessages.Strings messageId, params object[] args)
            : base(
			DbProviderExceptionMessages.FormatString(messageId, DbProviderExceptionMessages.Culture, args), 
			PlatformException.GenerateExceptionId(@"LanlaNex.Platform.Storage.Exceptions.DBProviders.Messages", messageId.ToString()))
        {
            resourceString = new ResourceString<DbProviderExceptionMessages.Strings>(messageId, args);
            unformattedParameterString = DbProviderExceptionMessages.ResourceManager.GetString(messageId.ToString(), DbProviderExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }

        /// <exclude />
        /// <summary>
        /// Initializes a new instance of the <see cref="DbProviderException"/> class
        /// that is serializable.
        /// </summary>
		/// <param name="info">
        /// The <see cref="T:System.Runtime.Serialization.SerializationInfo" />
        /// that holds the serialized object data about the exception being thrown.
        /// </param>
        /// <param name="context">
        /// The <see cref="T:System.Runtime.Serialization.StreamingContext" />
        /// that contains contextual information about the source or destination.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="info"/> is <b>null</b>.
        /// </exception>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected DbProviderException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            string resourceXml = (string)info.GetValue("resourceString", typeof(string));
            resourceString = resourceXml == null ? null : ResourceString<DbProviderExceptionMessages.Strings>.FromXml(resourceXml);
            unformattedParameterString = (string)info.GetValue("unformattedParameterString", typeof(string));
            ExceptionManager.Trace(this);
        }

        #region IResource implementation
        /// <summary>
        /// Gets the resource identifier of this
        /// <see cref="Message"/>.
        /// </summary>
        /// <value>
        /// A formatting string contained in the Messages table in the
        /// generated assembly's resources, as selected by the current culture.
        /// </value>
        /// <remarks>
        /// <para>
        /// The formatting string is formatted by the
        /// <see cref="LanlaNex.Platform.I18N.ResourceString&lt;T&gt;.FormatString"/>
        /// method in accordance with the rules described by the
        /// <see cref="O:LanlaNex.Platform.Utility.String.Format">
        /// String.Format</see> method.
        /// </para>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public DbProviderExceptionMessages.Strings MessageId
        {
            get
            {
                return resourceString.Item;
            }
        }

        /// <summary>Gets the arguments of this exception in their raw form.</summary>
        /// <value>An array of objects that provide data relevant to this exception.</value>
        /// <remarks>
        /// <para>
        /// Typically, the values returned in the array for <b>ResourceArguments</b> 
        /// are those values passed to the constructor. 
        /// </para>
        /// <para>
        /// Elements of the array may refer to objects located within the 
        /// scope of a particular application domain. Therefore, this field 
        /// should not be used outside that application domain in which 
        /// this <b>PlatformException</b> subclass was created.
        /// </para>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object[] ResourceArguments
        {
            get
            {
                return resourceString.Arguments;
            }			
        }

        /// <summary>
        /// Gets the resource identifier for this <see cref="PlatformException"/> subclass.
        /// </summary>
        /// <remarks>The resource identifier identifies the fixed string in the 
        /// resource DLL that provides a message for this exception.
        /// </remarks>
        /// <example>The following example indicates how the <see cref="ResourceIdentifier"/>
        /// may be used to literalize this exception's <see cref="UnformattedParameterString">unformatted parameter string</see>.
        /// <code language="CS" title="Here retrieving the resource string.">
        ///    DbProviderException pe = new DbProviderException();
        ///    string resourceId = pe.ResourceIdentifier;
        ///    string parameterString = DbProviderExceptionMessages.ResourceManager.GetString(resourceId, pe.Culture);
        /// </code>
        /// </example>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string ResourceIdentifier
        {
            get
            {
                return resourceString.Item.ToString();
            }
        }

        /// <summary>
        /// Gets the unformatted parameter string for this <see cref="DbProviderException"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string UnformattedParameterString 
        {
            get 
            {
                return unformattedParameterString;
            }
        }
        #endregion IResource implementation
		
        /// <summary>
        /// Gets a description of this <see cref="DbProviderException"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// A formatting string contained in the Messages table in the
        /// generated assembly's resources, as selected by the current 
        /// culture, is gathered by the platform.
        /// </para>
        /// <para>
        /// The formatting string is formatted by the
        /// <see cref="LanlaNex.Platform.I18N.ResourceString&lt;T&gt;.FormatString"/>
        /// method in accordance with the rules described by the
        /// <see cref="O:LanlaNex.Platform.Utility.String.Format">
        /// String.Format</see> method.
        /// </para>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public override string Message
        {
            get
            {
                // Format the localized string message using this exception's
                // message identifier, formatted with this exceptions
                // resource arguments.
                if (resourceString == null)
                {
                    return base.Message;
                }
                return DbProviderExceptionMessages.FormatString(MessageId, System.Threading.Thread.CurrentThread.CurrentCulture, ResourceArguments);
            }
        }

        /// <summary>
        /// Returns the formatted message for this <see cref="DbProviderException"/>, according
        /// to the specified culture.
        /// </summary>
        /// <param name="CultureInfo">Culture used in the message lookup.</param>
        /// <returns>
        /// A localized string message within this exception containing data 
        /// held within this message.
        /// </returns>
        /// <remarks>
        /// Whereas the Message property formats messages according to the culture
        /// set for the current thread, this method formats according to the 
        /// culture parameter.
        /// </remarks>
        public virtual string GetFormattedMessage(CultureInfo CultureInfo)
        {
            return DbProviderExceptionMessages.FormatString(MessageId, CultureInfo, ResourceArguments);
        }

        /// <summary>Configures the exception to be serializable.</summary>
        /// <remarks>
        /// <para>
        /// This method supports the .NET Framework infrastructure and is not intended
        /// to be called directly from your code.
        /// </para>
        /// </remarks>
        /// <param name="info">Contextual information.</param>
        /// <param name="context">Contextual environment.</param>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            if (info == null)
            {
                throw new System.ArgumentNullException("info");
            }
            base.GetObjectData(info, context);
            info.AddValue("resourceString", resourceString == null ? null : resourceString.ToXml());
            info.AddValue("unformattedParameterString", unformattedParameterString);
        }
    }
}
