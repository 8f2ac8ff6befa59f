using System;
using System.Collections;
using System.Collections.Specialized;
using System.Management;
using LanlaNex.Platform.InstallationQualification.Messages;

namespace LanlaNex.Platform.wmiUtils
{
    /// <summary>
    /// Wrapper class for the WMI calls
    /// </summary>
    public class wmiPFQuery
    {
        public wmiPFQuery()
        {
        }

        /// <summary>
        /// Dumps all records of a WMI class to the console.
        /// </summary>
        /// <param name="sClassName">The WMI class name</param>
        public void DumpClass(String sClassName)
        {
            // Get all records and dump them out to the console
            String sQuery = "select * from " + sClassName;

            // Query system for data information with the current
            // connection scope and query data
            ManagementObjectSearcher wmiObjectCollection = new ManagementObjectSearcher(sQuery);

            try
            {
                StringCollection wmiClassPropertyList = new StringCollection();
                // Property names come from the class definition, so every instance is printed with
                // the same column list even where a value is null.
                ManagementClass wmiClass = new ManagementClass(sClassName);
                foreach (PropertyData wmiClassProperty in wmiClass.Properties)
                {
                    wmiClassPropertyList.Add(wmiClassProperty.Name);
                }
                Console.WriteLine("WMIClass: {0}", sClassName);

                ArrayList alReturnData = new ArrayList();

                foreach (ManagementObject wmiObject in wmiObjectCollection.Get())
                {
                    // Products found here are wrapped and collected, but the list is never
                    // returned; only the console output leaves this method.
                    if (String.Compare(sClassName, "WIN32_PRODUCT", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        //return columns for the Win32 product classes
                        alReturnData.Add(new Win32_Product(wmiObject));
                    }

                    foreach (string wmiClassProperty in wmiClassPropertyList)
                    {
                        Console.WriteLine("   P: {0}, V: {1}", wmiClassProperty, wmiObject[wmiClassProperty]);
                    }
                    Console.WriteLine();

                    //Clean-up our WMI object
                    wmiObject.Dispose();
                }
            }
            catch (Exception wmiE)
            {
                // Rethrowing the caught object this way resets its stack trace to this line.
                throw wmiE;
            }

            // Print dump divider
            Console.WriteLine();
        }

        /// <summary>
        /// Get a list of WMI records (filter by sSubQuery if provided).
        /// If the sSubQuery is provided it just returns the first record remember.
        /// </summary>
        public System.Collections.ArrayList GetRecords(String sClassName, String sSubQuery)
        {
            // Bool to handle the SoftwareFeature reference issues
            bool WIN32SOFTWAREFEATURE = (String.Compare(sClassName, "Win32_SoftwareFeature", StringComparison.Ordinal) == 0 ? true : false);

            // Bool to handle the Software Products reference issues
            bool WIN32SOFTWAREPRODUCT = (String.Compare(sClassName, "Win32_Product", StringComparison.Ordinal) == 0 ? true : false);

            ArrayList alRetArray = new ArrayList();

            try
            {
                String sQuery = "select * from " + sClassName;

                // Products are loaded from the management service once per cache lifetime; later
                // calls for Win32_Product read only the cache until it is reset.
                if (WIN32SOFTWAREPRODUCT && (!wmiDataCache.IsSoftwareDataCached()))
                {
                    // The 100 passed here is the value given to the cache at setup; the cache
                    // grows past it if more products are installed.
                    wmiDataCache.InitSoftwareProductsCache(100);
                    this.LoadWMIProducts(sQuery);
                }

                if (WIN32SOFTWAREFEATURE && (!wmiDataCache.IsFeatureDataCached()))
                {
                    wmiDataCache.InitSoftwareFeaturesCache(100);
                    this.LoadWMIFeatures(sQuery);
                }

                // The class name is compared with case-sensitive ordinal rules here, so
                // "WIN32_PRODUCT" in other casing skips the cache and goes to a live query that
                // collects nothing.
                if (WIN32SOFTWAREFEATURE || WIN32SOFTWAREPRODUCT)
                {
                    if (WIN32SOFTWAREFEATURE)
                    {
                        if (sSubQuery == null || sSubQuery.Length == 0)
                        {
                            alRetArray = wmiDataCache.GetAllFeatureValues();
                        }
                        else
                        {
                            // A sub-query for a cached class is used as an exact cache key, not as
                            // WQL. It must match the text built by VDSoftwareFeatureQueryBuilder
                            // character for character; a miss adds nothing to the result.
                            Win32_SoftwareFeature wmiFeatureObject = wmiDataCache.GetFeatureValue(sSubQuery);
                            if (wmiFeatureObject != null)
                            {
                                alRetArray.Add(wmiFeatureObject);
                            }
                        }
                    }
                    else
                    {
                        if (sSubQuery == null || sSubQuery.Length == 0)
                        {
                            alRetArray = wmiDataCache.GetAllProductValues();
                        }
                        else
                        {
                            // The key must match VDVersionQueryBuilder output, e.g. "Vendor = 'X'
                            // AND Description = 'Y' AND Version = '1.0'"; a miss adds nothing to
                            // the result.
                            Win32_Product wmiProductObject = wmiDataCache.GetProductValue(sSubQuery);
                            if (wmiProductObject != null)
                            {
                                alRetArray.Add(wmiProductObject);
                            }
                        }
                    }
                }
                else
                {
                    // Query system for data information with the current
                    // connection scope and query data
                    ManagementObjectSearcher wmiObjectCollection = null;

                    // A null or empty sSubQuery means no filter, as in the cached branches above.
                    if (!String.IsNullOrEmpty(sSubQuery))
                    {
                        // SelectQuery takes sSubQuery as the WHERE condition, so the service does
                        // the filtering and may return more than one record.
                        wmiObjectCollection = new ManagementObjectSearcher(new SelectQuery(sClassName, sSubQuery));
                    }
                    else
                    {
                        wmiObjectCollection = new ManagementObjectSearcher(sQuery);
                    }
                    foreach (ManagementObject wmiObject in wmiObjectCollection.Get())
                    {
                        // Only quick-fix engineering records are wrapped; rows of any other class
                        // are read and dropped, so other classes return an empty list.
                        if (String.Compare(sClassName, "WIN32_QUICKFIXENGINEERING", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            //return columns for the Win32 quick fix engineering class
                            alRetArray.Add(new Win32_QuickFixEngineering(wmiObject));
                        }
                    }
                }
                return alRetArray;
            }
            catch (Exception wmiE)
            {
                // All failures, including a bad class name, come out wrapped
                // as IQException.
                throw new IQException(wmiE, IQExceptionMessages.Strings.ArrayListGetRecords);
            }
        }


        /// <summary>
        /// Method to load cache with all the products that are installed on the system
        /// </summary>
        private void LoadWMIProducts(string sQuery)
        {
            ManagementObjectSearcher wmiObjectCollection = new ManagementObjectSearcher(sQuery);

            // This first value is replaced on each pass of the loop and is never stored.
            string sVDVQKEY = "Vendor = 'Microsoft Corporation' AND Description = 'Microsoft WSE 2.0 SP3' AND Version = '2.0.5050.0'";

            foreach (ManagementObject wmiObject in wmiObjectCollection.Get())
            {
                Win32_Product wmiProductObject = new Win32_Product(wmiObject);

                // The cache key is built from the same parameter and query builders that callers
                // use, so a lookup key from VDVersionQueryBuilder finds this entry. Products with
                // the same vendor, description and version share one key.
                sVDVQKEY = VDVersionQueryBuilder(
                    wmiParameterBuilder(wmiProductObject.Vendor),
                    wmiParameterBuilder(wmiProductObject.Description),
                    wmiParameterBuilder(wmiProductObject.Version));

                wmiDataCache.SetProductValue(sVDVQKEY, wmiProductObject);
            }
        }

        /// <summary>
        /// Method to load cache with all the features that are installed on the system
        /// </summary>
        private void LoadWMIFeatures(string sQuery)
        {
            ManagementObjectSearcher wmiObjectCollection = new ManagementObjectSearcher(sQuery);

            foreach (ManagementObject wmiObject in wmiObjectCollection.Get())
            {
                Win32_SoftwareFeature wmiFeatureObject = new Win32_SoftwareFeature(wmiObject);

                // Every part is quoted by wmiParameterBuilder and quoted again by the format
                // string, so for a lookup to hit, callers must build the key the same way.
                string sFeatureQueryKey = VDSoftwareFeatureQueryBuilder(
                    wmiParameterBuilder(wmiFeatureObject.Vendor),
                    wmiParameterBuilder(wmiFeatureObject.Caption),
                    wmiParameterBuilder(wmiFeatureObject.ProductName),
                    wmiParameterBuilder(wmiFeatureObject.Version));

                wmiDataCache.SetFeatureValue(sFeatureQueryKey, wmiFeatureObject);
            }
        }

        /// <summary>
        /// Wrapper class for the WMI query response. This function build
        /// the wql query we will use to lookup any Win32_Product(s) we have
        /// on the WMI repository.
        /// </summary>
        public static string VDVersionQueryBuilder(string sVendor, string sDescription, string sVersion)
        {
            // If vendor and description are both empty, the result stays empty and the version is
            // ignored.
            string sWMIQuery = "";

            //build with all parameters
            if ((sVendor.Length > 0) && (sDescription.Length > 0))
            {
                // Parameters are expected to be already encoded by wmiParameterBuilder, e.g. "=
                // 'Acme'", which gives "Vendor = 'Acme' AND Description = 'Tool' AND Version =
                // '1.0'".
                sWMIQuery = string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    "Vendor {0} AND Description {1} AND Version {2}", sVendor, sDescription, sVersion);
            }
            else if ((sVendor.Length == 0) && (sDescription.Length > 0))
            {
                sWMIQuery = string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    "Description {0} AND Version {1}", sDescription, sVersion);
            }
            else if ((sVendor.Length > 0) && (sDescription.Length == 0))
            {
                sWMIQuery = string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    "Vendor {0} AND Version {1}", sVendor, sVersion);
            }
            return sWMIQuery;
        }

        /// <summary>
        /// Wrapper class for the WMI query response
        /// </summary>
        public static string VDSoftwareFeatureQueryBuilder(string sVendor, string sCaption, string sProductName, string sVersion)
        {
            // Each value is wrapped in single quotes here, so a value already encoded as "=
            // 'Acme'" becomes "Vendor '= 'Acme'' AND ...".
            return string.Format(
                System.Globalization.CultureInfo.InvariantCulture,
                "Vendor '{0}' AND Caption '{1}' AND ProductName '{2}' AND Version '{3}'",
                sVendor, sCaption, sProductName, sVersion);
        }

        /// <summary>
        /// Wrapper class to build the WMI parameters that
        /// match the user supplied values. This could be
        /// extended to include many more encodings...
        /// </summary>
        private string wmiParameterBuilder(string sParam)
        {
            // A '*' makes this a prefix match: everything from the first '*' on is dropped, e.g.
            // "Micro*soft" becomes "like 'Micro%'".
            int iPos = sParam.IndexOf("*", StringComparison.Ordinal);
            if (iPos > -1)
            {
                //search for any Like clauses to support

                //cut off where the % has been added by using
                //the left() function at the index found in iPos
                // A value that starts with '*' becomes "like '%'", which matches anything.
                sParam = "like '" + sParam.Remove(iPos, sParam.Length - iPos) + "%'";
            }
            else if (sParam.Length > 0)
            {
                //equal only
                sParam = "= '" + sParam + "'";
            }
            // An empty value is returned unchanged, and the query builders use that empty result
            // to leave the field out.
            return sParam;
        }
    }
}
