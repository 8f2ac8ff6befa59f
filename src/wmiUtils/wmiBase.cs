/*
 * Holds a WMI class name, loads that class's property definitions when GetProperties is called,
 * and offers overridable output hooks plus text escaping helpers.
 */
using System;
using System.Management;

namespace LanlaNex.Platform.wmiUtils
{
	/// <summary>
	/// Base class for the wmi utilities
	/// </summary>
	public class wmiBase
	{
		private PropertyDataCollection m_Properties;
		private string m_ClassName;

		public wmiBase(string sClassName)
		{
			m_ClassName = sClassName;
		}

		public void GetProperties()
		{
			m_Properties = new ManagementClass(m_ClassName).Properties;		
		}//GetProperties

		public virtual void CustomOutput(int index)
		{
			
		}//CustomOutput

		public virtual string StringOutput(int index)
		{
			return "";
		}//StringOutput

		public string Encode(string str)
		{
			// Ampersands go first so the entities added next are not escaped again: a'b becomes
			// a&apos;b, not a&amp;apos;b.
			string tempStr = str.Replace("&", "&amp;");
			tempStr = tempStr.Replace("'", "&apos;");
			tempStr = tempStr.Replace("\"", "&quot;");
			tempStr = tempStr.Replace("\\", "\\\\");
			return tempStr;
		}//Encode

		public string Decode(string str)
		{
			string tempStr = str.Replace("&apos;", "'");
			tempStr = tempStr.Replace("&quot;", "\"");
			tempStr = tempStr.Replace("\\\\", "\\");
			// &amp; is undone last, so a literal &amp;apos; comes back as &apos; rather than an
			// apostrophe.
			tempStr = tempStr.Replace("&amp;", "&");
			return tempStr;
		}//Decode

	}//wmiBase
}//LanlaNex.Platform.wmiUtils
