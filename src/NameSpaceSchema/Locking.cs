// =====================================================================
//  File:      Locking.cs
//  Summary:   Class that declares the LockManager class NameSpace Constant.
// =====================================================================

using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform.NameSpaceSchema
{
    /// <Summary> LockManager ServiceName Constant Schema definitions  </Summary>
    /// <MetaDataID>{1e958fc1-9283-4f03-960a-d0acbea835b4}</MetaDataID>
    public class Locking : SchemaTypeName
    {
        public const string Name        = "/Locking";
        public const string NSVersion   = "/1.0";
        public const string NameSpace = "urn:www.lanlanex.com/Platform" + Locking.Name  + Locking.NSVersion;
        public const string LockingSchema = "urn:www.lanlanex.com/Platform" + Locking.Name  + Locking.NSVersion;
        public const string Module      = "Locking";

        /// <Summary> LockManager LockConcept Constant </Summary>
        public const string LockConceptName  = "Lock";
        /// <Summary> LockManager LockConcepttypeName Constant </Summary>
        public const string LockNamespace    = "urn:www.lanlanex.com/Platform" + Name + "/"+ LockConceptName + NSVersion;
        /// <summary>
        /// Spelled out literally rather than built from Name and NSVersion, so changing NSVersion
        /// does not update it.
        /// </summary>
        public const string LockManagerNameSpace = "urn:www.lanlanex.com/Platform" + Name + "/LockManager" +"/1.0";

        /// <summary>
        /// A mutable static field, not a constant; assigning it changes the value seen by every
        /// caller.
        /// </summary>
        public static string GetNameSpace = NameSpace;
        
        /// <MetaDataID>{c73d76fe-60a8-456e-a9bd-2366e0f09a22}</MetaDataID>
        public Locking()
        {
        }
    }
}
