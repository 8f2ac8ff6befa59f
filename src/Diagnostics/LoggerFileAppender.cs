using System;
using System.IO;
using System.Text;
using log4net.Appender;
using log4net.Util;
using log4net.Layout;
using log4net.Core;

namespace LanlaNex.Platform.Diagnostics
{
   /// <summary>
   /// LoggerFileAppender Class.
   /// </summary>
   public class LoggerFileAppender : FileAppender
   {
		/// <summary> 
		/// Initializes a new instance of the <see cref="LoggerFileAppender" /> class.
		/// </summary>
		/// <remarks>
		/// The default constructor for the LoggerFileAppender class.
		/// </remarks>
		public LoggerFileAppender () {
			// log4net's FileAppender would otherwise write in its own default encoding; UTF-8
			// keeps every file written by this appender consistent.
			base.Encoding = Encoding.UTF8;
		}

      /// <summary>
      /// Initializes a new instance of the <see cref="LoggerFileAppender" /> class.
      /// </summary>
      /// <param name="layout">The layout ot be used by the appender.</param>
      /// <param name="filename">The filename to be passed.</param>
      /// <param name="append">Append Boolean.</param>
      /// <remarks>
      /// The constructor for the LoggerFileAppender class.
      /// </remarks>
      public LoggerFileAppender(ILayout layout, string filename, bool append)
      {
			this.Layout = layout;
			base.File = SystemInfo.ConvertToFullPath(filename);
			base.AppendToFile = append;
			base.Encoding = Encoding.UTF8;
      }
		  /// <summary>
		  /// Initializes a new instance of the <see cref="LoggerFileAppender" /> class.
		  /// </summary>
		  /// <param name="layout">The layout ot be used by the appender.</param>
		  /// <param name="filename">The filename to be passed.</param>
		  /// <remarks>
		  /// The constructor for the LoggerFileAppender class.
		  /// </remarks>
		  public LoggerFileAppender(ILayout layout, string filename) : this(layout, filename, true)
      {
			// Repeats what the chained constructor already set, so the path and encoding stay the
			// same whichever constructor runs.
			base.File = SystemInfo.ConvertToFullPath(filename);
			base.Encoding = Encoding.UTF8;
      }

      /// <summary>
      /// Inheriting classes should use activate object when all optional properties have been set.  
      /// This method should be overridden in inheriting classes
      /// </summary>
      public override void ActivateOptions() {

			// Only creates the folder and never opens the file here; the file is opened per event
			// in Append, so a missing folder must exist before the first write.
			if (base.File != null) {
				string fileName = SystemInfo.ConvertToFullPath(base.File);
				bool append = base.AppendToFile;
				try {
					// CreateDirectory does nothing when the folder already exists, so calling it
					// on every activation is harmless.
					Directory.CreateDirectory(new FileInfo(fileName).DirectoryName);
				} catch (Exception e) {
					// Bury the security exception
					ErrorHandler.Error("OpenFile(" + fileName + "," + append + ") call failed.", e, ErrorCode.FileOpenFailure);
				}
			} else {
				LogLog.Warn(typeof(LoggerFileAppender), "FileAppender: File option not set for appender [" + base.Name + "].");
				LogLog.Warn(typeof(LoggerFileAppender), "FileAppender: Are you using FileAppender instead of ConsoleAppender?");
			}
		  
      }

      /// <summary>
      /// This method prepares the writer for logging. 
      /// </summary>
      /// <param name="fileName">A helper for concrete appenders, should pass in fileName property of this appender.</param>
      /// <param name="append">The boolean for append or not.</param>
      /// <remarks>
      /// Does nothing; the file is opened on every call to Append.
      /// </remarks>
		protected override void OpenFile(string fileName, bool append) {
			// We are doing this only for the overloaded Append method
		}

      /// <summary>
      /// Checks whether the appender may append.
      /// </summary>
      /// <returns>
      /// Always true.
      /// </returns>
      protected override bool PreAppendCheck()
      {
         // Always true because no writer is held open between events; the base check would
         // otherwise stop every event for lack of an open writer.
         return true;
      }

      /// <summary>
      /// Appends the specified logging event.
      /// </summary>
      /// <param name="loggingEvent">The logging event to be appended</param>
      /// <remarks>
      /// Opens the file for appending, retrying for up to ten seconds, and writes the rendered event.
      /// </remarks>
      protected override void Append(LoggingEvent loggingEvent)
      {
         FileStream fileStream = null;
         StreamWriter writer = null;
         Exception exception = null;
			QuietTextWriter quietTextWriter = null;
         // Deadline for opening the file: ten seconds after now, in TickCount milliseconds.
         // TickCount wraps after about 24.9 days, and near the wrap the loop may end at once or
         // run past ten seconds.
         int deadline = Environment.TickCount + 10000;

			try {
				// Each pass retries the open until it succeeds or the deadline passes; if the
				// deadline passes, the last exception stays set and is thrown below.
				while (Environment.TickCount < deadline) {
					try {
                  // FileShare.Read lets other readers see the log while it is written, but a
                  // second writer, in this process or another, fails and is retried.
                  fileStream = new FileStream(SystemInfo.ConvertToFullPath(File), FileMode.Append, FileAccess.Write, FileShare.Read);
                  exception = null;
						break;
					} catch (UnauthorizedAccessException e) {
						exception = e;
						break;
					}
					catch (Exception e) {
                  // if we are denied access because another process is also accessing the file
                  // sleep for a bit and try again
						exception = e;
                  // Sleep(0) only gives up the rest of the time slice, so the loop spins close to
                  // full speed until the file frees or the deadline passes.
                  System.Threading.Thread.Sleep(0);
					}
				}

				// A non-null exception here means every attempt failed, so the event is not
				// written and the caller sees the last failure.
				if (exception != null) {
					throw exception;
				}

            string renderedEvent = RenderLoggingEvent(loggingEvent);

            // Write the logging text into the file.
            writer = new StreamWriter(fileStream, Encoding.UTF8);
            quietTextWriter = new QuietTextWriter(writer, ErrorHandler);

            quietTextWriter.Write(renderedEvent);
         }
			catch ( Exception e ) {
				throw e;
			}
			finally {
				// Closing order is outer writer first, so its buffered text is flushed into the
				// stream before the stream itself is closed.
				if (quietTextWriter != null) {
               quietTextWriter.Flush();
               quietTextWriter.Close();
				}

				if (writer != null) {
					writer.Close();
				}

				if (fileStream != null) {
					fileStream.Close();
				}
			}
		}
   }
}
