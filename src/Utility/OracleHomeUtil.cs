/*
 * Finds an Oracle bin directory from the local machine registry under Software\ORACLE. It first
 * reads an ORACLE_HOME value on that key and appends bin without checking the disk. If that value
 * is missing or empty, it walks the subkeys in the order the registry returns them. It keeps the
 * first subkey whose ORACLE_HOME string gives a bin folder that exists. Every key it opens is
 * closed in finally blocks, including on the early loop exits.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.IO;

namespace LanlaNex.Platform.Utility
{
    public static class OracleHomeUtil
    {
     
        private const string oracleHomeRegName = "ORACLE_HOME";

        public static string OracleHome
        {
            get
            {
                RegistryKey rkeyLocalMachine = null;
                RegistryKey rkeyOracle = null;
                RegistryKey rkeyOraHome = null;
                string oraHomeBinDir = "";
                try
                {
                    rkeyLocalMachine = Registry.LocalMachine;
                    rkeyOracle = rkeyLocalMachine.OpenSubKey(@"Software\ORACLE", false);
                    if (rkeyOracle != null)
                    {
                        //First try to search for the standard key ORACLE_HOME
                        oraHomeBinDir = (string)rkeyOracle.GetValue(oracleHomeRegName);
                        if (!string.IsNullOrEmpty(oraHomeBinDir))
                        {
                            // Adds the separator only when it is missing, so both D:\app\ and
                            // D:\app become D:\app\bin.
                            oraHomeBinDir = oraHomeBinDir.EndsWith(@"\", StringComparison.Ordinal) ? oraHomeBinDir + "bin" : oraHomeBinDir + @"\bin";
                        }
                        else
                        {
                            // Runs only when the top-level value is absent or empty.
                            List<string> oraHomeList = new List<string>(rkeyOracle.GetSubKeyNames());

                            // A boxed false is passed as the default, so GetValue hands back this
                            // same reference when the value is absent. The reference check below
                            // then tells a missing value apart from a stored one.
                            object noVal = false;
                            object oraHomeNameObj;
                            foreach (string oraHomeName in oraHomeList)
                            {
                                rkeyOraHome = rkeyOracle.OpenSubKey(oraHomeName, false);
                                
                                try
                                {
                                    if (rkeyOraHome != null)
                                    {
                                        oraHomeNameObj = rkeyOraHome.GetValue(oracleHomeRegName,noVal);
                                        // The string test also skips values stored with a
                                        // non-string registry type.
                                        if (oraHomeNameObj!=noVal && oraHomeNameObj is string)
                                        {
                                            string oraHome = oraHomeNameObj as string;
                                            oraHomeBinDir = oraHome.EndsWith(@"\", StringComparison.Ordinal) ? oraHome + "bin" : oraHome + @"\bin";
                                            // A subkey whose bin folder is absent resets the
                                            // result to empty and moves on. The break keeps the
                                            // first folder found.
                                            if (!Directory.Exists(oraHomeBinDir))
                                            {
                                                oraHomeBinDir = string.Empty;
                                                continue;
                                            }
                                            else
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                                finally
                                { 
                                    // The finally runs on continue and break too, so each subkey
                                    // is closed before the next one is opened.
                                    if(rkeyOraHome!=null)
                                        rkeyOraHome.Close();
                                }
                            }
                         }
                    }
                }
                finally
                {
                    if(rkeyOracle!=null)
                        rkeyOracle.Close();
                    if(rkeyLocalMachine!=null)
                        rkeyLocalMachine.Close();
                }
                // The result is empty when Software\ORACLE is missing or the last subkey checked
                // had no folder. If the top-level value was absent and no subkey matched, it is
                // still the null that GetValue returned.
                return oraHomeBinDir;
            }
        }
    }
}
