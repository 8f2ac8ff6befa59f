using System;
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
			return GetDateTimeDisplayText(dateTime, formatType, Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// cultureName is not used; the short formats follow the current thread culture, not the
		/// culture passed in.
		/// </summary>
		public string GetDateTimeDisplayText(DateTime dateTime, DateTimeFormatType formatType, string cultureName)
		{
			string retVal = string.Empty;

			switch(formatType) 
			{
				case DateTimeFormatType.DateTime:
					retVal = dateTime.ToShortDateString() + " " + dateTime.ToShortTimeString();
					break;
				case DateTimeFormatType.Date:
					retVal = dateTime.ToShortDateString();
					break;
				case DateTimeFormatType.Time:
					retVal = dateTime.ToShortTimeString();
					break;
			}

			// Empty string for any format type not handled here.
			return retVal;
		}

		#endregion

	}
}
