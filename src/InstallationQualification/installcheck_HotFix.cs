/*
 * Install check that looks up one hot fix through WMI. HotFixID round-trips through the check's
 * XML tag as an encoded attribute. RunTest queries Win32_QuickFixEngineering with a condition
 * built from HotFixID and sets Status, plus ReturnedValue on a hit.
 */
using System;
using System.Collections;

namespace LanlaNex.Platform.InstallationQualification
	{
	/// <summary>
	/// Install Qualification Check: a hot fix (Win32_QuickFixEngineering) by its HotFixID
	/// </summary>
	internal class installcheck_HotFix : InstallCheck
		{
		private string m_HotFixID;

		public installcheck_HotFix() : base("HotFixCheck")
			{
			m_HotFixID = "";
			}

		/// <summary>
		/// HotFixID
		/// </summary>
		public string HotFixID
			{
			get{ return m_HotFixID;}
			set{m_HotFixID = value;}
			}

		protected override void OnXmlWriteTag(XmlWriterEventArgs e)
			{
			base.OnXmlWriteTag (e);
			e.XmlWriter.WriteAttributeString("HotFixID",Encode(m_HotFixID));
			}
		protected override void OnXmlReadTag(XmlElementEventArgs e)
			{
			base.OnXmlReadTag (e);
			// A missing attribute keeps the current value, which is empty after construction.
			if(e.XmlElement.Attributes["HotFixID"]!=null)
				{
				m_HotFixID = Decode(e.XmlElement.Attributes["HotFixID"].InnerText);
				}
			}

		public override void RunTest()
			{
			wmiUtils.wmiPFQuery wmiPF = new wmiUtils.wmiPFQuery();
			ArrayList hotFixItems;

			// build wql query
			String query = wmiParameterBuilder(HotFixID);
			// An empty builder result leaves the query empty, without the HotFixID prefix.
			if (query.Length > 0)
				{
				query = "HotFixID " + query;
				}

			// get list of hot fixes
			try
				{
				hotFixItems=wmiPF.GetRecords("Win32_QuickFixEngineering",query);
				if ( hotFixItems.Count>0)
					{
					Status=InstallCheckStatus.Success;
					// Only the first matching record is reported.
					wmiUtils.Win32_QuickFixEngineering hotFix = (wmiUtils.Win32_QuickFixEngineering)hotFixItems[0];
					ReturnedValue = hotFix.HotFixID;
					}
				else
					{
					Status=InstallCheckStatus.DoesNotExist;
					}
				}
			catch (System.Exception)
				{
				// Any failure of the query is recorded as AccessDenied, not only permission
				// errors.
				Status=InstallCheckStatus.AccessDenied;
				}
			}
		}
	}
