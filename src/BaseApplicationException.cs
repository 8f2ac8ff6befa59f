/*
 * Base exception that adds a severity, an exception id and a per-instance unique identifier to
 * ApplicationException. GetObjectData writes the three values under fixed keys, and the protected
 * serialization constructor reads them back, so a deserialized copy keeps the sender's identifier.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace LanlaNex.Platform
{
	/// <summary>
	/// Base of the platform's exceptions: keeps a severity, an exception id and a unique
	/// identifier that travels with the exception when it is serialized.
	/// </summary>
	[Serializable]
	public class BaseApplicationException : ApplicationException
	{
		/// <summary>
		/// Constructors that take no severity leave it at Error.
		/// </summary>
		private SeverityType severity = SeverityType.Error;
		private string exceptionId;
		/// <summary>
		/// A fresh Guid string for every new instance; the serialization constructor replaces it
		/// with the stored one, so the value survives a round trip.
		/// </summary>
		private string uniqueIdentifier = Guid.NewGuid().ToString();

		public BaseApplicationException()
		{
		}

		public BaseApplicationException(string message)
			: base(message)
		{
		}

		public BaseApplicationException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// The constructors without an exceptionId leave it null.
		/// </summary>
		public BaseApplicationException(SeverityType severity, string message, string exceptionId)
			: base(message)
		{
			this.severity = severity;
			this.exceptionId = exceptionId;
		}

		public BaseApplicationException(SeverityType severity, string message, string exceptionId, Exception inner)
			: base(message, inner)
		{
			this.severity = severity;
			this.exceptionId = exceptionId;
		}

		protected BaseApplicationException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			severity = (SeverityType)info.GetValue("Severity", typeof(SeverityType));
			exceptionId = info.GetString("ExceptionId");
			uniqueIdentifier = info.GetString("UniqueIdentifier");
		}

		public SeverityType Severity
		{
			get { return severity; }
		}

		public string ExceptionId
		{
			get { return exceptionId; }
		}

		/// <summary>
		/// Identifies this exception in traces, published entries and faults.
		/// </summary>
		public string UniqueIdentifier
		{
			get { return uniqueIdentifier; }
		}

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			// These key names must match those read in the serialization constructor; a key
			// written under another name makes GetValue or GetString throw there.
			info.AddValue("Severity", severity, typeof(SeverityType));
			info.AddValue("ExceptionId", exceptionId);
			info.AddValue("UniqueIdentifier", uniqueIdentifier);
		}
	}
}
