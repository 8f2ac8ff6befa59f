/*
 * Process-wide cache of Win32_Product and Win32_SoftwareFeature objects, kept in two static
 * Hashtables keyed by a caller-chosen string. Every static method takes the same lock, so reads
 * and writes to either table are serialized across threads. Each table is created only by its Init
 * method, which must run before the Set, Get and GetAll methods for that table. The IsCached
 * methods let a caller tell whether that has happened. Results are returned as references or
 * copied lists, so callers work outside the lock.
 */
using System;
using System.Management;
using System.Collections;

namespace LanlaNex.Platform.wmiUtils
{
	/// <summary>
	/// This is a shared storage class object for caching WMI data within the same process.
	/// </summary>
	internal class wmiDataCache
    {
        #region PRIVATE DATA

        /// <summary>
        /// One lock guards both tables. A product call and a feature call therefore never overlap.
        /// </summary>
        private static object mutex = new object();
        /// <summary>
        /// Null until InitSoftwareProductsCache runs.
        /// </summary>
        private static Hashtable  m_SoftwareProducts;
        private static Hashtable  m_SoftwareFeatures;

        #endregion PRIVATE DATA

        #region CONSTRUCTORS

        // ***************************************************
        // Default Constructor
        // ***************************************************
        public wmiDataCache()
        {
        }

        #endregion CONSTRUCTORS
        
        /// <summary>
        /// Reports only whether the table has been created, not whether it holds entries, so an
        /// initialized but empty table gives true.
        /// </summary>
        public static bool IsSoftwareDataCached()
        {
            bool lockTaken = false;
            bool result;
            try
            {
                // lockTaken becomes true only once the lock is held, so the finally block releases
                // it only if it was really acquired.
                System.Threading.Monitor.Enter(mutex, ref lockTaken);
                result = m_SoftwareProducts != null;
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(mutex);
                }
            }
            return result;
        }

        public static bool IsFeatureDataCached()
        {
            bool lockTaken = false;
            bool result;
            try
            {
                System.Threading.Monitor.Enter(mutex, ref lockTaken);
                result = m_SoftwareFeatures != null;
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(mutex);
                }
            }
            return result;
        }

        /// <summary>
        /// Creates the table once, with count as its initial capacity. Later calls keep the
        /// existing table and its entries and ignore their count, so Init(50) followed by Init(10)
        /// leaves the capacity-50 table in place.
        /// </summary>
        public static void InitSoftwareProductsCache(int count)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(mutex, ref lockTaken);
                if (m_SoftwareProducts == null)
                {
                    m_SoftwareProducts = new Hashtable(count);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(mutex);
                }
            }
        }
        
        public static void InitSoftwareFeaturesCache( int count)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(mutex, ref lockTaken);
                if (m_SoftwareFeatures == null)
                {
                    m_SoftwareFeatures = new Hashtable(count);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(mutex);
                }
            }
        }

        public static void SetProductValue(string sKey, Win32_Product wmiObject)
        {                 
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(mutex, ref lockTaken);
                // Hashtable.Add throws ArgumentException when the key is already present, and that
                // exception reaches the caller. The lock is still released by the finally block.
                m_SoftwareProducts.Add(sKey, wmiObject);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(mutex);
                }
            }
        }

        /// <summary>
        /// Unlike SetProductValue, any failure here, such as a duplicate key, is swallowed, so the
        /// feature simply stays uncached or keeps its first value.
        /// </summary>
        public static void SetFeatureValue(string sKey, Win32_SoftwareFeature wmiObject)
        {
            try
            {
                bool lockTaken = false;
                try
                {
                    System.Threading.Monitor.Enter(mutex, ref lockTaken);
                    m_SoftwareFeatures.Add(sKey, wmiObject);
                }
                finally
                {
                    if (lockTaken)
                    {
                        System.Threading.Monitor.Exit(mutex);
                    }
                }
            }
            catch (Exception /* Ignore exception, cache data only */ )
            {
                // Ignore Exception
            }
        }

        public static Win32_Product GetProductValue(string sKey)
        {                 
            bool lockTaken = false;
            Win32_Product result;
            try
            {
                System.Threading.Monitor.Enter(mutex, ref lockTaken);
                result = null;
                if (m_SoftwareProducts.Contains(sKey))
                {
                    // The as cast gives null if the stored object is not a Win32_Product, so a
                    // missing key and a wrong type look the same to the caller.
                    result = m_SoftwareProducts[sKey] as Win32_Product;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(mutex);
                }
            }
            return result;
        }

        public static Win32_SoftwareFeature GetFeatureValue(string sKey)
        {                 
            bool lockTaken = false;
            Win32_SoftwareFeature result;
            try
            {
                System.Threading.Monitor.Enter(mutex, ref lockTaken);
                result = null;
                if (m_SoftwareFeatures.Contains(sKey))
                {
                    result = m_SoftwareFeatures[sKey] as Win32_SoftwareFeature;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(mutex);
                }
            }
            return result;
        }

        public static ArrayList GetAllFeatureValues()
        {
            bool lockTaken = false;
            ArrayList result;
            try
            {
                System.Threading.Monitor.Enter(mutex, ref lockTaken);
                // Copies the values into a new list while the lock is held, so the caller can
                // iterate without racing later Adds. The order follows the Hashtable's internal
                // order, not the order of insertion.
                result = new ArrayList(m_SoftwareFeatures.Values);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(mutex);
                }
            }
            return result;
        }
        
        public static ArrayList GetAllProductValues()
        {
            bool lockTaken = false;
            ArrayList result;
            try
            {
                System.Threading.Monitor.Enter(mutex, ref lockTaken);
                // Same snapshot approach as for features. Entries added later do not appear in the
                // returned list.
                result = new ArrayList(m_SoftwareProducts.Values);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(mutex);
                }
            }
            return result;
        }
	}
}
