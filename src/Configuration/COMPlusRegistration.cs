using System.IO;
using System.EnterpriseServices; 
using System.Diagnostics;
using LanlaNex.Platform.Utility;
using LanlaNex.Platform.Configuration;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	///  Handles the Registration of Component (Assembly)
	/// </summary>
	#region class COMPlusRegistration
	public class COMPlusRegistration
	{
		/// <summary>
		/// Set once the reference count for this file version has been raised or a new config entry
		/// created; never cleared by this class.
		/// </summary>
		private bool referenceCountIncremented;
		/// <summary>
		/// Set only when RegisterComponent actually installed the assembly into COM+, that is when
		/// no entry existed for this file version.
		/// </summary>
		private bool componentRegistered;

		#region Constructor
		public COMPlusRegistration()
		{
		}
		#endregion

		#region "RegistrationHelper Class"

		RegistrationHelper registrationHelper = new RegistrationHelper();
		 

		#endregion "RegistrationHelper Class"

		#region "Public Property"

		public bool ComponentRegistered
		{
			get
			{  
				return componentRegistered;
			}
		}
		
		
		public bool ReferenceCountIncremented
		{
			get  
			{ 
				return referenceCountIncremented;
			}
		}
				

		#endregion "Public Property"

		#region "Public Methods"

		/// <summary>
		/// Registration is keyed by file name plus file version. An entry with references only gains
		/// one; otherwise the assembly is installed and then a new entry, or one at zero, is created.
		/// Returns the reference count after the change. A missing file throws ConfigurationException.
		/// </summary>
		public int RegisterComponent(string filePath)
		{
			//validate string input
			ParameterValidator.VerifyString(filePath);

			//get version of component
			string fileVersion ;
			FileInfo fileInfoObj;
			
			ComPlusRegistrationConfiguration registrationConfig;

			if (File.Exists(filePath)) 
			{
				fileVersion = FileVersionInfo.GetVersionInfo(filePath).FileVersion;
				fileInfoObj = new FileInfo(filePath);

				registrationConfig = new ComPlusRegistrationConfiguration(fileInfoObj.Name , fileVersion);

				if (registrationConfig.DoesVersionExist() && registrationConfig.ReferenceCount > 0) 
				{
					//increment reference count in data base. 
					registrationConfig.IncrementReferenceCount();
					referenceCountIncremented = true;
				}
				else  
				{
					//Register DLL only when entry is created in config file.

					string application = null;

					// The same null variable is passed for both application name and type library,
					// so COM+ finds or creates the target application from the assembly's own
					// attributes.
					registrationHelper.InstallAssembly(filePath , ref application , ref application, InstallationFlags.FindOrCreateTargetApplication );
					componentRegistered = true;

					// The config entry is written after the COM+ install, so a failed install
					// leaves no reference behind.
					registrationConfig.CreateEntry(); 
					referenceCountIncremented = true;
				}

				return registrationConfig.ReferenceCount;
			}
			else 
			{
				throw new ConfigurationException(ConfigurationExceptionMessages.Strings.FileNotFoundForRegistration, new object[] {filePath});
			}
		}


		/// <summary>
		/// A missing file is ignored silently, unlike RegisterComponent, which throws.
		/// </summary>
		public void DecrementReferenceCount(string filePath)
		{
			//validate string input
			ParameterValidator.VerifyString(filePath);
			
			if (File.Exists(filePath)) 
			{
				string fileVersion = FileVersionInfo.GetVersionInfo(filePath).FileVersion;
				FileInfo fileInfoObj = new FileInfo(filePath);

				ComPlusRegistrationConfiguration registrationConfig = new ComPlusRegistrationConfiguration(fileInfoObj.Name , fileVersion);

				registrationConfig.DecrementReferenceCount();
			}
		}
		#region UnregisterComponent
		/// <summary>
		/// Uninstalls with no check of the path or the reference count and leaves the config entry
		/// untouched.
		/// </summary>
		public void UnregisterComponent(string filePath)
		{
			registrationHelper.UninstallAssembly(filePath , null);
		}
		#endregion

		#region UnregisterComponent

		/// <summary>
		/// With UseReferenceCount the component is removed only when the last reference goes.
		/// ForceRemoval uninstalls and drops the config entry whatever the count. A missing file
		/// does nothing.
		/// </summary>
		public void UnregisterComponent(string filePath , ComPlusUnRegistrationOptions unRegistrationOptions)
		{
			//validate string input
			ParameterValidator.VerifyString(filePath);

			if (File.Exists(filePath)) 
			{
				string fileVersion = FileVersionInfo.GetVersionInfo(filePath).FileVersion;
				FileInfo fileInfoObj = new FileInfo(filePath);

				ComPlusRegistrationConfiguration registrationConfig = new ComPlusRegistrationConfiguration(fileInfoObj.Name , fileVersion);

				//Get the config file data
				if (registrationConfig.DoesVersionExist())
				{ 
					// Last reference: uninstall first, then bring the count down to zero. The
					// entry stays in config with a count of zero, unless removal is forced.
					if (registrationConfig.ReferenceCount == 1) 
					{ 
						string application = null;
						registrationHelper.UninstallAssembly(filePath , application);
						registrationConfig.DecrementReferenceCount();			
						if (unRegistrationOptions == ComPlusUnRegistrationOptions.ForceRemoval)
						{
							registrationConfig.RemoveRegistrationFromConfig();
						}
					}
					else if (registrationConfig.ReferenceCount > 1) 
					{
						registrationConfig.DecrementReferenceCount();
						if (unRegistrationOptions == ComPlusUnRegistrationOptions.ForceRemoval)
						{
							registrationHelper.UninstallAssembly(filePath , null);
							registrationConfig.RemoveRegistrationFromConfig();
						}
					}
					else if (registrationConfig.ReferenceCount == 0) 
					{
						if (unRegistrationOptions == ComPlusUnRegistrationOptions.UseReferenceCount)
						{
							throw new ConfigurationException(ConfigurationExceptionMessages.Strings.CantUninstallRefCountZero);
						}
						else
						{
							registrationHelper.UninstallAssembly(filePath , null);
							registrationConfig.RemoveRegistrationFromConfig();
						}
					}
				}
				else
				{
					// No entry exists for this exact file version, so reference counting cannot
					// account for it.
					if (unRegistrationOptions == ComPlusUnRegistrationOptions.UseReferenceCount)
					{
						throw new ConfigurationException(ConfigurationExceptionMessages.Strings.CannotUnRegisterDLLWithDifferentVersion , new object[] {filePath , fileVersion});	
					}
					else
					{
						registrationHelper.UninstallAssembly(filePath , null);
					}
				}

			}
		}
		#endregion "UnregisterComponent"
		#endregion "Public Methods"

		#region "EnumUse"

		public enum ComPlusUnRegistrationOptions
		{
			UseReferenceCount ,
			ForceRemoval
		}
		#endregion "EnumUse"
	}
	#endregion
}
