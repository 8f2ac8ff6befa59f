/*
 * Reads registry values through the WMI StdRegProv class instead of the local registry API.
 * ParseKey turns a path such as "HKLM\SOFTWARE\Vendor" into a root-key enum and a sub key. Callers
 * then pass both to GetValue with a value name. GetValue asks for a string value first and, if
 * that fails, asks for a DWORD. Any WMI error is wrapped in an IQException.
 */
using System;
using System.Management;
using LanlaNex.Platform.Diagnostics;
using LanlaNex.Platform.InstallationQualification.Messages;

namespace LanlaNex.Platform.wmiUtils
{
    /// <summary>
    /// Reads registry values through the WMI StdRegProv provider.
    /// </summary>
    /// 
	/// <remarks>
    /// Please refer to http://msdn2.microsoft.com/en-us/library/system.management.aspx for 
    /// more information.
    /// </remarks>
    internal class wmiRegistry
    {
        /// <summary>
        /// Define HKey values.  DO NOT CHANGE HARD CODED
        /// </summary>
        public enum HKEY : uint
        {
            /// <summary>
            /// ParseKey returns this when no known prefix matches, because new HKEY() yields zero.
            /// </summary>
            UNKNOWN = 0, 
            
            /// <summary>
            /// These are the predefined Windows root-key handles, which StdRegProv expects in its
            /// hDefKey parameter.
            /// </summary>
            HKCR = 0x80000000,

            HKCU = 0x80000001,

            HKLM = 0x80000002,

            HKU = 0x80000003,

            HKPD = 0x80000004,

            HKCC = 0x80000005,

            HKDD = 0x80000006,
        };


        /// <summary>
        /// These constants have the same values as the matching HKEY members.
        /// </summary>
        const UInt32 HKEY_CLASSES_ROOT = 0x80000000;
        const UInt32 HKEY_CURRENT_USER = 0x80000001;
        const UInt32 HKEY_LOCAL_MACHINE = 0x80000002;
        const UInt32 HKEY_USERS = 0x80000003;
        const UInt32 HKEY_PERFORMANCE_DATA = 0x80000004;
        const UInt32 HKEY_CURRENT_CONFIG = 0x80000005;
        const UInt32 HKEY_DYN_DATA = 0x80000006;


        //Default constructor
        public wmiRegistry()
        {
        }

        //Used to parse the input registry key  path 
        /// <summary>
        /// Splits a registry key path into its root key and sub key.
        /// </summary>
        /// 
        /// <param name="KeyPath"></param>
        /// <param name="sSubKey"></param>
        /// 
        /// <returns></returns>
        public HKEY ParseKey(string KeyPath, ref string sSubKey)
        {
            // It starts as UNKNOWN. If no prefix matches, sSubKey is left exactly as the caller
            // passed it.
            HKEY KeyType = new HKEY();
            // The match is ordinal, so it is case-sensitive and "hklm\" is not recognised. The
            // trailing backslash keeps "HKU\" from matching a path such as "HKUX\".
            if (KeyPath.IndexOf(@"HKCR\", StringComparison.Ordinal) == 0)
            {
                KeyType = HKEY.HKCR;
                // Example: "HKCR\.txt" gives HKCR with sSubKey ".txt". Replace removes every
                // occurrence of the prefix text, not only the leading one.
                sSubKey = KeyPath.Replace(@"HKCR\", "");
            }
            else if (KeyPath.IndexOf(@"HKCU\", StringComparison.Ordinal) == 0)
            {
                KeyType = HKEY.HKCU;
                sSubKey = KeyPath.Replace(@"HKCU\", "");
            }
            else if (KeyPath.IndexOf(@"HKLM\", StringComparison.Ordinal) == 0)
            {
                KeyType = HKEY.HKLM;
                sSubKey = KeyPath.Replace(@"HKLM\", "");
            }
            else if (KeyPath.IndexOf(@"HKU\", StringComparison.Ordinal) == 0)
            {
                KeyType = HKEY.HKU;
                sSubKey = KeyPath.Replace(@"HKU\", "");
            }
            else if (KeyPath.IndexOf(@"HKPD\", StringComparison.Ordinal) == 0)
            {
                KeyType = HKEY.HKPD;
                sSubKey = KeyPath.Replace(@"HKPD\", "");
            }
            else if (KeyPath.IndexOf(@"HKCC\", StringComparison.Ordinal) == 0)
            {
                KeyType = HKEY.HKCC;
                sSubKey = KeyPath.Replace(@"HKCC\", "");
            }
            else if (KeyPath.IndexOf(@"HKDD\", StringComparison.Ordinal) == 0)
            {
                KeyType = HKEY.HKDD;
                sSubKey = KeyPath.Replace(@"HKDD\", "");
            }
            return KeyType;
        }


        /// <summary>
        /// The routine to get Value
        /// </summary>
        /// 
        /// <param name="hKey"></param>
        /// <param name="regKeyToGet"></param>
        /// <param name="keyToRead"></param>
        /// 
        /// <returns></returns>
        public string GetValue(HKEY hKey, string regKeyToGet, string keyToRead)
        {
            try
            {
                string outVal = null;

                // Binds to the StdRegProv class in the root\default WMI namespace on the local
                // machine.
                ManagementClass stdRegProv = new ManagementClass("/root/default", "StdRegProv", null);
                ManagementBaseObject inParams = stdRegProv.GetMethodParameters("GetStringValue");
                // The enum is assigned directly to the uint hDefKey parameter.
                inParams["hDefKey"] = hKey;
                inParams["sSubKeyName"] = regKeyToGet;
                inParams["sValueName"] = keyToRead;
                ManagementBaseObject outParams = stdRegProv.InvokeMethod("GetStringValue", inParams, null);
                // StdRegProv reports success with a returnValue of zero. Any other value means the
                // read did not succeed, for example because the value is missing or not a string.
                UInt32 retVal = (UInt32) outParams["returnValue"];
                if (retVal == 0)
                {
                    outVal = outParams["sValue"].ToString();
                }
                else
                {
                    // The same inParams are reused, because GetDWORDValue takes the same hDefKey,
                    // sSubKeyName and sValueName inputs. The DWORD comes back in uValue.
                    outParams = stdRegProv.InvokeMethod("GetDWORDValue", inParams, null);
                    retVal = (UInt32) outParams["returnValue"];
                    if (retVal == 0)
                    {
                        outVal = outParams["uValue"].ToString();
                    }
                }
                
                // The result is null when both the string and the DWORD reads return a nonzero
                // code.
                return outVal;
            }
            catch (Exception e)
            {
                // Any exception from the WMI calls or casts is wrapped with a fixed message. The
                // original exception is kept as the inner exception.
                throw new IQException(e, IQExceptionMessages.Strings.WMIRegistryGetValue);
            }
        }
    }
}
