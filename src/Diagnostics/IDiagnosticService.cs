/*
 * Declares the diagnostic service: one read-only diagnostic manager and three ways to get a logger
 * manager.
 */
using System;
using System.Xml.Serialization;

namespace LanlaNex.Platform.Diagnostics
{
	[XmlRoot("DiagnosticManager",IsNullable=false,Namespace="urn:www.lanlanex.com/Platform/Diagnostic/DiagnosticService/1.0")]
	[XmlType("DiagnosticManager",Namespace="urn:www.lanlanex.com/Platform/Diagnostic/DiagnosticService/1.0")]
	public interface IDiagnosticService
	{
		IDiagnosticManager DiagnosticManager
		{
			get;
		}

		ILoggerMgr GetLoggerMgr();
		/// <summary>
		/// Overloads pick a logger manager by type or by string name.
		/// </summary>
		ILoggerMgr GetLoggerMgr(System.Type type);
		ILoggerMgr GetLoggerMgr(String loggerName);
	}
}
