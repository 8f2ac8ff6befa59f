/*
 * Holds an installation qualification manifest in memory. Load reads the header, builds check
 * objects keyed by uppercase property name, then reads the ordered logic tests, rejecting any that
 * name an undefined property. Process walks those tests in order, substituting %NAME% tokens in
 * each check with stored values, running the check, storing its result and tallying success or
 * failure. SaveAs writes header, checks and tests back out; QualificationReport puts header,
 * tallies and results into a caller's XmlDocument. A new instance has no collections, so Load must
 * come first.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;

using LanlaNex.Platform.Configuration;
using System.Xml;
using System.Xml.Schema;
using System.Text;
using System.Reflection;
using System.Globalization;

using LanlaNex.Platform.NameSpaceSchema;
using LanlaNex.Platform.InstallationQualification.Messages;
namespace LanlaNex.Platform.InstallationQualification
{
	/// <summary>
	/// This is the in-memory implementation of the IQ Manifest file.
	/// </summary>
	public sealed class IQManifestFile
	{
		#region Private Members
		string m_FileName;
		/// <summary>
		/// Every check in load order, starting with one reserved check per reserved keyword; SaveAs
		/// writes only the recognized check types.
		/// </summary>
		ArrayList m_InstallCheckArray;
		/// <summary>
		/// Logic tests in document order, which is also the order Process runs them.
		/// </summary>
		ArrayList m_InstallLogicSequence;
		/// <summary>
		/// Maps uppercase property names to values: each defined property starts as the placeholder
		/// "1" and Process overwrites it with the check's returned value. It serves duplicate
		/// detection, undefined-property checks and %NAME% substitution.
		/// </summary>
		Hashtable m_PropertyValueStack;
		/// <summary>
		/// Uppercase property name to its check object; Process finds each test's check here.
		/// </summary>
		Hashtable m_InstallCheckPropertyToObjectMap;
		int m_CompareSuccess;
		int m_CompareFailure;
		string m_ManifestVersion;
		string m_ProductName;
		XmlNode m_ProductSignatureNode;
		/// <summary>
		/// Registered before the file's own checks, so a manifest property with one of these names,
		/// in any letter case, is rejected as a duplicate.
		/// </summary>
		private string[] reservedKeywords = {"AdminUser", "osmajor", "osminor",
											 "osbuildnumber", "culturecode", "VersionNT",
											 "APPPATH", "SYSTEMPATH", "FrameworkVersion"};
		#endregion  Private Members

		public IQManifestFile()
		{
		}
		#region Properties


		/// <summary>
		/// Get and Set the File Name
		/// </summary>
		public string FileName
		{
			get
			{
				return m_FileName;
			}
			set
			{
				m_FileName = value;
			}
		}

		public ArrayList InstallCheckArray
		{
			set
			{

			}
			// Returns the stored list itself, so changes made through it show up in later saves.
			get
			{
				return m_InstallCheckArray;
			}
		}

		public ArrayList InstallLogicArray
		{
			set
			{

			}
			get
			{
				return m_InstallLogicSequence;
			}
		}

		/// <summary>
		/// The counters are reset at the start of each Process call.
		/// </summary>
		public int CompareFailure
		{
			get
			{
				return m_CompareFailure;
			}
			set
			{
				m_CompareFailure = value;
			}
		}

		public int CompareSuccess
		{
			get
			{
				return m_CompareSuccess;
			}
			set
			{
				m_CompareSuccess = value;
			}
		}

		public string ManifestVersion
		{
			get
			{
				return m_ManifestVersion;
			}
			set
			{
				m_ManifestVersion = value;
			}
		}

		public string ProductName
		{
			get
			{
				return m_ProductName;
			}
			set
			{
				m_ProductName = value;
			}
		}
		#endregion  Properties

		#region Public Method
		/// <summary>
		/// This method saves all the IQ Manifest file contents,
		/// </summary>
		public void Save()
		{
			// Only null is rejected; any other unusable name fails inside SaveAs.
			if (m_FileName == null)
			{
				throw (new ApplicationException("Invalid save filename"));
			}

			SaveAs(m_FileName);
		}
		/// <summary>
		/// This method save all the IQ manifest file contents by given filename.
		/// </summary>
		/// <param name="p_FileName"></param>
		public void SaveAs(String p_FileName)
		{
			// Opening the writer creates or overwrites the file before any content is written, and
			// it is opened before the try, so a failure to open leaves nothing to close.
			XmlTextWriter xml = new XmlTextWriter(p_FileName, Encoding.UTF8);

			try
			{
				xml.Formatting = Formatting.Indented;

				xml.WriteStartDocument();

				xml.WriteStartElement("InstallationQualificationManifest");

				xml.WriteStartElement("productsignature");
				xml.WriteAttributeString("name", m_ProductName);
				xml.WriteAttributeString("version", m_ManifestVersion);
				xml.WriteEndElement();

				// Start Install checks
				xml.WriteStartElement("InstallChecks");
				foreach (InstallCheck iCheck in m_InstallCheckArray)
				{
					Type type = iCheck.GetType();

					// Types are matched exactly. Any other check type in the list, such as
					// reserved checks, writes nothing.
					if (type == typeof(installcheck_Product))
					{
						installcheck_Product productCheck = (installcheck_Product)iCheck;
						productCheck.ToXml(xml);
					}
					else if (type == typeof(installcheck_Registry))
					{
						installcheck_Registry registryCheck = (installcheck_Registry)iCheck;
						registryCheck.ToXml(xml);
					}
					else if (type == typeof(installcheck_FileVersion))
					{
						installcheck_FileVersion fileCheck = (installcheck_FileVersion)iCheck;
						fileCheck.ToXml(xml);
					}
					else if (type == typeof(installcheck_HotFix))
					{
						installcheck_HotFix hotFixCheck = (installcheck_HotFix)iCheck;
						hotFixCheck.ToXml(xml);
					}
					else if (type == typeof(installcheck_Environment))
					{
						installcheck_Environment environmentCheck = (installcheck_Environment)iCheck;
						environmentCheck.ToXml(xml);
					}
					else if (type == typeof(installcheck_SoftwareFeature))
					{
						installcheck_SoftwareFeature featureCheck = (installcheck_SoftwareFeature)iCheck;
						featureCheck.ToXml(xml);
					}
				}
				xml.WriteEndElement(); //</InstallChecks>

				// Start Install logic Tests
				xml.WriteStartElement("InstallLogic");
				foreach (InstallLogicTest iLogicTest in m_InstallLogicSequence)
				{
					iLogicTest.ToXml(xml);
				}
				xml.WriteEndElement(); //</InstallLogic>
				xml.WriteEndElement(); // </InstallationQualificationManifest>

				// Recorded only after the whole document has been written, so a later Save targets
				// this path.
				m_FileName = p_FileName;
			}
			finally
			{
				// Runs on success and on exception so the file handle is released.
				xml.Close();

			}

		}

		/// <summary>
		/// The three reads must run in this order: the header first, then the checks, which build
		/// the property tables, then the logic tests, which are validated against them. It returns
		/// true or throws; if a later step throws, values set by earlier steps stay in place and
		/// the file name is not updated.
		/// </summary>
		public bool Load(String p_FileName)
		{
			XmlDocument xDoc = new XmlDocument();
			xDoc.Load(p_FileName);

			XmlNode RootElement = xDoc.DocumentElement;

			GetIQHeader(RootElement);

			GetInstallChecks(RootElement);

			GetInstallLogic(RootElement);

			m_FileName = p_FileName;
			return true;
		}

		/// <summary>
		/// Reads the file on its own but still overwrites this instance's product name, version and
		/// signature node, and returns the productsignature element rather than a version string.
		/// </summary>
		public XmlNode GetIQManifestVersion(String p_FileName)
		{
			//For Get version of qualification manifest file from productsignature tag.
			XmlDocument xDoc = new XmlDocument();
			xDoc.Load(p_FileName);

			return GetIQHeader(xDoc.DocumentElement);
		}

		private XmlNode GetIQHeader(System.Xml.XmlNode root)
		{

			// The leading // searches the whole document whatever node is passed, and only the
			// first match is used; a missing element or attribute makes the next lines throw
			// NullReferenceException.
			XmlNode productSignature = root.SelectSingleNode("//InstallationQualificationManifest/productsignature");
			m_ProductSignatureNode = productSignature;

			m_ManifestVersion = productSignature.Attributes["version"].Value;
			m_ProductName = productSignature.Attributes["name"].Value;

			return m_ProductSignatureNode;
		}

		private void GetInstallChecks(System.Xml.XmlNode root)
		{
			try
			{
				XmlNode installChecksNode = root.SelectSingleNode("//InstallationQualificationManifest/InstallChecks");

				// Each call rebuilds all three tables, so loading again replaces earlier checks
				// and values rather than merging with them.
				m_InstallCheckArray = new ArrayList();
				m_InstallCheckPropertyToObjectMap = new Hashtable();
				m_PropertyValueStack = new Hashtable();

				//Temporarily store reserved keywords
				foreach (String Keyword in reservedKeywords)
				{
					m_PropertyValueStack.Add(Keyword.ToUpperInvariant(), "1");

					installcheck_Reserved RCheck = new installcheck_Reserved();
					RCheck.Keyword = Keyword.ToUpperInvariant();
					m_InstallCheckPropertyToObjectMap.Add(Keyword.ToUpperInvariant(), RCheck);
					m_InstallCheckArray.Add(RCheck);
				}

				foreach (XmlNode xNode in installChecksNode)
				{
					if (xNode.GetType() == typeof(System.Xml.XmlElement))
					{
						XmlElement xElement = xNode as XmlElement;

						string NodeChecktype = xElement.Name;
						// Every check element needs a Property attribute. The name is uppercased
						// before the duplicate test, so Version and VERSION collide and raise
						// MultiPropertyDefinition.
						string sCurrentProperty = xElement.Attributes["Property"].Value;
						sCurrentProperty = sCurrentProperty.ToUpperInvariant();
						if (m_PropertyValueStack.Contains(sCurrentProperty))
						{
							throw new IQException(IQExceptionMessages.Strings.MultiPropertyDefinition, sCurrentProperty);
						}
						else
						{
							m_PropertyValueStack.Add(sCurrentProperty, "1");
						}
						// An element name not listed here creates no check, but its property stays
						// registered as defined.
						switch (NodeChecktype)
						{
							case "ProductCheck":
								installcheck_Product IQProductCheck = new installcheck_Product();
								IQProductCheck.FromXml(xElement);
								m_InstallCheckArray.Add(IQProductCheck);
								m_InstallCheckPropertyToObjectMap.Add(sCurrentProperty, IQProductCheck);
								break;

							case "RegistryCheck":
								installcheck_Registry IQRegistryCheck = new installcheck_Registry();
								IQRegistryCheck.FromXml(xElement);
								m_InstallCheckArray.Add(IQRegistryCheck);
								m_InstallCheckPropertyToObjectMap.Add(sCurrentProperty, IQRegistryCheck);
								break;

							case "FeatureCheck":
								installcheck_SoftwareFeature IQFeatureCheck = new installcheck_SoftwareFeature();
								IQFeatureCheck.FromXml(xElement);
								m_InstallCheckArray.Add(IQFeatureCheck);
								m_InstallCheckPropertyToObjectMap.Add(sCurrentProperty, IQFeatureCheck);
								break;

							case "FileCheck":
								installcheck_FileVersion IQFileCheck = new installcheck_FileVersion();
								IQFileCheck.FromXml(xElement);
								m_InstallCheckArray.Add(IQFileCheck);
								m_InstallCheckPropertyToObjectMap.Add(sCurrentProperty, IQFileCheck);
								break;

							case "HotFixCheck":
								installcheck_HotFix IQHotFixCheck = new installcheck_HotFix();
								IQHotFixCheck.FromXml(xElement);
								m_InstallCheckArray.Add(IQHotFixCheck);
								m_InstallCheckPropertyToObjectMap.Add(sCurrentProperty, IQHotFixCheck);
								break;

							case "EnvironmentCheck":
								installcheck_Environment IQEnvironmentCheck = new installcheck_Environment();
								IQEnvironmentCheck.FromXml(xElement);
								m_InstallCheckArray.Add(IQEnvironmentCheck);
								m_InstallCheckPropertyToObjectMap.Add(sCurrentProperty, IQEnvironmentCheck);
								break;
						}
						InstallCheck declaredCheck = m_InstallCheckPropertyToObjectMap[sCurrentProperty] as InstallCheck;
						if (declaredCheck != null)
						{
							// The check keeps the property name in its original case, while both
							// tables use the uppercase form; for unrecognized element names the
							// lookup finds nothing.
							declaredCheck.ManifestProperty = xElement.Attributes["Property"].Value;
						}
					}
				}
			}
			catch (System.Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Relies on the property table built by GetInstallChecks, so that must run first; each
		/// call replaces the previous test sequence.
		/// </summary>
		public void GetInstallLogic(System.Xml.XmlNode root)
		{
			try
			{
				XmlNode installLogicNode = root.SelectSingleNode("//InstallationQualificationManifest/InstallLogic");

				m_InstallLogicSequence = new ArrayList();

				foreach (XmlNode xNode in installLogicNode)
				{
					if (xNode.GetType() == typeof(System.Xml.XmlElement))
					{
						XmlElement xElement = xNode as XmlElement;

						string NodeChecktype = xElement.Name;
						string sCurrentProperty = xElement.Attributes["Property"].Value;

						// Test properties are matched case-insensitively against defined checks,
						// reserved keywords included; an unknown one raises UndefinedProperty
						// before the element name is looked at.
						if (!m_PropertyValueStack.Contains(sCurrentProperty.ToUpperInvariant()))
						{
							throw new IQException(IQExceptionMessages.Strings.UndefinedProperty, sCurrentProperty);
						}


						// The element name picks the test kind; any other name passes the property
						// check above and is then dropped.
						switch (NodeChecktype)
						{
							case "BypassIf":
								InstallLogicTest iBypassIF = new InstallLogicTest(InstallLogicTest.InstallCheckType.BypassIf);
								iBypassIF.FromXml(xElement);
								m_InstallLogicSequence.Add(iBypassIF);
								break;

							case "FailIf":
								InstallLogicTest iFailIF = new InstallLogicTest(InstallLogicTest.InstallCheckType.FailIf);
								iFailIF.FromXml(xElement);
								m_InstallLogicSequence.Add(iFailIF);
								break;

							case "AbortIf":
								InstallLogicTest iAbortIF = new InstallLogicTest(InstallLogicTest.InstallCheckType.AbortIf);
								iAbortIF.FromXml(xElement);
								m_InstallLogicSequence.Add(iAbortIF);
								break;

							case "WarnIf":
								InstallLogicTest iWarnIF = new InstallLogicTest(InstallLogicTest.InstallCheckType.WarnIf);
								iWarnIF.FromXml(xElement);
								m_InstallLogicSequence.Add(iWarnIF);
								break;
						}
					}
				}
			}
			catch (System.Exception e)
			{
				throw e;
			}
		}

		public bool Process()
		{
			try
			{
				String sCurrentProperty;
				InstallCheck icheck;
				m_CompareSuccess = 0;
				m_CompareFailure = 0;
				// Order matters: substitution sees values stored so far, or the placeholder "1"
				// for properties never run. A property named by several tests runs its check each
				// time and keeps the last result.
				foreach (InstallLogicTest iLogictest in m_InstallLogicSequence)
				{
					sCurrentProperty = iLogictest.Property.ToUpperInvariant();
					// Uppercased to match the table keys; a test on a reserved keyword resolves to
					// its reserved check.
					icheck = m_InstallCheckPropertyToObjectMap[sCurrentProperty] as InstallCheck;

					//Replace variables
					ReplaceVariables(icheck);

					//Run the test
					icheck.RunTest();

					//Store the test result
					StoreValue(sCurrentProperty, icheck);

					//Build the Report
					iLogictest.CalculateResults(icheck.ReturnedValue, icheck.Status);
					// The comparison is ordinal and case-sensitive, so any result other than
					// exactly Success counts as a failure; with three tests of which two succeed,
					// the tallies end as 2 and 1.
					if (string.CompareOrdinal(iLogictest.Result, "Success") == 0)
					{
						m_CompareSuccess++;
					}
					else
					{
						m_CompareFailure++;
					}
				}
			}
			catch (System.Exception e)
			{
				throw e;
			}
			return true;
		}

		/// <summary>
		/// Loads the report into the caller's document, replacing its content. The tallies come
		/// from the last Process call, or stay at zero if Process has not run. It returns true or
		/// throws, never false.
		/// </summary>
		public bool QualificationReport(XmlDocument xmlReport)
		{
			bool retStatus = false;
			MemoryStream memstm = new MemoryStream();
			XmlTextWriter xw = new XmlTextWriter(memstm, Encoding.UTF8);

			try
			{
				xw.Formatting = Formatting.Indented;

				xw.WriteStartDocument();
				xw.WriteStartElement("InstallationQualificationManifestReport");

				//<ProductSignature>
				xw.WriteStartElement("ProductSignature");
				xw.WriteAttributeString("name", m_ProductName);
				xw.WriteAttributeString("version", m_ManifestVersion);
				xw.WriteEndElement();

				//<Status>
				xw.WriteStartElement("Status");
				// After a complete Process run, Tests equals Success plus Failure, since every
				// test adds to exactly one tally.
				xw.WriteAttributeString("Tests", this.InstallLogicArray.Count.ToString(CultureInfo.InvariantCulture));
				xw.WriteAttributeString("Success", this.CompareSuccess.ToString(CultureInfo.InvariantCulture));
				xw.WriteAttributeString("Failure", this.CompareFailure.ToString(CultureInfo.InvariantCulture));
				xw.WriteEndElement();

				// <InstallLogic>
				foreach (InstallLogicTest logicTest in this.InstallLogicArray)
				{
					logicTest.ToXml(xw);
				}
				// Closes the root; the test elements sit directly under it with no InstallLogic
				// wrapper.
				xw.WriteEndElement();

				// The flush must come before rewinding, or buffered output would be missing from
				// the stream the reader loads; resetting the position makes the reader start at
				// the first byte.
				xw.Flush();
				memstm.Position = 0;
				System.Xml.XmlTextReader xr = new System.Xml.XmlTextReader(memstm);
				xmlReport.Load(xr);

				//Change status as successful
				retStatus = true;
			}
			finally
			{
				xw.Close();
			}
			return retStatus;
		}

		#endregion  Public Methods

		#region Private Helper methods

		/// <summary>
		/// Scans every public property of the check through reflection and replaces %NAME% tokens
		/// whose uppercased names are in the property table; unknown tokens stay as written. For
		/// C:\%APPPATH%\bin the split gives C:\, APPPATH and \bin, odd index 1 names the variable,
		/// and the text becomes C:\ plus the stored value plus \bin.
		/// </summary>
		private void ReplaceVariables(InstallCheck iCheck)
		{
			System.Reflection.PropertyInfo[] ips = iCheck.GetType().GetProperties();

			foreach (System.Reflection.PropertyInfo ip in ips)
			{
				string fValue = ip.GetValue(iCheck, null).ToString();
				if (fValue.IndexOf("%", System.StringComparison.Ordinal) > -1)
				{
					string[] parts = fValue.Split('%');
					bool foundVar = false;
					for (int i = 1; i < parts.Length; i = i + 2)
					{
						string property = parts[i];
						foundVar = m_PropertyValueStack.Contains(property.ToUpperInvariant());
						if (foundVar)
						{
							string newValue = m_PropertyValueStack[property.ToUpperInvariant()].ToString();
							fValue = fValue.Replace(String.Format(CultureInfo.InvariantCulture, "%{0}%", property), newValue);
							// The replaced text is written back into the check, so the token is
							// gone for good; a later Process run reuses the value substituted this
							// time.
							ip.SetValue(iCheck, fValue, null);
						}
					}
				}
			}
		}

		private void StoreValue(String sCurrentProperty, InstallCheck icheck)
		{
			string returnedValue = icheck.ReturnedValue;

			// Remove the old value if it exists
			if (m_PropertyValueStack.Contains(sCurrentProperty))
			{
				// Removing then adding overwrites the entry, replacing the placeholder or an
				// earlier result with this run's value.
				m_PropertyValueStack.Remove(sCurrentProperty);
			}

			// Add the new value
			m_PropertyValueStack.Add(sCurrentProperty, returnedValue);
		}
		#endregion  Private Helper methods
	}
}
