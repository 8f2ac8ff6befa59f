namespace LanlaNex.Platform
{
	/// <summary>
	/// The settings of one exception publisher, held in <see cref="ExceptionManagementSettings"/>.
	/// </summary>
	public class PublisherSettings
	{
	}
}
