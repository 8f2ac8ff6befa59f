using System.Xml.Serialization;

namespace LanlaNex.Platform.Diagnostics
{
    /// <summary>Interface defining a logging manager that takes LoggerData structures and logs them to the log file</summary>
    [XmlRoot("DiagnosticManager",IsNullable=false,Namespace="urn:www.lanlanex.com/Platform/Diagnostic/DiagnosticManager/1.0")]
	[XmlType("DiagnosticManager",Namespace="urn:www.lanlanex.com/Platform/Diagnostic/DiagnosticManager/1.0")]
	public interface IDiagnosticManager
	{

		/// <summary>
		/// Takes one LoggerData entry per call; the XML attributes above fix the element name and
		/// namespace, so renaming them breaks stored data.
		/// </summary>
		void LogEvents(LoggerData data);

	}
}
