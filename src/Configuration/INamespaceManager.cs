using System.Xml;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// Allows an xml document to initialize itself with namespaces.
	/// </summary>
	public interface INamespaceManager
	{
		/// <summary>
		/// Add Namespace to the namespace manager.
		/// </summary>
		/// <param name="prefix">Namespace prefix</param>
		/// <param name="uri">Namespace uri</param>
		/// <returns>Returns true if the prefix is declared.</returns>
		bool AddNamespace(string prefix, string uri);

		/// <summary>
		/// Get current namespace manager.
		/// </summary>
		XmlNamespaceManager NamespaceManager { get; }
	}
}
