using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Reflection;
using System.IO;
using System.Security.Cryptography;
using System.Security.Principal;
using Microsoft.Win32;
using System.Text;
using LanlaNex.Platform.Diagnostics;
using LanlaNex.Platform.Exceptions;
using LanlaNex.Platform.Security;

namespace LanlaNex.Platform.Utility
{
	public class FileSystem
	{
		private static string exePath = Assembly.GetExecutingAssembly().CodeBase;
		public static readonly string exeDir = Directory.GetParent(new Uri(exePath).LocalPath).FullName;
		private static string tempDirectory = Path.Combine(exeDir, "temp");

		#region static methods
		public static string UniqueFileName()
		{
			// Path.GetTempFileName creates an empty file on disk, so each call leaves a real file
			// behind.
			return Path.GetTempFileName();
		}

		/// <summary>
		/// The source file is never changed. The result goes to a new temp file whose path is
		/// returned, and the caller owns that file. An empty findString makes string.Replace throw.
		/// </summary>
		public static string FileReplace(string filename, string findString, string replaceString)
		{
			string destFilename = UniqueFileName();

			StreamReader sr = new StreamReader(filename);
			string source = sr.ReadToEnd();
			sr.Close();

			string result = source.Replace(findString, replaceString);
			StreamWriter sw = new StreamWriter(destFilename);
			sw.Write(result);
			sw.Flush();
			sw.Close();
			return destFilename;
		}



		public static string BinaryReplace(string filename, string findString, object replaceValue)
		{
			//we are doing this to ensure the text is padded and won't corrupt the file
			//this methods replaces it with spaces
			string destFilename = UniqueFileName();

			FileStream fs = new FileStream(destFilename, FileMode.Create);
			BinaryWriter bw = new BinaryWriter(fs);

			byte[] findBytes = Encoding.Unicode.GetBytes(findString);
			// The replacement is left-padded to the length of findString. For example, "7"
			// replacing "{N}" becomes "  7", so both are 6 bytes in UTF-16 and the offsets after
			// each match stay the same.
			byte[] replaceBytes = Encoding.Unicode.GetBytes(replaceValue.ToString().PadLeft(findString.Length, ' '));
			//get binary version of strings

			FileStream fsource = new FileStream(filename, FileMode.Open);
			BinaryReader source = new BinaryReader(fsource, Encoding.UTF8);
			byte[] readBytes = Encoding.Unicode.GetBytes(findString);

			int count = 0;
			while (count < source.BaseStream.Length)
			{
				bool found = false;
				for (int i = 0; i < findBytes.Length && !found; i++)
				{
					if (count + i == source.BaseStream.Length || (readBytes[i] = source.ReadByte()) != findBytes[i])
					{
						// On a mismatch or at the end of the file, only the first byte read goes to
						// the output unchanged; the search starts again at the byte after it.
						bw.Write(readBytes[0]);
						source.BaseStream.Position = ++count;
						found = true;
					}
				}
				if (!found)
				{
					bw.Write(replaceBytes);
					count += findBytes.Length;
				}
			}
			source.Close();
			bw.Close();

			return destFilename;
		}



		/// <summary>
		/// Subfolders are copied only when recursive. When overwriteExisting is false, File.Copy
		/// throws on the first target file that already exists.
		/// </summary>
		public static void CopyFolder(string sourceFolderPath,
							  string targetFolderPath,
							  bool recursive,
							  bool overwriteExisting)
		{
			ParameterValidator.VerifyString(sourceFolderPath);
			ParameterValidator.VerifyString(targetFolderPath);

			if (!(Directory.Exists(sourceFolderPath) 
				&& Directory.Exists(targetFolderPath)))
			{
				throw new UtilityException(UtilityExceptionMessages.Strings.CANNOT_COPY_DIRECTORY,
					sourceFolderPath);
			}

			DirectoryInfo sourceDirectory = new DirectoryInfo(sourceFolderPath);
			if (recursive)
			{
				DirectoryInfo[] subFolders = sourceDirectory.GetDirectories();

				//Create the sub folders and then call this method recursively
				//to copy all the files in the sub folders
				foreach (DirectoryInfo subFolder in subFolders)
				{
					string targetSubFolderPath = Path.Combine(targetFolderPath, subFolder.Name);
					if (!Directory.Exists(targetSubFolderPath))
					{
						// The target subfolder must exist before the recursive call copies files
						// into it.
						Directory.CreateDirectory(targetSubFolderPath);
					}//End of if (!Directory.Exists(targetSubFolderPath))

					CopyFolder(subFolder.FullName,
						targetSubFolderPath,
						recursive,
						overwriteExisting);
				}//End of foreach (DirectoryInfo subFolder in subFolders)
			}//End of if (recursive)

			//Now copy the files in the current directory
			FileInfo[] filesInSourceDirectory = sourceDirectory.GetFiles();
			foreach (FileInfo fileToCopy in filesInSourceDirectory)
			{
				string targetFileName = Path.Combine(targetFolderPath, fileToCopy.Name);
				File.Copy(fileToCopy.FullName, targetFileName, overwriteExisting);
			}//End of foreach (FileInfo fileToCopy in filesInSourceDirectory)
		}//End of CopyFolder
		#endregion
	}
}
