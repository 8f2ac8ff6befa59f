/*
 * Builds an installation qualification manifest as XML by gathering text lines in two lists and
 * then parsing their concatenation. The install-check list holds the XML declaration, the root
 * element, a product signature and one entry per item returned by WMI queries for products,
 * software features and hot fixes. The logic-test list holds an InstallLogic block of FailIf
 * rules. A shared running index links each entry to its rule through a "varN" property name.
 * Generate fixes the order of calls: header, reserved system rules, WMI sections, and then
 * GetOutputArray, which closes the logic block, appends it after the checks and closes the root
 * before the text is loaded.
 */
namespace LanlaNex.Platform.IQualification.InstallationQualification
{
    using LanlaNex.Platform.wmiUtils;
    using LanlaNex.Platform.InstallationQualification;
    using System;
    using System.Xml;
    using System.Reflection;
    using System.Globalization;
    using System.Diagnostics;
    using Microsoft.Win32;
    using System.Collections;

	/// <summary>
	/// Summary description for IQGenerator.
	/// </summary>
	public class IQGenerator
	{
        /// <summary>
        /// Next number used to pair an install-check entry with its FailIf rule, so the entry
        /// written with index 4 is tested through Property="var4".
        /// </summary>
        int varIndex = 0;
        /// <summary>
        /// Lines of the InstallLogic block, kept apart so they can be appended after all install
        /// checks.
        /// </summary>
        ArrayList m_LogicTests;
        /// <summary>
        /// Lines that make up the manifest itself, in output order.
        /// </summary>
        ArrayList m_InstallChecks;
		public IQGenerator()
		{
			m_InstallChecks = new ArrayList();
            m_LogicTests = new ArrayList();

			// The declaration and the opening root tag come first, so headers and checks added
			// later fall inside the root element.
			m_InstallChecks.Add("<?xml version=\"1.0\" encoding=\"utf-8\" ?> ");
			m_InstallChecks.Add("<InstallationQualificationManifest>");

            // The logic block is opened at once; GetOutputArray is what closes it.
            StartInstallLogicTests();
		}

        /// <summary>
        /// Settable, so a caller can choose the starting number for the "varN" properties.
        /// </summary>
        public int VarIndex
        {
            get
            {
                return varIndex;
            }

            set
            {
                varIndex = value;
            }
        }

        public ArrayList LogicTests
        {
            get
            {
                return m_LogicTests;
            }
        }

        public ArrayList InstallChecks
        {
            get
            {
                return m_InstallChecks;
            }
        }

        /// <summary>
        /// Must be paired with StopInstallChecks, because each call only appends a single tag line.
        /// </summary>
        public void StartInstallChecks()
        {
            m_InstallChecks.Add("\t<InstallChecks>");
        }

        public void StopInstallChecks()
        {
            m_InstallChecks.Add("\t</InstallChecks>");
        }


		public void StartInstallLogicTests()
		{
            // The empty strings add no text, because GetOutput joins the lines without separators.
            m_LogicTests.Add("");
			m_LogicTests.Add("\t<InstallLogic>");
		}

		public void StopInstallLogicTests()
		{
			m_LogicTests.Add("\t</InstallLogic>");
            m_LogicTests.Add("");
		}

        public void Add_Win32_Product()
        {
            try
            {
                wmiPFQuery wmiQuery = new wmiPFQuery();

                // An empty filter string queries every instance of the WMI class.
                ArrayList al = wmiQuery.GetRecords("Win32_Product", "");
                foreach (Win32_Product product in al)
                {
                    // StringOutput receives the current index so its entry and the rule below
                    // share the same number.
                    m_InstallChecks.Add(product.StringOutput(varIndex));

                    // Passing null for the property makes AddLogicTest build "var" plus the index;
                    // the product version becomes the rule's Value.
                    AddLogicTest(varIndex,
                        null, product.Version,
                        "",
                        InstallLogicTest.InstallCheckCompare.NotEqualTo);

                    // Incremented only after both lines are added, so an exception leaves the
                    // current number unused by a later item.
                    varIndex++;
                }
            }
            catch (Exception ex)
            {
                // On failure the message and stack trace are written as text among the
                // install-check lines, so they end up inside the manifest.
                m_InstallChecks.Add("Exception at Add_Win32: " + ex.Message);
                m_InstallChecks.Add(ex.StackTrace);
            }

        }

        public void Add_Win32_SoftwareFeature()
        {
            try
            {
                wmiPFQuery wmiQuery = new wmiPFQuery();

                ArrayList al = wmiQuery.GetRecords("Win32_SoftwareFeature", "");
                foreach (Win32_SoftwareFeature feature in al)
                {
                    // The inner catch skips a single feature that fails and continues with the
                    // rest of the list.
                    try
                    {
                        m_InstallChecks.Add(feature.StringOutput(varIndex));

                        AddLogicTest(varIndex,
                            null, feature.Version,
                            "",
                            InstallLogicTest.InstallCheckCompare.NotEqualTo);


                        varIndex++;
                    }
                    catch (Exception)
                    {
                    }

                }
            }
            catch (Exception ex)
            {
                m_InstallChecks.Add(ex.StackTrace);
            }

        }

        public void Add_Win32_HotFixEngineering()
        {
            try
            {
                wmiPFQuery wmiQuery = new wmiPFQuery();

                ArrayList al = wmiQuery.GetRecords("Win32_QuickFixEngineering", "");
                foreach (Win32_QuickFixEngineering hotFix in al)
                {
                    // Entries whose HotFixID reads exactly "File 1" (ordinal comparison) are left
                    // out and take no index.
                    if (String.Compare(hotFix.HotFixID.ToString(), "File 1", StringComparison.Ordinal) != 0)
                    {
                        m_InstallChecks.Add(hotFix.StringOutput(varIndex));

                        AddLogicTest(varIndex,
                            null, hotFix.HotFixID,
                            "",
                            InstallLogicTest.InstallCheckCompare.NotEqualTo);


                        varIndex++;
                    }
                }
            }
            catch (Exception ex)
            {
                m_InstallChecks.Add(ex.StackTrace);
            }

        }

        /// <summary>
        /// Adds rules for fixed property names whose values come from the running system, such as
        /// the OS major, minor and build numbers, the runtime version and the current culture name.
        /// </summary>
        public void Add_Reserved_Checks()
		{
			try
			{
                // An index of -1 makes AddLogicTest use the given property name instead of a
                // "varN" name; the message repeats that name.
                AddLogicTest(-1,
                    "AdminUser", "true",
                    "AdminUser",
                    InstallLogicTest.InstallCheckCompare.NotEqualTo);

                AddLogicTest(-1,
                    "osmajor", Environment.OSVersion.Version.Major.ToString(CultureInfo.InvariantCulture),
                    "osmajor",
                    InstallLogicTest.InstallCheckCompare.NotEqualTo);

                AddLogicTest(-1,
                    "osminor", Environment.OSVersion.Version.Minor.ToString(CultureInfo.InvariantCulture),
                    "osminor",
                    InstallLogicTest.InstallCheckCompare.NotEqualTo);

                AddLogicTest(-1,
                    "osbuildnumber", Environment.OSVersion.Version.Build.ToString(CultureInfo.InvariantCulture),
                    "osbuildnumber",
                    InstallLogicTest.InstallCheckCompare.NotEqualTo);

                AddLogicTest(-1,
                    "VersionNT",  Environment.OSVersion.Version.ToString(),
                    "VersionNT",
                    InstallLogicTest.InstallCheckCompare.NotEqualTo);

                AddLogicTest(-1,
                    "FrameworkVersion", Environment.Version.ToString(),
                    "FrameworkVersion",
                    InstallLogicTest.InstallCheckCompare.NotEqualTo);


                AddLogicTest(-1,
                    "CultureCode", System.Threading.Thread.CurrentThread.CurrentCulture.Name,
                    "CultureCode",
                    InstallLogicTest.InstallCheckCompare.NotEqualTo);


            }
            catch (Exception ex)
			{
				m_InstallChecks.Add(ex.StackTrace);
			}
		}

		public void AddLogicTest(int iIndex, string strPropertyVar,
            string strVersionValue, string sMessage,
            InstallLogicTest.InstallCheckCompare eCompare)
		{
            // The enum's integer value selects its text from the lookup array, so the enum order
            // and the array order must match.
            string strCompare = InstallLogicTest.installCheckCompareString[Convert.ToInt32(eCompare, CultureInfo.InvariantCulture)];

            string strTest;

            // -1 is the only value that selects the named-property form; every other index,
            // including negative ones, yields "var" plus the number. For example, index 3 with
            // value "1.2" gives Property="var3" and Value="1.2".
            if (iIndex != -1)
            {
                strTest = String.Format(CultureInfo.InvariantCulture,
"\t<FailIf Property=\"var{0}\" Compare=\"{1}\" MessageString=\"{2}\" Value=\"{3}\"/>",
                    iIndex, strCompare, sMessage, strVersionValue);
            }
            else
            {

                strTest = String.Format(CultureInfo.InvariantCulture,
"\t<FailIf Property=\"{0}\" Compare=\"{1}\" MessageString=\"{2}\" Value=\"{3}\"/>",
                    strPropertyVar, strCompare, sMessage, strVersionValue);
            }

            m_LogicTests.Add(strTest);
		}

		/// <summary>
		/// AddInstallCheck and AddHeader both append a raw line to the install-check list, so the
		/// caller controls where it falls relative to the open tags.
		/// </summary>
		public void AddInstallCheck( string strTest )
		{
			m_InstallChecks.Add(strTest);
		}

		public void AddHeader( string strLine)
		{
			m_InstallChecks.Add(strLine);
		}

		/// <summary>
		/// Copy the list into a string array
		/// </summary>
		/// <returns></returns>
		public string[] GetOutputArray()
		{
			// This changes both lists, so a second call would append the closing tags and the
			// logic block again.
			StopInstallLogicTests();

			// The logic block ends up after the InstallChecks section and just before the closing
			// root tag.
			m_InstallChecks.AddRange(LogicTests);
			m_InstallChecks.Add("</InstallationQualificationManifest>");

			string[] ret = new string[m_InstallChecks.Count];
			m_InstallChecks.CopyTo(ret);
    
			return ret;
		}

		/// <summary>
		/// Joins the lines with no separator; the tab characters at the start of lines are the only
		/// whitespace that remains.
		/// </summary>
		public string GetOutput(string[] strArray)
		{
			string strRet = "";
			for (int i = 0; i < strArray.Length; i++)
				strRet += strArray[i];

			return strRet;
        }

        /// <summary>
        /// Returns false only on OS version 5.2 when the registry value reads "0"; any other
        /// version, a missing key or value, or a read error returns true.
        /// </summary>
        public bool CheckForWMI()
        {
            bool bRet = true;

            bool bCheckForWMI = (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 2);

            String strSubComponent = "";

            // If the operating system is Windows 2003
            if (bCheckForWMI)
            {
                try
                {
                    RegistryKey key = Registry.LocalMachine.OpenSubKey(
                        @"SOFTWARE\Microsoft\Windows\CurrentVersion\Setup\OC Manager\Subcomponents");

                    if (key.GetValue("wbemmsi") != null)
                    {
                        strSubComponent = key.GetValue("wbemmsi").ToString();
                    }
                }
                catch (Exception)
                {
                }


                // If the registry read failed, strSubComponent is still empty and does not match
                // "0".
                if (String.Compare(strSubComponent, "0", StringComparison.Ordinal) == 0)
                {
                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Calls are made in the order that the manifest layout depends on; GetOutputArray is
        /// called last, once every line has been added.
        /// </summary>
        public XmlNode Generate()
        {
            CheckForWMI();

            string strAssemblyDllPath = Assembly.GetExecutingAssembly().Location;
            // Takes the file name that follows the last backslash of the executing assembly's
            // path.
            string filename = strAssemblyDllPath.Substring(strAssemblyDllPath.LastIndexOf("\\", StringComparison.Ordinal) + 1);

            string appName = "LanlaNex.Platform.dll";

            // Removing the file name leaves the directory with its trailing backslash, so
            // LanlaNex.Platform.dll is looked up next to the executing assembly.
            strAssemblyDllPath = strAssemblyDllPath.Replace(filename, "");
            appName = strAssemblyDllPath + appName;

            FileVersionInfo asmInfo = FileVersionInfo.GetVersionInfo(appName);

            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities.
            doc.XmlResolver = null;

            try
            {
                // The signature line lands right after the opening root tag, ahead of the reserved
                // rules and the InstallChecks section.
                AddHeader(String.Format(CultureInfo.InvariantCulture, "<productsignature name=\"{0}\" version=\"{1}\" />" ,asmInfo.ProductName, asmInfo.ProductVersion ));

                Add_Reserved_Checks();
                StartInstallChecks();
                Add_Win32_Product();
                Add_Win32_SoftwareFeature();
                Add_Win32_HotFixEngineering();
                StopInstallChecks();

                // Get the xml output in a string array
                string[] xmlOutput = GetOutputArray();

                // Get string from the array
                doc.LoadXml(GetOutput(xmlOutput));
            }
            catch (Exception ex)
            {
                throw(ex);
            }

            return doc;
        }
	}
}
