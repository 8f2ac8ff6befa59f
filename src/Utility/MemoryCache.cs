using System;
using System.Collections;
using System.IO;
using System.Threading;

namespace LanlaNex.Platform.Utility
{
	/// <summary>
	/// Book Keeping of the code that will be served from the memory
	/// </summary>
	internal class MemoryCache : IDisposable
	{
		/// <summary>
		/// Cache that this instance is caring. The key is the cache key and the value is the actual serializable object.
		/// </summary>
		private readonly Hashtable cache = new Hashtable();

		/// <summary>
		/// Returns the collection of file dependency mappings.
		/// </summary>
		private readonly FileDependencyMappingCollection fileDependencyMappings =
			new FileDependencyMappingCollection();

		/// <summary>
		/// Critical section while initializing the collector thread. We want to make sure only 1 thread is created.
		/// </summary>
		private readonly object collectorThreadInitCriticalSection = new object();

		/// <summary>
		/// Critical section for reads and writes on the cache object.
		/// </summary>
		private readonly object cacheCriticalSection = new object();

		/// <summary>
		/// The interval in milliseconds to sleep. After this interval the collection is verified for any expired items.
		/// The default is 1 minute.
		/// </summary>
		private static int cacheCollectorSleep = 1000 * 60;

		/// <summary>
		/// Boolean flag to see wheather the object is disposed or not.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// Boolean flag to see wheather the thread pool is intialized or not.
		/// </summary>
		private bool threadPoolInitialized;

		/// <summary>
		/// Constructor
		/// </summary>
		public MemoryCache()
		{
			// Starts the collector thread on construction when there is no current HTTP context,
			// so expiry works even before the first Add.
			EnsureCacheCollectorThreadState();
		}


		/// <summary>
		/// Adds a cachedItem to the cache
		/// </summary>
		/// <param name="value">Object that needs to be cached.</param>
		/// <param name="key">The key that represents the object.</param>
		public void Add(string key, object value)
		{
			// Every public entry re-checks the collector because the HTTP context can differ
			// between the constructor call and later calls.
			EnsureCacheCollectorThreadState();
			lock (cacheCriticalSection)
			{
				UtilityTrace.CacheProgressLogger.LogDebugFormatted("MemoryCache:Add [Parameters:[key=] {0}, [value=] {1}]", key, value);
				// Items added without a time span or date never expire on their own; only Remove,
				// Clear or a dependency change takes them out.
				AddNoLock(key, value);
			}
		}

		/// <summary>
		/// Adds a cachedItem to the cache and also the filesystemwatcher if there is a cache dependency
		/// </summary>
		/// <param name="value">Object that needs to be cached.</param>
		/// <param name="key">The key that represents the object.</param>
		/// <param name="cacheDependency">File dependency that is added to the cache</param>
		public void Add(string key, object value, CacheDependency cacheDependency)
		{
			EnsureCacheCollectorThreadState();
			lock (cacheCriticalSection)
			{
				if (cacheDependency != null)
				{
					UtilityTrace.CacheProgressLogger.LogDebugFormatted("MemoryCache:Add [Parameters:[key=] {0}, [value=] {1}, [CacheDependency] {2}]", key, value, cacheDependency.FullyQualfiedFileName);
				}
				else
				{
					// Without a dependency the item is added on its own, with no file mapping.
					AddNoLock(key, value);
					return;
				}
				// find cache dependency mapping or create new
				FileDependencyMapping currentFileDependencyMapping =
					fileDependencyMappings[cacheDependency.FullyQualfiedFileName];
				// Stays null when an existing mapping is reused; the rollback below tells the two
				// cases apart by this.
				FileDependencyMapping newDependencyMapping = null;

				// setup event args
				if (currentFileDependencyMapping != null)
				{
					// add key to current mapping
					currentFileDependencyMapping.AddKey(key);

					UtilityTrace.DetailedCacheProgressLogger.LogDebug("MemoryCache:Add Existing Mapping exists for dependency. Add Key to mapping");
				}
				else
				{
					// create new mapping and add to global collection
					newDependencyMapping = new FileDependencyMapping(cacheDependency);

					// add the key to the new mapping
					newDependencyMapping.AddKey(key);

					UtilityTrace.DetailedCacheProgressLogger.LogDebug("MemoryCache:Add New Mapping created for dependency. Add key to dependency.");
					fileDependencyMappings.Add(newDependencyMapping);
				}
				// A failing add, such as a duplicate key in the Hashtable, undoes the mapping
				// change and the exception is not passed on to the caller.
				try
				{
					AddNoLock(key, value);
				}
				catch (Exception)
				{
					// rollback file mapping
					if (newDependencyMapping != null)
					{
						RemoveFileSystemMapping(newDependencyMapping);
					}
					else
					{
						// Removes the key from a shared mapping without disposing it, because
						// other keys still depend on the same file.
						currentFileDependencyMapping.Keys.Remove(key);
					}
				}
			}
		}

		/// <summary>
		/// Adds a cachedItem to the cache
		/// </summary>
		/// <param name="value">Object that needs to be cached.</param>
		/// <param name="key">The key that represents the object.</param>
		/// <param name="timespan">Time for which this cache object should stay alive.</param>
		public void Add(string key, object value, TimeSpan timespan)
		{
			EnsureCacheCollectorThreadState();
			lock (cacheCriticalSection)
			{
				UtilityTrace.CacheProgressLogger.LogDebugFormatted("MemoryCache:Add [Parameters:[key=] {0}, [value=] {1}, [TimeSpan] {2}]", key, value, timespan.Ticks);

				// A TimeSpan always makes a sliding item; each read pushes expiry forward by the
				// same span.
				// Hashtable.Add throws on a duplicate key, so re-adding an existing key fails
				// instead of replacing it.
				cache.Add(key, new MemoryCachedItem(key, value, timespan));
			}
		}

		/// <summary>
		/// Adds a cachedItem to the cache
		/// </summary>
		/// <param name="value">Object that needs to be cached.</param>
		/// <param name="key">The key that represents the object.</param>
		/// <param name="absoluteExpiration">The point in time that the object should expire</param>
		public void Add(string key, object value, DateTime absoluteExpiration)
		{
			EnsureCacheCollectorThreadState();
			lock (cacheCriticalSection)
			{
				UtilityTrace.CacheProgressLogger.LogDebugFormatted("MemoryCache:Add [Parameters:[key=] {0}, [value=] {1}, [DateTime] {2}]", key, value, absoluteExpiration.ToUniversalTime());

				// The date is compared against DateTime.Now, so it should be given in local time.
				cache.Add(key, new MemoryCachedItem(key, value, absoluteExpiration));
			}
		}


		/// <summary>
		/// Allows to clear the cache
		/// </summary>
		public void Clear()
		{
			lock (cacheCriticalSection)
			{ ClearAll(); }
		}


		/// <summary>
		/// Remove an item from the cache without locking the cache
		/// </summary>
		/// <param name="key">Item that should be removed.</param>
		private void RemoveNoLock(string key)
		{
			EnsureCacheCollectorThreadState();

			// A key that is not present is ignored, so removing it twice is harmless.
			if (cache.Contains(key))
			{
				// A key is assumed to belong to at most one mapping; the loop stops at the first
				// match.
				foreach (FileDependencyMapping fileDependencyMapping in fileDependencyMappings)
				{
					var index = fileDependencyMapping.Keys.IndexOf(key);

					if (index > -1)
					{
						// The last key of a mapping takes the whole mapping and its watcher with
						// it.
						if (fileDependencyMapping.Keys.Count <= 1)
						{
							// If the watcher is held by another thread, the mapping is left in
							// place and the loop still stops.
							if (Monitor.TryEnter(fileDependencyMapping.FileSystemWatcher))
							{
								RemoveFileSystemMapping(fileDependencyMapping);
								if (fileDependencyMapping.CacheDependency != null)
								{
									UtilityTrace.DetailedCacheProgressLogger.LogDebugFormatted("MemoryCache:RemoveNoLock [Only 1 key found. Remove filedepedency:] {0}", fileDependencyMapping.CacheDependency.FullyQualfiedFileName);
								}
								Monitor.Exit(fileDependencyMapping.FileSystemWatcher);
							}
							break;
						}
						if (fileDependencyMapping.Keys != null)
						{
							UtilityTrace.DetailedCacheProgressLogger.LogDebugFormatted("MemoryCache:RemoveNoLock [More than 1 key found. Remove Key:] {0}", fileDependencyMapping.Keys[index]);
						}
						fileDependencyMapping.Keys.RemoveAt(index);
						break;
					}
				}
				// The entry is removed from the Hashtable whether or not any mapping held the key.
				cache.Remove(key);

				UtilityTrace.CacheItemsCountLogger.LogDebugFormatted("MemoryCache:RemoveNoLock Total items count='{0}'", cache.Count);
				UtilityTrace.DetailedCacheProgressLogger.LogDebugFormatted("MemoryCache:RemoveNoLock [Removed actual CACHE key:] {0}", key);
			}
		}

		/// <summary>
		/// Helper method to remove an item from the cache
		/// </summary>
		/// <param name="key">Item that should be removed.</param>
		public void Remove(string key)
		{
			EnsureCacheCollectorThreadState();
			lock (cacheCriticalSection)
			{ RemoveNoLock(key); }
		}


		/// <summary>
		/// Clears the mapping and the filesystemwatcher for a specific filedependency
		/// </summary>
		/// <param name="fileDependencyMapping"></param>
		private void RemoveFileSystemMapping(FileDependencyMapping fileDependencyMapping)
		{
			if (fileDependencyMapping != null)
			{
				fileDependencyMappings.Remove(fileDependencyMapping.CacheDependency.FullyQualfiedFileName);
				fileDependencyMapping.Dispose();
			}
		}

		/// <summary>
		/// Method that perodically verifies if an item should be expired or not.
		/// </summary>
		/// <param name="parameters">CacheCollector References</param>
		private static void CacheCollector(object parameters)
		{
			// The state object is the cache instance passed in by InitializeCacheCollectorThread.
			MemoryCache memoryCache = (MemoryCache) parameters;

			if (memoryCache == null)
			{
				throw new UtilityException(UtilityExceptionMessages.Strings.CouldNotGetMemCacheParam);
			}

			MemoryCachedItem cachedItem;
			// The loop ends once the cache is disposed, which releases this thread-pool thread.
			while (Thread.CurrentThread.IsAlive && !memoryCache.disposed)
			{
				lock (memoryCache.cacheCriticalSection)
				{
					var cacheObjE = memoryCache.cache.GetEnumerator();
					// Expired keys are gathered first because removing from a Hashtable while it
					// is being enumerated throws.
					var expiredKeys = new ArrayList();
					while (cacheObjE.MoveNext())
					{
						// check the expiration
						cachedItem = (MemoryCachedItem) cacheObjE.Value;
						if (cachedItem.HasExpired())
						{
							expiredKeys.Add(cacheObjE.Key);
						}
					}

					foreach (var t in expiredKeys)
					{
						memoryCache.RemoveNoLock(t.ToString());
					}
				}
				// The sleep sits outside the lock so callers are not blocked while the collector
				// waits.
				Thread.Sleep(CacheCleanupInterval);
			}
		}

		/// <summary>
		/// Represents the time the collector thread should sleep until executing its next run.
		/// </summary>
		/// <returns></returns>
		public static int CacheCleanupInterval
		{
			// The value is static and shared by every cache; a change takes effect after the
			// current sleep ends.
			get { return (cacheCollectorSleep); }
			set { cacheCollectorSleep = value; }
		}

		/// <summary>
		/// Returning an object for a key
		/// </summary>
		/// <param name="key">Key that representes the object</param>
		/// <returns>Object that is representated with the key</returns>
		/// <remarks>If the the object for the apsx specific resource file is not in memory we will not load it to the memory. Only missing object will be loaded.</remarks>
		public object this[string key]
		{
			get
			{
				object returnObject;
				lock (cacheCriticalSection)
				{
					UtilityTrace.DetailedCacheProgressLogger.LogDebugFormatted("MemoryCache:this key {0}", key);
					var cachedItem = (MemoryCachedItem) cache[key];

					if (cachedItem == null)
					{
						returnObject = null;
					}
					else
					{
						// An expired item is removed when it is read, so expiry holds even without
						// a collector thread.
						if (!cachedItem.HasExpired())
						{
							if (cachedItem.ExpirationType == MemoryCachedItem.CacheExpirationType.SlidingExpiration)
							{
								UtilityTrace.DetailedCacheProgressLogger.LogDebugFormatted("MemoryCache:this Renew sliding expiration for key {0}", key);
								cachedItem.RenewSlidingExpiration();
							}

							// Returned the cached object.
							returnObject = cachedItem.CacheValue;
						}
						else
						{
							UtilityTrace.DetailedCacheProgressLogger.LogDebugFormatted("MemoryCache:this Item expired. key {0}", key);
							// RemoveNoLock is used because cacheCriticalSection is already held
							// here; the lock is re-entrant anyway.
							RemoveNoLock(key);

							// cached item has expired
							returnObject = null;
						}
					}
				}
				return returnObject;
			}
		}

		/// <summary>
		/// Dispose method.
		/// </summary>
		/// <param name="dispose"></param>
		protected void Dispose(bool dispose)
		{
			UtilityTrace.CacheItemsCountLogger.LogDebugFormatted("MemoryCache:Dispose Called. Items count='{0}'", cache.Count);

			if (!disposed)
			{
				// Only watchers are released; cached entries stay in place. The finalizer path
				// does nothing.
				if (dispose)
				{
					// dispose all our filesystems items
					foreach (FileDependencyMapping fileDependencyMapping in fileDependencyMappings)
					{
						fileDependencyMapping.FileSystemWatcher.Dispose();
					}

					disposed = true;
				}
			}
		}

		/// <summary>
		/// Finializer for the object.
		/// </summary>
		~MemoryCache()
		{
			Dispose(false);
		}

		#region IDisposable Members

		/// <summary>
		/// Dispose method to dispose the memory consumed.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion IDisposable Members

		/// <summary>
		/// Ensure that the cache collector thread state in place
		/// </summary>
		private void EnsureCacheCollectorThreadState()
		{
			//In a website, we do not need a cachecollector thread, as the builder is an exe and not an ASP page.
			if (System.Web.HttpContext.Current == null)
			{
				// In a web request no collector starts, and expired items are removed only when
				// they are read.
				InitializeCacheCollectorThread();
			}
		}

		/// <summary>
		/// Initialize the cache collector thread
		/// </summary>
		private void InitializeCacheCollectorThread()
		{
			// Double-checked so that only one collector and one event subscription are ever
			// created per instance.
			if (!threadPoolInitialized)
			{
				lock (collectorThreadInitCriticalSection)
				{
					if (threadPoolInitialized)
					{
						return;
					}
					fileDependencyMappings.FileDependencyChangedEvent +=
						fileSystemWatcherMappings_FileDependencyChangedEvent;
					// QueueUserWorkItem returning false means no collector could be queued; the
					// flag stays false so a later call tries again.
					if (!ThreadPool.QueueUserWorkItem(CacheCollector, this))
					{
						throw new UtilityException(UtilityExceptionMessages.Strings.CouldNotCreateSlidingCacheMonitorThread);
					}
					threadPoolInitialized = true;
				}
			}
		}

		/// <summary>
		/// Runs on the file watcher's thread and takes the cache lock so it does not race with
		/// readers or the collector.
		/// </summary>
		private void fileSystemWatcherMappings_FileDependencyChangedEvent(object sender, FileSystemEventArgs args)
		{
			lock (cacheCriticalSection)
			{
				if (args != null)
				{
					UtilityTrace.CacheProgressLogger.LogDebugFormatted("MemoryCache:FileDependencyChangedEvent File Changed='{0}'", args.FullPath);
				}
				// remove all cacheitems associated with this mapping.
				var fileDependencyMapping = fileDependencyMappings[args.FullPath];
				if (fileDependencyMapping != null)
				{
					// remove all memory entries
					foreach (string key in fileDependencyMapping.Keys)
					{
						// Entries are removed straight from the Hashtable because the whole
						// mapping is dropped below.
						cache.Remove(key);
					}

					// remove the mapping
					RemoveFileSystemMapping(fileDependencyMapping);
				}
			}
		}

		/// <summary>
		/// Adds a cachedItem to the cache without locking the cache
		/// </summary>
		/// <param name="value">Object that needs to be cached.</param>
		/// <param name="key">The key that represents the object.</param>
		private void AddNoLock(string key, object value)
		{
			UtilityTrace.CacheProgressLogger.LogDebugFormatted("MemoryCache:AddNoLock key {0}, value {1}", key, value);
			cache.Add(key, new MemoryCachedItem(key, value));
			UtilityTrace.CacheItemsCountLogger.LogDebugFormatted("MemoryCache:AddNoLock Total items count='{0}'", cache.Count);
		}

		/// <summary>
		/// Clears the cache entries.
		/// </summary>
		private void ClearAll()
		{
			UtilityTrace.CacheProgressLogger.LogDebug("MemoryCache.ClearAll Called");
			var cacheObjE = cache.GetEnumerator();
			var keys = new ArrayList();
			while (cacheObjE.MoveNext())
			{
				keys.Add(cacheObjE.Key);
			}

			foreach (var t in keys)
			{
				RemoveNoLock(t.ToString());
			}
		}
	}
}
