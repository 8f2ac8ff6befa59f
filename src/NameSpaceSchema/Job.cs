/*
 * Builds the URN namespace strings for job schema types by joining one private base with a fixed
 * suffix and version, so that NameSpace, for example, becomes the base followed by "/1.0".
 */
using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform.NameSpaceSchema
{
  /// <MetaDataID>{42f1b962-b7ba-46b9-b317-f5c58e60244c}</MetaDataID>
  public class Job : SchemaTypeName
  {
        /// <MetaDataID>{e857686d-5ead-4bef-9158-036ae55a7647}</MetaDataID>
        private const string Name = "urn:www.lanlanex.com/Platform/Job";
        public const string NSVersion = "/1.0";
        public const string NameSpace = Job.Name + Job.NSVersion;
        public const string JobNameSpace = Name + "/Job" + "/1.0";
        public const string RecordNameSpace = Name + "/Record/1.0";
        public const string QueueNameSpace = Name + "/Queue/1.0";
        public const string ScheduleNameSpace = Name + "/Schedule/1.0";

      /// <summary>
      /// This is a static field rather than a constant, and it starts out equal to NameSpace.
      /// </summary>
      public static string GetNameSpace = NameSpace;
  }
}
