namespace LanlaNex.Platform.Version.Exceptions.Messages
{
	public partial class VersionExceptionMessages
	{
		/// <summary>
		///   Identifiers of the resource strings.
		/// </summary>
		public enum Strings
		{
		}
	}
}
