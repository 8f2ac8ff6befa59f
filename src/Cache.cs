/*
 * Routes each cache operation either to the ASP.NET application cache, when HttpContext.Current is
 * set, or to one static MemoryCache shared by the whole process. Every method checks the context
 * again on each call, so the same key can go to different stores depending on whether the caller
 * runs inside a web request. The Add overloads map to Insert with no expiration, with sliding or
 * absolute expiration, or with a CacheDependency. AddWithCallBack also registers
 * ReportRemovedCallBack. Debug logs record the parameters and, on the web side, the item count
 * after each change.
 */
using System;
using System.IO;
using System.Collections;
using System.Globalization;
using System.EnterpriseServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Principal;
using System.Web;
using System.Web.Caching;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using SysPath = System.IO.Path;
using LanlaNex.Platform.Exceptions;
using LanlaNex.Platform.Utility;
using LanlaNex.Platform.Diagnostics;

namespace LanlaNex.Platform
{
    /// <summary>
    /// Cache is a static class that abstracts you from the details of whether a WebCache or a MemoryCache is used.
    /// WebCache is used if the code is running under the context of an ASP.NET.
    /// </summary>
    public class Cache
    {

        /// <summary>
        /// This is the fallback store used outside ASP.NET. It is created once per process and
        /// shared by all callers.
        /// </summary>
        static private MemoryCache memoryCache = new MemoryCache();

        /// <summary>
        /// If we're in the context of an ASP.NET app, return the item from the HttpContext cache.
        /// Otherwise, return it from the in-memory cache.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        static public object Get(string key)
        {
            UtilityTrace.CacheProgressLogger.LogDebug("Cache:Get [Parameters:[key=] {0}]"
                                                      , key);
            // The web cache is used only while a request context exists. Background threads and
            // console hosts fall through to memoryCache.
            if (HttpContext.Current != null)
            {
                UtilityTrace.DetailedCacheProgressLogger.LogDebug("Cache:Get HttpCache");
               return HttpContext.Current.Cache.Get(key);
            }
            else
            {
                UtilityTrace.DetailedCacheProgressLogger.LogDebug("Cache:Get MemoryCache");
                // Reads the indexer of the in-memory cache. No expiry logic runs here; whatever
                // memoryCache holds for the key is returned.
                return memoryCache[key];
            }
        }

        /// <summary>
        /// Indicates if the key contains a cached object.
        /// </summary>
        /// <param name="key">The key of the cached item.</param>
        /// <returns>True if a non-null object exists at the key.</returns>
        static public bool Contains(string key)
        {
            // This runs a full Get, including its logging and store choice. An item stored as null
            // therefore counts as absent.
            return (Get(key) != null);

        }




        static public void Add(string key, object value)
        {
            UtilityTrace.CacheProgressLogger.LogDebugFormatted("Cache:Add [Parameters:[key=] {0}, value {1}]"
                                                      , key, value);
            if (HttpContext.Current != null)
            {
                // Insert replaces any existing entry under the key. The item has no dependency or
                // expiration, so it stays until it is removed or the cache evicts it.
                HttpContext.Current.Cache.Insert(key, value);
                UtilityTrace.CacheItemsCountLogger.LogDebugFormatted("Cache:Add HttpCache Count='{0}'"
                                                          , HttpContext.Current.Cache.Count);
            }
            else
            {
                memoryCache.Add(key, value);
            }

        }

        /// <summary>
        /// dependency must be non-null, because the web branch reads its WebCacheDependency
        /// directly.
        /// </summary>
        static public void AddWithCallBack(string key, object value, CacheDependency dependency)
        {
            UtilityTrace.CacheProgressLogger.LogDebugFormatted("Cache:Add [Parameters:[key=] {0}, value {1}]"
                                                      , key, value);
            if (HttpContext.Current != null)
            {
                // With no absolute or sliding expiration and Normal priority, the entry lives
                // until the dependency changes, memory pressure evicts it, or it is removed.
                // ASP.NET then calls ReportRemovedCallBack with the reason.
                HttpContext.Current.Cache.Insert(key, value, dependency.WebCacheDependency, 
                    System.Web.Caching.Cache.NoAbsoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration,
                    CacheItemPriority.Normal, ReportRemovedCallBack);
                UtilityTrace.CacheItemsCountLogger.LogDebugFormatted("Cache:Add HttpCache Count='{0}'"
                                                          , HttpContext.Current.Cache.Count);
            }
            else
            {
                memoryCache.Add(key, value, dependency);
            }

        }

        /// <summary>
        /// This is the removal callback passed to Insert in AddWithCallBack. It only writes a log
        /// entry and does not re-add the item.
        /// </summary>
        static public void ReportRemovedCallBack
            (string key, object objValue,
                CacheItemRemovedReason removedReason)
        {


            // Only XmlNode values are logged, so their OuterXml can be written. Values of other
            // types are removed without any log entry.
            if (objValue != null && objValue is XmlNode)
            {


                UtilityTrace.CacheItemsCountLogger.LogDebugFormatted(string.Format(CultureInfo.InvariantCulture, 
                    "THE FOLLOWING ITEM IS BEING REMOVED FROM THE CACHE:  KEY='{0}', VALUE='{1}'", 
                    key, ((XmlNode)objValue).OuterXml ));
            }
        }

        static public void Add(string key, object value, TimeSpan slidingDuration)
        {
            UtilityTrace.CacheProgressLogger.LogDebugFormatted("Cache:Add [Parameters:[key=] {0}, value {1}, TimeSpan (Ticks) {2}]"
                                                      , key, value, slidingDuration.Ticks);
            if (HttpContext.Current != null)
            {
                // ASP.NET does not allow absolute and sliding expiration together, so
                // NoAbsoluteExpiration is passed. For example, a 20-minute duration drops the item
                // after 20 minutes without access.
                HttpContext.Current.Cache.Insert(key, value, null, 
                    System.Web.Caching.Cache.NoAbsoluteExpiration, slidingDuration);
                UtilityTrace.CacheItemsCountLogger.LogDebugFormatted("Cache:Add HttpCache Count='{0}'"
                                                          , HttpContext.Current.Cache.Count);
            }
            else
            {
                memoryCache.Add(key, value, slidingDuration);
            }
        }
        static public void Add(string key, object value, DateTime datetime)
        {
            // Only the logged value is converted to UTC. The datetime itself is passed to Insert
            // unchanged.
            UtilityTrace.CacheProgressLogger.LogDebugFormatted("Cache:Add [Parameters:[key=] {0}, value {1}, DateTime (ToUniversalTime) {2}]"
                                                      , key, value, datetime.ToUniversalTime());
            if (HttpContext.Current != null)
            {
                // The item expires at the given moment whether or not it is read;
                // NoSlidingExpiration turns off renewal on access.
                HttpContext.Current.Cache.Insert(key, value, null, 
                    datetime, System.Web.Caching.Cache.NoSlidingExpiration);
                UtilityTrace.CacheItemsCountLogger.LogDebugFormatted("Cache:Add HttpCache Count='{0}'"
                                                          , HttpContext.Current.Cache.Count);
            }
            else
            {
                memoryCache.Add(key, value, datetime);
            }
	    }
        static public void Add(string key, object value, CacheDependency dependency)
        {
            // The log call reads FullyQualfiedFileName, so it runs only when a dependency exists.
            // A null dependency still stores the item, just without this log line.
            if (dependency != null)
            {
                UtilityTrace.CacheProgressLogger.LogDebugFormatted("Cache:Add [Parameters:[key=] {0}, value {1}, CacheDependency {2}]"
                                                          , key, value, dependency.FullyQualfiedFileName);
            }
            if (HttpContext.Current != null)
            {
                // With a null dependency this acts like the plain Add(key, value).
                HttpContext.Current.Cache.Insert(key, value, dependency != null ? dependency.WebCacheDependency : null);
                UtilityTrace.CacheItemsCountLogger.LogDebugFormatted("Cache:Add HttpCache Count='{0}'"
                                                          , HttpContext.Current.Cache.Count);

            }
            else
            {
                memoryCache.Add(key, value, dependency);
            }
        }

        static public void Clear()
        {
            UtilityTrace.CacheProgressLogger.LogDebugFormatted("Cache:Clear Entered");
            if (HttpContext.Current != null)
            {
                // Removes every entry the enumerator yields. That includes entries inserted into
                // the application cache by other code.
                IDictionaryEnumerator enumerator = HttpContext.Current.Cache.GetEnumerator();
                while(enumerator.MoveNext())
                {
                    HttpContext.Current.Cache.Remove(enumerator.Key.ToString());
                }
                UtilityTrace.CacheItemsCountLogger.LogDebugFormatted("Cache:Clear HttpCache Count='{0}'"
                                                          , HttpContext.Current.Cache.Count);


            }
            else
            {
                memoryCache.Clear();
            }
        }


        /// <summary>
        /// Removes the item with the given key from the cache.
        /// </summary>
        /// <param name="key"></param>
        static public void Delete(string key)
        {
            UtilityTrace.CacheProgressLogger.LogDebug("Cache:Delete [Parameters:[key=] {0}]"
                                                      , key);
            if (HttpContext.Current != null)
            {
                // Removing a key that is not present is allowed and just returns null.
                HttpContext.Current.Cache.Remove(key);
                UtilityTrace.CacheItemsCountLogger.LogDebugFormatted("Cache:Delete HttpCache Count='{0}'",
                    HttpContext.Current.Cache.Count);
            }
            else
            {
                memoryCache.Remove(key);
            }
        }
    }
}
