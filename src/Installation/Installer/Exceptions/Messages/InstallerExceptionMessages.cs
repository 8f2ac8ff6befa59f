namespace LanlaNex.Platform.Installation.Installer.Exceptions.Messages {
    using System;
    using System.Resources;
    using System.Globalization;
    using System.ComponentModel;
    using LanlaNex.Platform.Exceptions;
    using LanlaNex.Platform.I18N;
    using System.IO;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
    public class InstallerExceptionMessages {
        
        private static ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        internal InstallerExceptionMessages() {
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    ResourceManager temp = new ResourceManager("LanlaNex.Platform.Resources.InstallerException", typeof(InstallerException).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public enum Strings {
            
            BusinessObjectTokenParemeterInvalid,
            
            ComponentNodeNotFound,
            
            CouldNotFindAccountInListUpdated,
            
            CouldNotFindAccountObjectForAccount,
            
            CouldNotFindBOToUpdateForEntity,
            
            CouldNotFindEntityManagerForBusinessObject,
            
            CouldNotFindIDKeyPropertyForBO,
            
            CouldNotFindNameAttr,
            
            CouldNotFindNameEntry,
            
            CouldNotFindNameKeyNode,
            
            CouldNotFindNameKeyValueInListOfObjectsUpdatedForXML,
            
            CouldNotFindNamespaceMapping,
            
            CouldNotFindTheBusinessObjectType,
            
            CouldNotFindTheType,
            
            CultureAttrNotFound,
            
            DataElementNotFound,
            
            DeSerializationErrorOnXML,
            
            DownloadFullPathNotSpecified,
            
            DownLoadPathNotSpecified,
            
            DownloadRequiresCultureArg,
            
            ErrorDeserializing,
            
            ErrorUpdatingMisMatchDoesListEntityExistAndNameKeys,
            
            ExpectedSysConfigAtFirstElement,
            
            FileAttrNotFoundInNode,
            
            FileNotExist,

            FileNotFound,
            
            GuidEntryNotFound,
            
            IncompleteAttribute,
            
            InvalidResourceXMLInstallData,
            
            InvalidXml,

            LSIDRefMustContainModulePathAndConceptName,
            
            MethodNotFound,
            
            MissingReqdParam,
            
            MusBeSpecifiedWithOption,
            
            MustBeSpecifiedTogether,
            
            MustBothBeSpecifiedWithOption,
            
            NameAttrNotFoundForNewGuid,
            
            NoSpecifiedComponent,

            NullOrEmptyCulture,
            
            OjbectNotCreated,
            
            ReqdAttrNotFoundInLangPackElement,
            
            String1,
            
            UnidentifiedComponent,

            UnspecifiedInputData,

            UpdateErrorEmptyName,
            
            UpdateErrorIdentityIdNotFound,
            
            UpdateErrorInvalidName,
            
            UpdateFailedNoInstallPackageNode,
            
            XMLError,
        }
        
        public static string BusinessObjectTokenParemeterInvalid {
            get {
                return ResourceManager.GetString("BusinessObjectTokenParemeterInvalid", resourceCulture);
            }
        }
        
        public static string ComponentNodeNotFound {
            get {
                return ResourceManager.GetString("ComponentNodeNotFound", resourceCulture);
            }
        }
        
        public static string CouldNotFindAccountInListUpdated {
            get {
                return ResourceManager.GetString("CouldNotFindAccountInListUpdated", resourceCulture);
            }
        }
        
        public static string CouldNotFindAccountObjectForAccount {
            get {
                return ResourceManager.GetString("CouldNotFindAccountObjectForAccount", resourceCulture);
            }
        }
        
        public static string CouldNotFindBOToUpdateForEntity {
            get {
                return ResourceManager.GetString("CouldNotFindBOToUpdateForEntity", resourceCulture);
            }
        }
        
        public static string CouldNotFindEntityManagerForBusinessObject {
            get {
                return ResourceManager.GetString("CouldNotFindEntityManagerForBusinessObject", resourceCulture);
            }
        }
        
        public static string CouldNotFindIDKeyPropertyForBO {
            get {
                return ResourceManager.GetString("CouldNotFindIDKeyPropertyForBO", resourceCulture);
            }
        }
        
        public static string CouldNotFindNameAttr {
            get {
                return ResourceManager.GetString("CouldNotFindNameAttr", resourceCulture);
            }
        }
        
        public static string CouldNotFindNameEntry {
            get {
                return ResourceManager.GetString("CouldNotFindNameEntry", resourceCulture);
            }
        }
        
        public static string CouldNotFindNameKeyNode {
            get {
                return ResourceManager.GetString("CouldNotFindNameKeyNode", resourceCulture);
            }
        }
        
        public static string CouldNotFindNameKeyValueInListOfObjectsUpdatedForXML {
            get {
                return ResourceManager.GetString("CouldNotFindNameKeyValueInListOfObjectsUpdatedForXML", resourceCulture);
            }
        }
        
        public static string CouldNotFindNamespaceMapping {
            get {
                return ResourceManager.GetString("CouldNotFindNamespaceMapping", resourceCulture);
            }
        }
        
        public static string CouldNotFindTheBusinessObjectType {
            get {
                return ResourceManager.GetString("CouldNotFindTheBusinessObjectType", resourceCulture);
            }
        }
        
        public static string CouldNotFindTheType {
            get {
                return ResourceManager.GetString("CouldNotFindTheType", resourceCulture);
            }
        }
        
        public static string CultureAttrNotFound {
            get {
                return ResourceManager.GetString("CultureAttrNotFound", resourceCulture);
            }
        }
        
        public static string DataElementNotFound {
            get {
                return ResourceManager.GetString("DataElementNotFound", resourceCulture);
            }
        }
        
        public static string DeSerializationErrorOnXML {
            get {
                return ResourceManager.GetString("DeSerializationErrorOnXML", resourceCulture);
            }
        }
        
        public static string DownloadFullPathNotSpecified {
            get {
                return ResourceManager.GetString("DownloadFullPathNotSpecified", resourceCulture);
            }
        }
        
        public static string DownLoadPathNotSpecified {
            get {
                return ResourceManager.GetString("DownLoadPathNotSpecified", resourceCulture);
            }
        }
        
        public static string DownloadRequiresCultureArg {
            get {
                return ResourceManager.GetString("DownloadRequiresCultureArg", resourceCulture);
            }
        }
        
        public static string ErrorDeserializing {
            get {
                return ResourceManager.GetString("ErrorDeserializing", resourceCulture);
            }
        }
        
        public static string ErrorUpdatingMisMatchDoesListEntityExistAndNameKeys {
            get {
                return ResourceManager.GetString("ErrorUpdatingMisMatchDoesListEntityExistAndNameKeys", resourceCulture);
            }
        }
        
        public static string ExpectedSysConfigAtFirstElement {
            get {
                return ResourceManager.GetString("ExpectedSysConfigAtFirstElement", resourceCulture);
            }
        }
        
        public static string FileAttrNotFoundInNode {
            get {
                return ResourceManager.GetString("FileAttrNotFoundInNode", resourceCulture);
            }
        }
        
        public static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        public static string GuidEntryNotFound {
            get {
                return ResourceManager.GetString("GuidEntryNotFound", resourceCulture);
            }
        }
        
        public static string IncompleteAttribute {
            get {
                return ResourceManager.GetString("IncompleteAttribute", resourceCulture);
            }
        }
        
        public static string InvalidResourceXMLInstallData {
            get {
                return ResourceManager.GetString("InvalidResourceXMLInstallData", resourceCulture);
            }
        }
        
        public static string LSIDRefMustContainModulePathAndConceptName {
            get {
                return ResourceManager.GetString("LSIDRefMustContainModulePathAndConceptName", resourceCulture);
            }
        }
        
        public static string MethodNotFound {
            get {
                return ResourceManager.GetString("MethodNotFound", resourceCulture);
            }
        }
        
        public static string MissingReqdParam {
            get {
                return ResourceManager.GetString("MissingReqdParam", resourceCulture);
            }
        }
        
        public static string MusBeSpecifiedWithOption {
            get {
                return ResourceManager.GetString("MusBeSpecifiedWithOption", resourceCulture);
            }
        }
        
        public static string MustBeSpecifiedTogether {
            get {
                return ResourceManager.GetString("MustBeSpecifiedTogether", resourceCulture);
            }
        }
        
        public static string MustBothBeSpecifiedWithOption {
            get {
                return ResourceManager.GetString("MustBothBeSpecifiedWithOption", resourceCulture);
            }
        }
        
        public static string NameAttrNotFoundForNewGuid {
            get {
                return ResourceManager.GetString("NameAttrNotFoundForNewGuid", resourceCulture);
            }
        }
        
        public static string NullOrEmptyCulture {
            get {
                return ResourceManager.GetString("NullOrEmptyCulture", resourceCulture);
            }
        }
        
        public static string OjbectNotCreated {
            get {
                return ResourceManager.GetString("OjbectNotCreated", resourceCulture);
            }
        }
        
        public static string ReqdAttrNotFoundInLangPackElement {
            get {
                return ResourceManager.GetString("ReqdAttrNotFoundInLangPackElement", resourceCulture);
            }
        }
        
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        public static string UpdateErrorEmptyName {
            get {
                return ResourceManager.GetString("UpdateErrorEmptyName", resourceCulture);
            }
        }
        
        public static string UpdateErrorIdentityIdNotFound {
            get {
                return ResourceManager.GetString("UpdateErrorIdentityIdNotFound", resourceCulture);
            }
        }
        
        public static string UpdateErrorInvalidName {
            get {
                return ResourceManager.GetString("UpdateErrorInvalidName", resourceCulture);
            }
        }
        
        public static string UpdateFailedNoInstallPackageNode {
            get {
                return ResourceManager.GetString("UpdateFailedNoInstallPackageNode", resourceCulture);
            }
        }
        
        public static string XMLError {
            get {
                return ResourceManager.GetString("XMLError", resourceCulture);
            }
        }
        
        public static string BusinessObjectTokenParemeterInvalidFormat(object arg0) {
            return string.Format(resourceCulture, BusinessObjectTokenParemeterInvalid, arg0);
        }
        
        public static string ComponentNodeNotFoundFormat(object arg0) {
            return string.Format(resourceCulture, ComponentNodeNotFound, arg0);
        }
        
        public static string CouldNotFindAccountInListUpdatedFormat(object arg0, object arg1) {
            return string.Format(resourceCulture, CouldNotFindAccountInListUpdated, arg0, 
                    arg1);
        }
        
        public static string CouldNotFindAccountObjectForAccountFormat(object arg0) {
            return string.Format(resourceCulture, CouldNotFindAccountObjectForAccount, arg0);
        }
        
        public static string CouldNotFindBOToUpdateForEntityFormat(object arg0, object arg1) {
            return string.Format(resourceCulture, CouldNotFindBOToUpdateForEntity, arg0, 
                    arg1);
        }
        
        public static string CouldNotFindEntityManagerForBusinessObjectFormat(object arg0) {
            return string.Format(resourceCulture, CouldNotFindEntityManagerForBusinessObject, arg0);
        }
        
        public static string CouldNotFindIDKeyPropertyForBOFormat(object arg0, object arg1) {
            return string.Format(resourceCulture, CouldNotFindIDKeyPropertyForBO, arg0, 
                    arg1);
        }
        
        public static string CouldNotFindNameAttrFormat(object arg0) {
            return string.Format(resourceCulture, CouldNotFindNameAttr, arg0);
        }
        
        public static string CouldNotFindNameEntryFormat(object arg0) {
            return string.Format(resourceCulture, CouldNotFindNameEntry, arg0);
        }
        
        public static string CouldNotFindNameKeyNodeFormat(object arg0) {
            return string.Format(resourceCulture, CouldNotFindNameKeyNode, arg0);
        }
        
        public static string CouldNotFindNameKeyValueInListOfObjectsUpdatedForXMLFormat(object arg0, object arg1) {
            return string.Format(resourceCulture, CouldNotFindNameKeyValueInListOfObjectsUpdatedForXML, 
                    arg0, arg1);
        }
        
        public static string CouldNotFindNamespaceMappingFormat(object arg0) {
            return string.Format(resourceCulture, CouldNotFindNamespaceMapping, arg0);
        }
        
        public static string CouldNotFindTheBusinessObjectTypeFormat(object arg0, object arg1) {
            return string.Format(resourceCulture, CouldNotFindTheBusinessObjectType, arg0, 
                    arg1);
        }
        
        public static string CouldNotFindTheTypeFormat(object arg0) {
            return string.Format(resourceCulture, CouldNotFindTheType, arg0);
        }
        
        public static string DataElementNotFoundFormat(object arg0) {
            return string.Format(resourceCulture, DataElementNotFound, arg0);
        }
        
        public static string DeSerializationErrorOnXMLFormat(object arg0, object arg1) {
            return string.Format(resourceCulture, DeSerializationErrorOnXML, arg0, arg1);
        }
        
        public static string FileAttrNotFoundInNodeFormat(object arg0) {
            return string.Format(resourceCulture, FileAttrNotFoundInNode, arg0);
        }
        
        public static string FileNotFoundFormat(object arg0) {
            return string.Format(resourceCulture, FileNotFound, arg0);
        }
        
        public static string GuidEntryNotFoundFormat(object arg0) {
            return string.Format(resourceCulture, GuidEntryNotFound, arg0);
        }
        
        public static string IncompleteAttributeFormat(object arg0) {
            return string.Format(resourceCulture, IncompleteAttribute, arg0);
        }
        
        public static string InvalidResourceXMLInstallDataFormat(object arg0) {
            return string.Format(resourceCulture, InvalidResourceXMLInstallData, arg0);
        }
        
        public static string LSIDRefMustContainModulePathAndConceptNameFormat(object arg0) {
            return string.Format(resourceCulture, LSIDRefMustContainModulePathAndConceptName, 
                    arg0);
        }
        
        public static string MethodNotFoundFormat(object arg0, object arg1) {
            return string.Format(resourceCulture, MethodNotFound, arg0, arg1);
        }
        
        public static string MusBeSpecifiedWithOptionFormat(object arg0, object arg1) {
            return string.Format(resourceCulture, MusBeSpecifiedWithOption, arg0, arg1);
        }
        
        public static string MustBeSpecifiedTogetherFormat(object arg0, object arg1, object arg2, 
                object arg3) {
            return string.Format(resourceCulture, MustBeSpecifiedTogether, arg0, arg1, 
                    arg2, arg3);
        }
        
        public static string MustBothBeSpecifiedWithOptionFormat(object arg0, object arg1, object arg2) {
            return string.Format(resourceCulture, MustBothBeSpecifiedWithOption, arg0, 
                    arg1, arg2);
        }
        
        public static string OjbectNotCreatedFormat(object arg0) {
            return string.Format(resourceCulture, OjbectNotCreated, arg0);
        }
        
        public static string ReqdAttrNotFoundInLangPackElementFormat(object arg0, object arg1) {
            return string.Format(resourceCulture, ReqdAttrNotFoundInLangPackElement, arg0, 
                    arg1);
        }
        
        public static string UpdateErrorEmptyNameFormat(object arg0) {
            return string.Format(resourceCulture, UpdateErrorEmptyName, arg0);
        }
        
        public static string UpdateErrorIdentityIdNotFoundFormat(object arg0) {
            return string.Format(resourceCulture, UpdateErrorIdentityIdNotFound, arg0);
        }
        
        public static string UpdateErrorInvalidNameFormat(object arg0) {
            return string.Format(resourceCulture, UpdateErrorInvalidName, arg0);
        }
        
        public static string DeserializeString(string resource, System.Globalization.CultureInfo culture) {
            XmlSerializer ser = new XmlSerializer(typeof(ResourceString<Strings>));
            StringReader sr = new StringReader(resource);
            try {
                ResourceString<Strings> val = ((ResourceString<Strings>)(ser.Deserialize(sr)));
                return FormatString(val.Item, culture, val.Arguments);
            }
            finally {
                sr.Dispose();
            }
        }
        
        public static string FormatString(Strings resource, System.Globalization.CultureInfo culture, params object[] args) {
            System.Globalization.CultureInfo cultureToUse = resourceCulture;
            try {
                if ((culture != null)) {
                    cultureToUse = culture;
                }
                return string.Format(cultureToUse, ResourceManager.GetString(resource.ToString(), cultureToUse), args);
            }
            catch (FormatException ) {
                return ResourceManager.GetString(resource.ToString(), cultureToUse);
            }
            catch (Exception ) {
                return string.Format(cultureToUse, "Failed to load resource {0}", resource.ToString());
            }
        }
        
        public static string SerializeString(Strings resource, params object[] args) {
            ResourceString<Strings> val = new ResourceString<Strings>(resource, args);
            XmlSerializer ser = new XmlSerializer(typeof(ResourceString<Strings>));
            StringWriter sw = new StringWriter();
            try {
                ser.Serialize(sw, val);
                return sw.ToString();
            }
            finally {
                sw.Dispose();
            }
        }
    }
}
