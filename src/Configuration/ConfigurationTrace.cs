/*
 * Holds two shared logger managers for configuration progress, one general and one detailed. Each
 * is obtained once from its own DiagnosticService by a fixed logger name. The private constructor
 * prevents instances.
 */
using System;
using LanlaNex.Platform.Diagnostics;

namespace LanlaNex.Platform.Configuration
{
	public class ConfigurationTrace
	{
		// Keys into the configuration page
		private const string ConfigurationLogger = "LanlaNex.Platform.Configuration";
		private const string ConfigurationProgressLoggerName = "LanlaNex.Platform.Configuration.Progress";
		private const string DetailedConfigurationProgressLoggerName = "LanlaNex.Platform.Configuration.Progress.Detail";

		private ConfigurationTrace()
		{}

		public static ILoggerMgr ConfigurationProgressLogger = new DiagnosticService().GetLoggerMgr(ConfigurationProgressLoggerName);
		public static ILoggerMgr DetailedConfigurationProgressLogger = new DiagnosticService().GetLoggerMgr(DetailedConfigurationProgressLoggerName);
	}
}
