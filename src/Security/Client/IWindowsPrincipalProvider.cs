#region Namespaces

using System.Security.Principal;

#endregion Namespaces

namespace LanlaNex.Platform.Security.Client
{
    /// <summary>
	/// Defines methods to access the thread identity principal.  This is expected 
	/// to be the WindowsPrincipal, which stores a WindowsIdentity.  In turn, this
	/// class's main purpose is to be an abstraction which supplies a Windows Principal
	/// which is nevertheless able to not blow up if the current counterpart reference is 
	/// null (i.e., as might be the case for certain deployment modes or running tests.
	/// 
	/// If the Windows Principal is null, it supplies a Principal that is based on that
	/// windows principal.  The related identity has a null name.
	/// </summary>
    public interface IWindowsPrincipalProvider
    {
        /// <summary>
        /// Gets or sets the windows principal used by SummaryGPS for security purposes
        /// </summary>
        IPrincipal WindowsPrincipal
        {
            get; 
            // The setter lets tests or deployment code supply the principal themselves.
            set; 
        }
    }
}
