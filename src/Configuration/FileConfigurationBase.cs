using System;

using System.Text;
using System.IO;
using System.Threading;
using System.Xml;

using LanlaNex.Platform.I18N;

using LanlaNex.Platform.Storage;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// FileConfigurationBase: xml configuration provider based on an configuration file.
	/// </summary>
	public class FileConfigurationBase: IConfigurationMgr
	{
		/// <summary>
		/// Guards only the load-and-insert step in Load. The cache entry is keyed by
		/// ConfigurationFileKey and the configFile, so each file has its own entry.
		/// </summary>
		private object configurationFileCriticalSection = new object();
		private const string ConfigurationFileKey = "FileConfigurationBaseXmlDocKey";
		/// <summary>
		/// Derived classes must assign this before ConfigureFile, Load or Store is called.
		/// </summary>
		protected string configFile;

		/// <summary>
		/// Verifize if the configuration file exists.
		/// 
		///</summary>
		public void ConfigureFile()
		{
			// Only existence is checked. Problems with access or with the XML itself surface
			// later, in Load.
			if (!System.IO.File.Exists(configFile))
			{
				throw new ConfigurationException(
					ConfigurationExceptionMessages.Strings.ConfigurationFileDoesNotExist, configFile);
			}
		}

        /// <summary>
        /// Invalidate the cache of configuration file (if there is one) and cause an updated read 
        /// from the file. If there is no cache, nothing is done.
        /// </summary>
        public virtual
        void InvalidateCache()
        {
            Cache.Delete(ConfigurationFileKey + configFile);
        }



		/// <summary>
		/// Loads the configuration file. 
		/// </summary>
		/// <returns>The XmlDocument that represents the configuration file.</returns>
		public virtual XmlNode Load()
		{
			try
			{
				//
				// Test if the document is already cached
				//

				XmlDocument doc = (XmlDocument)Cache.Get(ConfigurationFileKey + configFile);
                
				// This is the fast path without the lock. The entry is read again under the lock
				// because another thread may have loaded it in the meantime.
				if (doc == null)
				{
					bool lockAcquired = false;
					try 
					{
						// This overload sets lockAcquired only once the lock is held, so the
						// finally block never exits a lock it did not take.
						Monitor.Enter(configurationFileCriticalSection, ref lockAcquired);

						

						//
						// Test again if the cache was not set
						// while aquiring the lock
						//
						doc = (XmlDocument)Cache.Get(ConfigurationFileKey + configFile);
						//
						// Reload file if cash dependacy has changed
						//
						if (doc == null)
						{							

							using (StreamReader sr = new StreamReader(configFile))
							{
								doc = new XmlDocument();
								// A null resolver stops the parser from fetching external DTDs or
								// entities while loading.
								doc.XmlResolver = null;
								doc.Load(sr);
								//
								// Add to cache with a file dependency
								//
								Cache.Add(ConfigurationFileKey + configFile, doc, new CacheDependency(configFile));
							}
                            
						}
					}
					finally
					{
						if (lockAcquired) Monitor.Exit(configurationFileCriticalSection);
					}				
				}

				return doc;
			}
			catch (Exception ex) 
			{
				// Any failure, including a missing file or malformed XML, is rethrown wrapped
				// together with the file path.
				throw new ConfigurationException(ex, ConfigurationExceptionMessages.Strings.ConfigurationFileLoadProblem, configFile);
			}
		}


		public System.Xml.XmlDocument LoadSettings(object filter)
		{
			throw new ConfigurationException(
				ConfigurationExceptionMessages.Strings.NotImplemented, "FileConfigurationBase:LoadSettings");
		}

		public System.Xml.XmlDocument ReloadSettings(object filter)
		{
			throw new ConfigurationException(
				ConfigurationExceptionMessages.Strings.NotImplemented, "FileConfigurationBase:ReloadSettings");
		}

		/// <summary>
		/// Load with filter is not supported for this class.
		/// </summary>
		public virtual
		System.Xml.XmlNode Load(object filterMap)
		{
			throw new ConfigurationException(
				ConfigurationExceptionMessages.Strings.NotImplemented, "FileConfigurationBase:Load");
		}



		/// <summary>
		/// Stores the XmlNode object from the application to the configuration file.
		/// </summary>
		/// <param name="node">XmlNode object</param>
		public virtual
		void Store(System.Xml.XmlNode node)
		{		
			//
			// remove readonly attribute
			//
			try 
			{
				// Sets the attributes to Normal, clearing read-only, so the writer below can
				// overwrite the file. If this fails, nothing is written.
				System.IO.File.SetAttributes(configFile, System.IO.FileAttributes.Normal);
			}
			catch (Exception ex) 
			{
				throw new ConfigurationException(ConfigurationExceptionMessages.Strings.ConfigurationFileUnableToClearReadOnlyAttribute, configFile, ex.Message);
			}
			
			XmlWriter xmlWriter = null;

			try
			{
				//
				// test if node is an XmlDocument -- set XmlWriterSetting to skip write XmlDeclaration if needed
				//
				bool skipWriteXmlDeclaration = false;
				if (node.NodeType == XmlNodeType.Document)
				{
					// A document keeps its declaration only if it already starts with one. A
					// document with no child makes FirstChild null, and the resulting exception is
					// reported as a ConfigurationException.
					skipWriteXmlDeclaration = !(node.FirstChild.NodeType == XmlNodeType.XmlDeclaration);
				}

				//
				// create rendering setting for the output
				//
				XmlWriterSettings settings = new XmlWriterSettings();

				settings.Indent = true;
				settings.IndentChars = "\t";
				settings.Encoding = System.Text.Encoding.UTF8;
				settings.OmitXmlDeclaration = skipWriteXmlDeclaration;

				xmlWriter = XmlWriter.Create(configFile, settings);

				node.WriteTo(xmlWriter);
			}
			catch (Exception ex) 
			{
				throw new ConfigurationException(ex, ConfigurationExceptionMessages.Strings.ConfigurationFileLoadProblem, configFile);
			}
			finally
			{
				if (xmlWriter != null)
				{
					// Close flushes any buffered output to the file. Without it the file may be
					// left incomplete.
					xmlWriter.Close();
				}
			}
		}

        /// <summary>
        /// Stores the XmlNode object from the application to the configuration file. 
        /// Supports a mode with which to verify if there was a concurrent store done by another client.
        /// </summary>
        /// <param name="node">XmlNode object</param>
        /// <param name="concurrencyMode">Indicates the concurrency approach that should be taken for the store.</param>
        /// <return>The result of the concurrency check for the store.</return>
        /// <exception cref="ConfigurationException">Thrown when optimistic concurrency is requested
        ///     or there was a failure to store.</exception>
        public virtual
        ConcurrentUpdateListResult Store(System.Xml.XmlNode node, ConcurrencyModeType concurrencyMode)
        {
            // Only Wildcard is supported. It stores unconditionally and always reports success,
            // with no modification list.
            if(concurrencyMode == ConcurrencyModeType.Wildcard)
            {
                Store(node);
                return new ConcurrentUpdateListResult(ConcurrencyCheckStatusType.Succeeded, (ModificationInfo[])null);
            }
            else
            {
                throw new ConfigurationException(ConfigurationExceptionMessages.Strings.OptimisticConcurrencyNotSupported);
            }
        }
	}
}
