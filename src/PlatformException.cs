namespace LanlaNex.Platform
{
    using System;
    using System.Collections.Specialized;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Security.Permissions;
    using System.Xml.Serialization;
    using LanlaNex.Platform;
    using LanlaNex.Platform.Exceptions;

    /// <summary>
    ///     Platform exception class to be sub-classed by all other exception types used within
    ///     the platform framework.
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Design", "CA1032", Justification = "General purpose exception object that can be sub-classed by others.")]
    [SuppressMessage("Microsoft.Design", "CA1064", Justification = "General purpose exception object that can be sub-classed by others.")]
    public class PlatformException :
        BaseApplicationException,
        ISerializable
    {
        /// <summary>
        /// This is compared against GetType().FullName, so only an instance of exactly this class
        /// traces itself on construction, and subclasses never trace here. If the class or
        /// namespace is renamed without updating this string, auto-tracing stops.
        /// </summary>
        private const string myTypeFullName = "LanlaNex.Platform.PlatformException";

        /// <summary>
        ///     Default constructor.
        /// </summary>
        protected PlatformException()
        {
        }

        /// <summary>
        ///     Exception message constructor.
        /// </summary>
        /// <param name="message"> Message of exception. </param>
        protected PlatformException(string message)
            : base(message)
        {
        }

        /// <summary>
        ///     Nested exception message constructor.
        /// </summary>
        /// <param name="message"> Message of exception. </param>
        /// <param name="inner"> Inner exception. </param>
        protected PlatformException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        ///     Full constructor with message and exception ID.
        /// </summary>
        /// <param name="exceptionMsg"> Message of exception. </param>
        /// <param name="exceptionId"> Exception ID. </param>
        public PlatformException(string exceptionMsg, string exceptionId)
            : base(SeverityType.Error, exceptionMsg, exceptionId)
        {
            //If this is the base class instantiating this public constructor we should
            //auto trace this exception. Otherwise we should expect for derrived classes to call
            //trace directly
            if (GetType().FullName == myTypeFullName)
            {
                ExceptionManager.Trace(this);
            }
        }

        /// <summary>
        ///     Full constructor with message and exception ID.
        /// </summary>
        /// <param name="severity">
        ///     Assign severity level for this exception. It is recommended that Fatal is only
        ///     used for logging. Two examples of when an exception could be considered a fatal error are:
        ///      1. If an exception is Fatal the application should be terminated.
        ///      2. If an exception is Fatal the application cannot be serviced.
        /// </param>
        /// <param name="exceptionMsg"> Message of exception. </param>
        /// <param name="exceptionId"> Exception ID. </param>
        public PlatformException(SeverityType severity, string exceptionMsg, string exceptionId)
            : base(severity, exceptionMsg, exceptionId)
        {
            //If this is the base class instantiating this public constructor we should
            //auto trace this exception. Otherwise we should expect for derrived classes to call
            //trace directly
            if (GetType().FullName == myTypeFullName)
            {
                ExceptionManager.Trace(this);
            }
        }

        /// <summary>
        ///     Full constructor with message and exception ID and an inner Exception.
        /// </summary>
        /// <param name="severity">
        ///     Assign severity level for this exception. It is recommended that Fatal is only
        ///     used for logging. Two examples of when an exception could be considered a fatal error are:
        ///      1. If an exception is Fatal the application should be terminated.
        ///      2. If an exception is Fatal the application cannot be serviced.
        /// </param>
        /// <param name="exceptionMsg"> Message of exception. </param>
        /// <param name="exceptionId"> Exception ID. </param>
        /// <param name="inner"> An inner exception. </param>
        public PlatformException(SeverityType severity, string exceptionMsg, string exceptionId, Exception inner)
            : base(severity, exceptionMsg, exceptionId, inner)
        {
            //If this is the base class instantiating this public constructor we should
            //auto trace this exception. Otherwise we should expect for derrived classes to call trace
            //directly
            if (GetType().FullName == myTypeFullName)
            {
                ExceptionManager.Trace(this);
            }
        }

        /// <summary>
        ///     Serialization constructor.
        /// </summary>
        /// <param name="info"> SerializationInfo for serialization. </param>
        /// <param name="context"> StreamingContext for serialization. </param>
        protected PlatformException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            //If this is the base class instantiating this public constructor we should
            //auto trace this exception. Otherwise we should expect for derrived classes to call trace
            //directly
            if (GetType().FullName == myTypeFullName)
            {
                // A deserialized instance of exactly this class is traced again on the receiving
                // side.
                ExceptionManager.Trace(this);
            }
        }

        /// <summary>
        /// Creates a platform exception from an existing exception. Used when generic exceptions are
        /// being trapped and the message is known to be in non-localized format, but localization
        /// is desired.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static PlatformException CreateUnhandledException(Exception e)
        {
            // This goes through the protected constructor, which does not trace. The result
            // carries the localized UnhandledException text and keeps the original exception only
            // as the inner exception.
            return new PlatformException(PlatformExceptionMessages.UnhandledException, e);
        }

        /// <summary>
        ///     Gets or sets the application name.
        /// </summary>
        public static string ApplicationName
        {
            get
            {
                // This is static and shared through ExceptionManager. Application's Name setter
                // assigns it, so it applies to every exception published afterwards.
                return ExceptionManager.ApplicationName;
            }

            set
            {
                ExceptionManager.ApplicationName = value;
            }
        }

        /// <summary>
        ///     Gets or sets the company name.
        /// </summary>
        public static string CompanyName
        {
            get
            {
                return ExceptionManager.CompanyName;
            }

            set
            {
                // Like ApplicationName, this is shared for all exceptions through
                // ExceptionManager.
                ExceptionManager.CompanyName = value;
            }
        }

        /// <summary>
        ///     Publish this exception.
        /// </summary>
        public void Publish()
        {
            // This is the same as passing null: only the unique identifier is sent as additional
            // information.
            Publish(null);
        }

        /// <summary>
        ///     Publish this exception.
        /// </summary>
        /// <param name="additionalInfo">
        ///     Additional publishing information.
        /// </param>
        public void Publish(NameValueCollection additionalInfo)
        {
            if (additionalInfo == null)
            {
                // A null collection is replaced so the unique identifier can still be added.
                additionalInfo = new NameValueCollection();
            }

            // The caller's collection is modified. NameValueCollection.Add appends to an existing
            // key, so publishing twice with the same collection leaves two values under the one
            // key, read back comma-separated.
            additionalInfo.Add("UniqueIdentifier", UniqueIdentifier);
            ExceptionManager.Publish(this, additionalInfo);
        }

        /// <summary>
        ///     Publish the given exception.
        /// </summary>
        /// <param name="exception">
        ///     An exception to publish.
        /// </param>
        public static void PublishEx(Exception exception)
        {
            PublishEx(exception, null);
        }

        /// <summary>
        ///     Publish the given exception.
        /// </summary>
        /// <param name="exception">
        ///     An exception to publish.
        /// </param>
        /// <param name="additionalInfo">
        ///     Additional publishing information.
        /// </param>
        public static void PublishEx(Exception exception, NameValueCollection additionalInfo)
        {
            // Unlike Publish, this adds no UniqueIdentifier and accepts any exception type.
            // PublishEx(exception) passes null as the additional information.
            ExceptionManager.Publish(exception, additionalInfo);
        }

        /// <summary>
        ///     Populates a <see cref="System.Runtime.Serialization.SerializationInfo"/> with the data needed 
        ///     to serialize the target object.
        /// </summary>
        /// <param name="info"> The <see cref="System.Runtime.Serialization.SerializationInfo"/> to populate with data. </param>
        /// <param name="context"> The destination for this serialization. </param>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // This adds nothing of its own; all state is written by the base class.
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Creates a PlatformException object from input values. This method
        /// is intended to be called from Test Cases
        /// </summary>
        /// <returns>PlatformException</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Ignore for this case due to overload. If we remove this method or the subsequent ones we'll break itslient code")]
        public static PlatformException Create(string exceptionMsg, string exceptionId)
        {
            // Every Create method builds an instance of exactly this class, so each result is
            // traced on construction.
            return new PlatformException(exceptionMsg, exceptionId);
        }

        /// <summary>
        /// Creates a PlatformException object from input values. This method
        /// is intended to be called from Test Cases
        /// </summary>
        /// <returns>PlatformException</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Ignore for this case due to overload. If we remove this method or the subsequent ones we'll break itslient code")]
        public static PlatformException CreateEx(string exceptionMsg, string exceptionId, Exception inner)
        {
            return new PlatformException(SeverityType.Error, exceptionMsg, exceptionId, inner);
        }

        /// <summary>
        /// Creates a PlatformException object from input values. This method
        /// is intended to be called from Test Cases
        /// </summary>
        /// <returns>PlatformException</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Ignore for this case due to overload. If we remove this method or the subsequent ones we'll break itslient code")]
        public static PlatformException CreateEx(SeverityType severity, string exceptionMsg, string exceptionId)
        {
            return new PlatformException(severity, exceptionMsg, exceptionId);
        }

        /// <summary>
        /// Creates a PlatformException object from input values. This method
        /// is intended to be called from Test Cases
        /// </summary>
        /// <returns>PlatformException</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Ignore for this case due to overload. If we remove this method or the subsequent ones we'll break itslient code")]
        public static PlatformException CreateEx(SeverityType severity, string exceptionMsg, string exceptionId, Exception inner)
        {
            return new PlatformException(severity, exceptionMsg, exceptionId, inner);
        }

        public static string GenerateExceptionId(string msgNamespace, string msgId)
        {
            // Parts are joined with a dot using the invariant culture, so ("Config", "42") gives
            // "Config.42". A null part formats as empty, so ("Config", null) gives "Config.".
            return string.Format(CultureInfo.InvariantCulture, "{0}.{1}", msgNamespace, msgId);
        }

    }
}
