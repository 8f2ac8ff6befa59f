using System.Resources;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Globalization;
using System.IO;
using LanlaNex.Platform.I18N;
using LanlaNex.Platform.Storage.Exceptions;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace LanlaNex.Platform.Storage.Exceptions.DBProviders.Messages
{
	[GeneratedCode("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
	public class DbProviderExceptionMessages
	{
		public enum Strings
		{
			ConcurrencyException,
			DbConstraintError,
			DbProviderConstraintError,
			DBProviderUpdateError,
			DBReadError,
			DBTypeConversionError,
			DBUpdateError,
			DuplicateParameterName,
			EmptyConnectionString,
			ErrorOverriddingCulturalParameters,
			ErrorRestoringCulturalParameters,
			ExecuteNonQueryFailed,
			ExecuteReaderFailed,
			ExecuteScalerFailed,
			InvalidSqlQuery,
			MissingTransaction,
			NoPrimaryKey,
			NullConnectionInfo,
			SelectCommandBuildError,
			Test2,
			UpdateCommandBuildError,
		}

		#region Infrastructure
		
		private static System.Resources.ResourceManager resourceMan;
		
		private static System.Globalization.CultureInfo resourceCulture;

		internal DbProviderExceptionMessages()
		{
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ((object.ReferenceEquals(resourceMan, null)))
				{
					System.Resources.ResourceManager temp = new System.Resources.ResourceManager("LanlaNex.Platform.Resources.DbProviderException", typeof(DbProviderException).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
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
		
		#endregion
		
		/// <summary>
		///   Looks up a localized string similar to There was an error updating the &apos;{0}&apos; due to version mis-match.
		/// </summary>
		public static string ConcurrencyException
		{
			get
			{
				return ResourceManager.GetString("ConcurrencyException", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Constraint error has occurred while executed SQL Statement: {0}. Message: {1}. Native ErrorCode: {2}.  Source: {3}  StackTrace: {4}.
		/// </summary>
		public static string DbConstraintError
		{
			get
			{
				return ResourceManager.GetString("DbConstraintError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Constraint error. Message: {0}. Native ErrorCode: {1}.  Source: {2}  StackTrace: {3}.
		/// </summary>
		public static string DbProviderConstraintError
		{
			get
			{
				return ResourceManager.GetString("DbProviderConstraintError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Translation of database errors. Message: {0}. Native ErrorCode: {1}.  Source: {2}  StackTrace: {3}.
		/// </summary>
		public static string DBProviderUpdateError
		{
			get
			{
				return ResourceManager.GetString("DBProviderUpdateError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Failed to read. Table: {0}, Key : {1}, Message: {2}.
		/// </summary>
		public static string DBReadError
		{
			get
			{
				return ResourceManager.GetString("DBReadError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Failed to convert value to data type {0}.
		/// </summary>
		public static string DBTypeConversionError
		{
			get
			{
				return ResourceManager.GetString("DBTypeConversionError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Update error. Table: {0} Action: {1} Key: {2} Version: {3} Message: {4}.
		/// </summary>
		public static string DBUpdateError
		{
			get
			{
				return ResourceManager.GetString("DBUpdateError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Duplicate parameter name.
		/// </summary>
		public static string DuplicateParameterName
		{
			get
			{
				return ResourceManager.GetString("DuplicateParameterName", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Empty connection string.
		/// </summary>
		public static string EmptyConnectionString
		{
			get
			{
				return ResourceManager.GetString("EmptyConnectionString", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Error when override culture sensitive parameters: Source: {0}. Server: {1}. Message: {2}.
		/// </summary>
		public static string ErrorOverriddingCulturalParameters
		{
			get
			{
				return ResourceManager.GetString("ErrorOverriddingCulturalParameters", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Error while resetting culture sensitive parameters. Message: {0}.
		/// </summary>
		public static string ErrorRestoringCulturalParameters
		{
			get
			{
				return ResourceManager.GetString("ErrorRestoringCulturalParameters", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to ExecuteNonQueryFailed. {0}.  {1}.
		/// </summary>
		public static string ExecuteNonQueryFailed
		{
			get
			{
				return ResourceManager.GetString("ExecuteNonQueryFailed", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to ExecuteReaderFailed. {0}.  {1}.
		/// </summary>
		public static string ExecuteReaderFailed
		{
			get
			{
				return ResourceManager.GetString("ExecuteReaderFailed", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to ExecuteScalerFailed. {0}.  {1}.
		/// </summary>
		public static string ExecuteScalerFailed
		{
			get
			{
				return ResourceManager.GetString("ExecuteScalerFailed", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Invalid Sql Query. Query: {0}.
		/// </summary>
		public static string InvalidSqlQuery
		{
			get
			{
				return ResourceManager.GetString("InvalidSqlQuery", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Missing transaction.
		/// </summary>
		public static string MissingTransaction
		{
			get
			{
				return ResourceManager.GetString("MissingTransaction", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Configuration error. No primary key column was defined on {0}.
		/// </summary>
		public static string NoPrimaryKey
		{
			get
			{
				return ResourceManager.GetString("NoPrimaryKey", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Null connection information.
		/// </summary>
		public static string NullConnectionInfo
		{
			get
			{
				return ResourceManager.GetString("NullConnectionInfo", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Select query builder error. Query: {0} Unknown column: {1}.
		/// </summary>
		public static string SelectCommandBuildError
		{
			get
			{
				return ResourceManager.GetString("SelectCommandBuildError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Test2 {0}.
		/// </summary>
		public static string Test2
		{
			get
			{
				return ResourceManager.GetString("Test2", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to Update query builder error. Query: {0} Unknown column: {1}.
		/// </summary>
		public static string UpdateCommandBuildError
		{
			get
			{
				return ResourceManager.GetString("UpdateCommandBuildError", resourceCulture);
			}
		}
		
		/// <summary>
		///   Looks up a localized string similar to There was an error updating the &apos;{0}&apos; due to version mis-match.
		/// </summary>
		public static string ConcurrencyExceptionFormat(object arg0)
		{
			return string.Format(resourceCulture, ConcurrencyException, arg0);
		}
		
		/// <summary>
		///   Looks up a localized string similar to Constraint error has occurred while executed SQL Statement: {0}. Message: {1}. Native ErrorCode: {2}.  Source: {3}  StackTrace: {4}.
		/// </summary>
		public static string DbConstraintErrorFormat(object arg0, object arg1, object arg2, object arg3, object arg4, object arg5)
		{
			return string.Format(resourceCulture, DbConstraintError, arg0, arg1, arg2, arg3, arg4, arg5);
		}
		
		/// <summary>
		///   Looks up a localized string similar to Constraint error. Message: {0}. Native ErrorCode: {1}.  Source: {2}  StackTrace: {3}.
		/// </summary>
		public static string DbProviderConstraintErrorFormat(object arg0, object arg1, object arg2, object arg3, object arg4)
		{
			return string.Format(resourceCulture, DbProviderConstraintError, arg0, arg1, arg2, arg3, arg4);
		}
		
		/// <summary>
		///   Looks up a localized string similar to Translation of database errors. Message: {0}. Native ErrorCode: {1}.  Source: {2}  StackTrace: {3}.
		/// </summary>
		public static string DBProviderUpdateErrorFormat(object arg0, object arg1, object arg2, object arg3, object arg4)
		{
			return string.Format(resourceCulture, DBProviderUpdateError, arg0, arg1, arg2, arg3, arg4);
		}
		
		/// <summary>
		///   Looks up a localized string similar to Failed to read. Table: {0}, Key : {1}, Message: {2}.
		/// </summary>
		public static string DBReadErrorFormat(object arg0, object arg1, object arg2)
		{
			return string.Format(resourceCulture, DBReadError, arg0, arg1, arg2);
		}
		
		/// <summary>
		///   Looks up a localized string similar to Failed to convert value to data type {0}.
		/// </summary>
		public static string DBTypeConversionErrorFormat(object arg0)
		{
			return string.Format(resourceCulture, DBTypeConversionError, arg0);
		}
		
		/// <summary>
		///   Looks up a localized string similar to Update error. Table: {0} Action: {1} Key: {2} Version: {3} Message: {4}.
		/// </summary>
		public static string DBUpdateErrorFormat(object arg0, object arg1, object arg2, object arg3, object arg4, object arg5)
		{
			return string.Format(resourceCulture, DBUpdateError, arg0, arg1, arg2, arg3, arg4, arg5);
		}
		
		/// <summary>
		///   Looks up a localized string similar to ExecuteNonQueryFailed. {0}.  {1}.
		/// </summary>
		public static string ExecuteNonQueryFailedFormat(object arg0, object arg1)
		{
			return string.Format(resourceCulture, ExecuteNonQueryFailed, arg0, arg1);
		}
		
		/// <summary>
		///   Looks up a localized string similar to ExecuteReaderFailed. {0}.  {1}.
		/// </summary>
		public static string ExecuteReaderFailedFormat(object arg0, object arg1)
		{
			return string.Format(resourceCulture, ExecuteReaderFailed, arg0, arg1);
		}
		
		/// <summary>
		///   Looks up a localized string similar to ExecuteScalerFailed. {0}.  {1}.
		/// </summary>
		public static string ExecuteScalerFailedFormat(object arg0, object arg1)
		{
			return string.Format(resourceCulture, ExecuteScalerFailed, arg0, arg1);
		}
		
		/// <summary>
		///   Looks up a localized string similar to Invalid Sql Query. Query: {0}.
		/// </summary>
		public static string InvalidSqlQueryFormat(object arg0)
		{
			return string.Format(resourceCulture, InvalidSqlQuery, arg0);
		}
		
		/// <summary>
		///   Looks up a localized string similar to Configuration error. No primary key column was defined on {0}.
		/// </summary>
		public static string NoPrimaryKeyFormat(object arg0)
		{
			return string.Format(resourceCulture, NoPrimaryKey, arg0);
		}
		
		/// <summary>
		///   Looks up a localized string similar to Select query builder error. Query: {0} Unknown column: {1}.
		/// </summary>
		public static string SelectCommandBuildErrorFormat(object arg0, object arg1)
		{
			return string.Format(resourceCulture, SelectCommandBuildError, arg0, arg1);
		}
		
		/// <summary>
		///   Looks up a localized string similar to Test2 {0}.
		/// </summary>
		public static string Test2Format(object arg0)
		{
			return string.Format(resourceCulture, Test2, arg0);
		}
		
		/// <summary>
		///   Looks up a localized string similar to Update query builder error. Query: {0} Unknown column: {1}.
		/// </summary>
		public static string UpdateCommandBuildErrorFormat(object arg0, object arg1)
		{
			return string.Format(resourceCulture, UpdateCommandBuildError, arg0, arg1);
		}

		/// <summary>
		/// Returns a formatted string based on a serialized getstring.
		/// </summary>
		/// <param name="resource">The serialized ResourceString</param>
		/// <param name="culture">The culture</param>
		/// <returns>The resulting string</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static string DeserializeString(string resource, CultureInfo culture)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ResourceString<DbProviderExceptionMessages.Strings>));
			StringReader reader = new StringReader(resource);
			try
			{
				ResourceString<DbProviderExceptionMessages.Strings> rs = (ResourceString<DbProviderExceptionMessages.Strings>)serializer.Deserialize(reader);
				return DbProviderExceptionMessages.FormatString(rs.Item, culture, rs.Arguments);
			}
			finally
			{
				reader.Close();
			}
		}

		/// <summary>
		/// Returns a formatted string based on a DbProviderExceptionMessages.Strings member.
		/// </summary>
		/// <param name="resource">The DbProviderExceptionMessages.Strings member to be looked up</param>
		/// <param name="culture">The culture information structure</param>
		/// <param name="args">The arguments to be passed in to set the place holders</param>
		/// <returns>The message.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static string FormatString(DbProviderExceptionMessages.Strings resource, CultureInfo culture, params object[] args)
		{
			CultureInfo currentCulture = resourceCulture;
			try
			{
				if (culture != null)
				{
					currentCulture = culture;
				}
				return string.Format(currentCulture, DbProviderExceptionMessages.ResourceManager.GetString(resource.ToString(), currentCulture), args);
			}
			catch (System.FormatException)
			{
				return DbProviderExceptionMessages.ResourceManager.GetString(resource.ToString(), currentCulture);
			}
			catch (System.Exception)
			{
				return string.Format(currentCulture, "Failed to load resource {0}", resource.ToString());
			}
		}

		/// <summary>
		/// Returns a serialized version of the ResourceString.
		/// </summary>
		/// <param name="resource">The resource to serialize</param>
		/// <returns>The serialized version of the resource.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static string SerializeString(DbProviderExceptionMessages.Strings resource, params System.Object[] args)
		{
			ResourceString<DbProviderExceptionMessages.Strings> rs = new ResourceString<DbProviderExceptionMessages.Strings>(resource, args);
			XmlSerializer serializer = new XmlSerializer(typeof(ResourceString<DbProviderExceptionMessages.Strings>));
			StringWriter writer = new StringWriter();
			try
			{
				serializer.Serialize(writer, rs);
				return writer.ToString();
			}
			finally
			{
				writer.Close();
			}
		}
	}
}
