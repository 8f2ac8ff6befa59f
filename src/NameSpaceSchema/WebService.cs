namespace LanlaNex.Platform.NameSpaceSchema
{
	/// <summary>
	/// Web service namespaces.
	/// </summary>
	public class WebService : SchemaTypeName
	{
		/// <summary>
		/// Namespace of the fault details common to all web services.
		/// </summary>
		public const string CommonWebServiceFaultNameSpace = BaseName + "/WebServices/Faults/1.0";
	}
}
