/*
 * Xunit tests for two version types: PFVersion, which splits the fourth System.Version part into a
 * high-byte hot fix and a low-byte hot-fix build, and PFServicePackVersion, which parses and
 * prints dotted strings with an SP-prefixed service pack and a hot-fix letter. The assembly
 * attribute below is what the last test reads back.
 */
using System;
using System.Reflection;
using LanlaNex.Platform;
using Xunit;

[assembly: PFAssemblyVersion("3.2.SP2.346.B.4")]

namespace LanlaNex.Platform.Tests
{
	public class VersionTests
	{
		[Fact]
		public void PFVersionSplitsTheRevisionIntoHotFixAndHotFixBuildForVersionsAssembliesAndFiles()
		{
			// The assembly version holds revision 0x0305 and the file version string holds 1026,
			// so the reads below can be told apart.
			string file = TestAssemblies.Save(TestAssemblies.NewDirectory(), new AssemblyName(TestAssemblies.NewName()) { Version = new System.Version(3, 2, 346, 0x0305) }, null, null, "3.2.346.1026");

			PFVersion fromAssembly = PFVersion.GetAssemblyVersion(Assembly.LoadFrom(file));
			Assert.Equal(new[] { 3, 2, 346, 3, 5 }, new[] { fromAssembly.Major, fromAssembly.Minor, fromAssembly.Build, fromAssembly.HotFix, fromAssembly.HotFixBuild });
			Assert.Equal(new PFVersion(3, 2, 346, 3, 5), new PFVersion(new System.Version(3, 2, 346, 0x0305)));
			// The display string comes from the file version: 1026 is 4 * 256 + 2, which gives hot
			// fix 4 and build 2.
			Assert.Equal(new PFVersion(3, 2, 346, 4, 2), PFVersion.GetAssemblyVersionDisplayString(file));
			Assert.Equal(new System.Version(3, 2, 346, 0x0305), fromAssembly.GetVersion());
			// A hot fix of 256 no longer fits in the revision's high byte, so the conversion must
			// throw.
			Assert.Throws<ArgumentOutOfRangeException>(() => new PFVersion(1, 0, 0, 256, 0).GetVersion());
		}

		/// <summary>
		/// Each row raises one part above 1.2.3.4.5 while later parts may be smaller, so earlier
		/// parts decide the order first.
		/// </summary>
		[Theory]
		[InlineData(2, 0, 0, 0, 0)]
		[InlineData(1, 3, 0, 0, 0)]
		[InlineData(1, 2, 4, 0, 0)]
		[InlineData(1, 2, 3, 5, 0)]
		[InlineData(1, 2, 3, 4, 6)]
		public void PFVersionComparesPartByPart(int major, int minor, int build, int hotFix, int hotFixBuild)
		{
			PFVersion low = new PFVersion(1, 2, 3, 4, 5);
			PFVersion high = new PFVersion(major, minor, build, hotFix, hotFixBuild);

			Assert.True(high > low && high >= low && low < high && low <= high && high != low);
			Assert.False(low > high || low >= high || high < low || high <= low || high == low);
			Assert.True(low == new PFVersion(1, 2, 3, 4, 5) && low >= new PFVersion(1, 2, 3, 4, 5) && low.Equals(new PFVersion(1, 2, 3, 4, 5)));
		}

		[Theory]
		[InlineData("3.2.sp2.346.c.1", 2, 3, 1, "3.2.SP2.346.C.1")]
		[InlineData("3.2.2.346", 2, 0, 0, "3.2.SP2.346")]
		public void PFServicePackVersionParsesAndPrints(string text, int servicePack, int hotFix, int hotFixBuild, string printed)
		{
			PFServicePackVersion version = new PFServicePackVersion(text);

			Assert.Equal(new[] { 3, 2, servicePack, 346, hotFix, hotFixBuild }, new[] { version.Major, version.Minor, version.ServicePack, version.Build, version.HotFix, version.HotFixBuild });
			Assert.Equal(printed, version.ToString());
		}

		[Fact]
		public void PFServicePackVersionRule1CountsHotFixLettersFromZero()
		{
			PFServicePackVersion version = new PFServicePackVersion();
			// The rule must be set before Parse. Under rule 1, B means 1, not 2.
			version.RevisioningRuleVersion = 1;
			version.Parse("3.2.SP2.346.B.2");

			Assert.Equal(1, version.HotFix);
			Assert.Equal("3.2.SP2.346.B.2", version.ToString());
		}

		[Theory]
		[InlineData("3.2.SP2")]
		[InlineData("3.2.SPx.346")]
		[InlineData("3.2.SP2.346.1.2")]
		[InlineData("3..SP2.346")]
		public void PFServicePackVersionRejectsMalformedText(string text)
		{
			// Assert.Throws needs exactly Exception, not a subclass.
			Exception thrown = Assert.Throws<Exception>(() => new PFServicePackVersion(text));
			Assert.Equal("Supplied version string is incorrect format", thrown.Message);
		}

		[Theory]
		[InlineData("3.2.SP3.1", "3.2.SP2.999.Z.9")]
		[InlineData("3.2.SP2.346.B.1", "3.2.SP2.346.A.9")]
		[InlineData("3.2.SP2.346.A.2", "3.2.SP2.346.A.1")]
		public void PFServicePackVersionOrdersServicePackBeforeBuildAndHotFix(string higher, string lower)
		{
			PFServicePackVersion high = new PFServicePackVersion(higher), low = new PFServicePackVersion(lower);

			Assert.True(high > low && high >= low && low < high && low <= high && high != low);
			Assert.False(low > high || high < low || high == low);
			Assert.Equal(new PFServicePackVersion(higher), high);
		}

		[Fact]
		public void PFAssemblyVersionAttributeGivesTheAssemblysServicePackVersion()
		{
			Assert.Equal(new PFServicePackVersion(3, 2, 2, 346, 2, 4), PFServicePackVersion.GetAssemblyVersion(typeof(VersionTests).Assembly));
			Assert.Equal("3.2.SP2.346.B.4", PFServicePackVersion.GetAssemblyVersion(typeof(VersionTests).Assembly.GetName()).ToString());
			// An assembly without the attribute gives null, not an exception.
			Assert.Null(PFServicePackVersion.GetAssemblyVersion(typeof(object).Assembly));
		}
	}
}
