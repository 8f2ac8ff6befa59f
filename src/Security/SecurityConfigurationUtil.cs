/*
 * Reads the security authentication settings. GetConfigurationReader binds the "security" prefix
 * to the authentication namespace. GetConfiguration looks up a named child of the auth node under
 * that prefix. GetObjectFromConfiguration hands the found node to ClassFactory for the current
 * application to build an instance.
 */
using System;
using System.Xml;
using System.Globalization;
using LanlaNex.Platform;
using LanlaNex.Platform.Configuration;
using LanlaNex.Platform.Security.Exceptions.Messages;

namespace LanlaNex.Platform.Security
{	
	public class SecurityConfigurationUtil
	{
		#region Private Fields
		private const string securityNodeName = "auth";
		private const string securityPrefix = "security";
		#endregion

		/// <summary>
		/// The private constructor means the class is used only through its static members.
		/// </summary>
		private SecurityConfigurationUtil()
		{
		}

		public static IConfigurationReader GetConfigurationReader()
		{
			// The single "prefix:namespace" entry lets the reader resolve the "security" prefix
			// used in later XPath queries.
			string paramValue = String.Format(CultureInfo.InvariantCulture,"{0}:{1}", securityPrefix, "urn:www.lanlanex.com/Platform/Security/Authentication/1.0");
			return LanlaNex.Platform.Configuration.Application.GetConfigurationReader(new string[] {paramValue});
		}

		public static XmlNode GetConfiguration(IConfigurationReader reader,string nodeName)
		{
			// For a nodeName of "provider", this builds "security:auth/security:provider".
			string paramValue = string.Format(CultureInfo.InvariantCulture, "{0}:{1}/{0}:{2}", securityPrefix, securityNodeName, nodeName);
			return reader.GetConfiguration(paramValue);
		}

		public static XmlNode GetConfiguration(string nodeName)
		{
			IConfigurationReader reader = GetConfigurationReader();
			// This overload never returns null. A missing reader or a missing node raises
			// SecurityException instead.
			if(reader == null)
			{
				throw new SecurityException(SecurityExceptionMessages.Strings.ConfigurationReaderNotFound);
			}
			XmlNode xmlNode = GetConfiguration(reader, nodeName);
			if(xmlNode == null)
			{
				throw new SecurityException(SecurityExceptionMessages.Strings.XPathNotFound, nodeName);
			}

			return xmlNode;
		}

		public static object GetObjectFromConfiguration(string nodeName)
		{
			return ClassFactory.GetObjectInstance(Application.Name, GetConfiguration(nodeName));
		}

	}
}
