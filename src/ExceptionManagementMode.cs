namespace LanlaNex.Platform
{
	/// <summary>
	/// Whether exception management is switched on.
	/// </summary>
	public enum ExceptionManagementMode
	{
		Off,
		On,
	}
}
