using System;
using System.Collections;
using System.Xml.Serialization;
using LanlaNex.Platform.Utility;
using LanlaNex.Platform.NameSpaceSchema;


namespace LanlaNex.Platform.Diagnostics
{
    /// <summary>
    /// The XML root and type names are "DiagnosticManager" even though the class is
    /// DiagnosticService; serialized documents depend on these names and namespace.
    /// </summary>
    [XmlRoot("DiagnosticManager", Namespace = "urn:www.lanlanex.com/Platform/Diagnostic/DiagnosticService/1.0", IsNullable = false), XmlType("DiagnosticManager", Namespace = "urn:www.lanlanex.com/Platform/Diagnostic/DiagnosticService/1.0")]
    /// <MetaDataID>{cba24ae9-deb7-4025-9322-bdc20e526021}</MetaDataID>
    public class DiagnosticService : IDiagnosticService
    {
        DiagnosticManager diagnosticManager;
        /// <summary>
        /// Created once per instance and not read or written anywhere else in this class.
        /// </summary>
        Hashtable mapCounters;

        /// Constructor

        /// <MetaDataID>{d02c5989-4497-4dd4-be0f-a6db19b1b05d}</MetaDataID>
        public DiagnosticService()
        {
            mapCounters = new Hashtable();
        }

        /// <summary>
        /// Lazily created DiagnosticManager.
        /// </summary>
        /// 
        /// <value>
        /// IDiagnosticManager
        /// </value>
        /// 
        /// <MetaDataID>{e67c729f-7036-40ff-b34c-28e4e8f63168}</MetaDataID>
        public IDiagnosticManager DiagnosticManager
        {
            get
            {
                // No locking, so two threads on first access may each create a manager and one is
                // discarded.
                if (diagnosticManager == null)
                {
                    diagnosticManager = new DiagnosticManager();
                }
                return diagnosticManager;
            }
        }

        /// Returns a new logger that uses calling method to produce logger name

        /// <MetaDataID>{ce809b63-0a56-4919-8e17-6b64463c2f8e}</MetaDataID>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ILoggerMgr GetLoggerMgr()
        {
            // Each call returns a new LoggerMgr; callers should keep the instance instead of
            // calling this repeatedly.
            return new LoggerMgr(new System.Diagnostics.StackFrame(1).GetMethod().DeclaringType);
        }

        /// Returns a new logger that uses specified type name to produce logger name

        /// <MetaDataID>{ee29d24d-4754-46be-a185-f465f9f4d394}</MetaDataID>
        public ILoggerMgr GetLoggerMgr(Type type)
        {
            return new LoggerMgr(type);
        }

        /// Returns a new logger that uses specified string 

        /// <MetaDataID>{b092da87-8717-4d40-aea9-f8de6ef12bf0}</MetaDataID>
        public ILoggerMgr GetLoggerMgr(string loggerName)
        {
            return new LoggerMgr(loggerName);
        }
    }
}
