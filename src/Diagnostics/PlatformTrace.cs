using System.Diagnostics.CodeAnalysis;


namespace LanlaNex.Platform.Diagnostics
{
    /// <MetaDataID>{95e89f97-fb78-4c8f-8d02-dce9edc7cfcc}</MetaDataID>
	public class PlatformTrace
	{
        /// <MetaDataID>{37bc2427-ba31-440f-a0b9-6888ca7eec17}</MetaDataID>
        public const string PlatformLogger = "LanlaNex.Platform";

		/// <MetaDataID>{51f288cc-e168-48a4-9335-0d4be4e90dab}</MetaDataID>
        public PlatformTrace()
		{
		}
    }
}
