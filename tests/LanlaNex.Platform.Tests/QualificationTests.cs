/*
 * Checks installation qualification end to end: each test writes a manifest to a uniquely named
 * temporary file, runs IQ or IQManifestFile over it and then checks what comes back. The first
 * test sets environment variables for the EnvironmentCheck entries, processes the manifest twice
 * into one report and checks the report's totals and each entry's Status. The second saves a
 * manifest and loads the saved copy again. The third checks how load faults are reported as
 * IQException message ids and text.
 */
using System;
using System.IO;
using System.Xml;
using LanlaNex.Platform.InstallationQualification;
using LanlaNex.Platform.InstallationQualification.Messages;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	public class QualificationTests
	{
		// {0}: the folder of the test assembly (file version 1.0.0.0).
		const string Manifest = @"<InstallationQualificationManifest>
  <productsignature name='TestProduct' version='2.1'/>
  <InstallChecks>
    <FileCheck Property='Tests' pathname='{0}' filename='LanlaNex.Platform.Tests.dll'/>
    <FileCheck Property='Gone' pathname='{0}' filename='no-such.dll'/>
    <EnvironmentCheck Property='First' Variable='IQTEST_FIRST'/>
    <EnvironmentCheck Property='Second' Variable='IQTEST_SECOND'/>
    <EnvironmentCheck Property='Unset' Variable='IQTEST_UNSET'/>
    <EnvironmentCheck Property='Major' Variable='IQTEST_MAJOR'/>
    <EnvironmentCheck Property='Build' Variable='IQTEST_BUILD'/>
    <EnvironmentCheck Property='Probe' Variable='IQTEST_%First%_%Second%%Unset%'/>
  </InstallChecks>
  <InstallLogic>
    <FailIf Property='Tests' Compare='ValueEqualTo' Value='1.0.0.0'/>
    <AbortIf Property='Gone' Compare='Exists'/>
    <WarnIf Property='Tests' Compare='DoesNotExist' Value='1.0.0.0'/>
    <WarnIf Property='First' Compare='ValueEqualTo' Value='aa'/>
    <WarnIf Property='First' Compare='ValueNotEqualTo' Value='zz'/>
    <WarnIf Property='Second' Compare='ValueGreaterThan' Value='ba'/>
    <WarnIf Property='Major' Compare='ValueGreaterThanEqualTo' Value='6'/>
    <WarnIf Property='Build' Compare='ValueGreaterThan' Value='6.1'/>
    <WarnIf Property='Unset' Compare='DoesNotExist'/>
    <FailIf Property='Unset' Compare='Exists'/>
    <BypassIf Property='Probe' Compare='ValueEqualTo' Value='found'/>
    <FailIf Property='FrameworkVersion' Compare='Exists'/>
    <FailIf Property='osmajor' Compare='ValueLessThan' Value='0'/>
  </InstallLogic>
</InstallationQualificationManifest>";

		[Fact]
		public void ManifestIsQualifiedIntoAReport()
		{
			// A fresh GUID in the name keeps this run from reading or deleting another test's
			// manifest.
			string file = Path.Combine(Path.GetTempPath(), "lnx-iq-" + Guid.NewGuid().ToString("N") + ".xml");
			// {0} becomes the test assembly's own folder, so the 'Tests' FileCheck finds a real
			// file while 'Gone' finds none.
			File.WriteAllText(file, string.Format(Manifest, Path.GetDirectoryName(typeof(QualificationTests).Assembly.Location)));
			Environment.SetEnvironmentVariable("IQTEST_FIRST", "aa");
			Environment.SetEnvironmentVariable("IQTEST_SECOND", "bb");
			// The test expects 'IQTEST_%First%_%Second%%Unset%' to expand to IQTEST_aa_bb, with
			// the unset variable adding nothing, so that the BypassIf finds 'found'.
			Environment.SetEnvironmentVariable("IQTEST_aa_bb", "found");
			// Compared as plain strings, "10" would sort below "6", so the Success expected for
			// Major and Build holds only if these values are compared as numbers or versions.
			Environment.SetEnvironmentVariable("IQTEST_MAJOR", "10");
			Environment.SetEnvironmentVariable("IQTEST_BUILD", "10.0.19041");
			XmlDocument report = new XmlDocument();
			IQ iq = new IQ();
			try
			{
				Assert.True(iq.ProcessIQManifest(file, report));
				// After two runs the totals are still 13, so a second run is expected to rebuild
				// the report, not add to it.
				Assert.True(iq.ProcessIQManifest(file, report));
			}
			finally
			{
				File.Delete(file);
			}

			Assert.Equal("TestProduct", report.SelectSingleNode("/InstallationQualificationManifestReport/ProductSignature/@name").Value);
			XmlNode status = report.SelectSingleNode("/InstallationQualificationManifestReport/Status");
			// 13 is the number of InstallLogic entries: 9 held and 4 did not.
			Assert.Equal("13", status.Attributes["Tests"].Value);
			Assert.Equal("9", status.Attributes["Success"].Value);
			Assert.Equal("4", status.Attributes["Failure"].Value);
			Assert.Equal(9, iq.SuccessCount);
			Assert.Equal("Success", report.SelectSingleNode("//FailIf[@Property='Tests']/@Status").Value);
			Assert.Equal("Failed", report.SelectSingleNode("//AbortIf[@Property='Gone']/@Status").Value);
			Assert.Equal("Failed", report.SelectSingleNode("//WarnIf[@Property='Tests']/@Status").Value);
			Assert.Equal("Success", report.SelectSingleNode("//WarnIf[@Property='Unset']/@Status").Value);
			Assert.Equal("Success", report.SelectSingleNode("//WarnIf[@Compare='ValueNotEqualTo']/@Status").Value);
			Assert.Equal("Failed", report.SelectSingleNode("//FailIf[@Property='Unset']/@Status").Value);
			Assert.Equal("Success", report.SelectSingleNode("//BypassIf[@Property='Probe']/@Status").Value);
			Assert.Equal("Success", report.SelectSingleNode("//WarnIf[@Property='Major']/@Status").Value);
			Assert.Equal("Success", report.SelectSingleNode("//WarnIf[@Property='Build']/@Status").Value);
			// Neither osmajor nor FrameworkVersion has a check in the manifest, yet the manifest
			// loads, unlike 'Nowhere' in the last test, so the test expects IQ to supply both.
			Assert.Equal("Failed", report.SelectSingleNode("//FailIf[@Property='osmajor']/@Status").Value);
		}

		[Fact]
		public void SavedManifestLoadsAgain()
		{
			string file = Path.Combine(Path.GetTempPath(), "lnx-iq-" + Guid.NewGuid().ToString("N") + ".xml");
			string saved = file + ".saved.xml";
			string folder = Path.GetDirectoryName(typeof(QualificationTests).Assembly.Location);
			// Each Replace adds its element just before the closing tag, giving one more check and
			// one more logic entry.
			File.WriteAllText(file, string.Format(Manifest, folder)
				.Replace("</InstallChecks>", "<FeatureCheck Property='Feature' Vendor='V' Caption='Tools' ProductName='P'/></InstallChecks>")
				.Replace("</InstallLogic>", "<FailIf Property='Feature' Compare='ValueNotEqualTo' Value='1.0'/></InstallLogic>"));
			try
			{
				IQManifestFile manifest = new IQManifestFile();
				manifest.Load(file);
				manifest.SaveAs(saved);
				IQManifestFile reloaded = new IQManifestFile();
				Assert.True(reloaded.Load(saved));
				Assert.Equal("TestProduct", reloaded.ProductName);
				Assert.Equal("2.1", reloaded.ManifestVersion);
				Assert.Equal(manifest.InstallCheckArray.Count, reloaded.InstallCheckArray.Count);
				Assert.Equal(manifest.InstallLogicArray.Count, reloaded.InstallLogicArray.Count);
				XmlDocument written = new XmlDocument();
				written.Load(saved);
				Assert.Equal("Tools", written.SelectSingleNode("//FeatureCheck/@Caption").Value);
				// The saved file holds the folder that replaced {0}, not the placeholder.
				Assert.Equal(folder, written.SelectSingleNode("//FileCheck/@pathname").Value);
			}
			finally
			{
				File.Delete(file);
				File.Delete(saved);
			}
		}

		[Fact]
		public void FaultsComeOutAsIQExceptionsWithTheirText()
		{
			string file = Path.Combine(Path.GetTempPath(), "lnx-iq-" + Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(file, "<InstallationQualificationManifest><productsignature name='P' version='1'/>"
				+ "<InstallChecks/><InstallLogic><FailIf Property='Nowhere'/></InstallLogic></InstallationQualificationManifest>");
			IQ iq = new IQ();
			try
			{
				// 'Nowhere' is declared by no check, so Load fails, and the UndefinedProperty
				// fault arrives as the inner exception of the load failure.
				IQException undefined = Assert.Throws<IQException>(() => iq.Load(file));
				Assert.Equal(IQExceptionMessages.Strings.QualifyManifestLoadFailure, undefined.MessageId);
				Assert.Equal(IQExceptionMessages.Strings.UndefinedProperty, ((IQException)undefined.InnerException).MessageId);
			}
			finally
			{
				File.Delete(file);
			}

			// By this point the file has been deleted, so reading the version fails with this
			// message.
			IQException unreadable = Assert.Throws<IQException>(() => iq.GetIQManifestVersion(file));
			Assert.Equal("Unable to generate the XML.", unreadable.Message);
		}
	}
}
