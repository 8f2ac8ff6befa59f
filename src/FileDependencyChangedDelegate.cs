using System.IO;

namespace LanlaNex.Platform
{
	/// <summary>
	/// Handles the change of a watched file.
	/// </summary>
	public delegate void FileDependencyChangedDelegate(object sender, FileSystemEventArgs e);
}
