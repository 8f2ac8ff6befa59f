using System;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using LanlaNex.Platform.Exceptions;

namespace LanlaNex.Platform.Resources
{
    /// <summary>
    /// This class provides localization and globalization for platform enabled software.
    /// </summary>
    /// <remarks>
    /// Software companies using LanlaNex Platform to create their LanlaNex Enabled Software can use
    /// this class to provide localized versions of their products.
    /// </remarks>
    /// <example>
    /// <code>
    ///	string title = PFResourceManager.GetString(Assembly.GetExecutingAssembly(),
    ///                "LanlaNex.Platform", "dialogHeader1", CultureInfo.InvariantCulture, null);
    /// </code>
    /// </example>
    public class PFResourceManager
    {
        /// <summary>
        /// Serialises cache misses so that only one thread loads a given string from its
        /// ResourceManager at a time.
        /// </summary>
        private static object stringCacheCriticalSection = new object();

        // not instantiable
        private PFResourceManager()
        {
        }
        
        #region GetString
        /// <summary>
        /// Get the string from the resources file located in the given assembly.
        /// </summary>
        /// <param name="currentAssembly">The assembly loading the resources file. </param>
        /// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
        /// <param name="resourceID">The ID Enum class for the desired resource.</param>
        /// <param name="culture">The source culture of the string. </param>
        /// <param name="arguments">Replacement arguments in the string if they exist.</param>
        /// <returns></returns>
        public static string GetString(Assembly currentAssembly,
                                       string currentNamespace,
                                       Enum resourceID,
                                       CultureInfo culture,
                                       object[] arguments)
        {
			return GetString(currentAssembly, currentNamespace, resourceID.ToString(),
				culture, arguments);
        }

        /// <summary>
        /// Get the string from the resources file located in the given assembly.
        /// </summary>
        /// <param name="currentAssembly">The assembly loading the resources file. </param>
        /// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
        /// <param name="resourceID">The ID Enum class for the desired resource.</param>
        /// <param name="culture">The source culture of the string. </param>
        /// <param name="arguments">Replacement arguments in the string if they exist.</param>
        /// <param name="resourceAssemblyName">The resource assembly name.</param>
        /// <returns></returns>
        public static string GetString(Assembly currentAssembly,
                                       string currentNamespace,
                                       Enum resourceID,
                                       CultureInfo culture,
                                       object[] arguments,
									   string resourceAssemblyName)
        {
			return GetString(currentAssembly, currentNamespace, resourceID.ToString(),
				culture, arguments, resourceAssemblyName);
        }

        /// <summary>
        /// Get the string from the resources file located in the given assembly.
        /// </summary>
        /// <param name="currentAssembly">The assembly loading the resources file. </param>
        /// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
        /// <param name="resourceID">The ID number for the desired resource </param>
        /// <param name="culture">The source culture of the string. </param>
        /// <param name="arguments">Replacement arguments in the string if they exist.</param>
        /// <returns></returns>
        public static string GetString(Assembly currentAssembly,
									   string currentNamespace,
									   string resourceID,
									   CultureInfo culture,
                                       object[] arguments)
        {
			return GetString(currentAssembly, currentNamespace, resourceID, culture,
				arguments, GetResourceAssemblyName(currentAssembly));
        }

        /// <summary>
        /// The cache key combines assembly, namespace, ID and culture name, for example
        /// "App.resources-Ns-Title-en-US". A null culture uses the thread's CurrentUICulture name in
        /// the key, the culture the lookup then uses.
        /// </summary>
        private static string GetStringFromCache(Assembly currentAssembly, string currentNamespace,
							string resourceID, CultureInfo culture, string resourceAssemblyName)
        {
			// find the culture we want
			string cultureName = "";
			if (culture != null)
			{
				cultureName = culture.Name;
			}
			else
			{
				cultureName = Thread.CurrentThread.CurrentUICulture.Name;
			}

			// create a cache key
			string resourceKey = string.Format(CultureInfo.InvariantCulture,
							@"{0}-{1}-{2}-{3}", resourceAssemblyName, currentNamespace, resourceID, cultureName);

			// get the resource from our cache.
			string resourceString = (string)Cache.Get(resourceKey);

			if (resourceString == null)
			{
				lock (stringCacheCriticalSection)
				{
					// do a second check before we actually get the resource, so that if the resource was
					// put in the cache while we were blocked waiting on the critical section, we can use that 
					// one.
					resourceString = (string)Cache.Get(resourceKey);
					if (resourceString == null)
					{
						// get the resource from its resourcemanager
						ResourceManager resourceManager = GetResourceManager(currentAssembly,
									currentNamespace, resourceAssemblyName);
						if (culture == null)
						{
							resourceString = resourceManager.GetString(resourceID);
						}
						else
						{
							resourceString = resourceManager.GetString(resourceID, culture);
						}

						// Strings that are not found are not cached, so every request for a
						// missing ID goes back to the ResourceManager.
						if (resourceString != null)
						{
							Cache.Add(resourceKey, resourceString);
						}
					}
				}
			}

			return resourceString;
        }
        /// <summary>
        /// Get the string from the resources file located in the given assembly.
        /// </summary>
        /// <param name="currentAssembly">The assembly loading the resources file. </param>
        /// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
        /// <param name="resourceID">The ID number for the desired resource </param>
        /// <param name="culture">The source culture of the string. </param>
        /// <param name="arguments">Replacement arguments in the string if they exist.</param>
        /// <param name="resourceAssemblyName">The resource assembly name.</param>
        /// <returns></returns>
        public static string GetString(Assembly currentAssembly,
                        string currentNamespace,
                        string resourceID,
						CultureInfo culture,
                        object[] arguments,
						string resourceAssemblyName)
        {
			string returnString = GetStringFromCache(currentAssembly, currentNamespace, resourceID,
				culture, resourceAssemblyName);

			// A missing resource returns a formatted message, not null, so callers always receive
			// a string.
			if (returnString == null)
			{
				return PlatformExceptionMessages.InvalidResourceIDFormat(resourceID);
			}
            
			// Formatting happens only when arguments are given, so braces in an unformatted string
			// are returned unchanged.
			if (arguments != null && arguments.Length > 0)
				returnString = string.Format(culture, returnString, arguments);

            return returnString;
        }
        #endregion

        #region Get Binary Resource

        #region GetBitmap
        
		/// <summary>
		/// Get a Bitmap object from the resources file located in the given assembly.
		/// </summary>
		/// <param name="currentAssembly">The assembly loading the resources file. </param>
		/// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
		/// <param name="resourceID">The ID Enum class for the desired resource.</param>
		/// <param name="culture">The source culture of the string. </param>
		/// <returns></returns>
        public static Bitmap GetBitmap(Assembly currentAssembly,
                                       string currentNamespace,
                                       string resourceID,
                                       CultureInfo culture)
        {
			// The cast throws an InvalidCastException if the stored resource is not a Bitmap.
			return (Bitmap)GetBinaryResource(currentAssembly, currentNamespace,
				resourceID, culture, GetResourceAssemblyName(currentAssembly));
        }
        
		/// <summary>
		/// Get a Bitmap object from the resources files located in the assembly specified.
		/// </summary>
		/// <param name="currentAssembly">The assembly loading the resources file. </param>
		/// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
		/// <param name="resourceID">The ID for the desired resource.</param>
		/// <param name="culture">The source culture of the string. </param>
		/// <param name="resourceAssemblyName">The resource assembly name.</param>
		/// <returns></returns>
        public static Bitmap GetBitmap(Assembly currentAssembly,
                                       string currentNamespace,
                                       string resourceID,
                                       CultureInfo culture,
                                       string resourceAssemblyName)
        {
			return (Bitmap)GetBinaryResource(currentAssembly, currentNamespace,
				resourceID, culture, resourceAssemblyName);
        }

		/// <summary>
		/// Get a Bitmap object from the resources file located in the given assembly.
		/// </summary>
		/// <param name="currentAssembly">The assembly loading the resources file. </param>
		/// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
		/// <param name="resourceID">The ID Enum class for the desired resource.</param>
		/// <param name="culture">The source culture of the string. </param>
		/// <returns></returns>
		public static Bitmap GetBitmap(Assembly currentAssembly,
									   string currentNamespace,
									   Enum resourceID,
									   CultureInfo culture)
		{
			return (Bitmap)GetBinaryResource(currentAssembly, currentNamespace, 
				resourceID.ToString(), culture, GetResourceAssemblyName(currentAssembly));
		}

		/// <summary>
		/// Get a Bitmap object from the resources files located in the assembly specified.
		/// </summary>
		/// <param name="currentAssembly">The assembly loading the resources file. </param>
		/// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
		/// <param name="resourceID">The ID for the desired resource.</param>
		/// <param name="culture">The source culture of the string. </param>
		/// <param name="resourceAssemblyName">The resource assembly name.</param>
		/// <returns></returns>
		public static Bitmap GetBitmap(Assembly currentAssembly,
			string currentNamespace,
			Enum resourceID,
			CultureInfo culture,
			string resourceAssemblyName)
		{
			return (Bitmap)GetBinaryResource(currentAssembly, currentNamespace, 
				resourceID.ToString(), culture, resourceAssemblyName);
		}
        #endregion

        #region GetIcon
		/// <summary>
		/// Get an Icon object from the resources file located in the given assembly.
		/// </summary>
		/// <param name="currentAssembly">The assembly loading the resources file. </param>
		/// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
		/// <param name="resourceID">The ID Enum class for the desired resource.</param>
		/// <param name="culture">The source culture of the string. </param>
		/// <returns></returns>
		public static Icon GetIcon(Assembly currentAssembly, 
            string currentNamespace, 
            Enum resourceID, 
            CultureInfo culture)
        {
			return (Icon)GetBinaryResource(currentAssembly, currentNamespace, 
                resourceID.ToString(), culture, GetResourceAssemblyName(currentAssembly));
        }
        /// <summary>
        /// Get an Icon object from the resources file located in the given assembly.
        /// </summary>
        /// <param name="currentAssembly">The assembly loading the resources file. </param>
        /// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
        /// <param name="resourceID">The ID Enum class for the desired resource.</param>
        /// <param name="culture">The source culture of the string. </param>
        /// <param name="resourceAssemblyName">The resource assembly name.</param>
        /// <returns></returns>
        public static Icon GetIcon(Assembly currentAssembly, 
            string currentNamespace, 
            Enum resourceID, 
            CultureInfo culture, 
            string resourceAssemblyName)
        {
			return (Icon)GetBinaryResource(currentAssembly, currentNamespace, 
                resourceID.ToString(), culture, resourceAssemblyName);
        }
		/// <summary>
		/// Get an Icon object from the resources file located in the given assembly.
		/// </summary>
		/// <param name="currentAssembly">The assembly loading the resources file. </param>
		/// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
		/// <param name="resourceID">The ID Enum class for the desired resource.</param>
		/// <param name="culture">The source culture of the string. </param>
		/// <returns></returns>
		public static Icon GetIcon(Assembly currentAssembly,
                                   string currentNamespace,
                                   string resourceID,
                                   CultureInfo culture)
        {
			return (Icon)GetBinaryResource(currentAssembly, currentNamespace, 
				resourceID, culture, GetResourceAssemblyName(currentAssembly));
        }
		/// <summary>
		/// Get an Icon object from the resources file located in the given assembly.
		/// </summary>
		/// <param name="currentAssembly">The assembly loading the resources file. </param>
		/// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
		/// <param name="resourceID">The ID Enum class for the desired resource.</param>
		/// <param name="culture">The source culture of the string. </param>
		/// <param name="resourceAssemblyName">The resource assembly name.</param>
		/// <returns></returns>
		public static Icon GetIcon(Assembly currentAssembly, string currentNamespace,
                                    string resourceID,
                                    CultureInfo culture,
                                    string resourceAssemblyName)
        {
			return (Icon)GetBinaryResource(currentAssembly, currentNamespace, 
				resourceID, culture, resourceAssemblyName);
        }
        #endregion GetIcon

        #region GetStream
        
        /// <summary>
        /// Get a MemoryStream from the resources file located in the given assembly.
        /// </summary>
        /// <param name="currentAssembly">The assembly loading the resources file. </param>
        /// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
        /// <param name="resourceID">The ID Enum class for the desired resource.</param>
        /// <param name="culture">The source culture of the string. </param>
        /// <returns></returns>
        public static MemoryStream GetStream(Assembly currentAssembly,
                                               string currentNamespace,
                                               Enum resourceID,
                                               CultureInfo culture)
        {
            // The cast to byte[] throws an InvalidCastException if the stored resource is not a
            // byte array.
            object streamData = GetBinaryResource(currentAssembly, currentNamespace, 
                resourceID.ToString(), culture, GetResourceAssemblyName(currentAssembly));

            if (streamData == null)
                return null;
            
            return new MemoryStream((byte[])streamData);
        }
        
        /// <summary>
        /// Get a MemoryStream from the resources file located in the given assembly.
        /// </summary>
        /// <param name="currentAssembly">The assembly loading the resources file. </param>
        /// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
        /// <param name="resourceID">The ID Enum class for the desired resource.</param>
        /// <param name="culture">The source culture of the string. </param>
        /// <param name="resourceAssemblyName">The resource assembly name.</param>
        /// <returns></returns>
        public static MemoryStream GetStream(Assembly currentAssembly,
                                               string currentNamespace,
                                               Enum resourceID,
                                               CultureInfo culture,
                                               string resourceAssemblyName)
        {
            object streamData = GetBinaryResource(currentAssembly, currentNamespace, 
                resourceID.ToString(), culture, resourceAssemblyName);

            if (streamData == null)
                return null;
            
            return new MemoryStream((byte[])streamData);
        }
        /// <summary>
        /// Get a MemoryStream from the resources file located in the given assembly.
        /// </summary>
        /// <param name="currentAssembly">The assembly loading the resources file. </param>
        /// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
        /// <param name="resourceID">The ID Enum class for the desired resource.</param>
        /// <param name="culture">The source culture of the string. </param>
        /// <returns></returns>
        public static MemoryStream GetStream(Assembly currentAssembly,
                                               string currentNamespace,
                                               string resourceID,
                                               CultureInfo culture)
        {
            object streamData = GetBinaryResource(currentAssembly, currentNamespace,
				resourceID, culture, GetResourceAssemblyName(currentAssembly));

            if (streamData == null)
                return null;
            
            return new MemoryStream((byte[])streamData);
        }
        /// <summary>
        /// Get a MemoryStream from the resources file located in the given assembly.
        /// </summary>
        /// <param name="currentAssembly">The assembly loading the resources file. </param>
        /// <param name="currentNamespace">The namespace in which the desired resource to be found. </param>
        /// <param name="resourceID">The ID Enum class for the desired resource.</param>
        /// <param name="culture">The source culture of the string. </param>
        /// <param name="resourceAssemblyName">The resource assembly name.</param>
        /// <returns></returns>
        public static MemoryStream GetStream(Assembly currentAssembly,
                                               string currentNamespace,
                                               string resourceID,
                                               CultureInfo culture,
                                               string resourceAssemblyName)
        {
            object streamData = GetBinaryResource(currentAssembly, currentNamespace, 
                resourceID, culture, resourceAssemblyName);

            if (streamData == null)
                return null;
            
            return new MemoryStream((byte[])streamData);
        }
        #endregion GetStream

        #endregion Get Binary Resource

        /// <summary>
        /// Finds the assembly that holds the resources. It first loads resourceFileName by assembly
        /// name. It then tries a file named after it with ".dll" in the application bin directory,
        /// or in the directory of currentAssembly if the application name is not set. Finally it
        /// falls back to currentAssembly itself. Only FileNotFoundException is caught, so other
        /// load errors propagate.
        /// </summary>
        private static ResourceManager GetResourceManager(Assembly currentAssembly, 
			string currentNamespace, string resourceFileName)
        {
            Assembly resourceAssembly;
            try
            {
                resourceAssembly = Assembly.Load(resourceFileName + ", Culture=neutral");
            }
            catch (FileNotFoundException)
            {
                resourceAssembly = null;
            }
            try
            {
                if (resourceAssembly == null)
                {
                    if (Configuration.Application.HasNameBeenSet)
                        resourceAssembly = Assembly.LoadFile(
							Path.Combine(Configuration.Application.BinDirectory, resourceFileName + ".dll"));
                    else
                    {
                        string assemblyDirectory = Path.GetDirectoryName(currentAssembly.Location);
                        resourceAssembly = Assembly.LoadFile(Path.Combine(assemblyDirectory, resourceFileName + ".dll"));
                    }
                }
            }
            catch (FileNotFoundException)
            {
                resourceAssembly = currentAssembly;
            }

            // load the resource file
            string[] resourceNames = resourceAssembly.GetManifestResourceNames();
            string resourceName = "";
            // The first manifest resource whose name contains the namespace as an ordinal
            // substring is used, so a short namespace can match an unrelated resource.
            foreach (string name in resourceNames)
            {
                if (name.IndexOf(currentNamespace, StringComparison.Ordinal) > -1)
                {
                    resourceName = name;
                    break;
                }
            }

            if (resourceName.Length == 0)
                throw new ApplicationException(currentNamespace + " resources not found.");

            // the resource strings are at the level above
            int pos = resourceName.LastIndexOf(".", StringComparison.Ordinal);
            resourceName = resourceName.Substring(0, pos);

            ResourceManager resourceManager = new ResourceManager(resourceName, resourceAssembly); 
    
            if (resourceManager == null)
                throw new ApplicationException("Requested resources are not available for resource namespace, " + resourceName);

            return resourceManager;  
        }

        #region GetBinaryResource
		/// <summary>
		/// Unlike strings, binary resources are not cached; each call builds a new ResourceManager.
		/// A null culture uses the thread's CurrentCulture.
		/// </summary>
		private static object GetBinaryResource(Assembly currentAssembly, 
			string currentNamespace, string id, CultureInfo culture, 
			string resourceAssemblyName)
        {
			// get the resource from its resourcemanager
			ResourceManager resourceManager = GetResourceManager(
				currentAssembly, currentNamespace, resourceAssemblyName);

			object returnValue;
			if (culture == null)
			{
				returnValue = resourceManager.GetObject(id, Thread.CurrentThread.CurrentCulture);
			}
			else
			{
				returnValue = resourceManager.GetObject(id, culture);
			}

            return returnValue;    
        }
		#endregion

		/// <summary>
		/// A path to "App.dll" gives "App.resources", which is then used as an assembly name and as
		/// a file name stem.
		/// </summary>
		private static string GetResourceAssemblyName(Assembly currentAssembly)
		{
			string assemblyPath = currentAssembly.Location;
			return Path.GetFileName(Path.ChangeExtension(assemblyPath, ".resources"));
		}
    }
}
