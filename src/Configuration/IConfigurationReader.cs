using System.Xml;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// Reads sections and values of a configuration document.
	/// </summary>
	public interface IConfigurationReader : INamespaceManager
	{
		/// <summary>
		/// Gets the node at the given section path.
		/// </summary>
		XmlNode GetConfiguration(string section);

		/// <summary>
		/// Gets the value at the given section path.
		/// </summary>
		string GetConfigurationValue(string section);

		/// <summary>
		/// Gets the node at the given path below the given node.
		/// </summary>
		XmlNode GetConfigNode(string section, XmlNode node);

		/// <summary>
		/// Gets the value at the given path below the given node.
		/// </summary>
		string GetConfigNodeValue(string section, XmlNode node);

		/// <summary>
		/// Gets the nodes at the given path below the given node.
		/// </summary>
		XmlNodeList GetConfigNodes(string section, XmlNode node);
	}
}
