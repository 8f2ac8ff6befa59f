using System.IO;
using System.Xml;

using LanlaNex.Platform.Storage;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// This class handles all interactions with a file based configuration store
	/// </summary>
	public class FileConfigurationMgr : IConfigurationMgr
	{
		/// <summary>
		/// The path is not checked when it is stored. A bad path only fails on the first Load or
		/// Store.
		/// </summary>
		private string configFile;
		/// <summary>
		/// Constructor that accepts the configuration file name.
		/// </summary>
		/// <param name="configFile"></param>
		public FileConfigurationMgr(string configFile)
		{
			this.configFile = configFile;
		}

		/// <summary>
		/// Nothing is cached, so there is nothing to invalidate: every Load reads the file afresh.
		/// </summary>
		public virtual void InvalidateCache()
		{

		}

		/// <summary>
		/// Load the contents of the file configuration.  This method ignores all filter
		/// information and simply loads what is in the file.
		/// </summary>
		/// <returns></returns>
		public XmlNode Load()
		{
			XmlDocument doc = new XmlDocument();

			// The reader is disposed even if parsing throws, which releases the file handle.
			using (StreamReader sr = new StreamReader(configFile))
			{
				doc.Load(sr);
			}
			return doc;
		}
		/// <summary>
		/// This method is not currently supported in a file based configuration.  Filter maps
		/// are ignored.
		/// </summary>
		/// <param name="filterMap"></param>
		/// <returns></returns>
		public virtual XmlNode Load(object filterMap)
		{
			throw new ConfigurationException(ConfigurationExceptionMessages.Strings.ConfigurationMethodNotImpl, "FileConfigurationMgr:Load");
		}

		/// <summary>
		/// This method is not currently supported in a file based configuration.  Filter maps
		/// are ignored.  This is if the file is changed supposedly you want the new configuration
		/// file.
		/// </summary>
		/// <returns></returns>
		public XmlDocument LoadSettings(object filter)
		{
			throw new ConfigurationException(ConfigurationExceptionMessages.Strings.ConfigurationMethodNotImpl, "FileConfigurationBase:Load");
		}

		/// <summary>
		/// This method is not currently implemented because the config file would use the same method
		/// as loading the file.  This method may have to be implemented for cross product services.
		/// </summary>
		/// <param name="filter"></param>
		/// <returns></returns>
		public XmlDocument ReloadSettings(object filter)
		{

			throw new ConfigurationException(ConfigurationExceptionMessages.Strings.ConfigurationMethodNotImpl, "FileConfigurationBase:ReloadSettings");
		}

		/// <summary>
		/// This method stores the file as passed to the configuration file
		/// </summary>
		/// <param name="node"></param>
		public void Store(XmlNode node)
		{
			XmlTextWriter xw = null;
			try
			{
				// This creates or truncates the file before anything is written, so an exception
				// partway through leaves it incomplete.
				xw = new XmlTextWriter(configFile, System.Text.Encoding.UTF8);
				xw.Formatting = Formatting.Indented;
				xw.Indentation = 2;
				node.WriteTo(xw);
			}
			finally
			{
				// Closing flushes and releases the file, and it runs even when WriteTo throws.
				if (xw != null) xw.Close();
			}
		}

		/// <summary>
		/// Stores the node when no concurrency mode is specified; optimistic concurrency is not supported.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public virtual ConcurrentUpdateListResult Store(XmlNode node, ConcurrencyModeType concurrencyMode)
		{
			// Only Unspecified is accepted and every other mode throws. On success the result
			// carries no modification info.
			if (concurrencyMode == ConcurrencyModeType.Unspecified)
			{
				Store(node);
				return new ConcurrentUpdateListResult(ConcurrencyCheckStatusType.Succeeded, default(ModificationInfo[]));
			}
			throw new ConfigurationException(ConfigurationExceptionMessages.Strings.OptimisticConcurrencyNotSupported);
		}


	}
}
