namespace LanlaNex.Platform.NameSpaceSchema
{
	/// <summary>
	/// This class contains the schema type definition for the JobService.
	/// </summary>
	public class JobsService : SchemaTypeName
	{
		private const string Name = @"/JobService/JobScheduler";
		public const string NSVersion = @"/1.0";
		/// <summary>
		/// The full URN ends with NSVersion, so the two must be changed together.
		/// </summary>
		public const string NameSpace = @"urn:www.lanlanex.com/Platform/JobService/JobScheduler/1.0";

		/// <summary>
		/// This static field copies the constant once, at type initialisation.
		/// </summary>
		public static string GetNameSpace = JobsService.NameSpace;
	}
}
