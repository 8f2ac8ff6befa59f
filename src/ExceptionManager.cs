using System;
using System.Collections.Specialized;
using System.Text;

namespace LanlaNex.Platform
{
	/// <summary>
	/// Traces and publishes exceptions to the platform's exception logger.
	/// </summary>
	public sealed class ExceptionManager
	{
		private static string applicationName;
		private static string companyName;

		private ExceptionManager()
		{
		}

		/// <summary>
		/// The application named in what is written.
		/// </summary>
		public static string ApplicationName
		{
			get { return applicationName; }
			set { applicationName = value; }
		}

		/// <summary>
		/// The company named in what is written.
		/// </summary>
		public static string CompanyName
		{
			get { return companyName; }
			set { companyName = value; }
		}

		/// <summary>
		/// Writes the exception to the exception logger at debug level.
		/// </summary>
		public static void Trace(Exception exception)
		{
			if (exception != null && ExceptionsTrace.ExceptionLogger.LogDebugEnabled)
			{
				ExceptionsTrace.ExceptionLogger.LogDebug(Describe(exception, null), exception);
			}
		}

		/// <summary>
		/// Writes the exception with its additional information to the exception logger at error level.
		/// </summary>
		public static void Publish(Exception exception, NameValueCollection additionalInfo)
		{
			if (exception != null)
			{
				ExceptionsTrace.ExceptionLogger.LogError(Describe(exception, additionalInfo), exception);
			}
		}

		private static string Describe(Exception exception, NameValueCollection additionalInfo)
		{
			StringBuilder text = new StringBuilder();
			text.AppendFormat("[{0}/{1}] {2}: {3}", companyName, applicationName, exception.GetType().FullName, exception.Message);
			BaseApplicationException baseException = exception as BaseApplicationException;
			if (baseException != null && (additionalInfo == null || additionalInfo["UniqueIdentifier"] == null))
			{
				text.AppendFormat("; UniqueIdentifier={0}", baseException.UniqueIdentifier);
			}
			if (additionalInfo != null)
			{
				foreach (string key in additionalInfo.AllKeys)
				{
					text.AppendFormat("; {0}={1}", key, additionalInfo[key]);
				}
			}
			return text.ToString();
		}
	}
}
