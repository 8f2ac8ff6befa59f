namespace LanlaNex.Platform.I18N
{
	/// <summary>
	/// Modes for handling exceptions warning that resource items do not exist
	/// </summary>
	/// <remarks>
	/// Resx compiled to .dll resource warnings are nonfatal conditions to the
	/// application, but need signalling to developers in an aggressive way. Instead of
	/// ignoring or swallowing them, this enumeration gives a way to force them to the 
	/// front of consciousness.
	/// </remarks>
	public enum ResourceExceptionsMode
	{
		/// <summary>
		/// Values are explicit so stored or configured numbers keep their meaning; Ignore is the
		/// default value of the enum.
		/// </summary>
		Ignore = 0,
		/// <summary>
		/// Publish sits between ignoring a missing resource item and throwing on it.
		/// </summary>
		Publish = 1,
		Throw = 2
	}
}
