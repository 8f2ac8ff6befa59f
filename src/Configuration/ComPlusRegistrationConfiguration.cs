using System.Globalization;
using Microsoft.Win32;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// Keeps the COM+ registration reference count of one file version (COMPlusRegistration) in
	/// HKLM\Software\LanlaNex\Framework\COMPlus\&lt;file name&gt;, as a value named after the version.
	/// An entry whose count has gone down to zero still exists until it is removed.
	/// </summary>
	public class ComPlusRegistrationConfiguration
	{
		/// <summary>
		/// The 'COMPlus' registry key under LanlaNex\Framework
		/// </summary>
		public static string keyCOMPlus = "COMPlus";

		private string fileName;
		private string fileVersion;

		public ComPlusRegistrationConfiguration(string fileName, string fileVersion)
		{
			this.fileName = fileName;
			this.fileVersion = fileVersion;
		}

		/// <summary>
		/// The count stored for this file version, zero when there is no entry.
		/// </summary>
		public int ReferenceCount
		{
			get
			{
				object count = ReadCount();
				if (count == null)
				{
					return 0;
				}
				if (!(count is int) || (int)count < 0)
				{
					throw new ConfigurationException(ConfigurationExceptionMessages.Strings.RefCountCorrupt, fileName, fileVersion);
				}
				return (int)count;
			}
		}

		public bool DoesVersionExist()
		{
			return ReadCount() != null;
		}

		/// <summary>
		/// Creates the entry with its first reference.
		/// </summary>
		public void CreateEntry()
		{
			WriteCount(1);
		}

		public void IncrementReferenceCount()
		{
			WriteCount(ReferenceCount + 1);
		}

		public void DecrementReferenceCount()
		{
			int count = ReferenceCount;
			if (count == 0)
			{
				throw new ConfigurationException(ConfigurationExceptionMessages.Strings.CantUninstallRefCountZero);
			}
			WriteCount(count - 1);
		}

		public void RemoveRegistrationFromConfig()
		{
			if (!DoesVersionExist())
			{
				throw new ConfigurationException(ConfigurationExceptionMessages.Strings.COMPlusAssemblyAlreadyRemoved, fileName, fileVersion);
			}
			using (RegistryKey fileKey = OpenFileKey(true))
			{
				fileKey.DeleteValue(fileVersion);
			}
		}

		private object ReadCount()
		{
			using (RegistryKey fileKey = OpenFileKey(false))
			{
				return (fileKey == null) ? null : fileKey.GetValue(fileVersion);
			}
		}

		private void WriteCount(int count)
		{
			using (RegistryKey fileKey = OpenFileKey(true))
			{
				fileKey.SetValue(fileVersion, count, RegistryValueKind.DWord);
			}
		}

		/// <summary>
		/// Opens the file's key; for writing it is created with its parents when missing.
		/// </summary>
		private RegistryKey OpenFileKey(bool writable)
		{
			RegistryKey localMachine = Registry.LocalMachine.OpenSubKey("Software", writable);
			if (localMachine == null)
			{
				throw new ConfigurationException(ConfigurationExceptionMessages.Strings.RegistryCorruptSoftwareKeyMissing);
			}
			using (localMachine)
			{
				string registryKeyName = string.Format(CultureInfo.InvariantCulture, @"{0}\{1}\{2}", Config.LM_PF_Framework,
					keyCOMPlus, fileName);
				return writable ? localMachine.CreateSubKey(registryKeyName) : localMachine.OpenSubKey(registryKeyName);
			}
		}
	}
}
