using System;
using LanlaNex.Platform.Diagnostics.Exceptions.Messages;

namespace LanlaNex.Platform.Diagnostics {
    /// <summary>
    /// Used to time events within code.  A new <see cref="StopWatch"/> object is not started until
    /// <see cref="StopWatch.Start"/> is called.  Calling <see cref="StopWatch.Stop"/> will stop the
    /// timer.
    /// 
    /// <example>
    /// 
    /// A simple manner to time an event would be as follows.  
    /// 
    /// <code>
    /// StopWatch sw = new StopWatch();
    /// sw.Start();
    /// // Do something here.
    /// sw.Stop();
    /// Console.WriteLine("Time of execution: " + sw.ElapsedDuration);
    /// </code>
    /// 
    /// Alternatively, you could just call the constructor StopWatch(bool autoStart) with autoStart
    /// set to true.
    /// <code>
    /// StopWatch sw = new StopWatch(true);
    /// // Code here
    /// TimeSpan executionTime = sw.Stop();
    /// Console.WriteLine("Time of execution: " + sw.ElapsedDuration);
    /// </code>
    /// </example>
    /// </summary>
    public class StopWatch {
        /// <summary>
        /// Starts as NotStarted, the first enum value, until Start is called.
        /// </summary>
        private StateType state;

        public StopWatch() {
        }

        /// <summary>
        /// The constructor may be passed a flag indicating if the timer should be automatically started upon 
        /// creation.
        /// </summary>
        /// <param name="autoStart"></param>
        public StopWatch(bool autoStart) {
            if (autoStart) {
                Start();
            }
        }


        private enum StateType {
            NotStarted,
            Started,
            Stopped
        }

        /// <summary>
        /// Calling start after it has already been started will set
        /// as new start point.  This allow a pattern for timing several
        /// events with one watch instance.
        /// </summary>
        public void Start() {
            // DateTime.Now follows the local clock, so a clock adjustment between Start and Stop
            // changes the measured duration.
            start = DateTime.Now;
            state = StateType.Started;
        }

        /// <summary>
        /// Stops the stop watch and returns the duration elapsed since it was started.
        /// </summary>
        /// <returns>A timespan indicating the elapsed duration.</returns>
        public TimeSpan Stop() {
            // Stop on an already stopped watch takes a new end time but keeps the old start. The
            // elapsed time then keeps growing from the original Start.
            if (state == StateType.NotStarted) {
                throw new DiagnosticException(DiagnosticExceptionMessages.Strings.NotStarted);
            }


            end = DateTime.Now;
            state = StateType.Stopped;

            return ElapsedDuration;
        }

        /// <summary>
        /// Returns the duration between <see cref="StopWatch.Start()"/> and
        /// <see cref="StopWatch.Stop()"/>.
        /// </summary>
        public TimeSpan ElapsedDuration {
            get {
                // Only valid after Stop. Calling Start again makes this throw until the watch is
                // stopped again.
                if (state != StateType.Stopped) {
                    throw new DiagnosticException(DiagnosticExceptionMessages.Strings.NotStopped);
                }
                return end.Subtract(start);
            }
        }

        /// <summary>
        /// This will return the current duration of the stopwatch regardless of if it is running
        /// or not.
        /// </summary>
        public TimeSpan CurrentDuration {
            get {
                if (state == StateType.NotStarted) {
                    throw new DiagnosticException(DiagnosticExceptionMessages.Strings.NotStarted);
                }

                // Measured from the last Start even after Stop. For example, started at 10:00:00,
                // stopped at 10:00:05 and read at 10:00:20 gives 20 seconds here but 5 seconds
                // from ElapsedDuration.
                return System.DateTime.Now.Subtract(start);
            }
        }

        /// <summary>
        /// The time at which the stopwatch was started.
        /// </summary>
        private DateTime start;

        /// <summary>
        /// The time at which the stopwatch was stopped.
        /// </summary>
        private DateTime end;
    }
}
