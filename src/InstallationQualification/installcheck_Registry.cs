/*
 * Install check that reads one registry value through WMI. Key, with its root, and Name round-trip
 * through the check's XML tag as encoded attributes. RunTest splits Key into a root and a subkey,
 * reads the value and records the outcome in Status and ReturnedValue.
 */
using System;

namespace LanlaNex.Platform.InstallationQualification
	{
	/// <summary>
	/// Install Qualification Check: a registry value (string or DWORD), read through WMI
	/// </summary>
	internal class installcheck_Registry : InstallCheck
		{
		private string m_Key;
		private string m_Name;

		public installcheck_Registry() : base("RegistryCheck")
			{
			m_Key = "";
			m_Name = "";
			}

		/// <summary>
		/// Key path with its root, e.g. HKLM\SOFTWARE\Vendor\Product
		/// </summary>
		public string Key
			{
			get{ return m_Key;}
			set{m_Key = value;}
			}
		/// <summary>
		/// Name of the value under Key
		/// </summary>
		public string Name
			{
			get{ return m_Name;}
			set{m_Name = value;}
			}

		protected override void OnXmlWriteTag(XmlWriterEventArgs e)
			{
			base.OnXmlWriteTag (e);
			e.XmlWriter.WriteAttributeString("Key",Encode(m_Key));
			e.XmlWriter.WriteAttributeString("Name",Encode(m_Name));
			}
		protected override void OnXmlReadTag(XmlElementEventArgs e)
			{
			base.OnXmlReadTag (e);
			if(e.XmlElement.Attributes["Key"]!=null)
				{
				m_Key = Decode(e.XmlElement.Attributes["Key"].InnerText);
				}
			if(e.XmlElement.Attributes["Name"]!=null)
				{
				m_Name = Decode(e.XmlElement.Attributes["Name"].InnerText);
				}
			}

		public override void RunTest()
			{
			wmiUtils.wmiRegistry wmiReg = new wmiUtils.wmiRegistry();
			string subKey = "";
			// ParseKey returns the root and fills subKey with the rest of the path.
			wmiUtils.wmiRegistry.HKEY hKey = wmiReg.ParseKey(Key, ref subKey);
			// A root that ParseKey does not recognize gives Invalid, and no read is attempted.
			if (hKey == wmiUtils.wmiRegistry.HKEY.UNKNOWN)
				{
				Status=InstallCheckStatus.Invalid;
				return;
				}

			// read the value
			try
				{
				string value = wmiReg.GetValue(hKey, subKey, Name);
				// Only null counts as missing, so an empty string value is still a Success.
				if (value != null)
					{
					Status=InstallCheckStatus.Success;
					ReturnedValue = value;
					}
				else
					{
					Status=InstallCheckStatus.DoesNotExist;
					}
				}
			catch (System.Exception)
				{
				// Every exception from the read is recorded as AccessDenied, whatever its cause.
				Status=InstallCheckStatus.AccessDenied;
				}
			}
		}
	}
