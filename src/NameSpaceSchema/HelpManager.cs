
namespace LanlaNex.Platform.NameSpaceSchema
{
	/// <summary>
    /// The LanlaNex XML Schema Help Management Schema name represents a group of 
    /// logically-related textual information about a nameSpace.
	/// </summary>
	public class HelpManager : SchemaTypeName
	{
        //Schema Name
        public const string Name = "urn:www.lanlanex.com/Platform/Help";
        
        /// <summary>
        /// Appended to Name, so HelpNameSpace equals NameSpace and GetNameSpace; change all three
        /// together.
        /// </summary>
        public const string NSVersion = "/1.0";
        
        private const string HelpName = "/Help";

        //Namespace
        public const string NameSpace = "urn:www.lanlanex.com/Platform/Help/1.0";
        
        //Module
        public const string Module = "Help";
        
        //Concept Names
        public const string HelpConceptName = "Help";
        public const string HelpAssignmentConceptName = "HelpAssignment";
        
        //Namespaces for Help schemes
        public const string HelpNameSpace = HelpManager.Name + HelpManager.NSVersion;
 	    /// <summary>
 	    /// These namespaces are written out in full rather than built from Name, so a change to
 	    /// Name does not reach them.
 	    /// </summary>
 	    public const string HelpAssignmentNameSpace = "urn:www.lanlanex.com/Platform/HelpAssignment/1.0";
  	    public const string HelpManagerNameSpace = "urn:www.lanlanex.com/Platform/HelpManager/1.0";
	    public const string HelpAssignmentManagerNameSpace = "urn:www.lanlanex.com/Platform/HelpAssignmentManager/1.0";
		
		public HelpManager()
		{
		}
		
		/// <summary>
		/// A static field, not a const, so any caller can reassign it at run time.
		/// </summary>
		public static string GetNameSpace = "urn:www.lanlanex.com/Platform/Help/1.0";
    }
}
