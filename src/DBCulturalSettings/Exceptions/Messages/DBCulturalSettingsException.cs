// NOTE:  This file is machine generated;  DO NOT EDIT OR CHECK IN CHANGES
namespace LanlaNex.Platform.DBCulturalSettings.Exceptions.Messages
{
	using LanlaNex.Platform.Exceptions;

	/// <summary>
	/// This class represents local exceptions in the LanlaNex.Platform.DBCulturalSettings.Exceptions.Messages namespace
	/// </summary>
	[System.Serializable()]
	[System.Diagnostics.DebuggerNonUserCode]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0")]
	public class DBCulturalSettingsException : PlatformException, IPlatformExceptionResource
    {
		// These members must always be serlizable because marshall-by-ref boundries are possible
		private LanlaNex.Platform.I18N.ResourceString<DBCulturalSettingsExceptionMessages.Strings> resourceString;
		private string unformattedParameterString;


		#region Constructors
		/// <summary>
		/// Default constructor declaration.
		/// </summary>
		public DBCulturalSettingsException()
		{
			ExceptionManager.Trace(this);

		}

		/// <summary>
		/// Exception constructor which takes inner exception and resource messageId and its arguments
		/// and uses Culture Invariant
		/// </summary>
        public DBCulturalSettingsException(System.Exception innerException, DBCulturalSettingsExceptionMessages.Strings messageId, params object[] args)
			: base(SeverityType.Error,
					   DBCulturalSettingsExceptionMessages.FormatString(messageId, DBCulturalSettingsExceptionMessages.Culture, args),
					   PlatformException.GenerateExceptionId("LanlaNex.Platform.DBCulturalSettings.Exceptions.Messages", ((object)messageId).ToString()),
					   innerException)
		{

			resourceString = new LanlaNex.Platform.I18N.ResourceString<DBCulturalSettingsExceptionMessages.Strings>(messageId, args);
			unformattedParameterString = DBCulturalSettingsExceptionMessages.ResourceManager.GetString(((object)messageId).ToString(),DBCulturalSettingsExceptionMessages.Culture);
			ExceptionManager.Trace(this);

		}


		/// <summary>
		/// Exception constructor which takes resource messageId and its arguments
		/// and uses Culture Invariant
		/// </summary>
        public DBCulturalSettingsException(DBCulturalSettingsExceptionMessages.Strings messageId, params object[] args)

			: base(
					DBCulturalSettingsExceptionMessages.FormatString(messageId, DBCulturalSettingsExceptionMessages.Culture, args),
					PlatformException.GenerateExceptionId("LanlaNex.Platform.DBCulturalSettings.Exceptions.Messages", ((object)messageId).ToString()))
		{

			resourceString = new LanlaNex.Platform.I18N.ResourceString<DBCulturalSettingsExceptionMessages.Strings>(messageId, args);
			unformattedParameterString = DBCulturalSettingsExceptionMessages.ResourceManager.GetString(((object)messageId).ToString(),DBCulturalSettingsExceptionMessages.Culture);
			ExceptionManager.Trace(this);

		}


		/// <summary>
		/// Constructor needed for serialization 
		/// when exception propogated from a remoting server to the client. 
		/// </summary>
		protected DBCulturalSettingsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{

			if (info == null)
			{
				throw new System.ArgumentNullException("info");
			}

			string resourceXml = (string)info.GetValue("resourceString", typeof(string));
			resourceString = resourceXml == null ? null : LanlaNex.Platform.I18N.ResourceString<DBCulturalSettingsExceptionMessages.Strings>.FromXml(resourceXml);
			unformattedParameterString = (string)info.GetValue("unformattedParameterString", typeof(string)); 
			ExceptionManager.Trace(this);

		}
		#endregion


		///<summary>Resource identifier</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public DBCulturalSettingsExceptionMessages.Strings MessageId
		{
			get
			{
				return resourceString.Item;
			}
		}

		///<summary>Resource arguments</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public object[] ResourceArguments
		{
			get
			{
				return resourceString.Arguments;
			}
		}

		///<summary>Resource identifier</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string ResourceIdentifier
		{
			get
			{
				return ((object)resourceString.Item).ToString();
			}
		}

		///<summary>Unformatted parameter string</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string UnformattedParameterString
		{
			get
			{
				return unformattedParameterString;
			}
		}

		/// <summary>
		///	Message (overriden) 
		/// Fromats a message based on resources, and arguments.  A default culture info is used here.
		/// If a language neutral message string is required use GetUnformattedMessage()
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public override string Message
		{
			get
			{
				if (resourceString == null)
				{
					return base.Message;
				}
                return DBCulturalSettingsExceptionMessages.FormatString(MessageId, System.Threading.Thread.CurrentThread.CurrentCulture, ResourceArguments);
			}
		}
		
		/// <summary>
		/// Fromats a message based on resources, and arguments using the supplied Culture info.
		/// </summary>
		public virtual string GetFormattedMessage(System.Globalization.CultureInfo CultureInfo)
		{
			return DBCulturalSettingsExceptionMessages.FormatString(MessageId, CultureInfo, ResourceArguments);
		}



		#region Overrides
		/// <summary>
		/// GetObjectData required for serializing the object.
		/// </summary>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			if (info == null)
			{
				throw new System.ArgumentNullException("info");
			}

			base.GetObjectData(info, context);

			info.AddValue("resourceString", resourceString == null ? null : resourceString.ToXml());
			info.AddValue("unformattedParameterString", (object)unformattedParameterString);
		}




		#endregion
	}

}
