/*
 * Checks how DiagnosticService's ILoggerMgr channels reach log4net. One test captures events from
 * named, type-named, caller-named and core progress channels and checks formatting, levels, logger
 * names, the attached exception and level filtering. Another starts the test application and reads
 * the log file and event log appender set up from its configuration, plus the DefaultLog4net
 * fallback. The last replays an XML document of remote events through the diagnostic manager and
 * checks each field of the rebuilt event.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Repository;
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
				// The exception overload also takes a format and arguments; the exception object
				// travels on the event.
				channel.LogError(boom, "{0} failed", "job");
				channel.LogFatal("fatal {0}", "end");
				new DiagnosticService().GetLoggerMgr(typeof(LoggingTests)).LogDebug("typed");
				// The core progress channel logs under LanlaNex.Platform.Core.Progress.
				CoreTrace.CoreProgressLogger.LogDebug("core");

				LoggingEvent[] events = log.Events;
				Assert.Equal(new[] { "plain", "3 of 4.5", "job failed", "fatal end", "typed", "core" }, events.Select(e => e.RenderedMessage));
				Assert.Equal(new[] { Level.Info, Level.Warn, Level.Error, Level.Fatal, Level.Debug, Level.Debug }, events.Select(e => e.Level));
				// Distinct keeps first-seen order, giving three names for six events.
				Assert.Equal(new[] { "LanlaNex.Tests.Channel", typeof(LoggingTests).FullName, "LanlaNex.Platform.Core.Progress" },
					events.Select(e => e.LoggerName).Distinct());
				Assert.Same(boom, events[2].ExceptionObject);

				ILoggerMgr quiet = new DiagnosticService().GetLoggerMgr("LanlaNex.Tests.Quiet");
				((Logger)LogManager.GetLogger("LanlaNex.Tests.Quiet").Logger).Level = Level.Warn;
				Assert.False(quiet.LogInfoEnabled);
				Assert.True(quiet.LogWarnEnabled);
				quiet.LogInfo("dropped");
				// Still six events, because the Info call below the Warn level was filtered out.
				Assert.Equal(6, log.Events.Length);

				// The parameterless overload names the channel after the calling class.
				new DiagnosticService().GetLoggerMgr().LogWarn("caller");
				Assert.Equal(typeof(LoggingTests).FullName, log.Events.Last().LoggerName);
			}
		}

		// The application's <log4net> (CONFIG/application.config), the framework file's global one
		// and DefaultLog4net set log4net up when the application starts.
		[Fact]
		public void ApplicationFilesSetUpLog4netWithFileAndEventLogAppenders()
		{
			TestApplication.Start();
			// The random id selects only this run's lines from the file, whatever earlier runs
			// left there.
			string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs", "LanlaNexTests.log");
			string id = Guid.NewGuid().ToString();
			try
			{
				ILoggerMgr channel = new DiagnosticService().GetLoggerMgr("LanlaNexTests.File");
				channel.LogInfo("first " + id);
				channel.LogWarnFormatted("second {0}", id);
				// Each line holds level, logger name and message as the configured layout writes
				// them.
				Assert.Equal(new[] { "INFO LanlaNexTests.File first " + id, "WARN LanlaNexTests.File second " + id },
					File.ReadAllLines(file).Where(l => l.Contains(id)));
			}
			finally
			{
				File.Delete(file);
			}
			EventLogAppender eventLog = LogManager.GetRepository().GetAppenders().OfType<EventLogAppender>().Single(a => a.Name == "TestEventLog");
			Assert.Equal(TestApplication.Name, eventLog.ApplicationName);
			// Info is disabled for LanlaNexTests.Global under the loaded configuration.
			Assert.False(new DiagnosticService().GetLoggerMgr("LanlaNexTests.Global").LogInfoEnabled);

			// A separate repository configured only from DefaultLog4net, so the default repository
			// stays untouched.
			ILoggerRepository fallback = LogManager.CreateRepository(Guid.NewGuid().ToString());
			XmlConfigurator.Configure(fallback, LoggerConfig.DefaultLog4net);
			Assert.Equal(LoggerConfig.DefaultEventSourceName, fallback.GetAppenders().OfType<EventLogAppender>().Single().ApplicationName);
		}

		[Fact]
		public void DiagnosticManagerRelogsRemoteEvents()
		{
			TestApplication.Start();
			// A fixed time whose Ticks go into TimeStamp and must come back as the same DateTime.
			DateTime time = new DateTime(2020, 5, 17, 8, 30, 0);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml("<events xmlns='urn:www.lanlanex.com/Platform/Logger/1.0'><event>"
				+ "<LoggerName>Client.Remote</LoggerName><Level Value='60000' Name='WARN' /><Message>disk low</Message>"
				+ "<ThreadName>worker</ThreadName><TimeStamp>" + time.Ticks + "</TimeStamp>"
				+ "<LocationInformation ClassName='Client.Disk' MethodName='Check' FileName='Disk.cs' LineNumber='42' />"
				+ "<UserName>DOMAIN\\ann</UserName><Identity>ann</Identity><ExceptionString>IOException</ExceptionString>"
				+ "<Domain>client.exe</Domain><MappedConext><mappedValue Key='user'>ann</mappedValue></MappedConext><Properties><PropValue Key='host'>pc7</PropValue></Properties>"
				+ "</event><event><LoggerName>Client.Other</LoggerName><Level Value='40000' Name='INFO' /><Message>second</Message></event></events>");

			// The first manager configures log4net from the application's files: made before the capture.
			IDiagnosticManager manager = new DiagnosticService().DiagnosticManager;
			using (LogCapture log = new LogCapture())
			{
				// LoggerData wraps the events element, and LogEvents replays each event under its
				// own logger name into the capture.
				manager.LogEvents(new LoggerData(doc.DocumentElement));

				LoggingEvent[] events = log.Events.Where(e => e.LoggerName.StartsWith("Client.")).ToArray();
				// The second event has only a name, level and message, and it is still replayed,
				// in document order.
				Assert.Equal(new[] { "Client.Remote", "Client.Other" }, events.Select(e => e.LoggerName));
				LoggingEvent remote = events[0];
				Assert.Equal(Level.Warn, remote.Level);
				Assert.Equal("disk low", remote.RenderedMessage);
				Assert.Equal("worker", remote.ThreadName);
				Assert.Equal(time, remote.TimeStamp);
				// FullInfo joins class, method, file and line as Class.Method(File:Line).
				Assert.Equal("Client.Disk.Check(Disk.cs:42)", remote.LocationInformation.FullInfo);
				Assert.Equal("DOMAIN\\ann", remote.UserName);
				Assert.Equal("ann", remote.Identity);
				Assert.Equal("IOException", remote.GetExceptionString());
				Assert.Equal("client.exe", remote.Domain);
				Assert.Equal("pc7", remote.Properties["host"]);
				// Values from the MappedConext element also appear in Properties, beside those
				// from the Properties element.
				Assert.Equal("ann", remote.Properties["user"]);
			}
		}
	}
}
