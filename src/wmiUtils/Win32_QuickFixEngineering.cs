using System;
using System.Management;
using LanlaNex.Platform.InstallationQualification.Messages;

namespace LanlaNex.Platform.wmiUtils
{
    #region Win32_QuickFixEngineering
    /// <summary>
    /// Hot fix (quick fix engineering) record, written as a HotFixCheck line.
    /// </summary>
    internal class Win32_QuickFixEngineering : wmiBase
    {
        private string m_HotFixID;

        public Win32_QuickFixEngineering(ManagementObject o) : base("Win32_QuickFixEngineering")
        {
            try
            {
                m_HotFixID = (o["HotFixID"] == null) ? "" : o["HotFixID"].ToString();
            }
            catch (Exception ex)
            {
                throw new IQException(ex, IQExceptionMessages.Strings.W32QuickFix);
            }
        }

        /// <summary>
        /// Gets/Sets HotFixID
        /// </summary>
        public string HotFixID
        {
            get { return m_HotFixID; }
            set { m_HotFixID = value; }
        }

        /// <summary>
        /// Turns into a custom output, returns the formatted string.
        /// </summary>
        public override string StringOutput(int index)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "\t<HotFixCheck Property=\"var{0}\" HotFixID=\"{1}\"/>",
                index,
                Encode(this.HotFixID)
                );
        }
    }
    #endregion
}
