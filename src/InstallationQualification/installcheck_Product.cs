/*
 * An installation check that looks up an installed product through WMI using vendor, description
 * and version criteria. The three criteria are kept as strings that start empty and can be set
 * through the properties or loaded from XML attributes by OnXmlReadTag; OnXmlWriteTag writes them
 * back. RunTest turns them into a query over Win32_Product and records the outcome in Status and
 * ReturnedValue, so the criteria must be set before it runs.
 */
using System;
using System.Collections;

namespace LanlaNex.Platform.InstallationQualification
	{
	/// <summary>
	/// Install Qualification Check
	/// </summary>
	internal class installcheck_Product : InstallCheck
		{
		private string m_Vendor;
		private string m_Description;
		private string m_Version;

		public installcheck_Product() : base("ProductCheck")
			{
			m_Vendor = "";
			m_Description = "";
			m_Version = "";
			}

		/// <summary>
		/// Vendor
		/// </summary>
		public string Vendor
			{
			get{ return m_Vendor;}
			set{m_Vendor = value;}
			}
		/// <summary>
		/// Description
		/// </summary>
		public string Description
			{
			get{ return m_Description;}
			set{m_Description = value;}
			}
		/// <summary>
		/// Version
		/// </summary>
		public string Version
			{
			get{ return m_Version;}
			set{m_Version = value;}
			}

		protected override void OnXmlWriteTag(XmlWriterEventArgs e)
			{
			// The base attributes are written first, then these three, each passed through Encode.
			base.OnXmlWriteTag (e);
			e.XmlWriter.WriteAttributeString("Vendor",Encode(m_Vendor));
			e.XmlWriter.WriteAttributeString("Description",Encode(m_Description));
			e.XmlWriter.WriteAttributeString("Version",Encode(m_Version));
			}
		protected override void OnXmlReadTag(XmlElementEventArgs e)
			{
			base.OnXmlReadTag (e);
			// An absent attribute keeps the current value, which is the empty string unless a
			// property was set.
			if(e.XmlElement.Attributes["Vendor"]!=null)
				{
				m_Vendor = Decode(e.XmlElement.Attributes["Vendor"].InnerText);
				}
			if(e.XmlElement.Attributes["Description"]!=null)
				{
				m_Description = Decode(e.XmlElement.Attributes["Description"].InnerText);
				}
			if(e.XmlElement.Attributes["Version"]!=null)
				{
				m_Version = Decode(e.XmlElement.Attributes["Version"].InnerText);
				}
			}
		
		public override void RunTest()
			{
			wmiUtils.wmiPFQuery wmiPF = new wmiUtils.wmiPFQuery();
			ArrayList productItems;

			String query="";
			string ven = Vendor;
			string desc = Description;
			string ver = Version;

			// build wql query

			ver = wmiParameterBuilder(ver);
			desc = wmiParameterBuilder(desc);
			ven = wmiParameterBuilder(ven);

			query = wmiUtils.wmiPFQuery.VDVersionQueryBuilder(ven,desc,ver);

			// get list of software

			try
				{
				productItems=wmiPF.GetRecords("Win32_Product",query);
				// A null result sets no Status, so it keeps whatever value it had before the call.
				if ( productItems != null)
					{
					if ( productItems.Count>0)
						{
						Status=InstallCheckStatus.Success;
						// When several products match, only the first record's version is
						// returned.
						wmiUtils.Win32_Product product =  (wmiUtils.Win32_Product)productItems[0];
						ReturnedValue = product.Version;
						}
					else
						{
						Status=InstallCheckStatus.DoesNotExist;
						}
					}
				}
			catch (System.Exception)
				{
				// Any exception is recorded as AccessDenied, not just a permission failure.
				Status=InstallCheckStatus.AccessDenied;
				}
			}
		}
	}
