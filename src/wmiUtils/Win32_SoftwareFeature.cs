/*
 * Copies the properties of one WMI Win32_SoftwareFeature object into plain fields and renders them
 * as a FeatureCheck element line. The public constructor reads strings, using empty text for
 * missing values. It reads the two counters through Convert, which turns a null value into 0. The
 * properties then expose the fields for reading and overwriting. CustomOutput prints the line to
 * the console and StringOutput returns the same line, both keyed by the caller's index.
 */
using System;
using System.Management;
using System.Globalization;

namespace LanlaNex.Platform.wmiUtils
{
	#region Internal Classes

	internal class Win32_SoftwareFeature : wmiBase
	{
		private ushort m_Accesses;
		private ushort m_Attributes;
		private string m_Caption;
		private string m_Description;
		private string m_IdentifyingNumber;
		/// <summary>
		/// InstallDate, InstallState and LastUse are not read by the constructor, so they keep
		/// their default values until their setters run.
		/// </summary>
		private DateTime m_InstallDate;
		private short m_InstallState;
		private DateTime m_LastUse;
		private string m_Name;
		private string m_ProductName;
		private string m_Status;
		private string m_Vendor;
		private string m_Version;

		/// <summary>
		/// Passes the WMI class name to the base; because this constructor is private, outside code
		/// can only build instances from a ManagementObject.
		/// </summary>
		private Win32_SoftwareFeature() : base("Win32_SoftwareFeature")
		{
		}

		public Win32_SoftwareFeature(ManagementObject o) : base("Win32_SoftwareFeature")
		{
			// Any exception ends the copying at the failing property: fields set before it keep
			// their values, later string fields stay null and the counters stay 0.
			try
			{
				m_Accesses = Convert.ToUInt16(o["Accesses"], CultureInfo.InvariantCulture);
				m_Attributes = Convert.ToUInt16(o["Attributes"], CultureInfo.InvariantCulture);
				m_Caption = (o["Caption"] != null) ? o["Caption"].ToString() : "";
				m_Description = (o["Description"] != null) ? o["Description"].ToString() : "";
				m_IdentifyingNumber = (o["IdentifyingNumber"] != null) ? o["IdentifyingNumber"].ToString() : "";
				m_Name = (o["Name"] != null) ? o["Name"].ToString() : "";
				m_ProductName = (o["ProductName"] != null) ? o["ProductName"].ToString() : "";
				m_Status = (o["Status"] != null) ? o["Status"].ToString() : "";
				m_Vendor = (o["Vendor"] != null) ? o["Vendor"].ToString() : "";
				m_Version = (o["Version"] != null) ? o["Version"].ToString() : "";
			}
			catch (Exception)
			{
			}
		}

		public ushort Accesses
		{
			get	{ return m_Accesses; }
			set { m_Accesses = value; }
		}

		public ushort Attributes
		{
			get	{ return m_Attributes; }
			set	{ m_Attributes = value; }
		}

		public string Caption
		{
			get	{ return m_Caption; }
			set	{ m_Caption = value; }
		}
		
		public string Description
		{
			get	{ return m_Description; }
			set	{ m_Description = value; }
		}

		public string IdentifyingNumber
		{
			get	{ return m_IdentifyingNumber; }
			set	{ m_IdentifyingNumber = value; }
		}

		public DateTime InstallDate
		{
			get	{ return m_InstallDate; }
			set	{ m_InstallDate = value; }
		}

		public short InstallState
		{
			get	{ return m_InstallState; }
			set	{ m_InstallState = value; }
		}

		public DateTime LastUse
		{
			get	{ return m_LastUse; }
			set	{ m_LastUse = value; }
		}

		public string Name
		{
			get	{ return m_Name; }
			set	{ m_Name = value; }
		}

		public string ProductName
		{
			get	{ return m_ProductName; }
			set	{ m_ProductName = value; }
		}

		public string Status
		{
			get	{ return m_Status; }
			set	{ m_Status = value; }
		}

		public string Vendor
		{
			get	{ return m_Vendor; }
			set { m_Vendor = value; }
		}

		public string Version
		{
			get	{ return m_Version; }
			set	{ m_Version = value; }
		}


		/// <summary>
		/// Output method created for wmiDump console testing application.
		/// Will write feature check line to console.
		/// </summary>
		public override void CustomOutput(int index)
		{
			// The index becomes the Property name, so index 3 gives Property="var3"; this call
			// formats with the current culture, unlike StringOutput.
			Console.WriteLine("\t<FeatureCheck Property=\"var{0}\" Vendor=\"{1}\" Description=\"{2}\" Version=\"{3}\" Caption=\"{4}\" ProductName=\"{5}\" />", 
				index, Encode(this.Vendor), Encode(Description), Encode(this.Version), Encode(Caption), Encode(this.ProductName));
		}

		public override string StringOutput(int index)
		{
			// Produces the same text as CustomOutput, formatted with the invariant culture and
			// returned instead of printed.
			return string.Format(CultureInfo.InvariantCulture,
				"\t<FeatureCheck Property=\"var{0}\" Vendor=\"{1}\" Description=\"{2}\" Version=\"{3}\" Caption=\"{4}\" ProductName=\"{5}\" />",
				index, Encode(this.Vendor), Encode(Description), 
				Encode(this.Version), Encode(Caption), Encode(this.ProductName));
		}


	}

	#endregion
}
