using System;
using LanlaNex.Platform.Configuration;

namespace LanlaNex.Platform.Diagnostics {
	/// <summary>
	/// EmptyLoggerMgr Class.
	/// </summary>
	public class EmptyLoggerMgr : ILoggerMgr {
		/// <summary>
		/// Initializes a new instance of the <see cref="EmptyLoggerMgr" /> class.
		/// </summary>
		/// <remarks>
		/// The default constructor for the EmptyLoggerMgr class.
		/// </remarks>
		internal EmptyLoggerMgr() {
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EmptyLoggerMgr" /> class.
		/// </summary>
		/// <param name="section">The section for the class.</param>
		internal EmptyLoggerMgr(string section) : this() {
			// Configure does nothing, so this constructor only matches the shape of other logger
			// managers that take a section name.
			Configure(section);
		}

		#region Configuration

		/// <summary>
		/// Configures the specified section.
		/// </summary>
		/// <param name="section">The section.</param>
      /// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with Configuration.
      /// </remarks>
		public void Configure(string section){
		}

		/// <summary>
		/// Configures the specified type.
		/// </summary>
		/// <param name="type">The type.</param>
      /// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with Configuration.
      /// </remarks>
		public void Configure(Type type) {
		}
		#endregion Configuration

		#region ILoggerMgr Member

		/// <summary>
		/// Logs the error.
		/// </summary>
		/// <param name="message">The message.</param>
      /// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogError(string message) {
		}

		/// <summary>
		/// Logs the error.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="e">The exception.</param>
	   /// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogError(string message, Exception e) {
		}


		/// <summary>
		/// Logs the error.
		/// </summary>
		/// <param name="format">The format.</param>
      /// <param name="args">The args.</param>
		/// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogError(string format, params string[] args) {
		}

      /// <summary>
      /// Logs the error Formatted.
      /// </summary>
      /// <param name="format">The format.</param>
      /// <param name="args">The args.</param>
      /// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
      public void LogErrorFormatted(string format, params object[] args)
		{
		}

		/// <summary>
		/// Logs the error.
		/// </summary>
		/// <param name="e">The e.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		/// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogError(Exception e, string format, params string[] args) {
		}

		/// <summary>
		/// Gets a value indicating whether [log error enabled].
		/// </summary>
		/// <value>
		/// <c>true</c> if [log error enabled]; otherwise, <c>false</c>.
		/// </value>
		/// <remarks>
      /// Empty property since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public bool LogErrorEnabled
        {
			// Returns false so callers that check before formatting skip building messages at all.
			get {
				return false;
			}
		}


		/// <summary>
		/// Logs the fatal.
		/// </summary>
		/// <param name="message">The message.</param>
      /// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogFatal(string message) {
		}

		/// <summary>
		/// Logs the fatal.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="e">The e.</param>
		/// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogFatal(string message, Exception e) {
		}


		/// <summary>
		/// Logs the fatal.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		/// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogFatal(string format, params string[] args) {
		}

		/// <summary>
		/// Logs the fatal formatted.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
      /// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
      public void LogFatalFormatted(string format, params object[] args)
        {
		}

		/// <summary>
		/// Logs the fatal.
		/// </summary>
		/// <param name="e">The e.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
      /// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogFatal(Exception e, string format, params string[] args) {
		}

		/// <summary>
		/// Gets a value indicating whether [log fatal enabled].
		/// </summary>
		/// <value>
		/// <c>true</c> if [log fatal enabled]; otherwise, <c>false</c>.
		/// </value>
		/// <remarks>
      /// Empty property since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public bool LogFatalEnabled
        {
			// Always false; fatal messages are dropped like all the others.
			get {
				return false;
			}
		}


		/// <summary>
		/// Logs the warn.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogWarn(string message) {
		}

		/// <summary>
		/// Logs the warn.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="e">The e.</param>
		/// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogWarn(string message, Exception e) {
		}


		/// <summary>
		/// Logs the warn.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
      /// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogWarn(string format, params string[] args) {
		}

		/// <summary>
		/// Logs the warn.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="arrParms">The arrParms.</param>
		/// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogWarnFormatted(string format, params object[] arrParms) {
		}

		/// <summary>
		/// Logs the warn.
		/// </summary>
		/// <param name="e">The e.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
      /// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogWarn(Exception e, string format, params string[] args) {
		}

		/// <summary>
		/// Gets a value indicating whether [log warn enabled].
		/// </summary>
		/// <value>
		/// <c>true</c> if [log warn enabled]; otherwise, <c>false</c>.
		/// </value>
		/// <remarks>
      /// Empty property since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public bool LogWarnEnabled
        {
			// Always false; warnings are dropped.
			get {
				return false;
			}
		}


		/// <summary>
		/// Logs the info.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogInfo(string message) {
		}

		/// <summary>
		/// Logs the info.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="e">The e.</param>
		/// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogInfo(string message, Exception e) {
		}


		/// <summary>
		/// Logs the info.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
      /// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogInfo(string format, params string[] args) {
		}

		/// <summary>
		/// Logs the info.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="arrParms">The arrParms.</param>
		/// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogInfoFormatted(string format, params object[] arrParms) {
		}

		/// <summary>
		/// Logs the info.
		/// </summary>
		/// <param name="e">The e.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		/// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogInfo(Exception e, string format, params string[] args) {
		}

		/// <summary>
		/// Gets a value indicating whether [log info enabled].
		/// </summary>
		/// <value>
		/// <c>true</c> if [log info enabled]; otherwise, <c>false</c>.
		/// </value>
      /// <remarks>
      /// Empty property since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public bool LogInfoEnabled
        {
			// Always false; info messages are dropped.
			get {
				return false;
			}
		}


		/// <summary>
		/// Logs the debug.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogDebug(string message) {
		}

		/// <summary>
		/// Logs the debug.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="e">The e.</param>
		/// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogDebug(string message, Exception e) {
		}


		/// <summary>
		/// Logs the debug.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		/// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogDebug(string format, params string[] args) {
		}

		/// <summary>
		/// Logs the debug.
		/// </summary>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
      /// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogDebugFormatted(string format, params object[] args) {
		}

		/// <summary>
		/// Logs the debug.
		/// </summary>
		/// <param name="e">The e.</param>
		/// <param name="format">The format.</param>
		/// <param name="args">The args.</param>
		/// <remarks>
      /// Empty method since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public void LogDebug(Exception e, string format, params string[] args) {
		}

		/// <summary>
		/// Gets a value indicating whether [log debug enabled].
		/// </summary>
		/// <value>
		/// <c>true</c> if [log debug enabled]; otherwise, <c>false</c>.
		/// </value>
      /// <remarks>
      /// Empty property since the EmptyLoggerMgr is not concerned with logging.
      /// </remarks>
		public bool LogDebugEnabled
        {
			// Always false, which also turns off the debug tracing that Config does through its
			// progress loggers when this manager is in use.
			get {
				return false;
			}
		}


		#endregion ILoggerMgr Member
	}
}
