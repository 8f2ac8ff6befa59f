/*
 * Gathers the platform's namespace names as public string constants, one field per name, so code
 * can refer to a namespace through a field instead of repeating the literal. Because they are
 * const, each value is copied into every assembly that uses it when that assembly compiles, so a
 * changed value only reaches callers once they are rebuilt.
 */
namespace LanlaNex.Platform.Constants
{
	/// <summary>
	/// Holds nothing but constants, yet it is neither static nor given a private constructor, so
	/// the compiler-supplied public constructor still lets it be instantiated.
	/// </summary>
	public class NameSpace
	{
		/// <summary>
		/// Root name; every other value here begins with it followed by a dot.
		/// </summary>
		public const string LanlaNex = "LanlaNex";
		/// <summary>
		/// Field names follow the value with dots turned into underscores, so an entry for a
		/// namespace A.B.C would be named A_B_C; matching text against these values is exact,
		/// including case and any whitespace inside the quotes.
		/// </summary>
		public const string LanlaNex_Platform = "LanlaNex.Platform";
		public const string LanlaNex_Platform_AuditReport = "LanlaNex.Platform.AuditReport";
		public const string LanlaNex_Platform_Catalog = "LanlaNex.Platform.Catalog";
		public const string LanlaNex_Platform_Common = "LanlaNex.Platform.Common";
		public const string LanlaNex_Platform_Configuration = "LanlaNex.Platform.Configuration";
		public const string LanlaNex_Platform_DataSetManager = "LanlaNex.Platform.DataSetManager";
		public const string LanlaNex_Platform_Diagnostics = "LanlaNex.Platform.Diagnostics";
		public const string LanlaNex_Platform_Events = "LanlaNex.Platform.Events ";
		public const string LanlaNex_Platform_FeatureManager = "LanlaNex.Platform.FeatureManager";
		public const string LanlaNex_Platform_I18N = "LanlaNex.Platform.I18N";
		public const string LanlaNex_Platform_Installation = "LanlaNex.Platform.Installation";
		/// <summary>
		/// Nested names get one constant per level; this value and the Installation one above are
		/// separate literals, not built from each other.
		/// </summary>
		public const string LanlaNex_Platform_Installation_Installer = "LanlaNex.Platform.Installation.Installer";
		public const string LanlaNex_Platform_InstallationQualification = "LanlaNex.Platform.InstallationQualification";
		public const string LanlaNex_Platform_JobEventManager = "LanlaNex.Platform.JobEventManager";
		public const string LanlaNex_Platform_JobManager = "LanlaNex.Platform.JobManager";
		public const string LanlaNex_Platform_Jobs = "LanlaNex.Platform.Jobs";
		public const string LanlaNex_Platform_JobScheduler = "LanlaNex.Platform.JobScheduler";
		public const string LanlaNex_Platform_Locking = "LanlaNex.Platform.Locking";
		public const string LanlaNex_Platform_Moniker_LSIDManagement = "LanlaNex.Platform.Moniker.LSIDManagement ";
		public const string LanlaNex_Platform_Notification = "LanlaNex.Platform.Notification";
		public const string LanlaNex_Platform_ProcessManagement = "LanlaNex.Platform.ProcessManagement";
		public const string LanlaNex_Platform_ProcessManagement_WorkTeams = "LanlaNex.Platform.ProcessManagement.WorkTeams";
		public const string LanlaNex_Platform_Report = "LanlaNex.Platform.Report";
		public const string LanlaNex_Platform_Resources = "LanlaNex.Platform.Resources";
		public const string LanlaNex_Platform_ResourceStringManager = "LanlaNex.Platform.ResourceStringManager";
		public const string LanlaNex_Platform_Security = "LanlaNex.Platform.Security";
		public const string LanlaNex_Platform_Security_Authentication = "LanlaNex.Platform.Security.Authentication";
		public const string LanlaNex_Platform_Security_Client = "LanlaNex.Platform.Security.Client";
		public const string LanlaNex_Platform_Security_Crypto = "LanlaNex.Platform.Security.Crypto";
		public const string LanlaNex_Platform_Security_XmlInstallation = "LanlaNex.Platform.Security.XmlInstallation";
		public const string LanlaNex_Platform_Storage = "LanlaNex.Platform.Storage";
		public const string LanlaNex_Platform_Transaction_NonServiced = "LanlaNex.Platform.Transaction.NonServiced";
		public const string LanlaNex_Platform_Utility = "LanlaNex.Platform.Utility";
		public const string LanlaNex_Platform_Web = "LanlaNex.Platform.Web";
		public const string LanlaNex_Platform_wmiUtils = "LanlaNex.Platform.wmiUtils";
	}
}
