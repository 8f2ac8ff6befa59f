using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using LanlaNex.Platform.I18N;

namespace LanlaNex.Platform.Utility
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
    public class UtilityExceptionMessages
    {
        	
    /// <summary>This enum contains all the string resources.</summary>
    public enum Strings
    {
        AssemblyFailedToLoad,
        AttrNotOfTypeConceptNameAttribute,
        AttrNotOfTypeOwningBusinessObjAttr,
        CANNOT_COPY_DIRECTORY,
        ClientInterfaceAssembly,
        CouldNotConvertLsidNodetoLSID,
        CouldNotCreateBaseKeyObjectInstance,
        CouldNotCreateMethod,
        CouldNotCreateSlidingCacheMonitorThread,
        CouldNotDetermineBaseTypeName,
        CouldNotEncodeLiteral,
        CouldNotFindBusinessObjectProperty,
        CouldNotFindConceptAttrFromBusinessObj,
        CouldNotFindDoesEntityExist,
        CouldNotFindMethod,
        CouldNotFindModuleAttr,
        CouldNotFindNameKeyCreateMethod,
        CouldNotFindOwningBOTypeFrom,
        CouldNotFindProperty,
        CouldNotFindServerNodeForLSIDSupport,
        CouldNotFindSubTypeInstance,
        CouldNotFindThe0for1,
        CouldNotFindTypeAttrOnXmlNode,
        CouldNotFindUpdateList,
        CouldNotGetMemCacheParam,
        CouldNotLoadTheType,
        CreationEntityInvalidString,
        CreationEntityNameInvalidArg,
        FoundAttrButNotOfTypeSubAuthorityModuleAttr,
        FoundBadAttrType,
        IISActiveDirectoryEntryNotFound,
        IISActiveDirectoryEntryPathPropertyNotFound,
        InvalidLsid,
        KeyLackingSchemaLocAttr,
        KeyTypeNotSupported,
        LSIDFormatFailed,
        LsidFormattingFailed,
        LsidNotSupported,
        MissingPortionsOfSubAuthority,
        NameXmlAttributeNotFound,
        NonSerializableException,
        NotEnoughTokens,
        ParamTypeNotFound,
        ProxyNoPasswordSpecified,
        SourceFolderNotFoundForCopy,
        StringPassedNotQualifiedByNamespace,
        TheTypeDidNotHaveASubAuthModAttr,
        TheTypeDoesNotSupportTheProp,
        TypeDidNotHaveConceptNameAttr,
        TypeHasNoNameOrIDProperty,
        UnableToCreateInstanceOf,
        UnexpectedKeyType,
        XMLNodeMissingElement
    }

    private static System.Resources.ResourceManager resourceMan;

    private static System.Globalization.CultureInfo resourceCulture;

    internal UtilityExceptionMessages()
    {
    }


    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static System.Resources.ResourceManager ResourceManager
	{
        get
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                System.Resources.ResourceManager temp = new System.Resources.ResourceManager("LanlaNex.Platform.Resources.UtilityException", typeof(Utility.UtilityException).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
	}

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static System.Globalization.CultureInfo Culture
	{
        get
        {
            return resourceCulture;
        }
        set
        {
			 resourceCulture = value; 
        }
	}
	
    public static string AssemblyFailedToLoad
    {
        get
        {
            return ResourceManager.GetString("AssemblyFailedToLoad", resourceCulture);
        }
    }
	
    public static string AttrNotOfTypeConceptNameAttribute
    {
        get
        {
            return ResourceManager.GetString("AttrNotOfTypeConceptNameAttribute", resourceCulture);
        }
    }
	
    public static string AttrNotOfTypeOwningBusinessObjAttr
    {
        get
        {
            return ResourceManager.GetString("AttrNotOfTypeOwningBusinessObjAttr", resourceCulture);
        }
    }
	
    public static string ClientInterfaceAssembly
    {
        get
        {
            return ResourceManager.GetString("ClientInterfaceAssembly", resourceCulture);
        }
    }
	
    public static string CouldNotConvertLsidNodetoLSID
    {
        get
        {
            return ResourceManager.GetString("CouldNotConvertLsidNodetoLSID", resourceCulture);
        }
    }
	
    public static string CouldNotCreateBaseKeyObjectInstance
    {
        get
        {
            return ResourceManager.GetString("CouldNotCreateBaseKeyObjectInstance", resourceCulture);
        }
    }
	
    public static string CouldNotCreateMethod
    {
        get
        {
            return ResourceManager.GetString("CouldNotCreateMethod", resourceCulture);
        }
    }
	
    public static string CouldNotCreateSlidingCacheMonitorThread
    {
        get
        {
            return ResourceManager.GetString("CouldNotCreateSlidingCacheMonitorThread", resourceCulture);
        }
    }
	
    public static string CouldNotDetermineBaseTypeName
    {
        get
        {
            return ResourceManager.GetString("CouldNotDetermineBaseTypeName", resourceCulture);
        }
    }
	
    public static string CouldNotEncodeLiteral
    {
        get
        {
            return ResourceManager.GetString("CouldNotEncodeLiteral", resourceCulture);
        }
    }
	
    public static string CouldNotFindBusinessObjectProperty
    {
        get
        {
            return ResourceManager.GetString("CouldNotFindBusinessObjectProperty", resourceCulture);
        }
    }
	
    public static string CouldNotFindConceptAttrFromBusinessObj
    {
        get
        {
            return ResourceManager.GetString("CouldNotFindConceptAttrFromBusinessObj", resourceCulture);
        }
    }
	
    public static string CouldNotFindDoesEntityExist
    {
        get
        {
            return ResourceManager.GetString("CouldNotFindDoesEntityExist", resourceCulture);
        }
    }
	
    public static string CouldNotFindMethod
    {
        get
        {
            return ResourceManager.GetString("CouldNotFindMethod", resourceCulture);
        }
    }
	
    public static string CouldNotFindModuleAttr
    {
        get
        {
            return ResourceManager.GetString("CouldNotFindModuleAttr", resourceCulture);
        }
    }
	
    public static string CouldNotFindNameKeyCreateMethod
    {
        get
        {
            return ResourceManager.GetString("CouldNotFindNameKeyCreateMethod", resourceCulture);
        }
    }
	
    public static string CouldNotFindOwningBOTypeFrom
    {
        get
        {
            return ResourceManager.GetString("CouldNotFindOwningBOTypeFrom", resourceCulture);
        }
    }
	
    public static string CouldNotFindProperty
    {
        get
        {
            return ResourceManager.GetString("CouldNotFindProperty", resourceCulture);
        }
    }
	
    public static string CouldNotFindServerNodeForLSIDSupport
    {
        get
        {
            return ResourceManager.GetString("CouldNotFindServerNodeForLSIDSupport", resourceCulture);
        }
    }
	
    public static string CouldNotFindSubTypeInstance
    {
        get
        {
            return ResourceManager.GetString("CouldNotFindSubTypeInstance", resourceCulture);
        }
    }
	
    public static string CouldNotFindThe0for1
    {
        get
        {
            return ResourceManager.GetString("CouldNotFindThe0for1", resourceCulture);
        }
    }
	
    public static string CouldNotFindTypeAttrOnXmlNode
    {
        get
        {
            return ResourceManager.GetString("CouldNotFindTypeAttrOnXmlNode", resourceCulture);
        }
    }
	
    public static string CouldNotFindUpdateList
    {
        get
        {
            return ResourceManager.GetString("CouldNotFindUpdateList", resourceCulture);
        }
    }
	
    public static string CouldNotGetMemCacheParam
    {
        get
        {
            return ResourceManager.GetString("CouldNotGetMemCacheParam", resourceCulture);
        }
    }
	
    public static string CouldNotLoadTheType
    {
        get
        {
            return ResourceManager.GetString("CouldNotLoadTheType", resourceCulture);
        }
    }
	
    public static string CreationEntityInvalidString
    {
        get
        {
            return ResourceManager.GetString("CreationEntityInvalidString", resourceCulture);
        }
    }
	
    public static string CreationEntityNameInvalidArg
    {
        get
        {
            return ResourceManager.GetString("CreationEntityNameInvalidArg", resourceCulture);
        }
    }
	
    public static string FoundAttrButNotOfTypeSubAuthorityModuleAttr
    {
        get
        {
            return ResourceManager.GetString("FoundAttrButNotOfTypeSubAuthorityModuleAttr", resourceCulture);
        }
    }
	
    public static string FoundBadAttrType
    {
        get
        {
            return ResourceManager.GetString("FoundBadAttrType", resourceCulture);
        }
    }
	
    public static string IISActiveDirectoryEntryNotFound
    {
        get
        {
            return ResourceManager.GetString("IISActiveDirectoryEntryNotFound", resourceCulture);
        }
    }
	
    public static string IISActiveDirectoryEntryPathPropertyNotFound
    {
        get
        {
            return ResourceManager.GetString("IISActiveDirectoryEntryPathPropertyNotFound", resourceCulture);
        }
    }
	
    public static string InvalidLsid
    {
        get
        {
            return ResourceManager.GetString("InvalidLsid", resourceCulture);
        }
    }
	
    public static string KeyLackingSchemaLocAttr
    {
        get
        {
            return ResourceManager.GetString("KeyLackingSchemaLocAttr", resourceCulture);
        }
    }
	
    public static string KeyTypeNotSupported
    {
        get
        {
            return ResourceManager.GetString("KeyTypeNotSupported", resourceCulture);
        }
    }
	
    public static string LSIDFormatFailed
    {
        get
        {
            return ResourceManager.GetString("LSIDFormatFailed", resourceCulture);
        }
    }
	
    public static string LsidFormattingFailed
    {
        get
        {
            return ResourceManager.GetString("LsidFormattingFailed", resourceCulture);
        }
    }
	
    public static string LsidNotSupported
    {
        get
        {
            return ResourceManager.GetString("LsidNotSupported", resourceCulture);
        }
    }
	
    public static string MissingPortionsOfSubAuthority
    {
        get
        {
            return ResourceManager.GetString("MissingPortionsOfSubAuthority", resourceCulture);
        }
    }
	
    public static string NameXmlAttributeNotFound
    {
        get
        {
            return ResourceManager.GetString("NameXmlAttributeNotFound", resourceCulture);
        }
    }
	
    public static string NonSerializableException
    {
        get
        {
            return ResourceManager.GetString("NonSerializableException", resourceCulture);
        }
    }
	
    public static string NotEnoughTokens
    {
        get
        {
            return ResourceManager.GetString("NotEnoughTokens", resourceCulture);
        }
    }
	
    public static string ParamTypeNotFound
    {
        get
        {
            return ResourceManager.GetString("ParamTypeNotFound", resourceCulture);
        }
    }
	
    public static string ProxyNoPasswordSpecified
    {
        get
        {
            return ResourceManager.GetString("ProxyNoPasswordSpecified", resourceCulture);
        }
    }
	
    public static string SourceFolderNotFoundForCopy
    {
        get
        {
            return ResourceManager.GetString("SourceFolderNotFoundForCopy", resourceCulture);
        }
    }
	
    public static string StringPassedNotQualifiedByNamespace
    {
        get
        {
            return ResourceManager.GetString("StringPassedNotQualifiedByNamespace", resourceCulture);
        }
    }
	
    public static string TheTypeDidNotHaveASubAuthModAttr
    {
        get
        {
            return ResourceManager.GetString("TheTypeDidNotHaveASubAuthModAttr", resourceCulture);
        }
    }
	
    public static string TheTypeDoesNotSupportTheProp
    {
        get
        {
            return ResourceManager.GetString("TheTypeDoesNotSupportTheProp", resourceCulture);
        }
    }
	
    public static string TypeDidNotHaveConceptNameAttr
    {
        get
        {
            return ResourceManager.GetString("TypeDidNotHaveConceptNameAttr", resourceCulture);
        }
    }
	
    public static string TypeHasNoNameOrIDProperty
    {
        get
        {
            return ResourceManager.GetString("TypeHasNoNameOrIDProperty", resourceCulture);
        }
    }
	
    public static string UnableToCreateInstanceOf
    {
        get
        {
            return ResourceManager.GetString("UnableToCreateInstanceOf", resourceCulture);
        }
    }
	
    public static string UnexpectedKeyType
    {
        get
        {
            return ResourceManager.GetString("UnexpectedKeyType", resourceCulture);
        }
    }
	
    public static string XMLNodeMissingElement
    {
        get
        {
            return ResourceManager.GetString("XMLNodeMissingElement", resourceCulture);
        }
    }
	
    public static string AssemblyFailedToLoadFormat(object arg0)
    {
        return string.Format(resourceCulture, AssemblyFailedToLoad, arg0);
    }
	
    public static string CouldNotCreateBaseKeyObjectInstanceFormat(object arg0)
    {
        return string.Format(resourceCulture, CouldNotCreateBaseKeyObjectInstance, arg0);
    }
	
    public static string CouldNotCreateMethodFormat(object arg0)
    {
        return string.Format(resourceCulture, CouldNotCreateMethod, arg0);
    }
	
    public static string CouldNotDetermineBaseTypeNameFormat(object arg0)
    {
        return string.Format(resourceCulture, CouldNotDetermineBaseTypeName, arg0);
    }
	
    public static string CouldNotFindBusinessObjectPropertyFormat(object arg0, object arg1)
    {
        return string.Format(resourceCulture, CouldNotFindBusinessObjectProperty, arg0, arg1);
    }
	
    public static string CouldNotFindConceptAttrFromBusinessObjFormat(object arg0)
    {
        return string.Format(resourceCulture, CouldNotFindConceptAttrFromBusinessObj, arg0);
    }
	
    public static string CouldNotFindDoesEntityExistFormat(object arg0, object arg1)
    {
        return string.Format(resourceCulture, CouldNotFindDoesEntityExist, arg0, arg1);
    }
	
    public static string CouldNotFindMethodFormat(object arg0)
    {
        return string.Format(resourceCulture, CouldNotFindMethod, arg0);
    }
	
    public static string CouldNotFindModuleAttrFormat(object arg0)
    {
        return string.Format(resourceCulture, CouldNotFindModuleAttr, arg0);
    }
	
    public static string CouldNotFindNameKeyCreateMethodFormat(object arg0)
    {
        return string.Format(resourceCulture, CouldNotFindNameKeyCreateMethod, arg0);
    }
	
    public static string CouldNotFindOwningBOTypeFromFormat(object arg0)
    {
        return string.Format(resourceCulture, CouldNotFindOwningBOTypeFrom, arg0);
    }
	
    public static string CouldNotFindPropertyFormat(object arg0, object arg1)
    {
        return string.Format(resourceCulture, CouldNotFindProperty, arg0, arg1);
    }
	
    public static string CouldNotFindServerNodeForLSIDSupportFormat(object arg0)
    {
        return string.Format(resourceCulture, CouldNotFindServerNodeForLSIDSupport, arg0);
    }
	
    public static string CouldNotFindThe0for1Format(object arg0, object arg1)
    {
        return string.Format(resourceCulture, CouldNotFindThe0for1, arg0, arg1);
    }
	
    public static string CouldNotFindTypeAttrOnXmlNodeFormat(object arg0)
    {
        return string.Format(resourceCulture, CouldNotFindTypeAttrOnXmlNode, arg0);
    }
	
    public static string CouldNotFindUpdateListFormat(object arg0)
    {
        return string.Format(resourceCulture, CouldNotFindUpdateList, arg0);
    }
	
    public static string CouldNotLoadTheTypeFormat(object arg0, object arg1)
    {
        return string.Format(resourceCulture, CouldNotLoadTheType, arg0, arg1);
    }
	
    public static string IISActiveDirectoryEntryNotFoundFormat(object arg0)
    {
        return string.Format(resourceCulture, IISActiveDirectoryEntryNotFound, arg0);
    }
	
    public static string IISActiveDirectoryEntryPathPropertyNotFoundFormat(object arg0)
    {
        return string.Format(resourceCulture, IISActiveDirectoryEntryPathPropertyNotFound, arg0);
    }
	
    public static string KeyLackingSchemaLocAttrFormat(object arg0)
    {
        return string.Format(resourceCulture, KeyLackingSchemaLocAttr, arg0);
    }
	
    public static string KeyTypeNotSupportedFormat(object arg0)
    {
        return string.Format(resourceCulture, KeyTypeNotSupported, arg0);
    }
	
    public static string LSIDFormatFailedFormat(object arg0, object arg1)
    {
        return string.Format(resourceCulture, LSIDFormatFailed, arg0, arg1);
    }
	
    public static string LsidFormattingFailedFormat(object arg0, object arg1)
    {
        return string.Format(resourceCulture, LsidFormattingFailed, arg0, arg1);
    }
	
    public static string NotEnoughTokensFormat(object arg0)
    {
        return string.Format(resourceCulture, NotEnoughTokens, arg0);
    }
	
    public static string ParamTypeNotFoundFormat(object arg0)
    {
        return string.Format(resourceCulture, ParamTypeNotFound, arg0);
    }
	
    public static string SourceFolderNotFoundForCopyFormat(object arg0)
    {
        return string.Format(resourceCulture, SourceFolderNotFoundForCopy, arg0);
    }
	
    public static string TheTypeDidNotHaveASubAuthModAttrFormat(object arg0)
    {
        return string.Format(resourceCulture, TheTypeDidNotHaveASubAuthModAttr, arg0);
    }
	
    public static string TheTypeDoesNotSupportThePropFormat(object arg0, object arg1)
    {
        return string.Format(resourceCulture, TheTypeDoesNotSupportTheProp, arg0, arg1);
    }
	
    public static string TypeDidNotHaveConceptNameAttrFormat(object arg0)
    {
        return string.Format(resourceCulture, TypeDidNotHaveConceptNameAttr, arg0);
    }
	
    public static string TypeHasNoNameOrIDPropertyFormat(object arg0)
    {
        return string.Format(resourceCulture, TypeHasNoNameOrIDProperty, arg0);
    }
	
    public static string UnableToCreateInstanceOfFormat(object arg0)
    {
        return string.Format(resourceCulture, UnableToCreateInstanceOf, arg0);
    }
	
    public static string XMLNodeMissingElementFormat(object arg0, object arg1)
    {
        return string.Format(resourceCulture, XMLNodeMissingElement, arg0, arg1);
    }

    /// <summary>
    /// Retrieves a localized, formatted, string representing the serialized resource.
    /// </summary>
    /// <param name="resource">The serialized resource.</param>
    /// <param name="culture">The culture.</param>
    /// <returns></returns>
    public static string DeserializeString(string resource, CultureInfo culture)
    {
        XmlSerializer serializer = new XmlSerializer(typeof(ResourceString<Strings>));  
        StringReader temp = new StringReader(resource);
        try
        {  
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            ResourceString<Strings> res = (ResourceString<Strings>)serializer.Deserialize(XmlReader.Create(temp, settings));
            return FormatString(res.Item, culture, res.Arguments);
        }
        finally
        {
            temp.Dispose();
        }
    }
    
    public static string FormatString(Strings resource, CultureInfo culture, params object[] args)
    {
        CultureInfo resultCulture = resourceCulture;
	    try
        {
			if (culture != null)
			{
				resultCulture = culture;
			}
            return string.Format(resultCulture, ResourceManager.GetString(resource.ToString(), resultCulture), args);
        }
        catch (FormatException)
        {
            return ResourceManager.GetString(resource.ToString(), resultCulture);
        }
        catch (Exception)
        {
            return string.Format(resultCulture, "Failed to load resource {0}", resource.ToString());
        }
    }

    public static string SerializeString(Strings resource, params object[] args)
    {
        ResourceString<Strings> toSerialize = new ResourceString<Strings>(resource, args);
        XmlSerializer serializer = new XmlSerializer(typeof(ResourceString<Strings>));  
        StringWriter temp = new StringWriter();
        try
        {
            serializer.Serialize(temp, toSerialize);        
            return temp.ToString();
        }
        finally
        {
        temp.Dispose();
    }
}
    }
}
