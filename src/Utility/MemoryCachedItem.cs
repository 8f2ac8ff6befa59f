using System;


namespace LanlaNex.Platform.Utility
{
    /// <summary>
    /// Representing an item in the cache. 
    /// </summary>
    internal class MemoryCachedItem
    {
        /// <summary>
        /// Representing the key to an item.
        /// </summary>
        private string key;

        /// <summary>
        /// Representing the cached object.
        /// </summary>
        private Object cacheValue;

        /// <summary>
        /// Enumeration that represents the type of cache expiration
        /// </summary>
        internal enum CacheExpirationType
        {
            /// <summary>
            /// The default, used when neither a time span nor a date is given.
            /// </summary>
            NoExpiration,
            AbsoluteExpiration,
            SlidingExpiration
        }

        /// <summary>
        /// Representing the type of the expiration when a cache is created.
        /// </summary>
        private CacheExpirationType cacheExpirationType;

        /// <summary>
        /// Representing the sliding expiration.
        /// </summary>
        private TimeSpan slidingExpiration = TimeSpan.Zero;

        /// <summary>
        /// Representing the absolute expiration 
        /// </summary>
        private DateTime itemExpiration = DateTime.MaxValue;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="key"></param>
        /// <param name="cacheValue"></param>
        public MemoryCachedItem(string key, Object cacheValue)
        {
            this.key = key;
            this.cacheValue = cacheValue;
        }

        /// <summary>
        /// Consructor
        /// </summary>
        /// <param name="key"></param>
        /// <param name="cacheValue"></param>
        /// <param name="slidingExpiration"></param>
        public MemoryCachedItem(string key, Object cacheValue, TimeSpan slidingExpiration)
            : this(key, cacheValue)
        {
            this.slidingExpiration = slidingExpiration;
            // Example: a five-minute span set at 10:00 expires at 10:05 unless it is read before
            // then.
            this.itemExpiration = DateTime.Now + slidingExpiration;
            this.cacheExpirationType = CacheExpirationType.SlidingExpiration;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="key"></param>
        /// <param name="cacheValue"></param>
        /// <param name="absoluteExpiration"></param>
        public MemoryCachedItem(string key, Object cacheValue, DateTime absoluteExpiration)
            : this(key, cacheValue)
        {
            // Used exactly as given; no time zone conversion is done.
            this.itemExpiration = absoluteExpiration;
            this.cacheExpirationType = CacheExpirationType.AbsoluteExpiration;
        }

        /// <summary>
        /// Represents the Cache Expiration Type
        /// </summary>
        public CacheExpirationType ExpirationType
        {
            get
            {
                return this.cacheExpirationType;
            }
        }

        /// <summary>
        /// Indicates the the amount of time the item should live without being accessed.
        /// </summary>
        public TimeSpan SlidingExpiration
        {
            get
            {
                return this.slidingExpiration;
            }
        }

        /// <summary>
        /// Indicates the time at this point at which the item should expire.
        /// </summary>
        public DateTime ItemExpiration
        {
            get
            {
                return this.itemExpiration;
            }
        }

        /// <summary>
        /// Represents the key to that can be used to extract this item from the cache.
        /// </summary>
        public string Key
        {
            get
            {
                return this.key;
            }
        }

        /// <summary>
        /// Represents the object that is cached.
        /// </summary>
        public Object CacheValue
        {
            get
            {
                return this.cacheValue;
            }
            set
            {
                this.cacheValue = value;
            }
        }

        /// <summary>
        /// Determines if the item has expired.
        /// </summary>
        /// <returns></returns>
        public bool HasExpired()
        {
            // no expiration
            if (ExpirationType == CacheExpirationType.NoExpiration) { return false; }

            // check the expiration
            if (this.itemExpiration < DateTime.Now)
            {
                // The expiry comparison is strict, so an item is still valid at the exact
                // expiration instant.
                UtilityTrace.DetailedCacheProgressLogger.LogDebug("MemoryCachedItem:HasExpired Key {0}", key);
                return true;
            }

            // still valid
            return false;
        }

        /// <summary>
        /// Renew sliding expiration
        /// </summary>
        public void RenewSlidingExpiration()
        {
            if (ExpirationType == CacheExpirationType.SlidingExpiration)
            {
                // Restarts the full span from now; a call on any other kind of item has no effect.
                this.itemExpiration = DateTime.Now + this.slidingExpiration;
                UtilityTrace.DetailedCacheProgressLogger.LogDebugFormatted("MemoryCachedItem:RenewSlidingExpiration New expiration time {0}", this.itemExpiration.ToUniversalTime());
            }
        }
    }
}
