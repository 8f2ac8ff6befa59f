using System;
using System.Globalization;
using System.Security.Principal;
using System.Threading;
using System.Xml;

namespace LanlaNex.Platform.InstallationQualification
{
	/// <summary>
	/// Contains the result of an installation check operation.
	/// </summary>
	public class InstallCheck
	{

		public enum installcheck_comparison
		{
			///<summary>
			/// Perform exact match on strings
			///</summary>
			match,
			///<summary>
			/// Version string compare
			///</summary>
			version
		}

		/// <summary>
		/// Installation check is something that is done by an authoritative
		/// code module that collectively performs a set of known precondition
		/// checks prior to the customization and runtime processing of the
		/// application.
		/// </summary>

		public enum InstallCheckStatus
		{
			Success,

			Failed,

			Invalid,

			AccessDenied,
			DoesNotExist
		}

		#region Fields and  Properties
		private string m_ManifestType;
		public string type
		{
			set { m_ManifestType = value; }
			get { return m_ManifestType; }
		}

		private InstallCheckStatus m_Status;
		public InstallCheckStatus Status
		{
			get { return m_Status; }
			set { m_Status = value; }
		}

		private string m_ReturnedValue;
		public string ReturnedValue
		{
			get { return m_ReturnedValue; }
			set { m_ReturnedValue = value; }
		}

		/// <summary>
		/// Must keep the same order as InstallCheckStatus so an enum value can index it.
		/// </summary>
		private string[] InstallCheckStatusString = new string[5] { "Success", "Failed", "Invalid", "AccessDenied", "DoesNotExist" };

		/// <summary>
		/// The Property name that a manifest declares a check under, set by IQManifestFile and
		/// written back by ToXml. Logic tests write their own.
		/// </summary>
		internal string ManifestProperty;

		private bool m_WildCard;
		public bool WildCard
		{
			get { return m_WildCard; }
			set { m_WildCard = value; }
		}
		#endregion

		#region Public Methods
		public InstallCheck()
		{
			m_ManifestType = "";
			// A check counts as failed until RunTest says otherwise.
			m_Status = InstallCheckStatus.Failed;
			m_ReturnedValue = "";
			m_WildCard = false;
		}
		public InstallCheck(string p_type)
			: this()
		{
			this.m_ManifestType = p_type;
		}
		public void ToXml(XmlWriter p_Writer)
		{
			p_Writer.WriteStartElement(m_ManifestType);
			if (ManifestProperty != null)
			{
				p_Writer.WriteAttributeString("Property", ManifestProperty);
			}
			this.OnXmlWriteTag(new XmlWriterEventArgs(p_Writer));
			p_Writer.WriteEndElement();
		}
		public void FromXml(XmlElement p_Element)
		{
			// An element without a Property attribute is rejected before subclasses read it.
			if (p_Element.Attributes["Property"] == null)
			{
				throw new ApplicationException("Invalid type");
			}
			this.OnXmlReadTag(new XmlElementEventArgs(p_Element));
		}
		protected virtual void OnXmlWriteTag(XmlWriterEventArgs e)
		{
		}
		protected virtual void OnXmlReadTag(XmlElementEventArgs e)
		{
		}
		public string XmlReadTag(XmlElementEventArgs e, string sTag)
		{
			if (e.XmlElement.Attributes[sTag] != null)
			{
				return e.XmlElement.Attributes[sTag].InnerText;
			}
			return "";
		}

		#region UTILITY_STUFF
		/// <summary>
		/// Example: "abc*def" gives "like 'abc%'"; everything from the first asterisk onward is
		/// dropped. "abc" gives "= 'abc'", and an empty string is returned as it is.
		/// </summary>
		public string wmiParameterBuilder(string sParam)
		{
			int i;

			// catch any asterisks, triggers system to use case "like" instead of "=" in the where statements.

			i = sParam.IndexOf("*", System.StringComparison.Ordinal);
			if (i > -1)
			{
				this.m_WildCard = true;
				sParam = "like '" + sParam.Remove(i, sParam.Length - i) + "%'";
			}
			else if (sParam.Length > 0)
			{
				sParam = "= '" + sParam + "'";
			}
			return sParam;
		}

		public string Encode(string str)
		{
			// The ampersand is replaced first so the entities added later are not escaped a second
			// time.
			string str2 = str.Replace("&", "&amp;");

			str2 = str2.Replace("'", "&apos;");

			str2 = str2.Replace(@"\", @"\\");
			str2 = str2.Replace("\"", "&quot;");

			return str2;
		}

		public string Decode(string str)
		{
			// The ampersand entity is decoded last, so "&amp;quot;" turns into "&quot;" instead
			// of a quotation mark.
			string str2 = str.Replace("&apos;", "'");

			str2 = str2.Replace(@"\\", @"\");
			str2 = str2.Replace("&quot;", "\"");
			str2 = str2.Replace("&amp;", "&");

			return str2;
		}
		public virtual void RunTest()
		{
		}
		#endregion
		#endregion
	}
	internal class installcheck_Reserved : InstallCheck
	{
		private string m_Keyword;

		public installcheck_Reserved()
			: base("Reserved")
		{
			this.m_Keyword = "";
		}
		public string Keyword
		{
			set
			{
				this.m_Keyword = value;
			}
			get
			{
				return this.m_Keyword;
			}
		}
		protected override void OnXmlWriteTag(XmlWriterEventArgs e)
		{
			// unless we are extending an existing object, we do not need override
			base.OnXmlWriteTag(e);
		}
		protected override void OnXmlReadTag(XmlElementEventArgs e)
		{
			// unless we are extending an existing object, we do not need override
			base.OnXmlReadTag(e);
		}

		public override void RunTest()
		{
			// Set to success up front, so an unknown keyword succeeds with an empty ReturnedValue.
			this.Status = InstallCheckStatus.Success;
			try
			{
				// string comparison is not case sensitive.
				switch (Keyword.ToUpperInvariant())
				{
					case "ADMINUSER":
						WindowsPrincipal usr = new WindowsPrincipal(WindowsIdentity.GetCurrent());
						ReturnedValue = usr.IsInRole(WindowsBuiltInRole.Administrator).ToString(CultureInfo.InvariantCulture);
						break;
					case "OSMAJOR":
						ReturnedValue = Environment.OSVersion.Version.Major.ToString(CultureInfo.InvariantCulture);
						break;
					case "OSMINOR":
						ReturnedValue = Environment.OSVersion.Version.Minor.ToString(CultureInfo.InvariantCulture);
						break;
					case "OSBUILDNUMBER":
						ReturnedValue = Environment.OSVersion.Version.Build.ToString(CultureInfo.InvariantCulture);
						break;
					case "VERSIONNT":
						ReturnedValue = Environment.OSVersion.Version.ToString();
						break;
					case "FRAMEWORKVERSION":
						ReturnedValue = Environment.Version.ToString();
						break;
					case "CULTURECODE":
						ReturnedValue = Thread.CurrentThread.CurrentCulture.Name;
						break;
				}
			}
			catch (Exception ex)
			{
				Status = InstallCheckStatus.Failed;
				// Sets Failed before the exception leaves so the status matches the outcome.
				throw ex;
			}
		}
	}
}
