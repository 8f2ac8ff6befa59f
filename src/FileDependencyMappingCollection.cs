/*
 * Keeps a list of file dependency mappings and turns the change, create and rename events of each
 * mapping's file system watcher into one FileDependencyChangedEvent, raised with this collection
 * as sender. Add subscribes to a mapping's watcher before storing it, and Remove detaches the same
 * three handlers before dropping it, so a removed mapping stops raising the event. Add and Remove
 * lock InnerList, while the two indexers read it without that lock.
 */
namespace LanlaNex.Platform
{
    using System;
    using System.Collections;
    using System.IO;
    using LanlaNex.Platform.Utility;

    /// <summary>
    /// A collection of <see cref="FileDependencyMapping"/> objects that raises an
    /// event when a watched file changes.
    /// </summary>
    internal class FileDependencyMappingCollection : CollectionBase
    {
        private const string className = "FileDependencyMappingCollection";

        /// <summary>
        /// Raised when a watched file is changed, created or renamed.
        /// </summary>
        public event FileDependencyChangedDelegate FileDependencyChangedEvent;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileDependencyMappingCollection"/> class.
        /// </summary>
        public FileDependencyMappingCollection()
        {
        }

        /// <summary>
        /// Removes the mapping for the specified file.
        /// </summary>
        /// <param name="fullyQualfiedFileName">The fully qualified file name.</param>
        public void Remove(string fullyQualfiedFileName)
        {
            // Locking InnerList pairs with Add, and because Monitor locks are reentrant, RemoveAt
            // below can run while this lock is held.
            lock (InnerList)
            {
                UtilityTrace.DetailedProgressLogger.LogDebugFormatted(
                    "[ClassName:] {0} [MethodName:] {1} Removing the following dependency inside of lock(InnerList):  {2} i",
                    className,
                    "Remove",
                    fullyQualfiedFileName);

                // index follows the foreach position so that the matched mapping can be removed by
                // position.
                int index = 0;
                foreach (FileDependencyMapping mapping in InnerList)
                {
                    if (mapping.CacheDependency != null)
                    {
                        UtilityTrace.DetailedProgressLogger.LogDebugFormatted(
                            "[ClassName:] {0} [MethodName:] {1} Iterate through the following mapping:  {2}",
                            className,
                            "Remove",
                            mapping.CacheDependency.FullyQualfiedFileName);
                    }

                    // This match is exact and case sensitive, unlike the string indexer, so a path
                    // that differs only in case is not removed.
                    if (mapping.CacheDependency.FullyQualfiedFileName == fullyQualfiedFileName)
                    {
                        UtilityTrace.DetailedProgressLogger.LogDebugFormatted(
                            "[ClassName:] {0} [MethodName:] {1} The following mapping matched and will be disposed:  {2}",
                            className,
                            "Remove",
                            mapping.CacheDependency.FullyQualfiedFileName);

                        // A new delegate over the same method and target compares equal to the one
                        // attached in Add, so these lines detach it.
                        mapping.FileSystemWatcher.Changed -= new FileSystemEventHandler(FileSystemWatcher_Changed);
                        mapping.FileSystemWatcher.Created -= new FileSystemEventHandler(FileSystemWatcher_Created);
                        mapping.FileSystemWatcher.Renamed -= new RenamedEventHandler(FileSystemWatcher_Renamed);
                        // Only the first match is removed, and returning at once keeps the
                        // enumerator from advancing over a list that has just changed, which would
                        // throw.
                        RemoveAt(index);
                        return;
                    }

                    index++;
                }
            }
        }

        /// <summary>
        /// Adds a mapping and subscribes to its watcher's events.
        /// </summary>
        /// <param name="fileDependencyMapping">The mapping to add.</param>
        public void Add(FileDependencyMapping fileDependencyMapping)
        {
            // Validation runs before subscribing, so a null mapping or watcher leaves no handler
            // attached.
            ParameterValidator.VerifyNonNull(fileDependencyMapping);
            ParameterValidator.VerifyNonNull(fileDependencyMapping.FileSystemWatcher);

            fileDependencyMapping.FileSystemWatcher.Changed += new FileSystemEventHandler(FileSystemWatcher_Changed);
            fileDependencyMapping.FileSystemWatcher.Created += new FileSystemEventHandler(FileSystemWatcher_Created);
            fileDependencyMapping.FileSystemWatcher.Renamed += new RenamedEventHandler(FileSystemWatcher_Renamed);

            lock (InnerList)
            {
                UtilityTrace.DetailedProgressLogger.LogDebugFormatted(
                    "[ClassName:] {0} [MethodName:] {1} Adding the following mapping:  {2}",
                    className,
                    "Add",
                    fileDependencyMapping.CacheDependency.FullyQualfiedFileName);

                // There is no duplicate check, so a second mapping for the same file is stored as
                // well, and each of its watchers raises the event.
                InnerList.Add(fileDependencyMapping);
            }
        }

        /// <summary>
        /// Gets the mapping at the specified index.
        /// </summary>
        public FileDependencyMapping this[int index]
        {
            get
            {
                // This read takes no lock, and an index outside 0 to Count - 1 throws from the
                // underlying list.
                return (FileDependencyMapping)InnerList[index];
            }
        }

        /// <summary>
        /// Gets the mapping for the specified file, or null if there is none.
        /// </summary>
        public FileDependencyMapping this[string fullyQualfiedFileName]
        {
            get
            {
                foreach (FileDependencyMapping mapping in InnerList)
                {
                    // The ordinal compare ignores case, so "C:\A.xml" finds a mapping stored as
                    // "c:\a.xml". The first match wins, and null comes back when none matches.
                    if (string.Equals(mapping.CacheDependency.FullyQualfiedFileName, fullyQualfiedFileName, StringComparison.OrdinalIgnoreCase))
                    {
                        return mapping;
                    }
                }

                return null;
            }
        }

        private void FileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            // The null check keeps an event with no subscribers from throwing. Because the sender
            // becomes this collection, handlers identify the file through e.
            if (FileDependencyChangedEvent != null)
            {
                FileDependencyChangedEvent(this, e);
            }
        }

        private void FileSystemWatcher_Created(object sender, FileSystemEventArgs e)
        {
            if (FileDependencyChangedEvent != null)
            {
                FileDependencyChangedEvent(this, e);
            }
        }

        private void FileSystemWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            if (FileDependencyChangedEvent != null)
            {
                // RenamedEventArgs derives from FileSystemEventArgs, so renames share the same
                // delegate, and e.FullPath holds the new name.
                FileDependencyChangedEvent(this, e);
            }
        }
    }
}
