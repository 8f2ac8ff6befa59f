/*
 * Checks the message resources behind the library's exceptions. One test finds each type exposing
 * a static ResourceManager property and asks that manager for the text of every Strings enum name
 * and every static string property name. The other test triggers two error paths and checks the
 * text that reaches the exception message.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Resources;
using LanlaNex.Platform.ConfigurableObjectCreation.Exceptions.Messages;
using LanlaNex.Platform.Utility;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	public class ResourceTests
	{
		// Every message class (a static ResourceManager over LanlaNex.Platform.Resources.*) finds the
		// text of each id of its Strings enum and of each of its text properties.
		[Fact]
		public void EveryMessageIdFindsItsText()
		{
			var classes = typeof(ClassFactory).Assembly.GetTypes()
				.Where(t => t.GetProperty("ResourceManager", BindingFlags.Public | BindingFlags.Static) != null)
				.ToList();
			// The count is of distinct resource base names, not of classes, so classes sharing one
			// resource file count once. Adding or removing a message resource file means changing
			// 24.
			Assert.Equal(24, classes.Select(t => ((ResourceManager)t.GetProperty("ResourceManager").GetValue(null)).BaseName).Distinct().Count());
			var missing = from t in classes
						  let manager = (ResourceManager)t.GetProperty("ResourceManager").GetValue(null)
						  let ids = t.GetNestedType("Strings") == null ? new string[0] : Enum.GetNames(t.GetNestedType("Strings"))
						  let texts = t.GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.PropertyType == typeof(string)).Select(p => p.Name)
						  from id in ids.Concat(texts)
						  where string.IsNullOrEmpty(manager.GetString(id))
						  select t.Name + "." + id;
			Assert.Empty(missing);
		}

		[Fact]
		public void ErrorPathsCarryTheirFormattedText()
		{
			// The class factory needs a started application to find its configuration.
			TestApplication.Start();
			ClassFactoryException undefined = Assert.Throws<ClassFactoryException>(() => ClassFactory.CreateInstance(TestApplication.Name, "NoSuchObject"));
			Assert.Equal("Object NoSuchObject is not defined in the configuration.", undefined.Message);
			Assert.Equal(ClassFactoryExceptionMessages.Strings.ObjectNotDefinedInConfig, undefined.MessageId);

			ParameterValidationException rejected = Assert.Throws<ParameterValidationException>(() => ParameterValidator.VerifyNonNull(null));
			Assert.False(string.IsNullOrEmpty(rejected.Message));
			// The message must be real text, not the fallback left when a resource fails to load.
			Assert.DoesNotContain("Failed to load resource", rejected.Message);
		}
	}
}
