namespace LanlaNex.Platform.Locator.Exceptions
{
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;

    using System.CodeDom.Compiler;
    using LanlaNex.Platform.Exceptions;
    using LanlaNex.Platform.I18N;


    /// <summary>
    /// Strongly-typed and parameterized exception messages.
    /// </summary>
    /// <remarks>
    /// This class is used by the <see cref="LocatorException"/> class to look up resource strings for  exception
    /// messages.
    /// </remarks>
    [GeneratedCode("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
    public class LocatorExceptionMessages {

        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal LocatorExceptionMessages() {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanlaNex.Platform.Resources.LocatorException", typeof(LocatorException).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Determines the culture information to be used when loading resource
        /// strings.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Looks up the localized AssemblyNotFound string.
        /// </summary>
        public static string AssemblyNotFound {
            get {
                return ResourceManager.GetString("AssemblyNotFound", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up the localized SectionNotFound string.
        /// </summary>
        public static string SectionNotFound {
            get {
                return ResourceManager.GetString("SectionNotFound", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up the localized TypeNotFound string.
        /// </summary>
        public static string TypeNotFound {
            get {
                return ResourceManager.GetString("TypeNotFound", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up the localized UnknownFailure string.
        /// </summary>
        public static string UnknownFailure {
            get {
                return ResourceManager.GetString("UnknownFailure", resourceCulture);
            }
        }

        /// <summary>
        /// Format and return the localized AssemblyNotFound string.
        /// </summary>
        public static string AssemblyNotFoundFormat(object arg0) {
            return string.Format(resourceCulture, AssemblyNotFound, arg0);
        }

        /// <summary>
        /// Format and return the localized SectionNotFound string.
        /// </summary>
        public static string SectionNotFoundFormat(object arg0, object arg1) {
            return string.Format(resourceCulture, SectionNotFound, arg0, arg1);
        }

        /// <summary>
        /// Format and return the localized TypeNotFound string.
        /// </summary>
        public static string TypeNotFoundFormat(object arg0, object arg1) {
            return string.Format(resourceCulture, TypeNotFound, arg0, arg1);
        }

        /// <summary>
        /// Format and return the localized UnknownFailure string.
        /// </summary>
        public static string UnknownFailureFormat(object arg0) {
            return string.Format(resourceCulture, UnknownFailure, arg0);
        }

        public enum Strings {

            AssemblyNotFound=0,

            SectionNotFound=1,

            TypeNotFound=2,

            UnknownFailure=3,
        }

        public static string DeserializeString(string resource,  global::System.Globalization.CultureInfo culture) {
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ResourceString<LocatorExceptionMessages.Strings>));
            System.IO.StringReader reader = new System.IO.StringReader(resource);

            try {
                ResourceString<LocatorExceptionMessages.Strings> serialized = ((ResourceString<LocatorExceptionMessages.Strings>)(serializer.Deserialize(reader)));
                return LocatorExceptionMessages.FormatString(serialized.Item, culture, serialized.Arguments);
            }
            finally {
                reader.Dispose();
            }
        }

        /// <summary>
        /// Formats a resource string based on the supplied arguments.
        /// </summary>
        /// <param name="resource">
        /// A <see cref="LocatorExceptionMessages.Strings"/> representing the resource identifier.
        /// </param>
        /// <param name="culture">
        /// A <see cref="Globalization.CultureInfo"/> determining which locale to use for the resource
        /// string.
        /// </param>
        /// <param name="args">
        /// Parameters to pass to the resource string.
        /// </param>
        /// <remarks>
        /// The resource string associated with the given identifier is retrieved and used as a format
        /// string. The resource string is then passed to the 
        /// FormatString(string,CultureInfo,params object[]) method which performs the actual
        /// formatting.
        /// </remarks>
        /// <returns>
        /// The formatted resource string.
        /// </returns>
        public static string FormatString(LocatorExceptionMessages.Strings resource,  global::System.Globalization.CultureInfo culture, params object[] args)
        {
            global::System.Globalization.CultureInfo cultureToUse = LocatorExceptionMessages.resourceCulture;
            try
            {
                if (culture != null)
                {
                    cultureToUse = culture;
                }
                return string.Format(cultureToUse, LocatorExceptionMessages.ResourceManager.GetString(resource.ToString(), cultureToUse), args);
            }
            catch (FormatException)
            {
                return LocatorExceptionMessages.ResourceManager.GetString(resource.ToString(), cultureToUse);
            }
            catch (Exception)
            {
                return string.Format(cultureToUse, "Failed to load resource {0}", resource.ToString());
            }
        }


        public static string SerializeString(LocatorExceptionMessages.Strings resource, params  object[] args) {
            ResourceString<LocatorExceptionMessages.Strings> temp = new ResourceString<LocatorExceptionMessages.Strings>(resource, args);
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ResourceString<LocatorExceptionMessages.Strings>));
            System.IO.StringWriter writer = new System.IO.StringWriter();

            try {
                serializer.Serialize(writer, temp);
                return writer.ToString();
            }
            finally {
                writer.Dispose();
            }
        }
    }


    #region Exception Class

    /// <summary>
    /// <para>LocatorException</para>
    /// <para>Namespace: LanlaNex.Platform.Locator.Exceptions</para>
    /// </summary>
    #region LocatorExceptionMessages Funny Links
    /// <seealso cref="LocatorExceptionMessages"/>
    /// <seealso cref="LocatorException"/>
    /// <seealso cref="LanlaNex.Platform.Locator.Exceptions"/>
    #endregion
    
    #region LocatorException Doc Comment

    /// <summary>
    /// <para>This is the LocatorException Class.</para>
    /// <preliminary/>
    /// </summary>
    /// 
    /// <para>Namespace: LanlaNex.Platform.Locator.Exceptions</para>
    /// <seealso cref="LocatorExceptionMessages"/>
    /// <seealso cref="LocatorException"/>
    /// <seealso cref="LanlaNex.Platform.Locator.Exceptions"/>

    #endregion

    [Serializable]
    [DebuggerNonUserCode]
    [GeneratedCode("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0")]
    public class LocatorException : PlatformException, IPlatformExceptionResource
    {
    	#region Fields
    	
    	private ResourceString<LocatorExceptionMessages.Strings> resourceString;
    	private string unformattedParameterString;
    	
    	#endregion Fields
    	
    	#region Constructors
        public LocatorException() : base()
        {
            ExceptionManager.Trace(this);
        }
        
        public LocatorException(Exception innerException, LocatorExceptionMessages.Strings messageId, params object[] args) : base(SeverityType.Error, LocatorExceptionMessages.FormatString(messageId, LocatorExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.Locator.Exceptions", messageId.ToString()), innerException)
        {
			this.resourceString = new ResourceString<LocatorExceptionMessages.Strings>(messageId, args);
			this.unformattedParameterString = LocatorExceptionMessages.ResourceManager.GetString(messageId.ToString(), LocatorExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        public LocatorException(LocatorExceptionMessages.Strings messageId, params object[] args) : base(LocatorExceptionMessages.FormatString(messageId, LocatorExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.Locator.Exceptions", messageId.ToString()))
        {
			this.resourceString = new ResourceString<LocatorExceptionMessages.Strings>(messageId, args);
			this.unformattedParameterString = LocatorExceptionMessages.ResourceManager.GetString(messageId.ToString(), LocatorExceptionMessages.Culture);
            ExceptionManager.Trace(this);
        }
        
        protected LocatorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            if ((info == null))
            {
                throw new ArgumentNullException("info");
            }
            
            string resourceXml = (string)info.GetValue("resourceString", typeof(string));
            this.resourceString = resourceXml == null ? null : ResourceString<LocatorExceptionMessages.Strings>.FromXml(resourceXml);
            this.unformattedParameterString = ((string)(info.GetValue("unformattedParameterString", typeof(string))));
            ExceptionManager.Trace(this);
        }
    	#endregion Constructors
            
        #region Properties
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public LocatorExceptionMessages.Strings MessageId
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
				return LocatorExceptionMessages.FormatString(this.MessageId, System.Threading.Thread.CurrentThread.CurrentCulture, this.ResourceArguments);
			}
		}
        #endregion Properties
        
        #region Methods
        
        public virtual string GetFormattedMessage(System.Globalization.CultureInfo CultureInfo)
        {
			return LocatorExceptionMessages.FormatString(this.MessageId, CultureInfo, this.ResourceArguments);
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
