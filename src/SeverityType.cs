namespace LanlaNex.Platform
{
	/// <summary>
	/// Severity of an exception.
	/// </summary>
	public enum SeverityType
	{
		/// <summary>
		/// An error that the application can recover from or report.
		/// </summary>
		Error,

		/// <summary>
		/// The application should be terminated or cannot be serviced; recommended for logging only.
		/// </summary>
		Fatal,
	}
}
