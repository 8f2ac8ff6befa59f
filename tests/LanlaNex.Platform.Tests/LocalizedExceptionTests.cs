/*
 * Runs checks over each class in PlatformException's assembly that implements
 * IPlatformExceptionResource, found by reflection in LocalizedExceptionTypes. For each type it
 * builds one exception with the parameterless constructor and one with the constructor taking a
 * message-id enum and an argument array. It checks the trace event on the exception logger and
 * round-trips each exception through BinaryFormatter. A further test shows that a web service
 * fault keeps the stack trace by default and drops both it and the inner fault under
 * Serialize(false, false).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using LanlaNex.Platform.Exceptions;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	public class LocalizedExceptionTests
	{
		public static IEnumerable<object[]> LocalizedExceptionTypes()
		{
			return typeof(PlatformException).Assembly.GetTypes()
				.Where(t => t.IsClass && typeof(IPlatformExceptionResource).IsAssignableFrom(t))
				.Select(t => new object[] { t });
		}

		// Made with the parameterless constructor, a localized exception has no message id: it is
		// traced with the default text and keeps that text through serialization.
		[Theory]
		[MemberData(nameof(LocalizedExceptionTypes))]
		public void LocalizedExceptionWithoutMessageIdGivesTheDefaultText(Type type)
		{
			// Taken from ApplicationException in the current culture rather than written out, so
			// it matches whatever language the runtime uses.
			string expected = new ApplicationException().Message;
			using (LogCapture log = new LogCapture())
			{
				Exception e = (Exception)Activator.CreateInstance(type);
				Assert.Contains(expected, log.From("LanlaNex.Platform.Exception").Single().RenderedMessage);

				BinaryFormatter formatter = new BinaryFormatter();
				MemoryStream stream = new MemoryStream();
				formatter.Serialize(stream, e);
				stream.Position = 0;
				Assert.Equal(expected, ((Exception)formatter.Deserialize(stream)).Message);
			}
		}

		// Each localized exception (message id + arguments) formats its resource text, is traced,
		// publishes its unique identifier and keeps id, arguments and text through serialization.
		[Theory]
		[MemberData(nameof(LocalizedExceptionTypes))]
		public void LocalizedExceptionFormatsPublishesAndSurvivesSerialization(Type type)
		{
			// Each type must have exactly one such constructor, or Single throws and that case
			// fails.
			ConstructorInfo ctor = type.GetConstructors().Single(c => c.GetParameters().Length == 2
				&& c.GetParameters()[0].ParameterType.IsEnum && c.GetParameters()[1].ParameterType == typeof(object[]));
			Type ids = ctor.GetParameters()[0].ParameterType;
			// The enum is nested in a messages class whose static ResourceManager property holds
			// its texts.
			ResourceManager resources = (ResourceManager)ids.DeclaringType.GetProperty("ResourceManager").GetValue(null);
			// Prefers a text with a {0} placeholder but no {2}, so the two arguments fill every
			// placeholder. Non-matching names sort as 1, and First takes the earliest matching
			// name in enum order, or the first name if none match.
			string id = Enum.GetNames(ids).OrderBy(n => resources.GetString(n).Contains("{0}") && !resources.GetString(n).Contains("{2}") ? 0 : 1).First();
			// For example, a text "{0} failed at {1}" would give "disk failed at 7".
			string expected = string.Format(CultureInfo.InvariantCulture, resources.GetString(id, CultureInfo.InvariantCulture), "disk", 7);

			using (LogCapture log = new LogCapture())
			{
				PlatformException e = (PlatformException)ctor.Invoke(new object[] { Enum.Parse(ids, id), new object[] { "disk", 7 } });
				// Constructing the exception logs one event on the exception logger that carries
				// the exception object.
				Assert.Same(e, log.From("LanlaNex.Platform.Exception").Single().ExceptionObject);
				PlatformException.PublishEx(e);
				Assert.Contains("UniqueIdentifier=" + e.UniqueIdentifier, log.From("LanlaNex.Platform.Exception").Last().RenderedMessage);

				BinaryFormatter formatter = new BinaryFormatter();
				MemoryStream stream = new MemoryStream();
				formatter.Serialize(stream, e);
				stream.Position = 0;
				PlatformException copy = (PlatformException)formatter.Deserialize(stream);

				// The same checks run on the original and on the deserialized copy, so everything
				// asserted must survive serialization.
				foreach (PlatformException x in new[] { e, copy })
				{
					IPlatformExceptionResource r = (IPlatformExceptionResource)x;
					// Read by reflection because MessageId's enum type differs per exception
					// class.
					Assert.Equal(id, type.GetProperty("MessageId").GetValue(x).ToString());
					Assert.Equal(new object[] { "disk", 7 }, r.ResourceArguments);
					Assert.Equal(resources.GetString(id), r.UnformattedParameterString);
					Assert.Equal(expected, r.GetFormattedMessage(CultureInfo.InvariantCulture));
					Assert.Equal(e.UniqueIdentifier, x.UniqueIdentifier);
				}
			}
		}

		[Fact]
		public void WebServiceFaultLeavesOutStackTraceAndInnerFaultsWhenAsked()
		{
			PlatformWebServiceException fault;
			try
			{
				// Thrown and caught so the exception has a stack trace naming this test method.
				throw PlatformException.CreateEx("call failed", "Web.1", new InvalidOperationException("inner"));
			}
			catch (PlatformException e)
			{
				fault = new PlatformWebServiceException(e);
			}

			// Serialize() with no arguments keeps the stack trace.
			Assert.Contains("WebServiceFaultLeavesOut", PlatformWebServiceException.Deserialize(fault.Serialize()).StackTrace);
			PlatformWebServiceException bare = PlatformWebServiceException.Deserialize(fault.Serialize(false, false));
			Assert.Equal("call failed", bare.Message);
			Assert.Null(bare.StackTrace);
			Assert.Null(bare.InnerException);
		}
	}
}
