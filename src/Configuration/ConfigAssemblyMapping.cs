using System;
using System.Xml;
using System.Collections;

namespace LanlaNex.Platform.Configuration 
{
	/// <summary>
	/// Reads the AssemblyMap entries listed in an application's configuration file.
	/// </summary>
	public class ConfigAssemblyMapping {

      private static readonly string m_QueryFormat = "AssemblyMapListing";

      // array of inner xml that will contain the assembly values and their respective child nodes
      public static string[] GetValues(string appname) {
				XmlNodeList nodes;
				ArrayList xmlList;
				// Throws through GetApplicationConfigurationReader when the application's
				// configuration file cannot be found.
				nodes = GetXmlNodes(appname);

				xmlList = new ArrayList(nodes.Count);

				foreach (XmlNode node in nodes) {
					xmlList.Add(node.InnerXml);
				}

				// One string per AssemblyMap node, holding that node's inner XML, in document
				// order.
				return (string[])xmlList.ToArray(typeof(string));

			}

      // Returning all nodes as an XmlNodeList for the application 
      public static XmlNodeList GetXmlNodes(string appname) {
				IConfigurationReader reader;
				XmlNode mapNode;

				reader = Config.GetApplicationConfigurationReader(appname);
				mapNode = reader.GetConfiguration(m_QueryFormat);
				return reader.GetConfigNodes("AssemblyMap", mapNode);
			}
	}

}
