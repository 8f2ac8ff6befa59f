namespace LanlaNex.Platform
{
    using System;
    using System.Collections.Specialized;
    using System.IO;
    using LanlaNex.Platform.Utility;

    /// <summary>
    /// Maps a cache dependency to the file system watcher that observes its file.
    /// </summary>
    internal class FileDependencyMapping : IDisposable
    {
        private FileSystemWatcher fileSystemWatcher;
        private CacheDependency cacheDependency;
        private bool disposed;
        private StringCollection keys = new StringCollection();
        private string className = "FileDependencyMapping";

        /// <summary>
        /// Initializes a new instance of the <see cref="FileDependencyMapping"/> class.
        /// </summary>
        /// <param name="cacheDependency">The cache dependency to watch.</param>
        public FileDependencyMapping(CacheDependency cacheDependency)
        {
            this.cacheDependency = cacheDependency;
            // The watcher's path is the directory and its filter is the file name, so only that
            // one file in that directory is observed.
            fileSystemWatcher = new FileSystemWatcher(cacheDependency.FilePath, cacheDependency.FileName);

            UtilityTrace.DetailedProgressLogger.LogDebugFormatted(
                "[ClassName:] {0} [MethodName:] {1} [Created file dependency for FilePath:] {2} [FileName:] {3}",
                className,
                "FileDependencyMapping",
                cacheDependency.FilePath,
                cacheDependency.FileName);

            // Events are enabled before subdirectories are switched off; the filter is a single
            // file name in any case.
            fileSystemWatcher.EnableRaisingEvents = true;
            fileSystemWatcher.IncludeSubdirectories = false;
        }

        /// <summary>
        /// Adds a cache key that depends on the watched file.
        /// </summary>
        /// <param name="key">The cache key.</param>
        public void AddKey(string key)
        {
            // Writes take a lock on the collection, but the Keys getter hands out the same
            // collection with no lock, so readers enumerating it must lock it themselves.
            lock (keys)
            {
                keys.Add(key);
            }
        }

        /// <summary>
        /// Gets the cache keys that depend on the watched file.
        /// </summary>
        public StringCollection Keys
        {
            get
            {
                return keys;
            }
        }

        /// <summary>
        /// Gets the file system watcher.
        /// </summary>
        public FileSystemWatcher FileSystemWatcher
        {
            get
            {
                return fileSystemWatcher;
            }
        }

        /// <summary>
        /// Gets the cache dependency.
        /// </summary>
        public CacheDependency CacheDependency
        {
            get
            {
                return cacheDependency;
            }
        }

        ~FileDependencyMapping()
        {
            // When called from the finalizer the watcher is not touched, because it may already
            // have been finalized.
            Dispose(false);
        }

        /// <summary>
        /// Releases the file system watcher.
        /// </summary>
        /// <param name="dispose">True when called from <see cref="Dispose()"/>.</param>
        protected void Dispose(bool dispose)
        {
            UtilityTrace.DetailedProgressLogger.LogDebugFormatted(
                "[ClassName:] {0} [MethodName:] {1}.  Dispoing of FileDependencyMapping",
                className,
                "Dispose");

            // The flag is set only on the explicit path, so a repeated Dispose() call does nothing
            // further.
            if (!disposed)
            {
                if (dispose)
                {
                    UtilityTrace.DetailedProgressLogger.LogDebugFormatted(
                        "[ClassName:] {0} [MethodName:] {1}. Calling fileSystemWatcher.Dispose.",
                        className,
                        "Dispose");

                    fileSystemWatcher.Dispose();
                    disposed = true;
                }
            }
        }

        /// <summary>
        /// Releases the file system watcher.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
