namespace LanlaNex.Platform.Utility
{
	using System;
	using LanlaNex.Platform.Exceptions;
	using LanlaNex.Platform.I18N;
	using System.ComponentModel;
	using System.Resources;
	using System.Globalization;
	using System.Runtime.Serialization;
	using System.Threading;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using LanlaNex.Platform;

	/// <summary>
	/// UtilityException provides a mechanism for generating localized exception messages.
	/// </summary>
	[Serializable()]
	[GeneratedCode("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0")]
	[DebuggerNonUserCode]
	public class UtilityException : PlatformException, IPlatformExceptionResource 
	{
		private ResourceString<UtilityExceptionMessages.Strings> resourceString;
		private string unformattedParameterString;


		/// <summary>
		/// This constructor is only intended for under the hood use in support of distributed computing and serialization.
		/// Otherwise one should be using a constructor that takes an enumerator so the inner Message property can be derived
		/// from the runtime resources.  To throw an ApplicationException without an inner exception the following code pattern is recommended.
		///
		/// throw new UtilityException(UtilityExceptionMessages.Strings.MessageArguments, partArgument1, partArgument2);
		/// </summary>
		public UtilityException() 
		{
			ExceptionManager.Trace(this);
		}

		/// <summary>
		/// Constructs a UtilityException, setting up the Message property via the correct translation from the resource and the inner exception property.
		/// </summary>
		/// <param name="innerException">The wrapped inner exception.</param>
		/// <param name="messageId">From the UtilityExceptionMessages enumeration.</param>
		/// <param name="args">An argument list of strings necessary for the corresponding message identified by the <paramref name="messageId"/>.</param>
		/// <example>
		/// This is an example of the usage of this constructor.
		/// <code>
		/// catch (NullReferenceException nullReferenceException)
		/// {
		///		throw new UtilityException(nullReferenceException, UtilityExceptionMessages.Strings.MessageArguments, partArgument1, partArgument2);
		/// }
		/// </code>
		/// </example>
		public UtilityException(Exception innerException, UtilityExceptionMessages.Strings messageId, params object[] args) 
			: base(SeverityType.Error, UtilityExceptionMessages.FormatString(messageId, UtilityExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.Utility", messageId.ToString()), innerException)
		{
			resourceString = new ResourceString<UtilityExceptionMessages.Strings>(messageId, args);
			unformattedParameterString = UtilityExceptionMessages.ResourceManager.GetString(messageId.ToString(), UtilityExceptionMessages.Culture); 

			ExceptionManager.Trace(this);
		}

		/// <summary>
		/// Constructs a UtilityException, setting up the message from the correct translation of the resource.
		/// </summary>
		/// <param name="messageId">From the UtilityExceptionMessages enumeration.</param>
		/// <param name="args">An argument list of strings necessary for the corresponding message identified by the <paramref name="messageId"/>.</param>
		/// <example>
		/// This is an example of the usage of this constructor.
		/// <code>
		/// throw new UtilityException(UtilityExceptionMessages.Strings.MessageArguments, partArgument1, partArgument2);
		/// </code>
		/// </example>
		public UtilityException(UtilityExceptionMessages.Strings messageId, params object[] args)
			: base(UtilityExceptionMessages.FormatString(messageId, UtilityExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.Utility", messageId.ToString())) 
		{
			resourceString = new ResourceString<UtilityExceptionMessages.Strings>(messageId, args);
			unformattedParameterString = UtilityExceptionMessages.ResourceManager.GetString(messageId.ToString(), UtilityExceptionMessages.Culture);

			ExceptionManager.Trace(this);
		}

		/// <summary>
		/// This constructor is only intended for under the hood use in support of distributed computing and serialization.
		/// </summary>
		/// <param name="info">The SerializationInfo that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The StreamingContext that contains contextual information about the source or destination.</param>
		protected UtilityException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}
			string resourceXml = (string)info.GetValue("resourceString", typeof(string));
			resourceString = resourceXml == null ? null : ResourceString<UtilityExceptionMessages.Strings>.FromXml(resourceXml);
			unformattedParameterString = (string)info.GetValue("unformattedParameterString", typeof(string));

			ExceptionManager.Trace(this);
		}

		/// <summary>
		/// Unique identifier for the exception message.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public UtilityExceptionMessages.Strings MessageId
		{
			get
			{
				return resourceString.Item;
			}
		}

		/// <summary>
		/// Exception message arguments.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Object[] ResourceArguments
		{
			get
			{
				return resourceString.Arguments;
			}
		}

		/// <summary>
		/// Unique identifier of the exception message.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string ResourceIdentifier
		{
			get
			{
				return resourceString.Item.ToString();
			}
		}

		/// <summary>
		/// Unformatted version of the exception message.  May contain {0} placeholders which can be substituted.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string UnformattedParameterString
		{
			get
			{
				return unformattedParameterString;
			}
		}

		/// <summary>
		/// Gets the message string for this exception.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override string Message
		{
			get
			{
				if (resourceString == null)
				{
					return base.Message;
				}
				return UtilityExceptionMessages.FormatString(MessageId, Thread.CurrentThread.CurrentCulture, ResourceArguments);
			}
		}


		/// <summary>
		/// Returns the formatted exception message for the specified culture.
		/// </summary>
		/// <param name="CultureInfo">The specific culture to apply to the formatting</param>
		/// <returns>The formatted string message for the exception in the specified culture.</returns>
		public virtual string GetFormattedMessage(CultureInfo CultureInfo)
		{
			return UtilityExceptionMessages.FormatString(MessageId, CultureInfo, ResourceArguments);
		}

		/// <summary>
		/// This method overrides the GetObjectData method in the Exception class.  It stores properties of the 
		/// UtilityException instance variable in the provided based on the info and context parameters.  
		/// The UtilityException instance variable that is passed in cannot be null.
		/// </summary>
		/// <param name="info">SerializationInfo object that contains the UtilityException serialized data.</param>
		/// <param name="context">The StreamingContext object that contains contextual information about the source or destination.</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}

			base.GetObjectData(info, context); // Serialize the base class data

			info.AddValue("resourceString", resourceString == null ? null : resourceString.ToXml());
			info.AddValue("unformattedParameterString", unformattedParameterString);
		}
	}
}
