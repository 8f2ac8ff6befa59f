/*
 * Holds process-wide application state: the application name, stored in the configuration layer
 * and copied into PlatformException, plus a design-mode flag. Every accessor takes the same
 * criticalSection monitor. Config.FrameworkDirectory reads IsInDesignMode and HasNameBeenSet; when
 * both are true, it looks up the framework folder in the registry under Name.
 */
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters;

namespace LanlaNex.Platform {
	public class Application {
      /// <summary>
      /// Defaults to false until the setter runs.
      /// </summary>
      private static bool isInDesignMode = false;
      /// <summary>
      /// One lock shared by all four accessors, so name reads, name writes and design-mode changes
      /// never overlap.
      /// </summary>
      private static object criticalSection = new object();

      public static string Name {
			get {
            bool lockObtained = false;
            try {
               // The ref overload sets lockObtained only once the monitor is held, so the finally
               // block releases only a lock that was actually taken.
               System.Threading.Monitor.Enter(criticalSection, ref lockObtained);
               string appName;
               appName = Configuration.Application.Name;
               CoreTrace.CoreProgressLogger.LogDebug("Application:Name(Get) ApplicatioName ='{0}'", appName);
               return appName;
            } finally {
               if (lockObtained)
                  System.Threading.Monitor.Exit(criticalSection);
            }
			}
			set {
            bool lockObtained = false;
            object lockObject = null;
            try {
               System.Threading.Monitor.Enter(lockObject = criticalSection, ref lockObtained);
               // Both stores happen under the lock, so the Name getter never runs between them.
               Configuration.Application.Name = value;
               PlatformException.ApplicationName = value;
               CoreTrace.CoreProgressLogger.LogDebugFormatted("Application:Name(Set) ApplicatioName ='{0}'", value);
            } finally {
               if (lockObtained)
                  System.Threading.Monitor.Exit(lockObject);
            }
			}
		}

		public static bool HasNameBeenSet {
			get {
            bool lockObtained = false;
            try {
               System.Threading.Monitor.Enter(criticalSection, ref lockObtained);
               return Configuration.Application.HasNameBeenSet;
            } finally {
               if (lockObtained)
                  System.Threading.Monitor.Exit(criticalSection);
            }
			}
		}
      public static bool IsInDesignMode {
         get {
            bool lockObtained = false;
            try {
               System.Threading.Monitor.Enter(criticalSection, ref lockObtained);
               return Application.isInDesignMode;
            } finally {
               if (lockObtained)
                  System.Threading.Monitor.Exit(criticalSection);
            }
         } 
         set {
            bool lockObtained = false;
            object lockObject = null;
            try {
               System.Threading.Monitor.Enter(lockObject = criticalSection, ref lockObtained);
               Application.isInDesignMode = value;
            } finally {
               if (lockObtained)
                  System.Threading.Monitor.Exit(lockObject);
            }
         }
      }
   }
}
