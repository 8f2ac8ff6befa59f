/*
 * Checks how PlatformException and PlatformWebServiceException report errors. Creating a
 * PlatformException logs a Debug trace carrying its message and UniqueIdentifier, and Publish then
 * logs an Error naming the application. Binary serialization keeps the message, id, severity,
 * identifier and inner exception. A PlatformWebServiceException built from an exception chain
 * serializes to an XmlElement. It reads back with type name, ticket number, machine name and typed
 * resource arguments at each level, and Serialize(false, true) leaves the inner fault's stack
 * trace out while keeping its message.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using log4net.Core;
using LanlaNex.Platform.Exceptions;
using LanlaNex.Platform.NameSpaceSchema;
using LanlaNex.Platform.Security.Exceptions.Messages;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	public class ExceptionTests
	{
		/// <summary>
		/// The logger that PlatformException traces and publishes to; LogCapture.From filters on
		/// this name.
		/// </summary>
		private const string ExceptionLogger = "LanlaNex.Platform.Exception";

		[Fact]
		public void PlatformExceptionIsTracedAndPublishedWithItsUniqueIdentifier()
		{
			using (LogCapture log = new LogCapture())
			{
				// A static setting that applies to every later Publish in the process; the
				// published text is checked for it below.
				PlatformException.ApplicationName = "TraceApp";
				PlatformException e = PlatformException.Create("disk full", "Storage.7");

				// Single: creating the exception logs exactly one event on this logger, before
				// Publish is called.
				LoggingEvent traced = log.From(ExceptionLogger).Single();
				Assert.Equal(Level.Debug, traced.Level);
				Assert.Contains("disk full", traced.RenderedMessage);
				Assert.Contains(e.UniqueIdentifier, traced.RenderedMessage);
				Assert.Same(e, traced.ExceptionObject);

				e.Publish();
				LoggingEvent published = log.From(ExceptionLogger).Last();
				Assert.Equal(Level.Error, published.Level);
				Assert.Contains("TraceApp", published.RenderedMessage);
				Assert.Contains("UniqueIdentifier=" + e.UniqueIdentifier, published.RenderedMessage);
			}
		}

		[Fact]
		public void PlatformExceptionSurvivesBinarySerialization()
		{
			PlatformException original = PlatformException.CreateEx(SeverityType.Fatal, "lost", "Core.1", new InvalidOperationException("inner"));
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			formatter.Serialize(stream, original);
			// Rewind so Deserialize reads from the start of what Serialize wrote.
			stream.Position = 0;

			PlatformException copy = (PlatformException)formatter.Deserialize(stream);

			Assert.Equal("lost", copy.Message);
			Assert.Equal("Core.1", copy.ExceptionId);
			Assert.Equal(SeverityType.Fatal, copy.Severity);
			// The identifier is carried over, not made anew, so a published ticket can be matched
			// to the copy.
			Assert.Equal(original.UniqueIdentifier, copy.UniqueIdentifier);
			Assert.Equal("inner", copy.InnerException.Message);
		}

		[Fact]
		public void WebServiceFaultCarriesTheExceptionChainAndTypedArguments()
		{
			SecurityException inner = new SecurityException(SecurityExceptionMessages.Strings.XPathNotFound, "security:auth", 42);
			PlatformException outer = PlatformException.CreateEx("call failed", "Web.1", inner);

			XmlElement fault = new PlatformWebServiceException(outer).Serialize();
			Assert.Equal(WebService.CommonWebServiceFaultNameSpace, fault.NamespaceURI);

			PlatformWebServiceException back = PlatformWebServiceException.Deserialize(fault);
			Assert.Equal("call failed", back.Message);
			Assert.Equal(typeof(PlatformException).FullName, back.ExceptionTypeName);
			// The fault's TicketNumber is the exception's UniqueIdentifier.
			Assert.Equal(outer.UniqueIdentifier, back.TicketNumber);
			Assert.Equal(Environment.MachineName, back.MachineName);

			PlatformWebServiceException innerBack = back.InnerException;
			Assert.Equal(inner.Message, innerBack.Message);
			Assert.Equal("XPathNotFound", innerBack.ResourceId);
			Assert.Equal(inner.UniqueIdentifier, innerBack.TicketNumber);
			// Each argument keeps its full CLR type name beside its string value, so 42 travels as
			// System.Int32 and "42".
			Assert.Equal(new[] { "System.String", "System.Int32" }, innerBack.ResourceArguments.Select(a => a.ParameterType));
			Assert.Equal(new[] { "security:auth", "42" }, innerBack.ResourceArguments.Select(a => a.ParameterValue));
			Assert.Null(innerBack.InnerException);
		}

		[Fact]
		public void WebServiceFaultWithoutStackTraceLeavesItOutOfInnerFaultsToo()
		{
			// The last constructor argument is the inner fault; the other trailing ones are left
			// null here.
			PlatformWebServiceException inner = new PlatformWebServiceException("inner", "T", "at Inner()", null, null, null, null, null, null);
			string xml = new PlatformWebServiceException("outer", "T", "at Outer()", null, null, null, null, null, inner).Serialize(false, true).OuterXml;

			Assert.Contains(">inner<", xml);
			Assert.DoesNotContain("at Inner()", xml);
		}
	}
}
