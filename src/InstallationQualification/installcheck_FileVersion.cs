using System;
using System.IO;
using System.Diagnostics;

namespace LanlaNex.Platform.InstallationQualification {
    /// <summary>
    /// Installation check that reads the file version of filename, looked up in pathname when one
    /// is given. The base check is named "FileCheck".
    /// </summary>
    internal class installcheck_FileVersion : InstallCheck {
        private string m_filename = String.Empty;
        private string m_fileversion = String.Empty;
        private string m_Path = String.Empty;


        public installcheck_FileVersion()
            : base("FileCheck") {
        }

        public string filename {
            get {
                return m_filename;
            }
            set {
                m_filename = value;
            }
        }

        public string fileversion {
            get {
                return m_fileversion;
            }
            set {
                m_fileversion = value;
            }
        }

        public string pathname
        {
            get
            {
                return  m_Path;
            }
            set
            {
                m_Path = value;
            }
        }

		protected override void OnXmlWriteTag(XmlWriterEventArgs e) 
		{
            base.OnXmlWriteTag(e);
            e.XmlWriter.WriteAttributeString("pathname", Encode(m_Path));

            e.XmlWriter.WriteAttributeString("filename", Encode(m_filename));
            e.XmlWriter.WriteAttributeString("fileversion", Encode(m_fileversion));
		}

		/// <summary>
		/// Attributes that are absent leave the current values as they are, which is String.Empty
		/// on a new instance.
		/// </summary>
		protected override void OnXmlReadTag(XmlElementEventArgs e) 
		{
			base.OnXmlReadTag(e);

			if (e.XmlElement.Attributes["pathname"] != null) 
			{
				m_Path = Decode(e.XmlElement.Attributes["pathname"].InnerText);
			}

			if (e.XmlElement.Attributes["filename"] != null) 
			{
				m_filename = Decode(e.XmlElement.Attributes["filename"].InnerText);
			}
		}

        public override void RunTest()
        {

            FileVersionInfo myFileVersionInfo;
            

            string pathfilename = m_Path;
            string sAssemblyName = "";

            // GetSpecialFolder returns pathname unchanged when it names no supported special
            // folder, so an empty pathname stays empty.
            pathfilename = GetSpecialFolder(m_Path);
           
            // Without a folder, the bare file name resolves against the current working directory.
            if (pathfilename != String.Empty)
            {
                // For example, pathname "#ProgramFiles#" and filename "app.dll" give the Program
                // Files folder followed by "\app.dll".
                sAssemblyName = pathfilename + "\\" +
                    m_filename;
            }
            else
            {
                sAssemblyName = m_filename;
            }


            try
            {
                FileInfo fi = new System.IO.FileInfo(sAssemblyName);
               
            }
            catch (System.Security.SecurityException)
            {
                Status = InstallCheckStatus.AccessDenied;
            }
            catch (System.ArgumentException)
            {
                Status = InstallCheckStatus.Invalid;
            }
            catch (System.UnauthorizedAccessException)
            {
                Status = InstallCheckStatus.AccessDenied;
            }
            catch (Exception)
            {
                //this could be a path problem or a file not found problem
            }
            finally
            {
                Status = InstallCheckStatus.Success;
            }

            
            // Status is set to Failed first, so any exception before the last step leaves the
            // check Failed. This includes a missing file, or a file whose FileVersion is null.
            try
            {
                Status = InstallCheckStatus.Failed;
                myFileVersionInfo = FileVersionInfo.GetVersionInfo(sAssemblyName);

                // FileVersion is the version string from the file's version resource, returned as
                // is.
                ReturnedValue=myFileVersionInfo.FileVersion.ToString();
                Status = InstallCheckStatus.Success;
            }
            catch (Exception)
            {
                Status = InstallCheckStatus.Failed;
            }

        }

        /// <summary>
        /// Gets the special folder.
        /// Removes the '#' delimiters from the path and, if what is left names one of the
        /// supported System.Environment.SpecialFolder values, returns that folder's path.
        /// 
        /// IE.  sPath "#Desktop#"  -  will return the path of
        ///     System.Environment.SpecialFolder.Desktop
        ///     
        /// WARNING!!!  not all of the SpecialFolders are in the list.  If one is necessary
        /// add it.
        /// 
        /// </summary>
        /// <param name="sPath">The path or special folder name.</param>
        /// <returns>the special folder's path, or the given path if no special folder matches</returns>
        protected string GetSpecialFolder(string sPath)
        {
            //  remove the delimeters to expose just the PATH value
            string sTestPath = sPath.Replace("#", "");
            // When nothing matches, the original path is returned with its '#' characters still in
            // it.
            string sReturn = sPath;

            //  list each of the special folders and try to match them
            System.Environment.SpecialFolder mySpecialFolder = System.Environment.SpecialFolder.Desktop;

            // Each folder is tested on its own, but the enum names all differ, so at most one test
            // can match. The order only matters if two entries share a name.
            mySpecialFolder = System.Environment.SpecialFolder.ApplicationData;
            if (_GetSpecialFolder(sTestPath, mySpecialFolder) == 0)
            {
                sReturn = System.Environment.GetFolderPath(mySpecialFolder);
            }

            mySpecialFolder = System.Environment.SpecialFolder.CommonApplicationData;
            if (_GetSpecialFolder(sTestPath, mySpecialFolder) == 0)
            {
                sReturn = System.Environment.GetFolderPath(mySpecialFolder);
            }

            mySpecialFolder = System.Environment.SpecialFolder.CommonProgramFiles;
            if (_GetSpecialFolder(sTestPath, mySpecialFolder) == 0)
            {
                sReturn = System.Environment.GetFolderPath(mySpecialFolder);
            }

            mySpecialFolder = System.Environment.SpecialFolder.Desktop;
            if (_GetSpecialFolder(sTestPath, mySpecialFolder) == 0)
            {
                sReturn = System.Environment.GetFolderPath(mySpecialFolder);
            }

            mySpecialFolder = System.Environment.SpecialFolder.DesktopDirectory;
            if (_GetSpecialFolder(sTestPath, mySpecialFolder) == 0)
            {
                sReturn = System.Environment.GetFolderPath(mySpecialFolder);
            }

            mySpecialFolder = System.Environment.SpecialFolder.ProgramFiles;
            if (_GetSpecialFolder(sTestPath, mySpecialFolder) == 0)
            {
                sReturn = System.Environment.GetFolderPath(mySpecialFolder);
            }

            mySpecialFolder = System.Environment.SpecialFolder.Programs;
            if (_GetSpecialFolder(sTestPath, mySpecialFolder) == 0)
            {
                sReturn = System.Environment.GetFolderPath(mySpecialFolder);
            }

            mySpecialFolder = System.Environment.SpecialFolder.System;
            if (_GetSpecialFolder(sTestPath, mySpecialFolder) == 0)
            {
                sReturn = System.Environment.GetFolderPath(mySpecialFolder);
            }

            mySpecialFolder = System.Environment.SpecialFolder.Templates;
            if (_GetSpecialFolder(sTestPath, mySpecialFolder) == 0)
            {
                sReturn = System.Environment.GetFolderPath(mySpecialFolder);
            }

            return sReturn;

        }

        /// <summary>
        /// Compares a path with the name of a special folder, ignoring case.
        /// </summary>
        /// <param name="sTestPath">The path to test.</param>
        /// <param name="specialFolder">The special folder.</param>
        /// <returns>expects 0 as a match</returns>
        protected int _GetSpecialFolder(string sTestPath, System.Environment.SpecialFolder specialFolder)
        {
            //  this function returns a non-zero value if the values do not match.
            //  hence the returned value must be zero (0) for a match;
            // Zero only for an exact match that ignores case. For example, "programfiles" matches
            // ProgramFiles, but "Program Files" matches nothing.
            return String.Compare(sTestPath, specialFolder.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        private enum FileLocation
        {
            APPPATH,
            SYSTEMPATH
        }
    }
}
