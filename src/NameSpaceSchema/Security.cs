namespace LanlaNex.Platform.NameSpaceSchema
{
    using System;

    /// <summary>
    /// Holds the constant value that is needed for the platform security Schema
    /// This should be used in all places in the code, where a 
    /// reference to this Namespace is needed.
    /// </summary>
    public class Security : SchemaTypeName
    {
        /// <summary>
        /// Security NameSpace name.
        /// </summary>
        public const string Name = "urn:www.lanlanex.com/Platform/Security";

        /// <summary>
        /// NameSpace version currenly in use.
        /// </summary>
        public const string NSVersion = "/1.0";

        /// <summary>
        /// Authentication Schema namespace. This holds Authentication xsd related classes.
        /// </summary>
        public const string AuthenticationSchema = "urn:www.lanlanex.com/Platform/Security/Authentication/1.0";

        /// <summary>
        /// Authentication Schema namespace. This holds Authentication xsd related classes.
        /// </summary>
        public static readonly string GetAuthenticationSchema = AuthenticationSchema;

        /// <summary>
        /// AuthenticationIssueFor Schema namespace.
        /// </summary>
        public const string AuthenticationIssueForSchema = "urn:www.lanlanex.com/Platform/Security/Authentication/IssueFor/1.0";

        /// <summary>
        /// AuthenticationIssueFor Schema namespace.
        /// </summary>
        public static readonly string GetAuthenticationIssueForSchema = AuthenticationIssueForSchema;

        /// <summary>
        /// Authentication Schema namespace. This holds platform Security xsd related classes.
        /// </summary>
        public const string SecuritySchema = "urn:www.lanlanex.com/Platform/Security/1.0";

        /// <summary>
        /// Authentication Schema namespace. This holds platform Security xsd related classes.
        /// </summary>
        public static readonly string GetSecuritySchema = SecuritySchema;

        /// <summary>
        /// Security Attribute Schema namespace.
        /// </summary>
        public const string SecurityAttributeSchema = "urn:www.lanlanex.com/Platform/Security/Attribute/1.0";

        /// <summary>
        /// Security Attribute Schema namespace.
        /// </summary>
        public static readonly string GetSecurityAttributeSchema = SecurityAttributeSchema;

        /// <summary>
        /// Security Session Schema namespace.
        /// </summary>
        public const string SecuritySession = "urn:www.lanlanex.com/Platform/Security/Attribute/1.0";

        /// <summary>
        /// Security Session Schema namespace.
        /// </summary>
        public static readonly string GetSecuritySession = SecuritySession;
		
		#region Namespace Constants

        /// <summary>
        /// Which subsystem does the constant represent in the security manager. This is 
        /// used to ensure that we always use the same value when using constants in different places.
        /// </summary>
        public const string Module = @"Security";

        #region Manager and concepts

        /// <summary>
        /// Namespace for the Group Concept.	
        /// </summary>
        public const string GroupNameSpace = Name + @"/Group" + NSVersion;

        /// <summary>
        /// Name for the Group Concept.	
        /// </summary>
        public const string GroupConceptName = @"Group";

        /// <summary>
        /// Namespace for the Application Concept.	
        /// </summary>
        public const string ApplicationNameSpace = Name + @"/Application" + NSVersion;

        /// <summary>
        /// Name for the Application Concept.	
        /// </summary>
        public const string ApplicationConceptName = @"Application";

        /// <summary>
        /// Namespace for the Attribute Type Concept.	
        /// </summary>
        public const string AttributeTypeNameSpace = Name + @"/AttributeType" + NSVersion;

        /// <summary>
        /// Name for the Attribute Type Concept.	
        /// </summary>
        public const string AttributeTypeConceptName = @"AttributeType";

        /// <summary>
        /// Namespace for the Security Attribute Concept.	
        /// </summary>
        public const string SecurityAttributeNameSpace = Name + @"/SecurityAttribute" + NSVersion;

        /// <summary>
        /// Name for the Security Attribute Concept.	
        /// </summary>
        public const string SecurityAttributeConceptName = @"SecurityAttribute";

        /// <summary>
        /// Namespace for the Attribute Grant Concept.	
        /// </summary>
        public const string AttributeGrantNameSpace = Name + @"/AttributeGrant" + NSVersion;

        /// <summary>
        /// Name for the Attribute Grant Concept.	
        /// </summary>
        public const string AttributeGrantConceptName = @"AttributeGrant";

        /// <summary>
        /// Namespace for the Security Domain Moniker Concept.	
        /// </summary>
        public const string SecurityDomainMonikerNameSpace = Name + @"/SecurityDomainMoniker" + NSVersion;

        /// <summary>
        /// Name for the Security Domain Moniker Concept.	
        /// </summary>
        public const string SecurityDomainMonikerConceptName = @"SecurityDomainMoniker";

        /// <summary>
        /// Namespace for the Filter Item Concept.	
        /// </summary>
        public const string FilterItemNameSpace = Name + @"/FilterItem" + NSVersion;

        /// <summary>
        /// Name for the Filter Item Concept.	
        /// </summary>
        public const string FilterItemConceptName = @"FilterItem";

        /// <summary>
        /// Namespace for the Group Member Concept.	
        /// </summary>
        public const string GroupMemberNameSpace = Name + @"/GroupMember" + NSVersion;

        /// <summary>
        /// Name for the Group Member Concept.	
        /// </summary>
        public const string GroupMemberConceptName = @"GroupMember";

        /// <summary>
        /// Namespace for the Logical Property Concept.	
        /// </summary>
        public const string LogicalPropertyNameSpace = Name + @"/LogicalProperty" + NSVersion;

        /// <summary>
        /// Name for the Logical Property Concept.	
        /// </summary>
        public const string LogicalPropertyConceptName = @"LogicalProperty";

        /// <summary>
        /// Namespace for the Physical Property Concept.	
        /// </summary>
        public const string PhysicalPropertyNameSpace = Name + @"/PhysicalProperty" + NSVersion;

        /// <summary>
        /// Name for the Physical Property Concept.	
        /// </summary>
        public const string PhysicalPropertyConceptName = @"PhysicalProperty";

        /// <summary>
        /// Namespace for the Resource Grant Concept.	
        /// </summary>
        public const string ResourceGrantNameSpace = Name + @"/ResourceGrant" + NSVersion;

        /// <summary>
        /// Name for the Resource Grant Concept.	
        /// </summary>
        public const string ResourceGrantConceptName = @"ResourceGrant";

        /// <summary>
        /// Namespace for the Right Grant Concept.	
        /// </summary>
        public const string RightGrantNameSpace = Name + @"/RightGrant" + NSVersion;

        /// <summary>
        /// Name for the Right Grant Concept.	
        /// </summary>
        public const string RightGrantConceptName = @"RightGrant";

        /// <summary>
        /// Namespace for the Right Concept.	
        /// </summary>
        public const string RightNameSpace = Name + @"/Right" + NSVersion;

        /// <summary>
        /// Name for the Right Concept.	
        /// </summary>
        public const string RightConceptName = @"Right";

        /// <summary>
        /// Namespace for the Security Attribute Package Concept.	
        /// </summary>
        public const string SecurityAttributePackageNameSpace = Name + @"/SecurityAttributePackage" + NSVersion;

        /// <summary>
        /// Name for the Security Attribute Package Concept.	
        /// </summary>
        public const string SecurityAttributePackageConceptName = @"SecurityAttributePackage";

        /// <summary>
        /// Namespace for the Security Domain Concept.	
        /// </summary>
        public const string SecurityDomainNameSpace = Name + @"/SecurityDomain" + NSVersion;

        /// <summary>
        /// Name for the Security Domain Concept.	
        /// </summary>
        public const string SecurityDomainConceptName = @"SecurityDomain";

        /// <summary>
        /// Namespace for the Security Identity Package Concept.	
        /// </summary>
        public const string SecurityIdentityPackageNameSpace = Name + @"/SecurityIdentityPackage" + NSVersion;

        /// <summary>
        /// Name for the Security Identity Package Concept.	
        /// </summary>
        public const string SecurityIdentityPackageConceptName = @"SecurityIdentityPackage";

        /// <summary>
        /// Namespace for the Security Package Concept.	
        /// </summary>
        public const string SecurityPackageNameSpace = Name + @"/SecurityPackage" + NSVersion;

        /// <summary>
        /// Name for the Security Package Concept.	
        /// </summary>
        public const string SecurityPackageConceptName = @"SecurityPackage";

        /// <summary>
        /// Namespace for the Identity Concept.	
        /// </summary>
        public const string IdentityNameSpace = Name + @"/Identity" + NSVersion;

        /// <summary>
        /// Name for the Identity Concept.	
        /// </summary>
        public const string IdentityConceptName = @"Identity";

        /// <summary>
        /// Namespace for the Credential concept.	
        /// </summary>
        public const string CredentialNameSpace = Name + @"/Credential" + NSVersion;

        /// <summary>
        /// Name for the Credential Concept.	
        /// </summary>
        public const string CredentialConceptName = @"Credential";

        /// <summary>
        /// Namespace for the Standard Profile Information concept.	
        /// </summary>
        public const string StandardProfileNameSpace = Name + @"/StandardProperty" + NSVersion;

        /// <summary>
        /// Name for the Standard Profile information Concept.	
        /// </summary>
        public const string StandardPropertyConceptName = @"StandardProfile";

        /// <summary>
        /// Namespace for the Custom Profile Information concept.	
        /// </summary>
        public const string CustomProfilePropertyNameSpace = Name + @"/CustomProfileProperty" + NSVersion;

        /// <summary>
        /// Namespace for the Account concept.	
        /// </summary>
        public const string AccountNameSpace = Name + @"/Account" + NSVersion;

        /// <summary>
        /// Name for the Account Concept.	
        /// </summary>
        public const string AccountConceptName = @"Account";

        /// <summary>
        /// Namespace for the CustomProfileStringProperty concept.	
        /// </summary>
        public const string CustomProfileStringPropertyNameSpace = Name + @"/CustomProfileStringProperty" + NSVersion;

        /// <summary>
        /// Name for the CustomProfileStringProperty Concept.	
        /// </summary>
        public const string CustomProfileStringPropertyConceptName = @"CustomProfileStringProperty";

        /// <summary>
        /// Namespace for the CustomProfileStreamProperty concept.	
        /// </summary>
        public const string CustomProfileStreamPropertyNameSpace = Name + @"/CustomProfileStreamProperty" + NSVersion;

        /// <summary>
        /// Name for the CustomProfileStreamProperty Concept.	
        /// </summary>
        public const string CustomProfileStreamPropertyConceptName = @"CustomProfileStreamProperty";

        /// <summary>
        /// Namespace for the CustomProfilePropertyNameStringValuePair concept.	
        /// </summary>
        public const string CustomProfilePropertyNameStringValuePairNameSpace = Name + @"/CustomProfilePropertyNameStringValuePair" + NSVersion;

        /// <summary>
        /// Name for the CustomProfilePropertyNameStringValuePair Concept.	
        /// </summary>
        public const string CustomProfilePropertyNameStringValuePairConceptName = @"CustomProfilePropertyNameStringValuePair";

        /// <summary>
        /// Namespace for the Password Concept.	
        /// </summary>
        public const string PasswordNameSpace = Name + @"/Password" + NSVersion;

        /// <summary>
        /// Name for the AppSettings Concept.
        /// </summary>
        public const string AppSettingsConceptName = @"AppSettings";

        /// <summary>
        /// Name for the sessionSettings Concept.
        /// </summary>
        public const string SessionSettingsConceptName = @"SessionSettings";

        /// <summary>
        /// Namespace for the IdentityName Concept.	
        /// </summary>
        public const string IdentityNameNameSpace = Name + @"/IdentityName" + NSVersion;

        /// <summary>
        /// Namespace for the Principal Concept.	
        /// </summary>
        public const string PrincipalNameSpace = Name + @"/Principal" + NSVersion;

        /// <summary>
        /// Namespace for the PlatformEventFilter Concept.	
        /// </summary>
        public const string PlatformEventsFilterNameSpace = Name + @"/PlatformEventsFilter" + NSVersion;

        /// <summary>
        /// Namespace for the AuthenticationSettings Concept.
        /// </summary>
        public const string AuthenticationSettingsNameSpace = Name + @"/AuthenticationSettings" + NSVersion;

        #endregion

        #region Manager constants

        /// <summary>
        /// Namespace for the AuthenticationSettingsManager.
        /// </summary>
        public const string AuthenticationSettingsManagerNameSpace = Name + @"/AuthenticationSettingsManager" + NSVersion;

        /// <summary>
        /// Namespace for the AccountManager.
        /// </summary>
        public const string AccountManagerNameSpace = Name + @"/AccountManager" + NSVersion;

        /// <summary>
        /// Namespace for the IdentityManager.
        /// </summary>
        public const string IdentityManagerNameSpace = Name + @"/IdentityManager" + NSVersion;

        /// <summary>
        /// Namespace for the CredentialManager.
        /// </summary>
        public const string CredentialManagerNameSpace = Name + @"/CredentialManager" + NSVersion;

        /// <summary>
        /// Namespace for the StandardProfileManager.
        /// </summary>
        public const string StandardProfileManagerNameSpace = Name + @"/StandardProfileManager" + NSVersion;

        /// <summary>
        /// Namespace for the CustomProfilePropertyManager.
        /// </summary>
        public const string CustomProfilePropertyManagerNameSpace = Name + @"/CustomProfilePropertyManager" + NSVersion;

        /// <summary>
        /// Namespace for the RightManager.
        /// </summary>
        public const string RightManagerNameSpace = Name + @"/RightManager" + NSVersion;

        /// <summary>
        /// Namespace for the SecurityAttributeManager.
        /// </summary>
        public const string SecurityAttributeManagerNameSpace = Name + @"/SecurityAttributeManager" + NSVersion;

        /// <summary>
        /// Namespace for the GroupManager.
        /// </summary>
        public const string GroupManagerNameSpace = Name + @"/GroupManager" + NSVersion;

        /// <summary>
        /// Namespace for the SecurityDomainManager.
        /// </summary>
        public const string SecurityDomainManagerNameSpace = Name + @"/SecurityDomainManager" + NSVersion;

        /// <summary>
        /// Namespace for the RightGrantManager.
        /// </summary>
        public const string RightGrantManagerNameSpace = Name + @"/RightGrantManager" + NSVersion;

        /// <summary>
        /// Namespace for the AttributeGrant.
        /// </summary>
        public const string AttributeGrantManagerNameSpace = Name + @"/AttributeGrantManager" + NSVersion;

        /// <summary>
        /// Namespace for the GroupMemberManager.
        /// </summary>
        public const string GroupMemberManagerNameSpace = Name + @"/GroupMemberManager" + NSVersion;

        /// <summary>
        /// Namespace for the PrincipalManager.
        /// </summary>
        public const string PrincipalManagerNameSpace = Name + @"/Principal" + NSVersion;

        /// <summary>
        /// Namespace for the CredentialSettingsManager.
        /// </summary>
        public const string CredentialSettingsManagerNameSpace = Name + @"/CredentialSettingsManager" + NSVersion;

        /// <summary>
        /// Namespace for the SessionSettingsManager.
        /// </summary>
        public const string SessionSettingsManagerNameSpace = Name + @"/SessionSettingsManager" + NSVersion;

        /// <summary>
        /// Namespace for the ApplicationSettingsManager.
        /// </summary>
        public const string ApplicationSettingsManagerNameSpace = Name + @"/ApplicationSettingsManager" + NSVersion;

        /// <summary>
        /// Namespace for the PackageManager.
        /// </summary>
        public const string SecurityPackageManagerNameSpace = Name + @"/SecurityPackageManager" + NSVersion;

        #endregion

        #region Fault constants

        /// <summary>
        /// Security Faults Namespace.
        /// </summary>
        public const string FaultNameSpace = @"urn:www.lanlanex.com/Platform/Security/Faults/1.0";

        /// <summary>
        /// Authentication Faults Namespace.
        /// </summary>
        public const string AuthenticationFaultNameSpace = @"urn:www.lanlanex.com/Platform/Security/Authentication/Faults/1.0";

        #endregion

        #region Namespaces for schema types

        /// <summary>
        /// URN WebService schema
        /// </summary>
        public const string SecurityWebService = @"urn:www.lanlanex.com/Platform/WebServices/1.0";

        #endregion

        #endregion

    }
}
