/*
 * Checks whether a software feature is installed by querying WMI's Win32_SoftwareFeature class for
 * a matching vendor, caption, product name and version. The match values are saved to XML as
 * attributes and loaded back from it, encoded on the way out and decoded on the way in. RunTest
 * builds the query from the current values and reports the outcome through Status. When a feature
 * matches, it also puts that feature's version in ReturnedValue.
 */
using System;
using System.Collections;


namespace LanlaNex.Platform.InstallationQualification
	{
	/// <summary>
	/// Install Qualification Check
	/// </summary>
	internal class installcheck_SoftwareFeature : InstallCheck
		{
		private string m_Vendor;
		private string m_Description;
		private string m_Version;
		/// <summary>
		/// Caption and ProductName have no properties, so they are set only by OnXmlReadTag, yet
		/// they still take part in the query.
		/// </summary>
		private string m_Caption = "";
		private string m_ProductName = "";

		public installcheck_SoftwareFeature() : base("FeatureCheck")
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
			// The base attributes are written first, then each value passed through Encode, which
			// is why OnXmlReadTag passes each one through Decode.
			base.OnXmlWriteTag (e);
			e.XmlWriter.WriteAttributeString("Vendor",Encode(m_Vendor));
			e.XmlWriter.WriteAttributeString("Description",Encode(m_Description));
			e.XmlWriter.WriteAttributeString("Version",Encode(m_Version));
			e.XmlWriter.WriteAttributeString("Caption",Encode(m_Caption));
			e.XmlWriter.WriteAttributeString("ProductName",Encode(m_ProductName));
			}
		protected override void OnXmlReadTag(XmlElementEventArgs e)
			{
			base.OnXmlReadTag (e);
			// If an attribute is missing, the field keeps its current value, which is empty after
			// construction.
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
			m_Caption = Decode(XmlReadTag(e, "Caption"));
			m_ProductName = Decode(XmlReadTag(e, "ProductName"));
			}

		public override void RunTest()
			{
			wmiUtils.wmiPFQuery wmiPF = new wmiUtils.wmiPFQuery();
			ArrayList featureItems;

			String query="";
			string ven = Vendor;
			string desc = Description;
			string ver = Version;

			// build wql query

			ver = wmiParameterBuilder(ver);
			desc = wmiParameterBuilder(desc);
			ven = wmiParameterBuilder(ven);

			query = wmiUtils.wmiPFQuery.VDSoftwareFeatureQueryBuilder(ven,wmiParameterBuilder(m_Caption),wmiParameterBuilder(m_ProductName),ver);

			// get list of software

			try
				{
				// Only the first matching record's Version is reported. If GetRecords returns
				// null, neither Status nor ReturnedValue changes.
				featureItems=wmiPF.GetRecords("Win32_SoftwareFeature",query);
				if ( featureItems != null)
					{
					if ( featureItems.Count>0)
						{
						Status=InstallCheckStatus.Success;
						wmiUtils.Win32_SoftwareFeature feature =  (wmiUtils.Win32_SoftwareFeature)featureItems[0];
						ReturnedValue = feature.Version;
						}
					else
						{
						Status=InstallCheckStatus.DoesNotExist;
						}
					}
				}
			catch (System.Exception)
				{
				// Any exception from the query is reported as AccessDenied, not only a permission
				// error.
				Status=InstallCheckStatus.AccessDenied;
				}
			}
		}
	}
