#pragma warning disable 1591
#pragma warning disable 1587
#pragma warning disable 1573 // Disable warnings caused by missing /// comments for parameters


namespace LanlaNex.Platform.ConfigurableObjectCreation.Exceptions.Messages
{
	using System;

	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanlaNex.Platform.Tools.ExceptionCodeGenerator", "1.5.252.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute]
	public class ClassFactoryException : PlatformException, LanlaNex.Platform.Exceptions.IPlatformExceptionResource
	{
		private LanlaNex.Platform.I18N.ResourceString<ClassFactoryExceptionMessages.Strings> resourceString;
		private string unformattedParameterString;

		public ClassFactoryException()
		{
			ExceptionManager.Trace(this);
		}


		public ClassFactoryException(Exception innerException, ClassFactoryExceptionMessages.Strings messageId, params object[] args)
			: base(SeverityType.Error, ClassFactoryExceptionMessages.FormatString(messageId, ClassFactoryExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.ConfigurableObjectCreation.Exceptions.Messages", messageId.ToString()), innerException)
		{
			resourceString = new LanlaNex.Platform.I18N.ResourceString<ClassFactoryExceptionMessages.Strings>(messageId, args);

			this.unformattedParameterString = ClassFactoryExceptionMessages.ResourceManager.GetString(messageId.ToString(), ClassFactoryExceptionMessages.Culture);
			ExceptionManager.Trace(this);
		}


		public ClassFactoryException(ClassFactoryExceptionMessages.Strings messageId, params object[] args)
			: base(ClassFactoryExceptionMessages.FormatString(messageId, ClassFactoryExceptionMessages.Culture, args), PlatformException.GenerateExceptionId("LanlaNex.Platform.ConfigurableObjectCreation.Exceptions.Messages", messageId.ToString()))
		{
			resourceString = new LanlaNex.Platform.I18N.ResourceString<ClassFactoryExceptionMessages.Strings>(messageId, args);

			this.unformattedParameterString = ClassFactoryExceptionMessages.ResourceManager.GetString(messageId.ToString(), ClassFactoryExceptionMessages.Culture);
			ExceptionManager.Trace(this);
		}

		protected ClassFactoryException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}

			string resourceXml = (string)info.GetValue("resourceString", typeof(string));
			resourceString = resourceXml == null ? null : LanlaNex.Platform.I18N.ResourceString<ClassFactoryExceptionMessages.Strings>.FromXml(resourceXml);
			unformattedParameterString = (string) info.GetValue("unformattedParameterString", typeof(string));

			ExceptionManager.Trace(this);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ClassFactoryExceptionMessages.Strings MessageId
		{
			get
			{
				return resourceString.Item;
			}

		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public object[] ResourceArguments
		{
			get
			{
				return resourceString.Arguments;
			}
		}
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string ResourceIdentifier
		{
			get
			{
				return resourceString.Item.ToString();
			}
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string UnformattedParameterString
		{
			get
			{
				return unformattedParameterString;
			}

		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public override string Message
		{
			get
			{
				if (resourceString == null)
				{
					return base.Message;
				}
				return ClassFactoryExceptionMessages.FormatString(MessageId, System.Threading.Thread.CurrentThread.CurrentCulture, this.ResourceArguments);
			}
		}

		public virtual string GetFormattedMessage( System.Globalization.CultureInfo CultureInfo )
		{
			return ClassFactoryExceptionMessages.FormatString(MessageId, CultureInfo , this.ResourceArguments);
		}

		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			if (info == null)
			{
				throw new ArgumentNullException("info");
			}

			base.GetObjectData(info, context);
			info.AddValue("resourceString", resourceString == null ? null : resourceString.ToXml());
			info.AddValue("unformattedParameterString", unformattedParameterString);
		}
	}

}
#pragma warning restore 1591
#pragma warning restore 1587
#pragma warning restore 1573
