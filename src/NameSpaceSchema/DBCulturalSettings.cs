/*
 * Constants naming the DBCulturalSettings schema namespace and its version.
 */
namespace LanlaNex.Platform.NameSpaceSchema
{
    public class DBCulturalSettings : SchemaTypeName
    {
        public const string Name = "urn:www.lanlanex.com/Platform/DBCulturalSettings";
        public const string NSVersion = "/1.0";
        /// <summary>
        /// Base namespace literal plus NSVersion, so the value ends in "/DBCulturalSettings/1.0".
        /// </summary>
        public const string DBCulturalSettingsSchema = "urn:www.lanlanex.com/Platform/DBCulturalSettings" + NSVersion;
    }
}
