/*
 * Exposes one static exception logger, fetched by a fixed name from a new DiagnosticService when
 * the type initializes.
 */
using LanlaNex.Platform.Diagnostics;

namespace LanlaNex.Platform {
  public class ExceptionsTrace {
    const string ExceptionLoggerName = "LanlaNex.Platform.Exception";
    
    public static ILoggerMgr ExceptionLogger = new DiagnosticService().GetLoggerMgr(ExceptionLoggerName);

    ExceptionsTrace() {}
  }
}
