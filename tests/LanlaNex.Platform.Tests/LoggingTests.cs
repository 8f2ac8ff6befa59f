using System;
using System.Linq;
using log4net;
using log4net.Core;
using log4net.Repository.Hierarchy;
using LanlaNex.Platform.Diagnostics;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	public class LoggingTests
	{
		[Fact]
		public void NamedChannelsReachLog4netAppenders()
		{
			using (LogCapture log = new LogCapture())
			{
				ILoggerMgr channel = new DiagnosticService().GetLoggerMgr("LanlaNex.Tests.Channel");
				InvalidOperationException boom = new InvalidOperationException("boom");
				channel.LogInfo("plain");
				channel.LogWarnFormatted("{0} of {1}", 3, 4.5);
				channel.LogError(boom, "{0} failed", "job");
				channel.LogFatal("fatal {0}", "end");
				new DiagnosticService().GetLoggerMgr(typeof(LoggingTests)).LogDebug("typed");
				CoreTrace.CoreProgressLogger.LogDebug("core");

				LoggingEvent[] events = log.Events;
				Assert.Equal(new[] { "plain", "3 of 4.5", "job failed", "fatal end", "typed", "core" }, events.Select(e => e.RenderedMessage));
				Assert.Equal(new[] { Level.Info, Level.Warn, Level.Error, Level.Fatal, Level.Debug, Level.Debug }, events.Select(e => e.Level));
				Assert.Equal(new[] { "LanlaNex.Tests.Channel", typeof(LoggingTests).FullName, "LanlaNex.Platform.Core.Progress" },
					events.Select(e => e.LoggerName).Distinct());
				Assert.Same(boom, events[2].ExceptionObject);

				ILoggerMgr quiet = new DiagnosticService().GetLoggerMgr("LanlaNex.Tests.Quiet");
				((Logger)LogManager.GetLogger("LanlaNex.Tests.Quiet").Logger).Level = Level.Warn;
				Assert.False(quiet.LogInfoEnabled);
				Assert.True(quiet.LogWarnEnabled);
				quiet.LogInfo("dropped");
				Assert.Equal(6, log.Events.Length);
			}
		}
	}
}
