// NOTE:  This file is machine generated;  DO NOT EDIT OR CHECK IN CHANGES
namespace LanlaNex.Platform.DBCulturalSettings.Exceptions.Messages
{
    using System;

	/// <summary>
	/// This class represents local exception messages in the LanlaNex.Platform.DBCulturalSettings.Exceptions.Messages namespace.
	/// 
	/// Use DeserializeString, SerializeString, and FormatString instead of accessing
	/// ResourceManager.GetString directly.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
	public class DBCulturalSettingsExceptionMessages
    {
		private static System.Resources.ResourceManager resourceMan;
		private static System.Globalization.CultureInfo resourceCulture;

		internal DBCulturalSettingsExceptionMessages()
		{
		}

		/// <summary>Message resource identifiers.</summary>
		public enum Strings
		{
			/// <summary>Resource identifier for ErrorDescription</summary>
			ErrorDescription,

			/// <summary>Resource identifier for HttpContextDoesNotExist</summary>
			HttpContextDoesNotExist,

			/// <summary>Resource identifier for MissingDBSortGroup</summary>
			MissingDBSortGroup,

			/// <summary>Resource identifier for NullValueFound</summary>
			NullValueFound,

			/// <summary>Resource identifier for ReadingSystemSettingsException</summary>
			ReadingSystemSettingsException,

			/// <summary>Resource identifier for UnexpectedException</summary>
			UnexpectedException,

		}

		/// <summary>Message resource manager.</summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new System.Resources.ResourceManager("LanlaNex.Platform.Resources.DBCulturalSettingsException", typeof(DBCulturalSettingsException).Assembly);
				}

				return resourceMan;
			}
		}

		/// <summary>
		/// Gets or sets the culture used in resource lookup. If null, the debug assert localized text will be used.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public static System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		/// <summary>The formatted string of message identifier ErrorDescription.</summary>
		public static string ErrorDescription
		{
			get
			{
				return ResourceManager.GetString("ErrorDescription", resourceCulture);
			}
		}

		/// <summary>The formatted string of message identifier HttpContextDoesNotExist.</summary>
		public static string HttpContextDoesNotExist
		{
			get
			{
				return ResourceManager.GetString("HttpContextDoesNotExist", resourceCulture);
			}
		}

		/// <summary>The formatted string of message identifier MissingDBSortGroup.</summary>
		public static string MissingDBSortGroup
		{
			get
			{
				return ResourceManager.GetString("MissingDBSortGroup", resourceCulture);
			}
		}

		/// <summary>The formatted string of message identifier NullValueFound.</summary>
		public static string NullValueFound
		{
			get
			{
				return ResourceManager.GetString("NullValueFound", resourceCulture);
			}
		}

		/// <summary>The formatted string of message identifier ReadingSystemSettingsException.</summary>
		public static string ReadingSystemSettingsException
		{
			get
			{
				return ResourceManager.GetString("ReadingSystemSettingsException", resourceCulture);
			}
		}

		/// <summary>The formatted string of message identifier UnexpectedException.</summary>
		public static string UnexpectedException
		{
			get
			{
				return ResourceManager.GetString("UnexpectedException", resourceCulture);
			}
		}

		/// <summary>The formatted string of resource identifier MissingDBSortGroup.</summary>
		public static string MissingDBSortGroupFormat(object arg0)
		{
			return string.Format(resourceCulture, MissingDBSortGroup, arg0);
		}

		/// <summary>The formatted string of resource identifier ReadingSystemSettingsException.</summary>
		public static string ReadingSystemSettingsExceptionFormat(object arg0, object arg1)
		{
			return string.Format(resourceCulture, ReadingSystemSettingsException, arg0, arg1);
		}

		/// <summary>
		/// Returns the formatted message for specified resource and culture info.
		/// </summary>
		public static string DeserializeString(string resource, System.Globalization.CultureInfo culture)
		{
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(LanlaNex.Platform.I18N.ResourceString<Strings>));

			using (System.IO.StringReader reader = new System.IO.StringReader(resource))
			{
				LanlaNex.Platform.I18N.ResourceString<Strings> item = (LanlaNex.Platform.I18N.ResourceString<Strings>)serializer.Deserialize(reader);
				return FormatString(item.Item, culture, item.Arguments);
			}
		}

		/// <summary>
		/// Returns a formatted message for the specified resource and culture info
		/// </summary>
		public static string FormatString(Strings resource, System.Globalization.CultureInfo culture, params object[] args)
		{
			System.Globalization.CultureInfo originalCulture = resourceCulture;
			try
			{
                System.Diagnostics.Debug.Assert(resource != null);

				if (culture != null)
				{
					originalCulture = culture;
				}

				return System.String.Format(originalCulture, ResourceManager.GetString(((object)resource).ToString(), originalCulture), args);
			}
			catch (System.FormatException)
			{
				return ResourceManager.GetString(((object)resource).ToString(), originalCulture);
			}
			catch (System.Exception)
			{
				return System.String.Format(originalCulture, "Failed to load resource {0}", ((object)resource).ToString());
			}
		}

		/// <summary>
		/// Returns the serialized string for the specified resource id and arguments.
		/// </summary>
		public static string SerializeString(Strings resource, params object[] args)
		{
			LanlaNex.Platform.I18N.ResourceString<Strings> item = new LanlaNex.Platform.I18N.ResourceString<Strings>(resource, args); 
			System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(LanlaNex.Platform.I18N.ResourceString<Strings>));

			using (System.IO.StringWriter writer = new System.IO.StringWriter())
			{
				serializer.Serialize(writer, item);
				return writer.ToString();
			}
		}

	}

}
