using System.Xml;
using LanlaNex.Platform.Storage;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// Loads and stores a configuration document.
	/// </summary>
	public interface IConfigurationMgr
	{
		/// <summary>
		/// Loads the whole configuration document.
		/// </summary>
		XmlNode Load();

		/// <summary>
		/// Loads the configuration selected by the filter.
		/// </summary>
		XmlNode Load(object filterMap);

		/// <summary>
		/// Loads the settings selected by the filter.
		/// </summary>
		XmlDocument LoadSettings(object filter);

		/// <summary>
		/// Reloads the settings selected by the filter.
		/// </summary>
		XmlDocument ReloadSettings(object filter);

		/// <summary>
		/// Stores the node.
		/// </summary>
		void Store(XmlNode node);

		/// <summary>
		/// Stores the node with the given concurrency mode.
		/// </summary>
		ConcurrentUpdateListResult Store(XmlNode node, ConcurrencyModeType concurrencyMode);

		/// <summary>
		/// Invalidates a cached copy of the configuration.
		/// </summary>
		void InvalidateCache();
	}
}
