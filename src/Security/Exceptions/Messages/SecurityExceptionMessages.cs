#pragma warning disable 1591

namespace LanlaNex.Platform.Security.Exceptions.Messages {
    using System;
    using System.CodeDom.Compiler;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using LanlaNex.Platform.I18N;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [GeneratedCodeAttribute("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
    public class SecurityExceptionMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        ///   Serialized class for localization
        /// </summary>
        public enum Strings {
            AccessDenied,
            AccountManagerInvalidUpdateData,
            AccountMismatch,
            AccountPartMissing,
            AcquireLockRight,
            AddsNotAllowed,
            AdminLockRight,
            ApplicationSettingMissing,
            AppServerAssemblyNotFound,
            AttributeNotFound,
            AuditCSRFIDTokenMissingLogin,
            AuditCSRFIDTokenMissingNonLogin,
            AuthenticationFailed,
            BindingContextNotInXPath,
            CannotAssignNewToken,
            CanNotDeleteAccount,
            CannotReUseRecentlyUsedPassword,
            CertificateMustSupportSigning,
            ClientCertificateNotFound,
            ConfigurationError,
            ConfigurationNodeNotFound,
            ConfigurationReaderNotFound,
            CouldNotFindRightGrantIdKey,
            CouldNotFindTypeInAssembly,
            CredentialNotFound,
            CredentialRequired,
            CSRFIDInvalid,
            CSRFIDInvalidLogin,
            DeleteLockRight,
            DeletionsNotAllowed,
            EmptyLoginFields,
            EncryTokenKeyIdNotFoundInPolicyCacheFile,
            EntitiesRetrievedWereNull,
            ErrorUpdatingWithoutIDKey,
            ExpireLockRight,
            ExternalDataSetKeyNotFoundEventsCantBeFired,
            GenericDecryptException,
            IdentityDoesNotExist,
            IdentityNotActive,
            IdKeyNotSupported,
            InstanceNotCreated,
            InstanceNotImplementingInterface,
            InvalidAuthenticationType,
            InvalidCertificateMapping,
            InvalidContainerType,
            InvalidDomainMoniker,
            InvalidIdentityState,
            InvalidLogin,
            InvalidOrMissingSignature,
            InvalidSecurityDomainAssignment,
            InvalidSecurityTokenWSSecurity,
            InvalidSecurityTokenWSTrust,
            InvalidSession,
            InvalidStage,
            InvalidTokenIdentityType,
            InvalidTokenIssuer,
            InvalidUsernameToken,
            InvlidTokenExpirationDuration,
            KeyIdentifierMappingNotFound,
            LocalCertificateNotFoundInPersonalFolder,
            MinimumComplexityNotSatisfied,
            MissingAtLeastOneRight,
            MissingAuditContext,
            MissingConfigurationNode,
            MissingSigningKey,
            MissingTokenSigningCertificate,
            ModificationsNotAllowed,
            MultipleIssueForElementsNotSupported,
            MultipleMappings,
            MultipleTokenIdentitiesNotSupported,
            MustUseSecurityDomainNameKey,
            NoPrincipal,
            OnlyNamesAreSupported,
            PasswordChanged,
            PasswordChangedSuccessfully,
            PasswordConfirmationFailure,
            PasswordExpired,
            PasswordMustBeDifferent,
            PasswordNotChangable,
            PasswordRequiresReset,
            PasswordReset,
            PasswordTooShort,
            PipelineContextNotSet,
            PrincipalNotFoundOnSecurityToken,
            PrincipalPopulationMethodNotSupported,
            PrincipalSecurityPackageManagerUseNotFound,
            PropertyNotUpdatableOnlyExposedForSerialization,
            ReleaseLockRight,
            ReturnURLTampered,
            RevokeLockRight,
            RightNotGranted,
            SecurityNodeNotFound,
            SerializedTokenContainsNoElements,
            SessionDoesNotExist,
            SigTokenKeyIdNotFoundInPolicyCacheFile,
            SoapSecurityTrustFaultBadRequestMessage,
            SoapSecurityTrustFaultInvalidRequestSecurityToken,
            SoapSecurityTrustFaultUnsupportedRequestType,
            TokenExpired,
            TokenMissingConditions,
            TokenMissingIdentity,
            TokenNotRenewable,
            TooManyCredentials,
            UnableToDecrypt,
            UnableToRenew,
            UnexpectedType,
            UnsupportedTokenType,
            UserNameNotMatch,
            WebServiceUriNotFound,
            WindowsAccountPasswordHashed,
            XPathNotFound,
        }
        
        internal SecurityExceptionMessages() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanlaNex.Platform.Resources.SecurityException", typeof(SecurityException).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Access denied for user {0}.
        /// </summary>
        public static string AccessDenied {
            get {
                return ResourceManager.GetString("AccessDenied", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to AccountManager was passed invalid update data. Was either null, zero length, or some values were provided but not others. Data:{ 0}.
        /// </summary>
        public static string AccountManagerInvalidUpdateData {
            get {
                return ResourceManager.GetString("AccountManagerInvalidUpdateData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An account id can only be used to try to locate an account of the same type. 
        /// </summary>
        public static string AccountMismatch {
            get {
                return ResourceManager.GetString("AccountMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account must consist of at least the login and security domain. 
        /// </summary>
        public static string AccountPartMissing {
            get {
                return ResourceManager.GetString("AccountPartMissing", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to AcquireLockRight.
        /// </summary>
        public static string AcquireLockRight {
            get {
                return ResourceManager.GetString("AcquireLockRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Additions are not allowed..
        /// </summary>
        public static string AddsNotAllowed {
            get {
                return ResourceManager.GetString("AddsNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AdminLockRight.
        /// </summary>
        public static string AdminLockRight {
            get {
                return ResourceManager.GetString("AdminLockRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Required configuration application setting "{0}" was not found..
        /// </summary>
        public static string ApplicationSettingMissing {
            get {
                return ResourceManager.GetString("ApplicationSettingMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find the class '{0}' in the assembly '{1}'..
        /// </summary>
        public static string AppServerAssemblyNotFound {
            get {
                return ResourceManager.GetString("AppServerAssemblyNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute {0} not found on type {1}..
        /// </summary>
        public static string AttributeNotFound {
            get {
                return ResourceManager.GetString("AttributeNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A CSRftoken should be present in the login attribute..
        /// </summary>
        public static string AuditCSRFIDTokenMissingLogin {
            get {
                return ResourceManager.GetString("AuditCSRFIDTokenMissingLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A CSRftoken should be present in the URL..
        /// </summary>
        public static string AuditCSRFIDTokenMissingNonLogin {
            get {
                return ResourceManager.GetString("AuditCSRFIDTokenMissingNonLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication failed..
        /// </summary>
        public static string AuthenticationFailed {
            get {
                return ResourceManager.GetString("AuthenticationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assertion does not contain binding context required for reference {0}.
        /// </summary>
        public static string BindingContextNotInXPath {
            get {
                return ResourceManager.GetString("BindingContextNotInXPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t assign a NewToken to the PipelineContext, NewToken {0} is already assigned..
        /// </summary>
        public static string CannotAssignNewToken {
            get {
                return ResourceManager.GetString("CannotAssignNewToken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not delete account {0}..
        /// </summary>
        public static string CanNotDeleteAccount {
            get {
                return ResourceManager.GetString("CanNotDeleteAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected password has been recently used. Select another password..
        /// </summary>
        public static string CannotReUseRecentlyUsedPassword {
            get {
                return ResourceManager.GetString("CannotReUseRecentlyUsedPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only certificates which are marked as required for signing are supported for signing currently..
        /// </summary>
        public static string CertificateMustSupportSigning {
            get {
                return ResourceManager.GetString("CertificateMustSupportSigning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No client Certificate found in personal folder that maps to certificate {0}.
        /// </summary>
        public static string ClientCertificateNotFound {
            get {
                return ResourceManager.GetString("ClientCertificateNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration Error. {0}.
        /// </summary>
        public static string ConfigurationError {
            get {
                return ResourceManager.GetString("ConfigurationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration node not found. Node is: {0}.
        /// </summary>
        public static string ConfigurationNodeNotFound {
            get {
                return ResourceManager.GetString("ConfigurationNodeNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find IConfigurationReader interface on object..
        /// </summary>
        public static string ConfigurationReaderNotFound {
            get {
                return ResourceManager.GetString("ConfigurationReaderNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Could not find key "{0}" in the rights.xml file for class "{1}".
        /// </summary>
        public static string CouldNotFindRightGrantIdKey
        {
            get
            {
                return ResourceManager.GetString( "CouldNotFindRightGrantIdKey", resourceCulture );
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find type {0} in assembly {1}.
        /// </summary>
        public static string CouldNotFindTypeInAssembly {
            get {
                return ResourceManager.GetString("CouldNotFindTypeInAssembly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Credential or PersistedCookieToken provided, Credential required to proceed..
        /// </summary>
        public static string CredentialNotFound {
            get {
                return ResourceManager.GetString("CredentialNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Credential required to proceed..
        /// </summary>
        public static string CredentialRequired
        {
            get
            {
                return ResourceManager.GetString( "CredentialRequired", resourceCulture );
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSRF token is invalid..
        /// </summary>
        public static string CSRFIDInvalid {
            get {
                return ResourceManager.GetString("CSRFIDInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CSRF token in login request is invalid..
        /// </summary>
        public static string CSRFIDInvalidLogin {
            get {
                return ResourceManager.GetString("CSRFIDInvalidLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DeleteLockRight.
        /// </summary>
        public static string DeleteLockRight {
            get {
                return ResourceManager.GetString("DeleteLockRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deletions are not allowed..
        /// </summary>
        public static string DeletionsNotAllowed {
            get {
                return ResourceManager.GetString("DeletionsNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One of login or security domain was not provided, but both are required..
        /// </summary>
        public static string EmptyLoginFields {
            get {
                return ResourceManager.GetString("EmptyLoginFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Problem. Could not find encrypting token keyId in the policy cache file. TokenKeyId: {0}.
        /// </summary>
        public static string EncryTokenKeyIdNotFoundInPolicyCacheFile {
            get {
                return ResourceManager.GetString("EncryTokenKeyIdNotFoundInPolicyCacheFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The method call returned, but the entities retrieved were null..
        /// </summary>
        public static string EntitiesRetrievedWereNull {
            get {
                return ResourceManager.GetString("EntitiesRetrievedWereNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not update an instance without an id key of type {0}.
        /// </summary>
        public static string ErrorUpdatingWithoutIDKey {
            get {
                return ResourceManager.GetString("ErrorUpdatingWithoutIDKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExpireLockRight.
        /// </summary>
        public static string ExpireLockRight {
            get {
                return ResourceManager.GetString("ExpireLockRight", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to KeyId for external dataset was not found in the encryption keys service..
        /// </summary>
        public static string ExternalDataSetKeyNotFoundEventsCantBeFired
        {
            get
            {
                return ResourceManager.GetString( "ExternalDataSetKeyNotFoundEventsCantBeFired", resourceCulture );
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Generic decrypt exception..
        /// </summary>
        public static string GenericDecryptException {
            get {
                return ResourceManager.GetString("GenericDecryptException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Login or Identity provided does not exist in the backing store.  Login or Identity {0}.
        /// </summary>
        public static string IdentityDoesNotExist {
            get {
                return ResourceManager.GetString("IdentityDoesNotExist", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Identity is not active, can not access application..
        /// </summary>
        public static string IdentityNotActive
        {
            get
            {
                return ResourceManager.GetString( "IdentityNotActive", resourceCulture );
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Identifier type not supported for loading..
        /// </summary>
        public static string IdKeyNotSupported {
            get {
                return ResourceManager.GetString("IdKeyNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The instance of the type {0} could not be created..
        /// </summary>
        public static string InstanceNotCreated {
            get {
                return ResourceManager.GetString("InstanceNotCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instance created did not implement required interface..
        ///
        ///The instance is: {0}.
        ///
        ///Interface {1} is missing on class {2}..
        /// </summary>
        public static string InstanceNotImplementingInterface {
            get {
                return ResourceManager.GetString("InstanceNotImplementingInterface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authentication type was invalid and could not be used to authenticate this account..
        /// </summary>
        public static string InvalidAuthenticationType {
            get {
                return ResourceManager.GetString("InvalidAuthenticationType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Error in certificate mapping. User {0} can not be authenticated..
        /// </summary>
        public static string InvalidCertificateMapping
        {
            get
            {
                return ResourceManager.GetString( "InvalidCertificateMapping", resourceCulture );
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid container type encountered while loading the Windows principal..
        /// </summary>
        public static string InvalidContainerType {
            get {
                return ResourceManager.GetString("InvalidContainerType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain Moniker must be either All or Windows when in Kerberos mode..
        /// </summary>
        public static string InvalidDomainMoniker {
            get {
                return ResourceManager.GetString("InvalidDomainMoniker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The identity has an invalid state.  The state is: {0}.
        /// </summary>
        public static string InvalidIdentityState {
            get {
                return ResourceManager.GetString("InvalidIdentityState", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid login or bad password.
        /// </summary>
        public static string InvalidLogin
        {
            get
            {
                return ResourceManager.GetString( "InvalidLogin", resourceCulture );
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Signature on token missing or corrupted..
        /// </summary>
        public static string InvalidOrMissingSignature {
            get {
                return ResourceManager.GetString("InvalidOrMissingSignature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid security domain assignment of {0}.
        /// </summary>
        public static string InvalidSecurityDomainAssignment {
            get {
                return ResourceManager.GetString("InvalidSecurityDomainAssignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WS-Security token was invalid..
        /// </summary>
        public static string InvalidSecurityTokenWSSecurity {
            get {
                return ResourceManager.GetString("InvalidSecurityTokenWSSecurity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WS-Trust token was invalid..
        /// </summary>
        public static string InvalidSecurityTokenWSTrust {
            get {
                return ResourceManager.GetString("InvalidSecurityTokenWSTrust", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Session is invalid..
        /// </summary>
        public static string InvalidSession {
            get {
                return ResourceManager.GetString("InvalidSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid stage.
        /// </summary>
        public static string InvalidStage {
            get {
                return ResourceManager.GetString("InvalidStage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid token identity type of <paramref name="tokenIdentityType"/> {0}.
        /// </summary>
        public static string InvalidTokenIdentityType {
            get {
                return ResourceManager.GetString("InvalidTokenIdentityType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid token issuer..
        /// </summary>
        public static string InvalidTokenIssuer {
            get {
                return ResourceManager.GetString("InvalidTokenIssuer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing or invalid UsernameToken in SecurityToken headers..
        /// </summary>
        public static string InvalidUsernameToken {
            get {
                return ResourceManager.GetString("InvalidUsernameToken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actually idle seconds &lt; MaxIdleSeconds but actually lifetime is NOT &lt; MaxLifetimeSeconds, the security token configuration is invalid..
        /// </summary>
        public static string InvlidTokenExpirationDuration {
            get {
                return ResourceManager.GetString("InvlidTokenExpirationDuration", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mapping for network account &quot;{0}&quot; not found in certificate mappings..
        /// </summary>
        public static string KeyIdentifierMappingNotFound
        {
            get
            {
                return ResourceManager.GetString( "KeyIdentifierMappingNotFound", resourceCulture );
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to LocalCertificate not found in the personal folder. Please use the GUI to load the certificate in the personal folder. KeyIdentifer: {0}.
        /// </summary>
        public static string LocalCertificateNotFoundInPersonalFolder {
            get {
                return ResourceManager.GetString("LocalCertificateNotFoundInPersonalFolder", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Password does not meet password complexity for account {0}..
        /// </summary>
        public static string MinimumComplexityNotSatisfied {
            get {
                return ResourceManager.GetString("MinimumComplexityNotSatisfied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account represented by &quot;{0}&quot;, is missing at least one required right; Identity {1}.
        /// </summary>
        public static string MissingAtLeastOneRight {
            get {
                return ResourceManager.GetString("MissingAtLeastOneRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thread.CurrentThread.Items does not contain a AppDataCoreContext or SessionDataCoreContext value..
        /// </summary>
        public static string MissingAuditContext {
            get {
                return ResourceManager.GetString("MissingAuditContext", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Configuration node is missing. Node is: {0}.
        /// </summary>
        public static string MissingConfigurationNode
        {
            get
            {
                return ResourceManager.GetString( "MissingConfigurationNode", resourceCulture );
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing signing key in security token received..
        /// </summary>
        public static string MissingSigningKey {
            get {
                return ResourceManager.GetString("MissingSigningKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to no Certificate found in secure keystore for key identifier {0}.
        /// </summary>
        public static string MissingTokenSigningCertificate {
            get {
                return ResourceManager.GetString("MissingTokenSigningCertificate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modifications are not allowed..
        /// </summary>
        public static string ModificationsNotAllowed {
            get {
                return ResourceManager.GetString("ModificationsNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple wsa:To values for an &lt;IssueFor&gt; element are not currently supported..
        /// </summary>
        public static string MultipleIssueForElementsNotSupported {
            get {
                return ResourceManager.GetString("MultipleIssueForElementsNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple certificate mappings found for {0} and {1}.
        /// </summary>
        public static string MultipleMappings {
            get {
                return ResourceManager.GetString("MultipleMappings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token includes multiple token identities of type {0} and {1} and is not supported..
        /// </summary>
        public static string MultipleTokenIdentitiesNotSupported {
            get {
                return ResourceManager.GetString("MultipleTokenIdentitiesNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MustUseSecurityDomainNameKey.
        /// </summary>
        public static string MustUseSecurityDomainNameKey {
            get {
                return ResourceManager.GetString("MustUseSecurityDomainNameKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not create WindowsPrincipal, NT Account: {0}.
        /// </summary>
        public static string NoPrincipal {
            get {
                return ResourceManager.GetString("NoPrincipal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only names are supported for loading groups, identifer was: {0}.
        /// </summary>
        public static string OnlyNamesAreSupported {
            get {
                return ResourceManager.GetString("OnlyNamesAreSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PasswordChanged.
        /// </summary>
        public static string PasswordChanged {
            get {
                return ResourceManager.GetString("PasswordChanged", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Password changed successfully..
        /// </summary>
        public static string PasswordChangedSuccessfully
        {
            get
            {
                return ResourceManager.GetString( "PasswordChangedSuccessfully", resourceCulture );
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There was an error changing the password..
        /// </summary>
        public static string PasswordConfirmationFailure {
            get {
                return ResourceManager.GetString("PasswordConfirmationFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password has expired for account {0}..
        /// </summary>
        public static string PasswordExpired {
            get {
                return ResourceManager.GetString("PasswordExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New password must be different than the current password..
        /// </summary>
        public static string PasswordMustBeDifferent {
            get {
                return ResourceManager.GetString("PasswordMustBeDifferent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password can&apos;t be changed..
        /// </summary>
        public static string PasswordNotChangable {
            get {
                return ResourceManager.GetString("PasswordNotChangable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password reset is required for account {0}..
        /// </summary>
        public static string PasswordRequiresReset {
            get {
                return ResourceManager.GetString("PasswordRequiresReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password has been reset..
        /// </summary>
        public static string PasswordReset {
            get {
                return ResourceManager.GetString("PasswordReset", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Password is to short for identity {0}..
        /// </summary>
        public static string PasswordTooShort
        {
            get
            {
                return ResourceManager.GetString( "PasswordTooShort", resourceCulture );
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pipeline context has not been set in the method PipelineContext.GetPriorToken -- try PipelineContext.SetPriorToken before calling this method..
        /// </summary>
        public static string PipelineContextNotSet {
            get {
                return ResourceManager.GetString("PipelineContextNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to locate Principal using subjectId in SecurityToken..
        /// </summary>
        public static string PrincipalNotFoundOnSecurityToken {
            get {
                return ResourceManager.GetString("PrincipalNotFoundOnSecurityToken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Principal population method type of {0} is not supported.
        /// </summary>
        public static string PrincipalPopulationMethodNotSupported {
            get {
                return ResourceManager.GetString("PrincipalPopulationMethodNotSupported", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Couldn&apos;t locate requested PrincipalSecurityPackageManager usedIn type of: {0}.
        /// </summary>
        public static string PrincipalSecurityPackageManagerUseNotFound
        {
            get
            {
                return ResourceManager.GetString( "PrincipalSecurityPackageManagerUseNotFound", resourceCulture );
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Property is not updatable. Information is only exposed to support serialization..
        /// </summary>
        public static string PropertyNotUpdatableOnlyExposedForSerialization {
            get {
                return ResourceManager.GetString("PropertyNotUpdatableOnlyExposedForSerialization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReleaseLockRight.
        /// </summary>
        public static string ReleaseLockRight {
            get {
                return ResourceManager.GetString("ReleaseLockRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return URL was tampered with while logging in..
        /// </summary>
        public static string ReturnURLTampered {
            get {
                return ResourceManager.GetString("ReturnURLTampered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RevokeLockRight.
        /// </summary>
        public static string RevokeLockRight {
            get {
                return ResourceManager.GetString("RevokeLockRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identity {0} has not been granted the right {1}.
        /// </summary>
        public static string RightNotGranted {
            get {
                return ResourceManager.GetString("RightNotGranted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Required configuration security node was not found..
        /// </summary>
        public static string SecurityNodeNotFound {
            get {
                return ResourceManager.GetString("SecurityNodeNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Problem. No elements were written to the serialized token..
        /// </summary>
        public static string SerializedTokenContainsNoElements {
            get {
                return ResourceManager.GetString("SerializedTokenContainsNoElements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Session does not exist..
        /// </summary>
        public static string SessionDoesNotExist {
            get {
                return ResourceManager.GetString("SessionDoesNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Problem. Could not find signing token keyId in the policy cache file. TokenKeyId: {0}.
        /// </summary>
        public static string SigTokenKeyIdNotFoundInPolicyCacheFile {
            get {
                return ResourceManager.GetString("SigTokenKeyIdNotFoundInPolicyCacheFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to process a call to Security Token Service using the supplied information.  The supplied information does not conform to the SOAP protocol. Please supply a proper SOAP message..
        /// </summary>
        public static string SoapSecurityTrustFaultBadRequestMessage {
            get {
                return ResourceManager.GetString("SoapSecurityTrustFaultBadRequestMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to process a call to Security Token Service using the supplied information.  The supplied information does not contain a valid RequestSecurityToken element..
        /// </summary>
        public static string SoapSecurityTrustFaultInvalidRequestSecurityToken {
            get {
                return ResourceManager.GetString("SoapSecurityTrustFaultInvalidRequestSecurityToken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to process a call to Security Token Service using the supplied information.  The supplied information specifies a request type of {0} that is not supported by this service..
        /// </summary>
        public static string SoapSecurityTrustFaultUnsupportedRequestType {
            get {
                return ResourceManager.GetString("SoapSecurityTrustFaultUnsupportedRequestType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Security token has expired..
        /// </summary>
        public static string TokenExpired {
            get {
                return ResourceManager.GetString("TokenExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Security token passed in does not contain conditions. Can&apos;t perform action..
        /// </summary>
        public static string TokenMissingConditions {
            get {
                return ResourceManager.GetString("TokenMissingConditions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token does not contain an identity..
        /// </summary>
        public static string TokenMissingIdentity {
            get {
                return ResourceManager.GetString("TokenMissingIdentity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token is not renewable..
        /// </summary>
        public static string TokenNotRenewable {
            get {
                return ResourceManager.GetString("TokenNotRenewable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Too many credentials found.
        /// </summary>
        public static string TooManyCredentials {
            get {
                return ResourceManager.GetString("TooManyCredentials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to decrypt the symetric key in the security token..
        /// </summary>
        public static string UnableToDecrypt {
            get {
                return ResourceManager.GetString("UnableToDecrypt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to renew token. Reason: {0}.
        /// </summary>
        public static string UnableToRenew {
            get {
                return ResourceManager.GetString("UnableToRenew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected type, type is: {0}.
        /// </summary>
        public static string UnexpectedType {
            get {
                return ResourceManager.GetString("UnexpectedType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unsupported token type of &quot;{0}&quot;.
        /// </summary>
        public static string UnsupportedTokenType {
            get {
                return ResourceManager.GetString("UnsupportedTokenType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token UserName does not match supplied login name..
        /// </summary>
        public static string UserNameNotMatch {
            get {
                return ResourceManager.GetString("UserNameNotMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not locate web service uri in security token..
        /// </summary>
        public static string WebServiceUriNotFound {
            get {
                return ResourceManager.GetString("WebServiceUriNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Windows Account is hashed and can not be used.  Can not process login..
        /// </summary>
        public static string WindowsAccountPasswordHashed
        {
            get
            {
                return ResourceManager.GetString( "WindowsAccountPasswordHashed", resourceCulture );
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Access denied for user {0}.
        /// </summary>
        public static string AccessDeniedFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                AccessDenied,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Required configuration application setting &quot;{0}&quot; was not found..
        /// </summary>
        public static string ApplicationSettingMissingFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                ApplicationSettingMissing,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find the class &apos;{0}&apos; in the assembly &apos;{1}&apos;..
        /// </summary>
        public static string AppServerAssemblyNotFoundFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                AppServerAssemblyNotFound,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attribute {0} not found on type {1}..
        /// </summary>
        public static string AttributeNotFoundFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                AttributeNotFound,
                new object[] { arg0 } );
        }

        /// <summary>
        ///   Looks up a localized string similar to Assertion does not contain binding context required for reference &quot;{0}&quot;.
        /// </summary>
        public static string BindingContextNotInXPathFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                BindingContextNotInXPath,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No client Certificate found in personal folder that maps to certificate &quot;{0}&quot;.
        /// </summary>
        public static string ClientCertificateNotFoundFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                ClientCertificateNotFound,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuration node not found. Node is: {0}.
        /// </summary>
        public static string ConfigurationNodeNotFoundFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                ConfigurationNodeNotFound,
                new object[] { arg0 } );
        }

        /// <summary>
        ///   Looks up a localized string similar to Could not find key &quot;{0}&quot; in the rights.xml file for class &quot;{1}&quot;.
        /// </summary>
        public static string CouldNotFindRightGrantIdKeyFormat(  object arg0,  object arg1 ) {
            return string.Format(
                resourceCulture,
                CouldNotFindRightGrantIdKey,
                new object[] { arg0, arg1 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find type {0} in assembly {1}.
        /// </summary>
        public static string CouldNotFindTypeInAssemblyFormat(  object arg0,  object arg1 ) {
            return string.Format(
                resourceCulture,
                CouldNotFindTypeInAssembly,
                new object[] { arg0, arg1 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can not update an instance without an id key of type &quot;{0}&quot;.
        /// </summary>
        public static string ErrorUpdatingWithoutIDKeyFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                ErrorUpdatingWithoutIDKey,
                new object[] { arg0 } );
        }

        /// <summary>
        ///   Looks up a localized string similar to The Login or Identity provided does not exist in the backing store.  Login or Identity &quot;{0}&quot;.
        /// </summary>
        public static string IdentityDoesNotExistFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                IdentityDoesNotExist,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The instance of the type {0} could not be created..
        /// </summary>
        public static string InstanceNotCreatedFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                InstanceNotCreated,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instance created did not implement required interface..
        ///
        ///The instance is: {0}.
        ///
        ///Interface {1} is missing on class {2}..
        /// </summary>
        public static string InstanceNotImplementingInterfaceFormat(  object arg0,  object arg1,  object arg2 ) {
            return string.Format(
                resourceCulture,
                InstanceNotImplementingInterface,
                new object[] { arg0, arg1, arg2 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The identity has an invalid state.  The state is: {0}.
        /// </summary>
        public static string InvalidIdentityStateFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                InvalidIdentityState,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid security domain assignment of &quot;{0}&quot;.
        /// </summary>
        public static string InvalidSecurityDomainAssignmentFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                InvalidSecurityDomainAssignment,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Session is invalid..
        /// </summary>
        public static string InvalidSessionFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                InvalidSession,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid token identity type of &lt;paramref name=&quot;tokenIdentityType&quot;/&gt; {0}.
        /// </summary>
        public static string InvalidTokenIdentityTypeFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                InvalidTokenIdentityType,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapping for network account &quot;{0}&quot; not found in certificate mappings..
        /// </summary>
        public static string KeyIdentifierMappingNotFoundFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                KeyIdentifierMappingNotFound,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LocalCertificate not found in the personal folder. Please use the GUI to load the certificate in the personal folder. KeyIdentifer: {0}.
        /// </summary>
        public static string LocalCertificateNotFoundInPersonalFolderFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                LocalCertificateNotFoundInPersonalFolder,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password does not meet password complexity for account {0}..
        /// </summary>
        public static string MinimumComplexityNotSatisfiedFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                MinimumComplexityNotSatisfied,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account represented by &quot;{0}&quot;, is missing at least one required right; Identity {1}.
        /// </summary>
        public static string MissingAtLeastOneRightFormat(  object arg0,  object arg1 ) {
            return string.Format(
                resourceCulture,
                MissingAtLeastOneRight,
                new object[] { arg0, arg1 } );
        }

        /// <summary>
        ///   Looks up a localized string similar to Configuration node is missing. Node is: {0}.
        /// </summary>
        public static string MissingConfigurationNodeFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                MissingConfigurationNode,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple certificate mappings found for {0} and {1}.
        /// </summary>
        public static string MultipleMappingsFormat(  object arg0,  object arg1 ) {
            return string.Format(
                resourceCulture,
                MultipleMappings,
                new object[] { arg0, arg1 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token includes multiple token identities of type {0} and {1} and is not supported..
        /// </summary>
        public static string MultipleTokenIdentitiesNotSupportedFormat(  object arg0,  object arg1 ) {
            return string.Format(
                resourceCulture,
                MultipleTokenIdentitiesNotSupported,
                new object[] { arg0, arg1 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password is to short for identity {0}..
        /// </summary>
        public static string PasswordTooShortFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                PasswordTooShort,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Principal population method type of {0} is not supported.
        /// </summary>
        public static string PrincipalPopulationMethodNotSupportedFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                PrincipalPopulationMethodNotSupported,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identity &quot;{0}&quot; has not been granted the right &quot;{1}&quot;.
        /// </summary>
        public static string RightNotGrantedFormat(  object arg0,  object arg1 ) {
            return string.Format(
                resourceCulture,
                RightNotGranted,
                new object[] { arg0, arg1 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to process a call to Security Token Service using the supplied information.  The supplied information specifies a request type of {0} that is not supported by this service..
        /// </summary>
        public static string SoapSecurityTrustFaultUnsupportedRequestTypeFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                SoapSecurityTrustFaultUnsupportedRequestType,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected type, type is: {0}.
        /// </summary>
        public static string UnexpectedTypeFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                UnexpectedType,
                new object[] { arg0 } );
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unsupported token type of &quot;{0}&quot;.
        /// </summary>
        public static string UnsupportedTokenTypeFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                UnsupportedTokenType,
                new object[] { arg0 } );
        }

        /// <summary>
        ///   Looks up a localized string similar to Could not locate web service uri in security token..
        /// </summary>
        public static string WebServiceUriNotFoundFormat(  object arg0 ) {
            return string.Format(
                resourceCulture,
                WebServiceUriNotFound,
                new object[] { arg0 } );
        }

        /// <summary>
        ///   Will take a serialized ResourceString from SerializeString and return a formatted translated
        ///   string.
        /// </summary>
        /// <param name="resource">
        ///     Serialzed ResourceString.
        /// </param>
        /// <param name="culture">
        ///     The culture that we
        ///     want to retrieve the localized string for.
        /// </param>
        /// <returns>
        ///     Formatted localized string.
        /// </returns>
        public static string DeserializeString(
                string resource, CultureInfo culture )
        {
            XmlSerializer serializer =
                new XmlSerializer(
                    typeof(ResourceString<SecurityExceptionMessages.Strings>));

            using (StringReader reader = new StringReader(resource)) {
                ResourceString<SecurityExceptionMessages.Strings> resourceString =
                    (ResourceString<SecurityExceptionMessages.Strings>)serializer.Deserialize(
                            reader);

                return FormatString(
                        resourceString.Item,
                        culture,
                        resourceString.Arguments);
            }
        }

        /// <summary>
        ///   Looks up the localized string for the resource and formats it with the args.
        /// </summary>
        /// <param name="resource">
        ///   The resource to localize.
        /// </param>
        /// <param name="culture">
        ///   The culture to use; when null the class culture is used.
        /// </param>
        /// <param name="args">
        ///   The args for the format method.
        /// </param>
        /// <returns>
        ///   Formatted localized string.
        /// </returns>
        public static string FormatString(
                Strings resource, CultureInfo culture, params object[] args)
        {
            CultureInfo realCulture = resourceCulture;

            try {
                if (culture != null) {
                    realCulture = culture;
                }

                return String.Format(
                        realCulture,
                        ResourceManager.GetString(resource.ToString(), realCulture),
                        args);
            }
            catch (FormatException) {
                return ResourceManager.GetString(resource.ToString(), realCulture);
            }
            catch (Exception) {
                return String.Format(
                        realCulture,
                        "Failed to load resource {0}",
                        resource.ToString());
            }
        }

        /// <summary>
        ///   Serialzies the class into the format required to pass to <see 
        ///   cref="DeserializeString" />.  Caller should then pass the string through
        ///   the Localization Explorer utility to get the localized version. 
        /// </summary>
        /// <param name="resource">
        ///   The resource to localize.
        /// </param>
        /// <param name="args">
        ///   The args for the format method.
        /// </param>
        /// <returns>
        ///   The string ready to be handed to DeserializeString below.
        /// </returns>
        public static string SerializeString(
                Strings resource, params object[] args)
        {
            // Create our resource string to be serialized.
            ResourceString<SecurityExceptionMessages.Strings> resString =
                    new ResourceString<SecurityExceptionMessages.Strings>(
                            resource, args);

            // Serialize the resource string.
            XmlSerializer serializer =
                new XmlSerializer(
                    typeof(ResourceString<Strings>));

            using (StringWriter writer = new StringWriter()) {
                serializer.Serialize(writer, resString);
                
                return writer.ToString();
            }
        }

    }
}

#pragma warning restore 1591
