using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform.DBCulturalSettings
{
    /// <summary>
    ///  This class is used to hold all the database cultural parameters
    /// </summary>
    public class DBCulturalParameterConstants
    {
        /// <summary>
        /// This value is compared as a literal string and must be kept unchanged.
        /// </summary>
        public const string DBInvariantCulture = "invariant";
        public const string DBCulturalParamsSystemSettingsCacheKey = "DBCulturalParamsSystemSettings_Key";
    }
}
