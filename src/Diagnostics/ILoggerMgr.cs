/*
 * Declares a leveled logging contract with five severities, fatal through debug. Each level has
 * the same five write overloads and an enabled flag, and Configure takes a Type.
 */
using System;

namespace LanlaNex.Platform.Diagnostics

{
    public interface ILoggerMgr
    {
        void Configure(Type type);

        void LogFatal(string message);
        void LogFatal(string message, Exception e);
        void LogFatal(string format, params string[] args);
        /// <summary>
        /// Takes object arguments under its own name, so values that are not strings need not be
        /// converted to strings before the call.
        /// </summary>
        void LogFatalFormatted(string format, params object[] args);
        /// <summary>
        /// The exception comes first here, which keeps this overload apart from the
        /// message-then-exception pair above.
        /// </summary>
        void LogFatal(Exception e, string format, params string[] arrParms);
        /// <summary>
        /// Reports whether fatal output is on, and each later level has a matching flag.
        /// </summary>
        bool LogFatalEnabled { get; }

        void LogError(string message);
        void LogError(string message, Exception e);
        void LogError(string format, params string[] args);
        void LogErrorFormatted(string format, params object[] args);
        void LogError(Exception e, string format, params string[] args);
        bool LogErrorEnabled { get; }

        void LogWarn(string message);
        void LogWarn(string message, Exception e);
        void LogWarn(string format, params string[] arrParms);
        void LogWarnFormatted(string format, params object[] arrParms);
        void LogWarn(Exception e, string format, params string[] arrParms);
        bool LogWarnEnabled { get; }

        void LogInfo(string message);
        void LogInfo(string message, Exception e);
        void LogInfo(string format, params string[] arrParms);
        void LogInfoFormatted(string format, params object[] arrParms);
        void LogInfo(Exception e, string format, params string[] arrParms);
        bool LogInfoEnabled { get; }

        void LogDebug(string message);
        void LogDebug(string message, Exception e);
        void LogDebug(string format, params string[] arrParms);
        void LogDebugFormatted(string format, params object[] arrParms);
        void LogDebug(Exception e, string format, params string[] arrParms);
        bool LogDebugEnabled { get; }

    }
}
