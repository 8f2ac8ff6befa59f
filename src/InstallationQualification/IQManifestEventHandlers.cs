using System;

namespace LanlaNex.Platform.InstallationQualification
{
	#region Event Delegate Declarations

	/// <summary>
	/// Delegate type for events passing strings.
	/// </summary>
	/// <param name="sender">The object raising the event.</param>
	/// <param name="e">The arguments used when raising the event.</param>
	/// <remarks>
	/// IQManifestFile subclass authors can write event handlers with this to allow users
	/// of their classes to get strings when a value is interpreted from an xml element.  See
	/// IQManifestWorkingManifestFile and IQManifestTestMatrixFile for examples.  This
	/// delegate is for general use and it is possible authors may want to implement more 
	/// specialized types of event handlers.
	/// </remarks>
	public delegate void IQManifestFileEventHandler(object sender, 
		IQManifestFileEventArgs e);

	/// <summary>
	/// Delegate type for events passing files.
	/// </summary>
	/// <param name="sender">The object raising the event.</param>
	/// <param name="e">The arguments used when raising the event.</param>
	/// <remarks>
	/// IQManifestFile subclass authors can write event handlers with this to allow users
	/// of their classes to get values by reading or writing a file.  See
	/// IQManifestWorkingManifestFile and IQManifestTestMatrixFile for examples.  This
	/// delegate is for general use and it is possible authors may want to implement more 
	/// specialized types of event handlers.
	/// </remarks>
	public delegate void IQManifestFileFileEventHandler(object sender, 
		IQManifestFileFileEventArgs e);

	/// <summary>
	/// Delegate type for events passing Xml elements.
	/// </summary>
	/// <param name="sender">The object raising the event.</param>
	/// <param name="e">The arguments used when raising the event.</param>
	/// <remarks>
	/// IQManifestFile subclass authors can write event handlers with this to allow users
	/// of their classes to get Xml elements that have values to set.  See
	/// IQManifestWorkingManifestFile and IQManifestTestMatrixFile for examples.  This
	/// delegate is for general use and it is possible authors may want to implement more 
	/// specialized types of event handlers.
	/// </remarks>
	public delegate void IQManifestFileXmlElementEventHandler(object sender,
		IQManifestFileXmlElementEventArgs e);

	/// <summary>
	/// Delegate type for events passing Xml elements and requiring as output the
	/// XmlWriter to use.
	/// </summary>
	/// <param name="sender">The object raising the event.</param>
	/// <param name="e">The arguments used when raising the event.</param>
	/// <remarks>
	/// IQManifestFile subclass authors can write event handlers with this to allow users
	/// of their classes to get an XmlWriter to write output to instead of allowing the
	/// object to determine the output file (or .NET data type such as a stream, string, 
	/// XmlElement, etc.).  See IQManifestWorkingManifestFile and IQManifestTestMatrixFile 
	/// for examples.  This delegate is for general use and it is possible authors may want 
	/// to implement more specialized types of event handlers.
	/// </remarks>
	public delegate void IQManifestFileXmlWriterEventHandler(object sender,
		IQManifestFileXmlWriterEventArgs e);

	#endregion //Event Delegate Declarations
}
