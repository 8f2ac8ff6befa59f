using System;

namespace LanlaNex.Platform.Utility
{
	/// <summary>
	/// provides method to retrieve formatted DateTime to display
	/// </summary>
	/// <remarks>
	/// Provides a method to retrieve the appropriate formatted DateTime string to display for
	/// the defined DateTime format.
	/// </remarks>
	/// <example>
	/// How to use?.
	/// <code>
	/// string formattedDateTime=dateTimeFormatter.GetDateTimeDisplayText(DateTime.Now,
	///                                                             DateTimeFormatType.DateTime);
	/// </code>
	/// </example>
	public interface IDateTimeFormatter
	{
		/// <summary>
		/// Returns a formatted DateTime string based on the regional settings of the current
		/// thread or the installed culture of this application if the settings.
		/// </summary>
		/// <remarks>
		/// This method supports multi-user application settings since it defaults to the
		/// current thread culture.
		/// </remarks>
		/// <param name="dateTime">The global base DateTime to provide formatting for.</param>
		/// <param name="formatType">The DateTime format type to return formatted string for.</param>
		/// <returns>
		/// The formatted DateTime in the regional settings of the current thread (or the regional
		/// settings of this application if none).  If the culture is not setup in the 
		/// culture files of the application, it will return the invariant format.
		/// </returns>
		string GetDateTimeDisplayText(DateTime dateTime, 
							DateTimeFormatType formatType);

		/// <summary>
		/// Returns a formatted DateTime string based on the regional settings of the named culture.
		/// </summary>
		/// <param name="dateTime">The global base DateTime to provide formatting for.</param>
		/// <param name="formatType">The DateTime format type to return formatted string for.</param>
		/// <param name="cultureName">The name of culture (e.g. "en-US")</param>
		/// <returns>
		/// The formatted DateTime in the regional settings of the current thread (or the regional
		/// settings of this application if none).  If the culture is not setup in the 
		/// culture files of the application, it will return the invariant format.
		/// </returns>
		string GetDateTimeDisplayText(DateTime dateTime, 
				 			DateTimeFormatType formatType, 
				 			string cultureName);
	}
}
