using System.Collections;
using System.Xml;
using LanlaNex.Platform.Configuration;
using LanlaNex.Platform.Storage;

namespace LanlaNex.Platform.Tests
{
	// The calling program's property store, named "UserSettings" in the test application's
	// classfactory: it answers the filtered loads that the file managers refuse.
	public class PropertyStore : IConfigurationMgr
	{
		public static readonly XmlDocument Data = new XmlDocument();

		static PropertyStore()
		{
			Data.LoadXml("<Properties><User id='system'>"
				+ "<Property name='Region' type='string' lastModified='2024-01-05T10:00:00' lastModifiedBy='setup'>north</Property></User>"
				+ "<User id='7'><Property name='Theme' type='string' lastModified='2024-01-05T10:00:00' lastModifiedBy='setup'>dark</Property></User>"
				+ "<User id='8'><Property name='Theme' type='string' lastModified='2024-01-05T10:00:00' lastModifiedBy='setup'>light</Property></User></Properties>");
		}

		public XmlNode Load()
		{
			return Data.Clone();
		}

		// A user filter gives that user's properties; a property name (or names) gives the system user's.
		public XmlNode Load(object filterMap)
		{
			Hashtable filter = filterMap as Hashtable;
			string user = filter != null ? filter[Properties.USERID].ToString() : "system";
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<Properties/>");
			doc.DocumentElement.AppendChild(doc.ImportNode(Data.SelectSingleNode("//User[@id='" + user + "']"), true));
			return doc;
		}

		public XmlDocument LoadSettings(object filter)
		{
			return (XmlDocument)Load(filter);
		}

		public XmlDocument ReloadSettings(object filter)
		{
			return (XmlDocument)Load(filter);
		}

		public void Store(XmlNode node)
		{
			foreach (XmlElement user in node.SelectNodes("//User"))
			{
				XmlNode old = Data.SelectSingleNode("//User[@id='" + user.GetAttribute("id") + "']");
				old.ParentNode.ReplaceChild(Data.ImportNode(user, true), old);
			}
		}

		public ConcurrentUpdateListResult Store(XmlNode node, ConcurrencyModeType concurrencyMode)
		{
			Store(node);
			return new ConcurrentUpdateListResult(ConcurrencyCheckStatusType.Succeeded, (ModificationInfo[])null);
		}

		public void InvalidateCache()
		{
		}
	}

	// Start-up initializers named in the test application's file: they record the order they ran in.
	public static class StartupRecorder
	{
		public static readonly System.Collections.Generic.List<string> Runs = new System.Collections.Generic.List<string>();

		public class BeforeDb : IApplicationStartup
		{
			public void Init() { Runs.Add("predb"); }
		}

		public class AfterDb : IApplicationStartup
		{
			public void Init() { Runs.Add("after"); }
		}
	}
}
