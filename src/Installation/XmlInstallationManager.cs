/*
 * Reads an XML installation manifest and runs pluggable installers from it. Install and Update
 * load and validate the manifest, then walk the children of Installations in document order. Each
 * child's element name is matched to the Component whose type attribute equals it, and that
 * entry's class and assembly create an IXmlInstaller. The child then supplies a stream, file path
 * or parameters to that installer. Download instead walks a Downloads section and records each
 * component into DownloadResults.xml. Every helper reads the document held in xmlDoc, which each
 * load replaces.
 */
namespace LanlaNex.Platform.Installation
{
	using System;
	using System.IO;
	using System.Text;
	using System.CodeDom;
	using System.Collections;
	using System.Globalization;
	using System.Xml;
	using LanlaNex.Platform.Installation.Installer.Messages;
	using LanlaNex.Platform.Installation.Installer.Exceptions.Messages;
	
	/// <summary>
	/// This Manager class manages all xml installation.
	/// </summary>
	public class XmlInstallationManager
	{
		/// <summary>
		/// XPath matching is case-sensitive, so manifests must use these names exactly;
		/// Root_Element names only the root written to DownloadResults.xml and is not checked when
		/// reading.
		/// </summary>
		const string Root_Element = "PlatformData";
		const string Install_Element = "Installations";
		const string Downloads_Element = "Downloads";
		const string Components_Element = "Components";
		const string Component_Element = "Component";
		const string Data_Element = "Data";
		const string Param_Element = "Parameters";

		const string Type_Attribute = "type";
		const string Class_Attribute = "class";
		const string Assembly_Attribute = "assembly";
		const string File_Attribute = "file";
		const string PassAs_Attribute = "passas";

		const string application = "";

		/// <summary>
		/// Set by LoadDocument or Download and read by GetComponentNode and GetDownloadsNode, which
		/// need it loaded first.
		/// </summary>
		XmlDocument xmlDoc;
		MessageConsole displayMsg;
		/// <summary>
		/// Folder of the manifest being installed; relative file attributes are resolved against it
		/// both when validating and when opening.
		/// </summary>
		string masterFileFolder;
		/// <summary>
		/// Held so CloseDocument can release the manifest file in Install's finally block.
		/// </summary>
		XmlTextReader reader;	


		private enum InstallType
		{
			Install,
			Update
		};


		/// <summary>
		/// Constructor of the XmlInstallationManager
		/// </summary>
		public XmlInstallationManager(MessageConsole lnoutput)
		{
			displayMsg = lnoutput;
		}


		/// <summary>
		/// Handle back played installer progress.
		/// </summary>
		/// <param name="installer">The installer reporting progress.</param>
		/// <param name="msg">The progress message.</param>
		public void InstallProgress(string installer, string msg)
		{
			// Handed to installers as an InstallingStatus delegate; installer "Db" reporting
			// "done" is shown as "Db:done".
			displayMsg(string.Format(CultureInfo.CurrentCulture, "{0}:{1}", installer, msg));
		}

		/// <summary>
		/// Install the system by extracting information in the xml file
		/// </summary>
		/// <param name="filePath"></param>
		public void Install(string filePath)
		{
			Install(filePath, InstallType.Install, false);
		}

		/// <summary>
		/// Install the system by extracting information in the xml file
		/// </summary>
		/// <param name="filePath"></param>
		public void Update(string filePath)
		{
			Install(filePath, InstallType.Update, false);
		}

		/// <summary>
		/// Download components based on the input xml file.
		/// </summary>
		/// <param name="installationFilePath"></param>
		public void Download(string installationFilePath)
		{
			this.xmlDoc = new XmlDocument();
			// Stops external resources such as DTDs being fetched while loading; this path does
			// not use LoadDocument, so no reader needs closing.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(installationFilePath);
			XmlNode node = xmlDoc.DocumentElement.SelectSingleNode(Downloads_Element);
			// Without a Downloads element nothing is written and no results file is created.
			if(node!=null)
			{
				// The relative name puts the results file in the process's current directory,
				// replacing any earlier one.
				XmlTextWriter writer = new XmlTextWriter("DownloadResults.xml", Encoding.UTF8);
				try
				{
					writer.Formatting = Formatting.Indented;
					writer.WriteStartDocument();
					writer.WriteStartElement(Root_Element);

					Hashtable references=new Hashtable();
					foreach(XmlNode componentNode in node)
					{
						if(componentNode is XmlComment)
							continue;

						// Every non-comment child must carry a file attribute, whose value becomes
						// the output location passed to the installer.
						XmlAttribute fileAttr = (XmlAttribute)componentNode.Attributes.GetNamedItem(File_Attribute);
						if(fileAttr!=null)
						{
							Download(writer, componentNode.Name, fileAttr.Value, references);
						}
						else
						{
							throw new InstallerException(InstallerExceptionMessages.Strings.FileAttrNotFoundInNode);
						}
					}

					writer.WriteEndElement();
					writer.WriteEndDocument();
					writer.Flush();
				}
				finally
				{
					if(writer!=null)
						writer.Close();
				}
			}
		}

		/// <summary>
		/// Download a component based on the input xml file.
		/// </summary>
		/// <param name="writer">The writer receiving the download results.</param>
		/// <param name="component">The component name.</param>
		/// <param name="outputFilePath">The output location for the download.</param>
		/// <param name="references">Shared references between installers.</param>
		void Download(XmlTextWriter writer, string component, string outputFilePath, Hashtable references)
		{
			// Per component the results hold a Components element with a copy of its Component
			// declaration, then a Downloads element with its parameters.
			writer.WriteStartElement(Components_Element);
			XmlNode compsNode = GetComponentNode(component);
			if(compsNode!=null)
				writer.WriteRaw(compsNode.OuterXml);
			writer.WriteEndElement();

			writer.WriteStartElement(Downloads_Element);
			IXmlInstaller installer = null;
			if(compsNode!=null)
				installer = GetInstaller(compsNode);
			if(installer!=null)
			{
				// GetDownloadsNode returns the first Downloads child with this name, so repeated
				// names all use the first entry.
				this.DownloadComponent(installer, GetDownloadsNode(component), writer, outputFilePath, references);
			}
			else
			{
				throw new InstallerException(InstallerExceptionMessages.Strings.NoSpecifiedComponent, component);
			}

			writer.WriteEndElement();
		}


		void Install(string filePath, InstallType type, bool includingAppConfig)
		{
			try
			{
				displayMsg(InstallationInstallerMessage.ProcessFileFormat(filePath));
				FileInfo inputFile = new FileInfo(filePath);

				// Must be set before validation, because ValidateInstallNode checks relative file
				// paths against this folder.
				this.masterFileFolder = inputFile.DirectoryName;
				this.LoadDocument(filePath);
				
				// Validate XMLDocument
				this.ValidateXmlDocument(this.xmlDoc.DocumentElement);	
									
				// Navigate nodes and install
				XmlNodeList installNodes = this.xmlDoc.DocumentElement.SelectSingleNode(Install_Element).ChildNodes;

				// One table is passed to every installer in this run, so earlier components can
				// leave references for later ones.
				Hashtable references=new Hashtable();

				foreach(XmlNode installNode in installNodes)
				{
					if(installNode.NodeType != XmlNodeType.Comment)
					{
						// Get CompNode/Installer/InstallNode
						IXmlInstaller installer = null;
						// For example, an install node Database needs a Component with
						// type="Database" under Components.
						XmlNode compsNode = GetComponentNode(installNode.Name);
						if(compsNode!=null)
						{
							installer = GetInstaller(compsNode);
						}
						else if(includingAppConfig)
						{
							// the component is not specified in the Xml file, get the default
							// one from application config file.
					
							installer = GetInstallerFromAppConfig(installNode.Name);
						}
		
						if(installer!=null)
						{
							InstallComponent(installer, installNode, type, references);
						}
					}
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Runs even when LoadDocument threw before the reader was assigned.
				this.CloseDocument();
			}
		}


		void InstallComponent(IXmlInstaller installer, XmlNode installNode, InstallType type, Hashtable references)
		{
			IDictionary dictParams = GetParameters(installNode);
			Stream source = null;

			// A missing file attribute is treated like an empty one; validation rejects an empty
			// value because the bare folder path is not an existing file.
			string fileName = installNode.Attributes[File_Attribute] == null ? string.Empty : installNode.Attributes[File_Attribute].Value;
            displayMsg(InstallationInstallerMessage.ProcessComponentFormat(installNode.Name));

			if(fileName!=string.Empty)
			{
				string file;
				if(!Path.IsPathRooted(fileName))
				{
					// With folder C:\setup and file db\a.xml on Windows this gives
					// C:\setup\db\a.xml; rooted paths are used unchanged.
					file = this.masterFileFolder + Path.DirectorySeparatorChar + fileName;
				}
				else
				{
					file = fileName;
				}

                displayMsg(InstallationInstallerMessage.ProcessFileFormat(file));
				// With a non-empty passas value the installer gets the path as a parameter under
				// that key and no stream is opened, so source stays null; Add throws if Parameters
				// already has that key.
				if(installNode.Attributes[PassAs_Attribute]!=null && installNode.Attributes[PassAs_Attribute].Value.Length>0)
				{
					if(dictParams == null)
						dictParams = new Hashtable();
					dictParams.Add(installNode.Attributes[PassAs_Attribute].Value, file);
				}
				else
				{
					source = File.OpenRead(file);
				}

			}
			else
			{
				XmlNode dataNode = installNode.SelectSingleNode(Data_Element);
				if(dataNode!=null)
				{
					// Only the inner XML of Data, not the Data element itself, is passed on as a
					// UTF-8 stream.
					source = new MemoryStream(Encoding.UTF8.GetBytes(dataNode.InnerXml));
				}
			}
			if(type == InstallType.Install)
			{
				installer.Install(source, dictParams, 
					new InstallingStatus(this.InstallProgress), ref references);
			}
			else // Update
			{
				installer.Update(source, dictParams, 
					new InstallingStatus(this.InstallProgress), references);
			}

			// Close input stream, ignoring any failure
			try
			{
				// The empty catch also absorbs the exception raised when source is null, as in the
				// passas case.
				source.Close();
			}
			catch(Exception)
			{
			}
		}


		void DownloadComponent(IXmlInstaller installer, XmlNode installNode, XmlTextWriter writer, string outputDir, Hashtable references)
		{
			IDictionary dictParams = GetParameters(installNode);
			// Every Parameters child is copied into the results file, while GetParameters reads
			// only the first into the dictionary.
			XmlNodeList outputParams = installNode.SelectNodes(Param_Element);
            string fileName = installNode.Attributes[File_Attribute] == null ? null : installNode.Attributes[File_Attribute].Value;

			writer.WriteStartElement(installNode.Name);
			if(fileName != null && fileName.Length != 0)
			{
				writer.WriteAttributeString(File_Attribute, fileName);
			}
			foreach(XmlNode node in outputParams)
			{
				writer.WriteRaw(node.OuterXml);
			}
			
			installer.Download(outputDir, dictParams, 
				new InstallingStatus(this.InstallProgress), references);

			writer.WriteEndElement();
		}

		
		IXmlInstaller GetInstaller(XmlNode componentNode)
		{
			// The type attribute must exist because GetComponentNode selected the node by it;
			// Download skips validation, so a missing class or assembly attribute fails here.
			string type = componentNode.Attributes[Type_Attribute].Value;
			string className = componentNode.Attributes[Class_Attribute].Value;
			string assemblyName = componentNode.Attributes[Assembly_Attribute].Value;

            return (IXmlInstaller)ClassFactory.CreateInstanceFromAssembly(application, type, assemblyName, className, false);
		}

		IXmlInstaller GetInstallerFromAppConfig(string componentName)
		{
			return (IXmlInstaller)ClassFactory.CreateInstance(application, componentName);
		}
		

		XmlNode GetComponentNode(string component)
		{
			// For component "Database" the query is Components/Component[@type='Database'],
			// evaluated from the document element and returning the first match.
			return xmlDoc.DocumentElement.SelectSingleNode(string.Format(CultureInfo.InvariantCulture, "{0}/{1}[@{2}='{3}']", 
                Components_Element, Component_Element, Type_Attribute, component));
		}

		XmlNode GetDownloadsNode(string componentName)
		{
			return xmlDoc.DocumentElement.SelectSingleNode(string.Format(CultureInfo.InvariantCulture, "{0}/{1}", 
                Downloads_Element, componentName));
		}

		IDictionary GetParameters(XmlNode installNode)
		{
			XmlNode paramRoot = installNode.SelectSingleNode(Param_Element);
			// Returns null rather than an empty dictionary; InstallComponent creates a table only
			// when passas needs one.
			if(paramRoot == null || !paramRoot.HasChildNodes){
				return null;
			}

			Hashtable parameters = new Hashtable();
			foreach(XmlNode node in paramRoot.ChildNodes)
			{
				// Each child's name is the key and its text the value; a repeated child name makes
				// Add throw.
				parameters.Add(node.Name, node.InnerText);
			}

			return parameters;
		}

		bool ValidateXmlDocument(XmlNode docNode)
		{
			bool isValid = true;

			XmlNode installsNode = docNode.SelectSingleNode(Install_Element);
			XmlNode componentNode = docNode.SelectSingleNode(Components_Element);
			// The method either returns true or throws, so a caller learns of invalid input only
			// through the exception.
			if(componentNode==null || installsNode==null) 
			{
				throw new Exception("install element or install element is not found.");
			}

			// Check installation is ended with component declaration
			XmlNodeList installationNodes = installsNode.ChildNodes;

			// Count includes comment nodes, so a list holding only comments passes this check and
			// installs nothing.
			if(installationNodes.Count != 0)
			{
				foreach(XmlNode installNode in installationNodes)
				{
					if(installNode.NodeType != XmlNodeType.Comment)
					{
						XmlNode compNode = this.GetComponentNode(installNode.Name);
						if(compNode==null)
						{
							throw new InstallerException(InstallerExceptionMessages.Strings.UnidentifiedComponent, installNode.Name);
						}
						this.ValidateComponentNode(compNode);
						this.ValidateInstallNode(installNode);
					}
				}
			}
			else
			{
				throw new Exception("No installation is listed. ");
			}

			return isValid;
		}

		void ValidateComponentNode(XmlNode node)
		{
			bool valid = true;

			// Needs at least three attributes with non-empty class and assembly; type is already
			// known to exist because the node was found by it.
			if(node.Attributes.Count<3)
			{
				valid = false;
			}
			if(node.Attributes[Class_Attribute] == null || node.Attributes[Class_Attribute].Value == string.Empty)
			{
				valid = false;
			}
			if(node.Attributes[Assembly_Attribute] == null || node.Attributes[Assembly_Attribute].Value == string.Empty)
			{
				valid = false;
			}

			if(!valid)
			{
				throw new InstallerException(InstallerExceptionMessages.Strings.InvalidXml, node.OuterXml);
			}
		}

		void ValidateInstallNode(XmlNode node)
		{
			// An install node needs a file attribute or an inline Data element, and a named file
			// must already exist, even when it is only passed by path through passas.
			if(node.Attributes[File_Attribute] == null)
			{
				if(node.SelectSingleNode(Data_Element) == null)
				{
					throw new InstallerException(InstallerExceptionMessages.Strings.UnspecifiedInputData, node.Name);
				}
			}
			else
			{
				string fileName = node.Attributes[File_Attribute].Value;
				// A relative file lies beside the manifest, as InstallComponent reads it.
				if(!File.Exists(Path.IsPathRooted(fileName) ? fileName : this.masterFileFolder + Path.DirectorySeparatorChar + fileName))
				{
					throw new InstallerException(InstallerExceptionMessages.Strings.FileNotExist, fileName);
				}
			}
		}


		void LoadDocument(string filePath)
		{
            xmlDoc = new XmlDocument();
            // A null XmlResolver stops external resources such as DTDs from being fetched while
            // the manifest loads.
            reader = new XmlTextReader(filePath);
            reader.XmlResolver = null;
            xmlDoc.Load(reader);
         }

		void CloseDocument()
		{
			if (this.reader != null)
				this.reader.Close();
		}
	}
}
