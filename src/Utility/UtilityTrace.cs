/*
 * Provides shared logger managers for the utility code. Each is obtained from a new
 * DiagnosticService under a dotted name built by appending segments to the UtilityLogger prefix.
 */
using System;
using LanlaNex.Platform.Diagnostics;

namespace LanlaNex.Platform.Utility
{
	/// <summary>
	/// Summary description for UtilityTrace.
	/// </summary>
	public class UtilityTrace
	{
		/// <summary>
		/// Logger names form a dotted hierarchy, e.g.
		/// "LanlaNex.Platform.Utility.Cache.Progress.Detail", so configuring a parent name also
		/// covers its children.
		/// </summary>
		private const string UtilityLogger = "LanlaNex.Platform.Utility"; 
		/// <summary>
		/// Each name extends an earlier one. For example, CacheItemsCountLoggerName ends in
		/// ".Cache.Items.Count", which makes it a child of the Cache name but not of
		/// Cache.Progress.
		/// </summary>
		private const string ProgressLoggerName = UtilityLogger + ".Progress";
		private const string DetailedProgressLoggerName = ProgressLoggerName + ".Detail";
		private const string CacheLoggerName = UtilityLogger + ".Cache";
		private const string CacheProgressLoggerName = CacheLoggerName + ".Progress";
		private const string DetailedCacheProgressLoggerName = CacheProgressLoggerName + ".Detail";
		private const string CacheItemsCountLoggerName = CacheLoggerName + ".Items.Count";

		private UtilityTrace()
		{ 
		}

		/// <summary>
		/// These are set once during type initialisation. Because they are public and not readonly,
		/// other code can replace them.
		/// </summary>
		public static ILoggerMgr ProgressLogger = new DiagnosticService().GetLoggerMgr(ProgressLoggerName);
		public static ILoggerMgr DetailedProgressLogger = new DiagnosticService().GetLoggerMgr(DetailedProgressLoggerName);
		public static ILoggerMgr CacheProgressLogger = new DiagnosticService().GetLoggerMgr(CacheProgressLoggerName);
		public static ILoggerMgr DetailedCacheProgressLogger = new DiagnosticService().GetLoggerMgr(DetailedCacheProgressLoggerName);
		public static ILoggerMgr CacheItemsCountLogger = new DiagnosticService().GetLoggerMgr(CacheItemsCountLoggerName);
	}
}
