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
		[Fact]
		public void EveryMessageIdFindsItsText()
		{
			var classes = typeof(ClassFactory).Assembly.GetTypes()
				.Where(t => t.GetNestedType("Strings") != null && t.GetNestedType("Strings").IsEnum)
				.ToList();
			Assert.True(classes.Count >= 20);
			var missing = from t in classes
						  let manager = (ResourceManager)t.GetProperty("ResourceManager", BindingFlags.Public | BindingFlags.Static).GetValue(null)
						  from id in Enum.GetNames(t.GetNestedType("Strings"))
						  where string.IsNullOrEmpty(manager.GetString(id))
						  select t.Name + "." + id;
			Assert.Empty(missing);
		}

		[Fact]
		public void ErrorPathsCarryTheirFormattedText()
		{
			TestApplication.Start();
			ClassFactoryException undefined = Assert.Throws<ClassFactoryException>(() => ClassFactory.CreateInstance(TestApplication.Name, "NoSuchObject"));
			Assert.Equal("Object NoSuchObject is not defined in the configuration.", undefined.Message);
			Assert.Equal(ClassFactoryExceptionMessages.Strings.ObjectNotDefinedInConfig, undefined.MessageId);

			ParameterValidationException rejected = Assert.Throws<ParameterValidationException>(() => ParameterValidator.VerifyNonNull(null));
			Assert.False(string.IsNullOrEmpty(rejected.Message));
			Assert.DoesNotContain("Failed to load resource", rejected.Message);
		}
	}
}
