using System;

using LanlaNex.Platform.Diagnostics;

namespace LanlaNex.Platform
{
	/// <summary>
	/// Class contains objects that can be used to hook into common trace objects used
	/// in the platform.
	/// </summary>
	public class CoreTrace
	{
		private const string CoreLogger = @"LanlaNex.Platform.Core";
		private const string CoreProgressLoggerName = @"LanlaNex.Platform.Core.Progress";
		private const string DetailedCoreProgressLoggerName = @"LanlaNex.Platform.Core.Progress.Detail";

		/// <summary>
		/// The constructor is private because the class only holds static loggers.
		/// </summary>
		private CoreTrace()
		{
		}

		/// <summary>
		/// Both loggers are created by static field initialisers the first time the class is used.
		/// A failure here surfaces as a type initialisation error.
		/// </summary>
		public static ILoggerMgr CoreProgressLogger = new DiagnosticService().GetLoggerMgr(CoreProgressLoggerName);
		public static ILoggerMgr DetailedCoreProgressLogger = new DiagnosticService().GetLoggerMgr(DetailedCoreProgressLoggerName);
	}
}
