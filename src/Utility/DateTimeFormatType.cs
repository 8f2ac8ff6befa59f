using System;

namespace LanlaNex.Platform.Utility
{
	/// <summary>
	/// Describes the DateTime format type to retrieve and display
	/// </summary>
	public enum DateTimeFormatType
	{
		/// <summary>
		/// Zero is the default, so an unset value gives both date and time.
		/// </summary>
		DateTime = 0,
		Date = 1,
		Time = 2
	}
}
