namespace LanlaNex.Platform.Utility
{
  using System;

  /// <summary>
	/// Extensibility device for providing time to this object.
	/// </summary>
	public class LocalMachineTimeProvider : ITimeProvider
	{
		/// <summary>
		/// Created eagerly when the type is first touched, so every caller of Current shares one
		/// instance; the constructor is protected so subclasses can supply other time sources.
		/// </summary>
		static LocalMachineTimeProvider singleton = new LocalMachineTimeProvider();

    /// <summary>
		/// Singleton Instance of LocalMachineTimeProvider (not internal so can be accessed from other assemblies)
		/// </summary>
		public static LocalMachineTimeProvider Current
		{
			get { return singleton; }
		}

    /// <summary>
    /// Creates a local machine time provider.
    /// </summary>
    protected LocalMachineTimeProvider()
    {
     
    }

    /// <summary>
		/// The locale time of the local machine
		/// </summary>
		public DateTime Now
		{
			// Returns local wall-clock time, not UTC.
			get { return DateTime.Now; }
		}

    /// <summary>
    /// The timestamp string to be used in SQL statements.
    /// </summary>
    /// <remarks>
    /// <para>We dont need this for the base class local machine platform 
    /// it is not until the descendants of this class that this becomes important</para>
    /// </remarks>
    public string GetDateTimeStampSQLQuery
    {
      // Always empty here; callers must cope with an empty timestamp string from this provider.
      get{return "";}
    }
	}
}
