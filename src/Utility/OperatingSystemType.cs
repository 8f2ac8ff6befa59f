namespace LanlaNex.Platform.Utility
{
	/// <summary>
	/// specifies the type of operating system
	/// </summary>
	public enum OperatingSystemType
	{
		/// <summary>
		/// Specifies unknown operating system
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// This specifies Windows NT 4.0
		/// </summary>
		WindowsNT40 = 1,
		/// <summary>
		/// This specifies Windows XP
		/// </summary>
		WindowsXP = 2,
		/// <summary>
		/// This specifies Windows 2000
		/// </summary>
		Windows2000 = 3,
		/// <summary>
		/// This specifies Windows 2003
		/// </summary>
		Windows2003 = 4,
		/// <summary>
		/// This specifies Windows Vista
		/// </summary>
		WindowsVista = 5,

		/// <summary>
		/// This specifies Windows Server 2008
		/// </summary>
        WindowsServer2008 = 6,
        /// <summary>
        /// This specifies Windows Server 2008 R2
        /// </summary>
        WindowsServer2008R2 = 7,
        /// <summary>
        /// This specifies Windows 7 (Non Server version)
        /// </summary>
        Windows7 = 8
    }
}
