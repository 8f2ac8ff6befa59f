/*
 * Wraps System.Management for WMI access. It builds a machine's root namespace path, decides
 * whether a path names a class or an instance, and runs WQL queries that pass each result to a
 * caller-supplied callback. NamespaceQuery uses that callback to fill a caller-supplied string
 * array with result paths. GetPropertyValue renders a property's scalar or array value as
 * invariant-culture text.
 */
using System;
using System.Management;
using System.Globalization;

namespace LanlaNex.Platform.wmiUtils
{
    public class WMIManager
    {
        public const string RootNamespace = "Root";
        public const string NamespacePrefix = "N:";
        public const string ClassPrefix = "C:";

        public delegate void ProcessQueryItem(ManagementObject Object, object StateInfo);
        private const string NamespaceClassName = "__namespace";
        private const string NamePropertyOfNamespaceClass = "Name";
        private const string ValueSeparator = "\t=\t";
        private const string MemberSeparator = ".";
        private const string MethodSignature = "()";
        private const string ClosingParenthesis = ")";
        private const string OpeningParenthesis = " (";
        private const string InParamSeparator = ",\tin ";
        private const string OutParamSeparator = ",\tout ";
        private const string TypeSeparator = ":";
        private const string ArraySeparator = ", ";
        private const string QualifierSeparator = "\t";
        private const string NamespaceClassSeparator = ":";
        private const string FileNameExtension = ".cs";
        private const string ClassNamespaceName = "WMINamespace";

        private const string PropagatedQualifier = "Propagated";
        public const string ClassQueryString = "SELECT * FROM meta_class";

        private WMIManager()
        {
        }

        public static string GetRootPathName(string MachineName)
        {
            // For MachineName "srv1", this returns \\srv1\Root.
            return @"\\" + MachineName + @"\" + RootNamespace;
        }

        public static WMIObjectType GetObjectType(string ObjectPath)
        {
            WMIObjectType TypeToReturn = WMIObjectType.Unknwown;
            ManagementObject test = null;
            // The path is first tried as a ManagementClass. If that throws, the result becomes
            // Object and a ManagementObject is tried, and any failure there is swallowed.
            try
            {
                test = new ManagementClass(ObjectPath);
                TypeToReturn = WMIObjectType.Class;
            }
            catch (Exception)
            {
                TypeToReturn = WMIObjectType.Object;
                try
                {
                    test = new ManagementObject(ObjectPath);
                    TypeToReturn = WMIObjectType.Object;
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // Whichever wrapper was created is disposed before returning.
                if(test != null)
                    test.Dispose();
            }
            return TypeToReturn;
        }

        public static void ExecuteQuery(string NamespacePath, string QueryString, ProcessQueryItem ProcessItem, object StateInfo)
        {
            ManagementScope OwnerScope = new ManagementScope(NamespacePath);
            WqlObjectQuery ObjectQuery = new WqlObjectQuery(QueryString);
            EnumerationOptions EOptions = new EnumerationOptions();
            // Enumeration gives up waiting after five seconds.
            EOptions.Timeout = new TimeSpan(0, 0, 5);
            ManagementObjectSearcher Searcher = new ManagementObjectSearcher(OwnerScope, ObjectQuery, EOptions);
            try
            {
                foreach (ManagementObject Object in Searcher.Get())
                {
                    // Each result is disposed as soon as the callback returns, so the callback
                    // must not keep the object for later use.
                    ProcessItem(Object, StateInfo);
                    Object.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The searcher is disposed even when the callback or the enumeration throws.
                Searcher.Dispose();
            }
        }

        private static void AddClassToNamespace(ManagementObject Object, object StateInfo)
        {
        }

        private static void AddQueryItemToList(ManagementObject Object, object StateInfo)
        {
            // StateInfo must be a string[]. Each path goes into the first null slot, so the array
            // needs as many null entries as there are results. With no null slot left, IndexOf
            // returns -1 and the assignment throws.
            string[] Collection = (string[])StateInfo;
            Collection[Array.IndexOf(Collection, null)] = Object.Path.Path;
        }

        public static void NamespaceQuery(string[] Collection, string NamespacePath, string QueryString)
        {
            // For example, a string[3] of nulls and a query returning two items leaves paths in
            // slots 0 and 1, with slot 2 still null.
            ExecuteQuery(NamespacePath, QueryString, new ProcessQueryItem(AddQueryItemToList), Collection);
        }

        private static string GetPropertyValue(PropertyData Property)
        {
            string strValue = null;
            if (!Property.IsArray)
            {
                // A scalar goes through Convert.ToString, so a null value gives an empty string.
                return Convert.ToString(Property.Value, CultureInfo.InvariantCulture);
            }
            else
            {
                strValue = string.Empty;

                if ((Array)Property.Value != null)
                {
                    foreach (object obj in (Array)Property.Value)
                    {
                        // Elements are joined with ", " and the trailing separator is cut
                        // afterwards, so {1,2,3} gives "1, 2, 3".
                        strValue += Convert.ToString(obj, CultureInfo.InvariantCulture) + ArraySeparator;
                    }
                }
                if (strValue.Length > 0)
                {
                    return strValue.Substring(0, strValue.Length - ArraySeparator.Length);
                }
            }
            // A null or empty array yields an empty string.
            return string.Empty;
        }

    }
}
