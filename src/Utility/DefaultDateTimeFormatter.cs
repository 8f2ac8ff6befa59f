/*
 * Turns a DateTime into display text using a culture's short date pattern ("d"), short time
 * pattern ("t"), or both joined by a space.
 */
using System;
using System.Globalization;
using System.Threading;
using LanlaNex.Platform;

namespace LanlaNex.Platform.Utility
{
	/// <summary>
	/// Summary description for DefaultDateTimeFormatter.
	/// </summary>
	public class DefaultDateTimeFormatter : IDateTimeFormatter
	{
		public DefaultDateTimeFormatter()
		{
		}

		#region IDateTimeFormatter Members

		public string GetDateTimeDisplayText(DateTime dateTime, DateTimeFormatType formatType)
		{
			// The culture comes from the calling thread, so the same value can format differently
			// on other threads.
			return GetDateTimeDisplayText(dateTime, formatType, Thread.CurrentThread.CurrentCulture.Name);
		}

		public string GetDateTimeDisplayText(DateTime dateTime, DateTimeFormatType formatType, string cultureName)
		{
			string retVal = string.Empty;
			// GetCultureInfo looks the culture up by name, so cultureName must be a culture name
			// that .NET recognises.
			DateTimeFormatInfo format = CultureInfo.GetCultureInfo(cultureName).DateTimeFormat;

			switch(formatType) 
			{
				case DateTimeFormatType.DateTime:
					retVal = dateTime.ToString("d", format) + " " + dateTime.ToString("t", format);
					break;
				case DateTimeFormatType.Date:
					retVal = dateTime.ToString("d", format);
					break;
				case DateTimeFormatType.Time:
					retVal = dateTime.ToString("t", format);
					break;
			}

			// Any formatType that no case matches returns an empty string.
			return retVal;
		}

		#endregion

	}
}
