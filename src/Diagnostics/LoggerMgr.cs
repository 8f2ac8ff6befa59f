/*
 * Wraps one log4net ILog behind the ILoggerMgr interface, with Error, Fatal, Warn, Info and Debug
 * methods and an enabled-check property for each level. A constructor picks the logger through
 * Configure, by type or by name, and every later call reaches it through the private Logger
 * property. Each level offers a plain message, a message with an exception, a template with string
 * arguments, a template with object arguments, and an exception plus template; Debug adds one more
 * object-argument overload. Valid input is written only when its level is enabled. A null message,
 * template or argument array instead produces a fixed notice built by GetLogCannotLogMessage,
 * which is passed to log4net without that enabled test.
 */
using System;
using System.Globalization;
using LanlaNex.Platform.Exceptions;
using LanlaNex.Platform.Security;
using log4net;
using log4net.Config;

namespace LanlaNex.Platform.Diagnostics
{
    /// <summary>
    /// The logger class for providing all the logging methods/routines.  Internal only.
    /// This class is intended for internal purpose only.  Developers are not allow to use this object other than 
    /// through the Diagnostics Object.
    /// </summary>
    public class LoggerMgr : ILoggerMgr
    {
        /// <summary>
        /// Text placed after the header in the notice written when a message or template argument
        /// is null.
        /// </summary>
        private const string MessageIsNull = "Message is null";
        /// <summary>
        /// Prefix on every notice built by GetLogCannotLogMessage, so those notices can be told
        /// apart from caller text in the log output.
        /// </summary>
        private const string LoggerHeader = "LOGGER/TRACING ERROR";
        /// <summary>
        /// The single log4net logger that all methods write to; each Configure call replaces it
        /// outright rather than adding a second target.
        /// </summary>
        private ILog logger;


        /// <summary>
        /// Starts with a logger named by the empty string; both other constructors chain here
        /// first, so they hold that logger briefly before their own Configure call swaps it out.
        /// </summary>
        internal LoggerMgr()
        {
            Configure("");
        }

        internal LoggerMgr(Type type)
            : this()
        {
            // Runs after the chained constructor body, so the type-based logger is the one the
            // instance keeps.
            Configure(type);
        }

        internal LoggerMgr(String strLogger)
            : this()
        {
            // Runs after the chained constructor body, so the logger with this name replaces the
            // empty-named one.
            Configure(strLogger);
        }

        #region ILoggerMgr Members

        /// <summary>
        /// Public through the interface, so a caller can point an existing instance at another
        /// logger at any time; later calls on every level then use the new one.
        /// </summary>
        public void Configure(Type type)
        {
            logger = LogManager.GetLogger(type);
        }

        /// <summary>
        /// log4net treats dotted names as a hierarchy, so a name such as "A.B" picks up levels and
        /// appenders configured for "A" unless set for "A.B" itself.
        /// </summary>
        public void Configure(String strLogger)
        {
            logger = LogManager.GetLogger(strLogger);
        }

        public void LogError(String message)
        {
            // A non-null message is written only when Error is enabled, while a null one goes
            // straight to Logger.Error as a notice, skipping the IsErrorEnabled test.
            if(message != null)
            {
                if(Logger.IsErrorEnabled)
                {
                    Logger.Error(message);
                }
            }
            else
            {
                // This notice is written without an exception, as none is passed to this
                // overload.
                Logger.Error(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }

        /// <summary>
        /// Builds header, colon, two spaces, then the error; for example "Message is null" becomes
        /// "LOGGER/TRACING ERROR:  Message is null". The invariant culture keeps this text the same
        /// whatever the machine locale.
        /// </summary>
        private String GetLogCannotLogMessage(string error)
        {
            const string MsgFormat = "{0}:  {1}";

            return String.Format(CultureInfo.InvariantCulture, MsgFormat, LoggerHeader, error);
        }

        /// <summary>
        /// The exception is passed to log4net on both paths. The null-message notice at the bottom
        /// keeps it.
        /// </summary>
        public void LogError(String message, Exception e)
        {
            if(message != null)
            {
                if(Logger.IsErrorEnabled)
                {
                    Logger.Error(message, e);
                }
            }
            else
            {
                // The notice keeps e, so a null message still leaves the exception and its stack
                // trace in the log.
                Logger.Error(GetLogCannotLogMessage(LoggerMgr.MessageIsNull), e);
            }
        }

        /// <summary>
        /// Template with string arguments: LogError("{0} of {1}", "3", "5") writes "3 of 5". A call
        /// with just one string binds to LogError(String) instead, since C# prefers a non-params
        /// candidate over an expanded params form.
        /// </summary>
        public void LogError(String format, params String[] args)
        {
            if (format != null)
            {
                // args is null only when the caller passes a null array explicitly, e.g.
                // (string[])null; when no arguments are given the compiler passes an empty array,
                // which takes the normal path.
                if (args != null)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        // String.Format throws FormatException if the template refers past the
                        // arguments, e.g. "{1}" with one argument; because the formatting sits
                        // inside the enabled test, that only happens when Error is on.
                        Logger.Error(String.Format(CultureInfo.InvariantCulture, format, args));
                    }
                }
                else
                {
                    // The template is shown unformatted, so with a null array "{0} of {1}" yields
                    // "LOGGER/TRACING ERROR:  Passed in arguments were null.  The unformatted
                    // message:  {0} of {1}"; braces inside an argument are not parsed again.
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Error(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)));
                }
            }
            else
            {
                Logger.Error(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }

        /// <summary>
        /// Takes objects rather than strings, so numbers and dates are formatted with the invariant
        /// culture: 1234.5 prints as "1234.5" even where the machine locale would use a decimal
        /// comma.
        /// </summary>
        public void LogErrorFormatted(String format, params Object[] args)
        {
            if (format != null)
            {
                if (args != null)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error(String.Format(CultureInfo.InvariantCulture, format, args));
                    }
                }
                else
                {
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Error(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)));
                }
            }
            else
            {
                Logger.Error(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }


        /// <summary>
        /// The exception comes first so it can't be captured by the params array; the formatted
        /// text and e reach log4net together, and both null-input notices pass e as well.
        /// </summary>
        public void LogError(Exception e, String format, params String[] args)
        {
            if (format != null)
            {
                if (args != null)
                {
                    if (Logger.IsErrorEnabled)
                    {
                        Logger.Error(String.Format(CultureInfo.InvariantCulture, format, args), e);
                    }
                }
                else
                {
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Error(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)),
                                 e);
                }
            }
            else
            {
                Logger.Error(GetLogCannotLogMessage(LoggerMgr.MessageIsNull), e);
            }
        }

        /// <summary>
        /// Lets callers skip building costly message text when Error is off; it reads the same flag
        /// the Error methods test before writing.
        /// </summary>
        public bool LogErrorEnabled
        {
            get
            {
                return Logger.IsErrorEnabled;
            }
        }


        /// <summary>
        ///     Fatal logging methods
        /// </summary>
        public void LogFatal(String message)
        {
            // Fatal mirrors the Error methods step for step, using IsFatalEnabled and
            // Logger.Fatal; a null message bypasses the level test here too.
            if(message != null)
            {
                if(Logger.IsFatalEnabled)
                {
                    Logger.Fatal(message);
                }
            }
            else
            {
                Logger.Fatal(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }

        /// <summary>
        /// As with LogError(message, e), a null message keeps the exception.
        /// </summary>
        public void LogFatal(String message, Exception e)
        {
            if(message != null)
            {
                if(Logger.IsFatalEnabled)
                {
                    Logger.Fatal(message, e);
                }
            }
            else
            {
                Logger.Fatal(GetLogCannotLogMessage(LoggerMgr.MessageIsNull), e);
            }
        }

        /// <summary>
        /// As with the Error version, a single-string call resolves to LogFatal(String), so this
        /// overload only runs when arguments follow the template.
        /// </summary>
        public void LogFatal(String format, params String[] args)
        {
            if (format != null)
            {
                if (args != null)
                {
                    if (Logger.IsFatalEnabled)
                    {
                        Logger.Fatal(String.Format(CultureInfo.InvariantCulture, format, args));
                    }
                }
                else
                {
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Fatal(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)));
                }
            }
            else
            {
                Logger.Fatal(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }
        
        /// <summary>
        /// Object-argument template: LogFatalFormatted("code {0}", 7) writes "code 7" when Fatal is
        /// enabled, with a null array producing the unformatted-message notice instead.
        /// </summary>
        public void LogFatalFormatted(String format, params Object[] args)
        {
            if (format != null)
            {
                if (args != null)
                {
                    if (Logger.IsFatalEnabled)
                    {
                        Logger.Fatal(String.Format(CultureInfo.InvariantCulture, format, args));
                    }
                }
                else
                {
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Fatal(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)));
                }
            }
            else
            {
                Logger.Fatal(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }

        /// <summary>
        /// Exception-first template for Fatal; on a null template or null array the notice is
        /// written with e attached.
        /// </summary>
        public void LogFatal(Exception e, String format, params String[] args)
        {
            if (format != null)
            {
                if (args != null)
                {
                    if (Logger.IsFatalEnabled)
                    {
                        Logger.Fatal(String.Format(CultureInfo.InvariantCulture, format, args), e);
                    }
                }
                else
                {
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Fatal(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)),
                                 e);
                }
            }
            else
            {
                Logger.Fatal(GetLogCannotLogMessage(LoggerMgr.MessageIsNull), e);
            }
        }

        /// <summary>
        /// Reads IsFatalEnabled directly, so it changes as soon as log4net's configured level for
        /// this logger changes.
        /// </summary>
        public bool LogFatalEnabled
        {
            get
            {
                return Logger.IsFatalEnabled;
            }
        }


        /// <summary>
        ///     Warning logging methods
        /// </summary>
        public void LogWarn(String message)
        {
            // Warn follows the same pattern with IsWarnEnabled and Logger.Warn; only non-null
            // input is filtered by the level.
            if(message != null)
            {
                if(Logger.IsWarnEnabled)
                {
                    Logger.Warn(message);
                }
            }
            else
            {
                Logger.Warn(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }

        /// <summary>
        /// As in the Error and Fatal versions, the null-message notice here keeps the exception.
        /// </summary>
        public void LogWarn(String message, Exception e)
        {
            if(message != null)
            {
                if(Logger.IsWarnEnabled)
                {
                    Logger.Warn(message, e);
                }
            }
            else
            {
                Logger.Warn(GetLogCannotLogMessage(LoggerMgr.MessageIsNull), e);
            }
        }

        /// <summary>
        /// String-argument template for Warn; e.g. LogWarn("{0} retries left", "2") writes "2
        /// retries left" when Warn is enabled.
        /// </summary>
        public void LogWarn(String format, params String[] args)
        {
            if (format != null)
            {
                if (args != null)
                {
                    if (Logger.IsWarnEnabled)
                    {
                        Logger.Warn(String.Format(CultureInfo.InvariantCulture, format, args));
                    }
                }
                else
                {
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Warn(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)));
                }
            }
            else
            {
                Logger.Warn(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }
        
        /// <summary>
        /// arrParms plays the same role as args in the other template methods; a null array gives
        /// the unformatted-message notice.
        /// </summary>
        public void LogWarnFormatted(String format, params Object[] arrParms)
        {
            if (format != null)
            {
                if (arrParms != null)
                {
                    if (Logger.IsWarnEnabled)
                    {
                        Logger.Warn(String.Format(CultureInfo.InvariantCulture, format, arrParms));
                    }
                }
                else
                {
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Warn(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)));
                }
            }
            else
            {
                Logger.Warn(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }

        /// <summary>
        /// The exception travels with the formatted text, and with either null-input notice, so it
        /// is never dropped.
        /// </summary>
        public void LogWarn(Exception e, String format, params String[] args)
        {
            if (format != null)
            {
                if (args != null)
                {
                    if (Logger.IsWarnEnabled)
                    {
                        Logger.Warn(String.Format(CultureInfo.InvariantCulture, format, args), e);
                    }
                }
                else
                {
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Warn(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)),
                                e);
                }
            }
            else
            {
                Logger.Warn(GetLogCannotLogMessage(LoggerMgr.MessageIsNull), e);
            }
        }

        public bool LogWarnEnabled
        {
            get
            {
                return Logger.IsWarnEnabled;
            }
        }

        /// <summary>
        ///     Info logging methods
        /// </summary>
        public void LogInfo(String message)
        {
            // Info follows the same pattern with IsInfoEnabled and Logger.Info.
            if(message != null)
            {
                if(Logger.IsInfoEnabled)
                {
                    Logger.Info(message);
                }
            }
            else
            {
                Logger.Info(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }

        /// <summary>
        /// The null-message notice here also carries e.
        /// </summary>
        public void LogInfo(String message, Exception e)
        {
            if(message != null)
            {
                if(Logger.IsInfoEnabled)
                {
                    Logger.Info(message, e);
                }
            }
            else
            {
                Logger.Info(GetLogCannotLogMessage(LoggerMgr.MessageIsNull), e);
            }
        }

        public void LogInfo(String format, params String[] args)
        {
            if (format != null)
            {
                if (args != null)
                {
                    if (Logger.IsInfoEnabled)
                    {
                        Logger.Info(String.Format(CultureInfo.InvariantCulture, format, args));
                    }
                }
                else
                {
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Info(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)));
                }
            }
            else
            {
                Logger.Info(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }

        /// <summary>
        /// Object arguments are formatted with the invariant culture, as in the other Formatted
        /// methods.
        /// </summary>
        public void LogInfoFormatted(String format, params Object[] arrParms)
        {
            if (format != null)
            {
                if (arrParms != null)
                {
                    if (Logger.IsInfoEnabled)
                    {
                        Logger.Info(String.Format(CultureInfo.InvariantCulture, format, arrParms));
                    }
                }
                else
                {
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Info(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)));
                }
            }
            else
            {
                Logger.Info(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }
        /// <summary>
        /// Exception-first template for Info; a FormatException from a bad template only arises
        /// when Info is enabled.
        /// </summary>
        public void LogInfo(Exception e, String format, params String[] args)
        {
            if (format != null)
            {
                if (args != null)
                {
                    if (Logger.IsInfoEnabled)
                    {
                        Logger.Info(String.Format(CultureInfo.InvariantCulture, format, args), e);
                    }
                }
                else
                {
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Info(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)),
                                e);
                }
            }
            else
            {
                Logger.Info(GetLogCannotLogMessage(LoggerMgr.MessageIsNull), e);
            }
        }

        /// <summary>
        /// Reads IsInfoEnabled, the same flag the Info methods test before writing.
        /// </summary>
        public bool LogInfoEnabled
        {
            get
            {
                return Logger.IsInfoEnabled;
            }
        }

        /// <summary>
        ///     Debug logging methods
        /// </summary>
        public void LogDebug(String message)
        {
            if (message != null)
            {
                // Only this overload tests Logger for null before the level check; the branch
                // below and the other Debug methods call Logger directly.
                if (Logger != null && Logger.IsDebugEnabled)
                {
                    Logger.Debug(message);
                }
            }
            else
            {
                Logger.Debug(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }

        public void LogDebug(String message, Exception e)
        {
            if(message != null)
            {
                if(Logger.IsDebugEnabled)
                {
                    Logger.Debug(message, e);
                }
            }
            else
            {
                Logger.Debug(GetLogCannotLogMessage(LoggerMgr.MessageIsNull), e);
            }
        }

        /// <summary>
        /// With both this overload and LogDebug(String, params Object[]) present, a call whose
        /// extra arguments are all strings binds here, because String[] is the more specific params
        /// type; any non-string argument, such as an int, selects the Object[] overload.
        /// </summary>
        public void LogDebug(String format, params String[] args)
        {
            if (format != null)
            {
                if (args != null)
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.Debug(String.Format(CultureInfo.InvariantCulture, format, args));
                    }
                }
                else
                {
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Debug(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)));
                }
            }
            else
            {
                Logger.Debug(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }
        /// <summary>
        /// Formats just like LogDebug(String, params Object[]); the separate name lets a caller
        /// force object formatting even when every argument is a string.
        /// </summary>
        public void LogDebugFormatted(String format, params Object[] arrParms)
        {
            if (format != null)
            {
                if (arrParms != null)
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.Debug(String.Format(CultureInfo.InvariantCulture, format, arrParms));
                    }
                }
                else
                {
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Debug(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)));
                }
            }
            else
            {
                Logger.Debug(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }

        /// <summary>
        /// Exception-first template for Debug; e is passed with the formatted text and with either
        /// null-input notice.
        /// </summary>
        public void LogDebug(Exception e, String format, params String[] args)
        {
            if (format != null)
            {
                if (args != null)
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.Debug(String.Format(CultureInfo.InvariantCulture, format, args), e);
                    }
                }
                else
                {
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Debug(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)),
                                 e);
                }
            }
            else
            {
                Logger.Debug(GetLogCannotLogMessage(LoggerMgr.MessageIsNull), e);
            }
        }

        /// <summary>
        /// Callers can test this before assembling debug text, which is often the most expensive
        /// and most frequently disabled level.
        /// </summary>
        public bool LogDebugEnabled
        {
            get
            {
                return Logger.IsDebugEnabled;
            }
        }
        /// <summary>
        /// Reached by template calls with any non-string argument: LogDebug("{0} items", 3) writes
        /// "3 items" when Debug is enabled.
        /// </summary>
        public void LogDebug(String format, params Object[] args)
        {
            if (format != null)
            {
                if (args != null)
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.Debug(String.Format(CultureInfo.InvariantCulture, format, args));
                    }
                }
                else
                {
                    const string MsgFormat = "Passed in arguments were null.  The unformatted message:  {0}";
                    Logger.Debug(GetLogCannotLogMessage(String.Format(CultureInfo.InvariantCulture, MsgFormat, format)));
                }
            }
            else
            {
                Logger.Debug(GetLogCannotLogMessage(LoggerMgr.MessageIsNull));
            }
        }


        #endregion

        #region properties

        #region Logger

        /// <summary>
        /// Every log method reads the logger through this property rather than the field; it
        /// returns the field unchanged, so it always reflects the most recent Configure call.
        /// </summary>
        private ILog Logger
        {            
            get { return logger; }
        }

        #endregion

        #endregion

    }
}
