/*
 * Wraps one WMI Win32_Product management object as a set of plain fields and turns it into a
 * ProductCheck line of XML-like text. The public constructor copies each property out of the
 * ManagementObject once, so later reads never go back to WMI. CustomOutput writes the line to the
 * console and StringOutput returns the same text. Both pass Vendor, Description and Version
 * through Encode and use the caller's index as the varN suffix.
 */
using System;
using System.Management;
using LanlaNex.Platform.InstallationQualification.Messages;

namespace LanlaNex.Platform.wmiUtils
{
    #region Win32_Product
    /// <summary>
    /// Product
    /// </summary>
    internal class Win32_Product : wmiBase
    {
        #region Enum InstallState
        /// <summary>
        /// Names signed install state codes. The constructor stores the raw code as an Int16 in
        /// m_InstallState rather than as this enum, so a code with no name here is kept as it is.
        /// </summary>
        enum InstallState
        {
            BadConfiguration = -6,
            InvalidArgument = -2,
            UnknownPackage = -1,
            Advertised = 1,
            Absent = 2,
            Installed = 5
        }
        #endregion

        #region Private fields
        private string m_Caption;
        private string m_Description;
        private string m_IdentifyingNumber;
        private string m_InstallDate;
        /// <summary>
        /// The constructor never fills this field, so it holds default(DateTime), which is
        /// DateTime.MinValue, until InstalllDate2 is set.
        /// </summary>
        private DateTime m_InstallDate2;
        private string m_InstallLocation;
        private Int16 m_InstallState;
        private string m_Name;
        private string m_PackageCache;
        private string m_SKUNumber;
       private string m_Vendor;
        private string m_Version;
        #endregion

        /// <summary>
        /// This constructor is private, so code outside the class must build instances through the
        /// ManagementObject constructor.
        /// </summary>
        private Win32_Product () : base("Win32_Product")  {}

        public Win32_Product(ManagementObject o) : base("Win32_Product")
        {

            // Any failure while reading is rethrown as an IQException that carries the original
            // exception. One example is the indexer throwing for a property name the object lacks.
            try
            {
                // Each string property falls back to an empty string when WMI reports null, so the
                // string fields start out non-null. The setters below accept null, so that rule
                // holds only for values from the constructor.
                m_Caption = (o["Caption"] == null) ? "" : o["Caption"].ToString();
                m_Description = (o["Description"] == null) ? "" : o["Description"].ToString();
                m_IdentifyingNumber = (o["IdentifyingNumber"] == null) ? "" : o["IdentifyingNumber"].ToString();
                m_InstallDate = (o["InstallDate"] == null) ? "" : o["InstallDate"].ToString();
                m_InstallLocation = (o["InstallLocation"] == null) ? "" : o["InstallLocation"].ToString();
                // Convert.ToInt16 turns null into 0. It throws OverflowException for values
                // outside -32768 to 32767, which the catch then wraps. The invariant culture keeps
                // any string parsing independent of the machine locale.
                m_InstallState = Convert.ToInt16(o["InstallState"], System.Globalization.CultureInfo.InvariantCulture);
                m_Name = (o["Name"] == null) ? "" : o["Name"].ToString();
                m_PackageCache = (o["PackageCache"] == null) ? "" : o["PackageCache"].ToString();
                m_SKUNumber = (o["SKUNumber"] == null) ? "" : o["SKUNumber"].ToString();
                m_Vendor = (o["Vendor"] == null) ? "" : o["Vendor"].ToString();
                m_Version = (o["Version"] == null) ? "" : o["Version"].ToString();
            }                
            catch (Exception ex)
            {
                throw new IQException(ex, IQExceptionMessages.Strings.W32ProductDebuggerBreak);
            }
        }

        /// <summary>
        /// Gets/Sets Caption
        /// </summary>
        public string Caption
        {
            get { return m_Caption; }
            set { m_Caption = value; }
        }

        /// <summary>
        /// Gets/Sets Description
        /// </summary>
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        /// <summary>
        /// Gets/Sets IdentifyingNumber
        /// </summary>
        public string IdentifyingNumber
        {
            get { return m_IdentifyingNumber; }
            set { m_IdentifyingNumber = value; }
        }

        /// <summary>
        /// Gets/Sets InstallDate
        /// </summary>
        public string InstallDate
        {
            // Returns the install date exactly as the constructor read it from WMI. Nothing here
            // parses it into InstalllDate2.
            get { return m_InstallDate; }
            set { m_InstallDate = value; }
        }

        /// <summary>
        /// Gets/Sets InstalllDate2
        /// </summary>
        public DateTime InstalllDate2
        {
            get { return m_InstallDate2; }
            set { m_InstallDate2 = value; }
        }

        /// <summary>
        /// Gets/Sets InstallLocation
        /// </summary>
        public string InstallLocation
        {
            get { return m_InstallLocation; }
            set { m_InstallLocation = value; }
        }

        /// <summary>
        /// Gets/Sets Name
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        /// <summary>
        /// Gets/Sets PackageCache
        /// </summary>
        public string PackageCache
        {
            get { return m_PackageCache; }
            set { m_PackageCache = value; }
        }

        /// <summary>
        /// Gets/Sets SKUNumber
        /// </summary>
        public string SKUNumber
        {
            get { return m_SKUNumber; }
            set { m_SKUNumber = value; }
        }

        /// <summary>
        /// Gets/Sets Vendor
        /// </summary>
        public string Vendor
        {
            get { return m_Vendor; }
            set { m_Vendor = value; }
        }

        /// <summary>
        /// Gets/Sets Version
        /// </summary>
        public string Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        /// <summary>
        /// Custom output. Writes a ProductCheck element for this product to the console.
        /// </summary>
        /// <param name="index"></param>
        public override void CustomOutput(int index)
        {
            // Produces the same text as StringOutput, but uses the current culture for formatting
            // and writes straight to standard output instead of returning the string.
            Console.WriteLine("\t<ProductCheck Property=\"var{0}\" Vendor=\"{1}\" Description=\"{2}\" Version=\"{3}\"/>",
                index,
                Encode(this.Vendor),
                Encode(this.Description),
                Encode(this.Version)
                );
        }

        /// <summary>
        /// Turns into a custom output, returns the formatted string.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public override string StringOutput(int index)
        {
            // For index 3, Vendor "A&B", Description "X" and Version "1.0", and assuming Encode
            // escapes XML attribute text, the result is a tab followed by <ProductCheck
            // Property="var3" Vendor="A&amp;B" Description="X" Version="1.0"/>.
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "\t<ProductCheck Property=\"var{0}\" Vendor=\"{1}\" Description=\"{2}\" Version=\"{3}\"/>",
                 index,
                Encode(this.Vendor),
                Encode(this.Description),
                Encode(this.Version)
                );

        }
    }



    #endregion
}
