/*
 * Maps the running Windows version to an OperatingSystemType value. Major versions 4 and 5 are
 * decoded from Environment.OSVersion alone. Major version 6 is handed to a nested helper that
 * calls GetVersionEx through P/Invoke, because that call returns the product type byte needed to
 * tell workstation editions from server editions. Any version that does not match yields Unknown.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace LanlaNex.Platform.Utility
{
    ///<MetaDataID>{f46fd383-e3de-4f10-8d73-07fba90768f6}</MetaDataID>
	public class OSUtil
	{
        /// <summary>
        /// The private constructor stops instances from being created, and every member is static.
        /// </summary>
        private OSUtil() {}

        // The OperatingSystem type of the current user.
        // There is no way to determine Vista or Server 2008 other than using PInvoke.
        /// <MetaDataID>{fa5763ba-984c-4ec6-89e5-793ad4cc7021}</MetaDataID>
        public static OperatingSystemType OperatingSystem
        {
            get
            {
                OperatingSystemType OS = OperatingSystemType.Unknown;
                System.Version OSVersion = Environment.OSVersion.Version;

                // Major version 6 returns at once and skips the minor-version checks below.
                if (OSVersion.Major == 6)//Vista, Server 2008, or Win 7
                {
                    return MajorVersion6OSDeterminer.OSVersion;
                }

                //winxp or windows 2003
                if (OSVersion.Major == 5)
                {
                    // Under major version 5, a minor value other than 0, 1 or 2 leaves OS as
                    // Unknown, and 5.1, for example, yields WindowsXP.
                    if (OSVersion.Minor == 2) OS = OperatingSystemType.Windows2003;
                    if (OSVersion.Minor == 1) OS = OperatingSystemType.WindowsXP;
                    if (OSVersion.Minor == 0) OS = OperatingSystemType.Windows2000;
                }

                // Any other major version falls through and returns Unknown.
                if (OSVersion.Major == 4)
                    OS = OperatingSystemType.WindowsNT40;

                return OS;

            }
        }

        // The OperatingSystem name string of the current user.
        /// <MetaDataID>{4f3c0e0b-9cce-47a3-9a52-07c21cb193a5}</MetaDataID>
        public static string OperatingSystemVersion
        {
            get
            {
                return (Environment.OSVersion.VersionString);
            }
        }

        /// <MetaDataID>{7eabe3ab-bcc8-4f76-8173-9a62ccc604a2}</MetaDataID>
        private static class MajorVersion6OSDeterminer
        {
            [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", Justification = "Used suggestion to turn on BestFitMapping=false and  ThrowOnUnmappableChar=True since this must be ANSI")]
            [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ThrowOnUnmappableChar = true, BestFitMapping = false, EntryPoint = "GetVersionEx")]
            private static extern bool GetVersionEx([In, Out] OSVERSIONINFOEX osvi);

            /// <MetaDataID>{f72573c1-a59f-4994-9c6d-7e87540f7c95}</MetaDataID>
            private static OSVERSIONINFOEX GetOSVersionInfo()
            {
                OSVERSIONINFOEX osvi = new OSVERSIONINFOEX();
                // The size field must hold the marshalled struct size before the call, because
                // GetVersionEx reads it to decide which layout to fill.
                osvi.dwOSVersionInfoSize = Marshal.SizeOf(osvi);
                // The return value is ignored; if the call fails, the fields keep their zero
                // defaults and DetermineActualOS ends up returning Unknown.
                GetVersionEx(osvi);
                return osvi;
            }

            public static OperatingSystemType OSVersion
            {
                get
                {
                    // The value is recomputed on every read and is never cached.
                    return DetermineActualOS();
                }

            }

            /// <MetaDataID>{3833d91a-3038-4eb2-8f50-c5afe28e40d7}</MetaDataID>
            private static OperatingSystemType DetermineActualOS()
            {
                OSVERSIONINFOEX osvi;
                try
                {
                    osvi = GetOSVersionInfo();
                }
                catch (Exception)
                {
                    return OperatingSystemType.Unknown;
                }

                if (osvi != null)
                {
                    // Minor version 0 with product type 1 gives Vista and with type 3 gives Server
                    // 2008, while type 2 matches neither and ends as Unknown.
                    if (osvi.dwMinorVersion == 0)
                    {
                        if (osvi.wProductType == 1) // VER_NT_WORKSTATION
                        {
                            return OperatingSystemType.WindowsVista;
                        }
                        if (osvi.wProductType == 3) // VER_NT_SERVER
                        {
                            return OperatingSystemType.WindowsServer2008;
                        }
                    }

                    // Minor version 1 splits the same way into Windows 7 and Server 2008 R2, and a
                    // minor version of 2 or higher returns Unknown.
                    if (osvi.dwMinorVersion == 1)
                    {
                        if (osvi.wProductType == 1) // VER_NT_WORKSTATION
                        {
                            return OperatingSystemType.Windows7;
                        }
                        if (osvi.wProductType == 3) // VER_NT_SERVER
                        {
                            return OperatingSystemType.WindowsServer2008R2;
                        }
                    }
                }

                return OperatingSystemType.Unknown;
            }

            /// <summary>
            /// The sequential layout keeps the fields in the native declaration order, and because
            /// this is a class, it is passed by reference to the In, Out extern.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", Justification = "Used suggestion to turn on BestFitMapping=false and  ThrowOnUnmappableChar=True since this must be ANSI")]
            private class OSVERSIONINFOEX
            {
                public int dwOSVersionInfoSize;
                public int dwMajorVersion;
                public int dwMinorVersion;
                public int dwBuildNumber;
                public int dwPlatformId;
                /// <summary>
                /// ByValTStr with size 128 reserves the inline fixed character buffer, read as ANSI
                /// because of the DllImport CharSet.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
                [SuppressMessage("Microsoft.Globalization", "CA2101:SpecifyMarshalingForPInvokeStringArguments", Justification = "Used suggestion to turn on BestFitMapping=false and  ThrowOnUnmappableChar=True since this must be ANSI")]
                public string szCSDVersion;
                public short wServicePackMajor;
                public short wServicePackMinor;
                public short wSuiteMask;
                /// <summary>
                /// This is the product type, where 1 means workstation and 3 means server.
                /// </summary>
                public byte wProductType;
                public byte wReserved;
            }
        }

    }
}
