namespace LanlaNex.Platform.InstallationQualification
{
	using System;
	using System.Xml;
    using LanlaNex.Platform;
	using LanlaNex.Platform.InstallationQualification.Messages;
	
	/// <summary>
	/// LanlaNex.Platform.InstallationQualification.IQ processes the Deployment Manifest 
	/// which contains a path to the IQ Manifest file. We then read the IQ Manifest and 
	/// traverse the elements there, in, performing various comparisons and
	/// checking.  The elements that exist in the file specify what the nature of the
	/// comparison should be, and which files should be targeted for the comparison.
	/// For example, to verify that a file with name "file.dll", located in
	/// directory "sys/bin", has a file version of "1.5.252.x", the following XML
	/// element should appear in our manifest:
	///      <IQFileVersion FileName="file.dll" FileVersion="1.5.252.x" Type="ActualFilename">sys/bin</IQFileVersion>
	/// </summary>
	public class IQ
	{
		/// <summary>
		/// Number of successfull comparisons.
		/// </summary>
		public int SuccessCount
		{
			// Counts come straight from the manifest file object, so they reflect the last Process
			// call and are zero before any run.
			get {return m_IQManifestFile.CompareSuccess;}
		}
		/// <summary>
		/// Number of unsuccessfull comparisons.
		/// </summary>
		public int FailureCount
		{
			get {return m_IQManifestFile.CompareFailure;}
		}
		
		/// <summary>
		/// One manifest object lives for the life of this IQ, so Load replaces its state and the
		/// counters follow it.
		/// </summary>
		private IQManifestFile m_IQManifestFile; 

		/// <summary>
		/// Constructor for the IQ installation qualification tool.
		/// </summary>
		public IQ()
		{
			m_IQManifestFile = new IQManifestFile();
		}

		/// <summary>
		/// This function receives a reference to a XmlNode, and it's main purpose is to
		/// read in IQ manifest, process it, and return the output from comparison in the
		/// XmlDocument reference that was provided.
		/// </summary>
		/// <param name="sQualificationManifestFile">Name of the IQ manifest file.</param>
		/// <param name="xmlReport">Empty XmlDocument object to receive comparison reports.</param>
		/// <returns>true if the qualifications has processed succesfully.</returns>
		public bool ProcessIQManifest(string sQualificationManifestFile, XmlDocument xmlReport)
		{
			bool bResult = false;
			
			// Any failure, including the IQException thrown by Load, Process or the report, is
			// wrapped again as UnableToQuerySystemInformation, so callers see that message on the
			// outer exception.
			try
			{
				// call qualifiers on our collection
				if (Load(sQualificationManifestFile))
				{
					// Process runs only when Load reports success; a false Load skips both
					// processing and the report and returns false.
					bResult = Process();

					// The report is written even when Process returns false, so a failed
					// qualification still leaves details in xmlReport.
					if (null != xmlReport)
					{
						// what ever the result, we should always get a report, even if the
						// process has failed.
						QualificationReport(xmlReport);
					}
				}
			}
			catch (Exception ex)
			{
				// An unhandled exception was thrown during the qualification process, throw it
				// back up to the calling function, throwing an ApplicationException with proper message.
				throw new IQException(ex, IQExceptionMessages.Strings.UnableToQuerySystemInformation);
			}
			
			return bResult;
		}


		/// <summary>
		/// Opens a specified IQ manifest.
		/// </summary>
		/// <param name="sQualificationManifestFile">Name of the IQ Manifest file.</param>
		/// <returns>True if the IQ manifest has been opened succssfully.</returns>
		public bool Load(string sQualificationManifestFile)
		{
			bool bResult = false;
			try
			{
				// Exceptions from reading the file are wrapped with the file name; a plain false
				// return is passed through unchanged.
				bResult = m_IQManifestFile.Load(sQualificationManifestFile);
			}
			catch (Exception ex)
			{
				// if an exception has been thrown, that means that either specified file
				// name does not exist, or it does not contains valid manifest. We cannot
				// continue with the qualification, thus an aplication is thrown.
				throw new IQException(ex, IQExceptionMessages.Strings.QualifyManifestLoadFailure, sQualificationManifestFile);
			}
			
			return bResult;
		}
	

		/// <summary>
		/// Process the IQ manifest, performing requested operations and comparing
		/// the results to the expected.
		/// </summary>
		/// <returns>The result of processing the manifest.</returns>
		bool Process()
		{
			bool bResult = false;

			try
			{
				bResult = m_IQManifestFile.Process();
			}
			catch (Exception ex)
			{
				// An unhandled exception was thrown during the qualification process, throw it
				// back up to the calling function, throwing an ApplicationException with proper message.
				throw new IQException(ex, IQExceptionMessages.Strings.UnableToQuerySystemInformation);				
			}

			return bResult;
		}
		

		/// <summary>
		/// Passes the provided XmlDocument object to the manifest node, so
		/// it can dump it's report details to the specified document.
		/// </summary>
		/// <param name="xmlReport">XmlDocument object which will contain report details.</param>
		/// <returns>True if the XmlDocument object received a report.</returns>
		private bool QualificationReport(XmlDocument xmlReport)
		{
			bool bResult = false;
			
			try
			{
				bResult = m_IQManifestFile.QualificationReport(xmlReport);
			}
			catch (Exception ex)
			{
				// An unhandled exception was thrown during the qualification process, throw it
				// back up to the calling function, throwing an ApplicationException with proper message.
				throw new IQException(ex, IQExceptionMessages.Strings.UnableToGenerateXML);				
			}

			return bResult;
		}


		/// <summary>
		/// Utility method that will return the IQManifest version accoring to an xml attribute.
		/// </summary>
		/// <param name="strFileName">Iq Manifest document to get the version number from.</param>
		/// <returns>The version number of the IQManifest</returns>
		public XmlNode GetIQManifestVersion(string strFileName)
		{
			XmlNode nodeVersion = null;
			try
			{
				// Exceptions here are wrapped as UnableToGenerateXML.
				nodeVersion = m_IQManifestFile.GetIQManifestVersion(strFileName);
			}
			catch (Exception ex)
			{
				// An unhandled exception was thrown during installation qualification process, throw it back
				throw new IQException(ex, IQExceptionMessages.Strings.UnableToGenerateXML);				
			}
			// Throws NullReferenceException if the manifest yields no node; the result is null
			// when the node has no version attribute.
			nodeVersion = nodeVersion.Attributes["version"];
			return nodeVersion;
		}

		/// <summary>
		/// Utility method to find the Deployment Manifest file name. It will only get the name, not the path.
		/// </summary>
		/// <returns>The default deployment manifest file name</returns>
		public string GetDeploymentManifestFileName()
		{
			//The app must set the name before this will return anything valid
            if(LanlaNex.Platform.Configuration.Application.HasNameBeenSet)
            {
				// BinDirectory is joined by plain concatenation, so it must already end with a
				// separator for the path to be valid.
				return LanlaNex.Platform.Configuration.Application.BinDirectory + GetDefaultDeploymentManifestFileName();
			}
			// Null means the application name has not been set yet; callers must check before
			// using the path.
			return null;
		}

		/// <summary>
		/// Utility method that will return the deployment manifest file name.
		/// </summary>
		/// <returns>The default deployment manifest file name.</returns>
		public string GetDefaultDeploymentManifestFileName()
		{
			// Bare file name only; GetDeploymentManifestFileName prefixes the bin directory.
			return "DeploymentManifest.xml";
		}

		/// <summary>
		/// Utility method to find the default IQ Manifest file name.
		/// </summary>
		/// <returns>The default IQ manifest file name.</returns>
		public string GetDefaultIQManifestFileName()
		{
			return "IQManifest.xml";
		}
	} // end of IQ class
}
