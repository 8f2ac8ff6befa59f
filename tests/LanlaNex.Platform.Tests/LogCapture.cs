/*
 * Adds a MemoryAppender to the root logger of log4net's default repository, after opening the root
 * to every level and marking the repository configured. Events logged meanwhile are read back
 * through Events or filtered by logger name with From. Dispose removes only the appender and
 * leaves the root level and the configured flag as set.
 */
using System;
using System.Linq;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;

namespace LanlaNex.Platform.Tests
{
	// Collects what reaches log4net's root logger while the test runs.
	public sealed class LogCapture : IDisposable
	{
		private readonly MemoryAppender appender = new MemoryAppender();
		private readonly Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();

		public LogCapture()
		{
			hierarchy.Root.Level = Level.All;
			hierarchy.Root.AddAppender(appender);
			hierarchy.Configured = true;
			hierarchy.RaiseConfigurationChanged(EventArgs.Empty);
		}

		public LoggingEvent[] Events
		{
			get { return appender.GetEvents(); }
		}

		public LoggingEvent[] From(string loggerName)
		{
			return Events.Where(e => e.LoggerName == loggerName).ToArray();
		}

		public void Dispose()
		{
			hierarchy.Root.RemoveAppender(appender);
		}
	}
}
