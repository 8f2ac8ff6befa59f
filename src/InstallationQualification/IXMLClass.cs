using System;
using System.Xml;

namespace LanlaNex.Platform.InstallationQualification
{
	/// <summary>
	/// Summary description for IXMLClass.
	/// </summary>
	public interface IXmlClass
	{
		/// <summary>
		/// This method gets a representation of this instance in the format
		/// of an Xml document
		/// </summary>
		/// <param name="p_Writer"></param>
		void ToXml(XmlWriter p_Writer);

		/// <summary>
		/// This method gets the class's data members for this instance in the format
		/// of an Xml
		/// </summary>
		/// <param name="p_Element"></param>
		void FromXml(XmlElement p_Element);
	}

	#region Event Delegate Declarations

	/// <summary>
	/// Delegate type for events passing strings.
	/// </summary>
	/// <param name="sender">The object raising the event.</param>
	/// <param name="e">The arguments used when raising the event.</param>
	/// <remarks>
	/// IXmlClass subclass authors can write event handlers with this to allow users
	/// of their classes to get strings when a value is interpreted from an xml element.  See
	/// IQManifestWorkingManifestFile and IQManifestTestMatrixFile for examples.  This
	/// delegate is for general use and it is possible authors may want to implement more 
	/// specialized types of event handlers.
	/// </remarks>
	public delegate void XmlElementEventHandler(object sender, 
		XmlElementEventArgs e);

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
	public delegate void XmlWriterEventHandler(object sender,
		XmlWriterEventArgs e);

	#endregion //Event Delegate Declarations
}
