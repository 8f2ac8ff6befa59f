using System.Xml;
using System.Xml.XPath;

namespace LanlaNex.Platform.Configuration
{
	#region INamespaceManager interface implementation
	/// <summary>
	/// Allows an xml document to initialize itself with namespaces.
	/// </summary>
	public class NamespaceManager: INamespaceManager
	{
		NameTable table;
		public XmlNamespaceManager nsmngr;

		/// <summary>
		/// Default constructor
		/// </summary>
		public NamespaceManager()
		{
			// The name table and the manager are created together and live as long as this object.
			table = new NameTable();
			nsmngr = new XmlNamespaceManager(table);
		}

		#region INamespaceManager Members

		/// <summary>
		/// Add Namespace to the namespace manager.
		/// </summary>
		/// <param name="prefix">Namespace prefix</param>
		/// <param name="uri">Namespace uri</param>
		/// <returns>Returns true if the namespace is added to the namespace manager.</returns>
		bool INamespaceManager.AddNamespace(string prefix, string uri)
		{
			nsmngr.AddNamespace(prefix, uri);
			// This reports whether the prefix is declared after the call, not whether this call
			// added it. A prefix that was already present also yields true.
			return nsmngr.HasNamespace(prefix);
		}
		#endregion INamespaceManager Members

		/// <summary>
		/// Get current namespace manager.
		/// </summary>
		XmlNamespaceManager INamespaceManager.NamespaceManager
		{
			get{ return nsmngr;}
		}
	}
	#endregion INamespaceManager interface implementation

}
