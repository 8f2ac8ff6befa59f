using System;
using LanlaNex.Platform.Configuration;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	public class ConfigurationTests
	{
		[Fact]
		public void ApplicationStartsByName()
		{
			TestApplication.Start();
			Assert.Equal(TestApplication.Name, Application.Name);
		}
	}
}
