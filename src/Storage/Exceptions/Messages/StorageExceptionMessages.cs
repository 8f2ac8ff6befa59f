#pragma warning disable 1591

namespace LanlaNex.Platform.Storage.Exceptions.Messages
{
    using System;
    using System.CodeDom.Compiler;
    using System.Reflection;
    using LanlaNex.Platform;
    using System.Globalization;
    using System.Text;
    using System.IO;
    using System.Xml;

    /// <MetaDataID>{50fcbe52-2579-4127-82be-a9510b35ed5b}</MetaDataID>

    [GeneratedCode("LanlaNex.Platform.Tools.ResourceCodeGenerator", "1.5.252.0")]
    public class StorageExceptionMessages
    {
        /// <MetaDataID>{5bcf8db9-f536-4cc0-8677-196e870794af}</MetaDataID>
        private static global::System.Resources.ResourceManager resourceMan;


        /// <MetaDataID>{27b75a85-68d6-4751-ad2d-034c2b56d9b4}</MetaDataID>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <MetaDataID>{ddc8eefe-eddf-402d-ac39-8453815d39bf}</MetaDataID>
        internal StorageExceptionMessages()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LanlaNex.Platform.Resources.StorageException", typeof(LanlaNex.Platform.Storage.Exceptions.Messages.StorageExceptionMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }


        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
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
    
        public enum Strings
        {
            ErrorReadingConfigFile,
            EscapedImplementationNotFound,
            FlagSetOutputDatatableCloned,
            HeterogeneousKeysNotSupported,
            InvalidEnvelopeType,
            IStringEscapeProcessorNotFoundForGivenEscapeMode,
            MisMatchedKeySet,
            MisOrderedKeySet,
            MissingActivity,
            MissingColumnMapping,
            MissingTransactionProvider,
            ServicedTransactionEnvelopeNotRegisteredWithCOMPlus,
            ServicedTransactionNotSupportedEnvelopeNotRegisteredWithCOMPlus,
            ServicedTransactionRequiresNewEnvelopeNotRegisteredWithCOMPlus,
            TableOwnerNotFound,
            TransformNotSupportCaseWherePriorTransformHasClonedTheDataTable,
            UnableToBuildKeyset,
            UnknownConnectionType,
            UnknownSequenceId,
            UnknownSequenceName,
            UnsupportedKeyType,
        }

        /// <MetaDataID>{ff0b28af-2893-4013-9fbd-179c88b9fdab}</MetaDataID>
        public static System.String ErrorReadingConfigFile
        {
            get
            {
                return ResourceManager.GetString("ErrorReadingConfigFile", resourceCulture);
            }
        }

        /// <MetaDataID>{7db0d88f-6643-4e58-8a84-c152d0e22e19}</MetaDataID>
        public static System.String FlagSetOutputDatatableCloned
        {
            get
            {
                return ResourceManager.GetString("FlagSetOutputDatatableCloned", resourceCulture);
            }
        }

        /// <MetaDataID>{56b60f06-8cc3-4f23-bbcb-34eba5ff2e74}</MetaDataID>
        public static System.String HeterogeneousKeysNotSupported
        {
            get
            {
                return ResourceManager.GetString("HeterogeneousKeysNotSupported", resourceCulture);
            }
        }

        /// <MetaDataID>{368cd98e-e6ff-4f05-acc4-e0748d3cadd5}</MetaDataID>
        public static System.String InvalidEnvelopeType
        {
            get
            {
                return ResourceManager.GetString("InvalidEnvelopeType", resourceCulture);
            }
        }

        /// <MetaDataID>{3035be63-3c7b-4cb0-87a1-935c6a9efce7}</MetaDataID>
        public static System.String IStringEscapeProcessorNotFoundForGivenEscapeMode
        {
            get
            {
                return ResourceManager.GetString("IStringEscapeProcessorNotFoundForGivenEscapeMode", resourceCulture);
            }
        }

        /// <MetaDataID>{d925cb2b-b938-4af4-bfb6-03f9ce52cc4a}</MetaDataID>
        public static System.String MisMatchedKeySet
        {
            get
            {
                return ResourceManager.GetString("MisMatchedKeySet", resourceCulture);
            }
        }

        /// <MetaDataID>{a9b956b3-3eab-4b05-8504-cfa48fdf5140}</MetaDataID>
        public static System.String MisOrderedKeySet
        {
            get
            {
                return ResourceManager.GetString("MisOrderedKeySet", resourceCulture);
            }
        }

        /// <MetaDataID>{c4a4e46c-a1d4-4475-b4c2-2593da99688c}</MetaDataID>
        public static System.String MissingActivity
        {
            get
            {
                return ResourceManager.GetString("MissingActivity", resourceCulture);
            }
        }

        /// <MetaDataID>{92168cfd-b388-4087-9e22-405d6c39a326}</MetaDataID>
        public static System.String MissingColumnMapping
        {
            get
            {
                return ResourceManager.GetString("MissingColumnMapping", resourceCulture);
            }
        }

        /// <MetaDataID>{490bce7c-e546-45b1-8eea-bc36c53a97e0}</MetaDataID>
        public static System.String MissingTransactionProvider
        {
            get
            {
                return ResourceManager.GetString("MissingTransactionProvider", resourceCulture);
            }
        }

        /// <MetaDataID>{bf170575-0057-4e4d-a4e1-13c41b71c078}</MetaDataID>
        public static System.String ServicedTransactionEnvelopeNotRegisteredWithCOMPlus
        {
            get
            {
                return ResourceManager.GetString("ServicedTransactionEnvelopeNotRegisteredWithCOMPlus", resourceCulture);
            }
        }

        /// <MetaDataID>{00146930-6d6f-40b7-8f4e-33548ae3e92d}</MetaDataID>
        public static System.String ServicedTransactionNotSupportedEnvelopeNotRegisteredWithCOMPlus
        {
            get
            {
                return ResourceManager.GetString("ServicedTransactionNotSupportedEnvelopeNotRegisteredWithCOMPlus", resourceCulture);
            }
        }

        /// <MetaDataID>{10bda39e-c55c-4ce2-bc46-8a206ce9b0ec}</MetaDataID>
        public static System.String ServicedTransactionRequiresNewEnvelopeNotRegisteredWithCOMPlus
        {
            get
            {
                return ResourceManager.GetString("ServicedTransactionRequiresNewEnvelopeNotRegisteredWithCOMPlus", resourceCulture);
            }
        }

        /// <MetaDataID>{a3012ac4-6d36-4f88-abc9-18bcdf4a50de}</MetaDataID>
        public static System.String TableOwnerNotFound
        {
            get
            {
                return ResourceManager.GetString("TableOwnerNotFound", resourceCulture);
            }
        }

        /// <MetaDataID>{e0f694fa-6bcf-437e-9fd0-996dded7f34c}</MetaDataID>
        public static System.String TransformNotSupportCaseWherePriorTransformHasClonedTheDataTable
        {
            get
            {
                return ResourceManager.GetString("TransformNotSupportCaseWherePriorTransformHasClonedTheDataTable", resourceCulture);
            }
        }

        /// <MetaDataID>{c4c222a9-97aa-4c4b-8b25-cdd066fdd437}</MetaDataID>
        public static System.String UnableToBuildKeyset
        {
            get
            {
                return ResourceManager.GetString("UnableToBuildKeyset", resourceCulture);
            }
        }

        /// <MetaDataID>{18666ca5-c88a-4cf0-ab16-a736f7276a5b}</MetaDataID>
        public static System.String UnknownConnectionType
        {
            get
            {
                return ResourceManager.GetString("UnknownConnectionType", resourceCulture);
            }
        }

        /// <MetaDataID>{f22871f2-5f09-4940-9000-be2212b2ebc2}</MetaDataID>
        public static System.String UnknownSequenceId
        {
            get
            {
                return ResourceManager.GetString("UnknownSequenceId", resourceCulture);
            }
        }

        /// <MetaDataID>{6ff6b1eb-eb77-4a71-a98b-4bf2230efce9}</MetaDataID>
        public static System.String UnknownSequenceName
        {
            get
            {
                return ResourceManager.GetString("UnknownSequenceName", resourceCulture);
            }
        }

        /// <MetaDataID>{fd8bc81b-cc73-469c-85c0-0c6107ca0262}</MetaDataID>
        public static System.String UnsupportedKeyType
        {
            get
            {
                return ResourceManager.GetString("UnsupportedKeyType", resourceCulture);
            }
        }

        /// <MetaDataID>{324ebafb-c500-43f2-805b-003d832c47ea}</MetaDataID>
        public static string IStringEscapeProcessorNotFoundForGivenEscapeModeFormat(object arg0)
        {
            return string.Format(resourceCulture, IStringEscapeProcessorNotFoundForGivenEscapeMode, arg0);
        }

        /// <MetaDataID>{fcc03aff-4574-487e-bf76-da475cc31968}</MetaDataID>
        public static string TableOwnerNotFoundFormat(object arg0)
        {
            return string.Format(resourceCulture, TableOwnerNotFound, arg0);
        }

        /// <MetaDataID>{e26b64ae-942f-41e7-be6e-7aadd5af0646}</MetaDataID>
        public static string UnableToBuildKeysetFormat(object arg0, object arg1)
        {
            return string.Format(resourceCulture, UnableToBuildKeyset, arg0, arg1);
        }

        /// <MetaDataID>{0710f79a-8bae-46bd-8cf6-2d0f55d5ed05}</MetaDataID>
        public static string UnknownConnectionTypeFormat(object arg0)
        {
            return string.Format(resourceCulture, UnknownConnectionType, arg0);
        }

        /// <MetaDataID>{f20f51c0-fd44-44fa-8029-01af4d710e0b}</MetaDataID>
        public static string UnknownSequenceIdFormat(object arg0)
        {
            return string.Format(resourceCulture, UnknownSequenceId, arg0);
        }

        /// <MetaDataID>{d775d090-031a-46f4-be46-dffad0fda7c7}</MetaDataID>
        public static string UnknownSequenceNameFormat(object arg0)
        {
            return string.Format(resourceCulture, UnknownSequenceName, arg0);
        }

        /// <MetaDataID>{e5573479-1685-4e7e-ac08-1d98148c4094}</MetaDataID>
        public static string UnsupportedKeyTypeFormat(object arg0)
        {
            return string.Format(resourceCulture, UnsupportedKeyType, arg0);
        }

        /// <MetaDataID>{e8e908c8-7fad-47b6-8437-f82bb6fafbaa}</MetaDataID>
        public static string DeserializeString(string resource, System.Globalization.CultureInfo culture)
        {
            System.Xml.Serialization.XmlSerializer deserializer = new System.Xml.Serialization.XmlSerializer(typeof(LanlaNex.Platform.I18N.ResourceString<LanlaNex.Platform.Storage.Exceptions.Messages.StorageExceptionMessages.Strings>));
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            using (StringReader r = new StringReader(resource))
            using (XmlReader xmlReader = XmlReader.Create(r, settings))
            {
                LanlaNex.Platform.I18N.ResourceString<LanlaNex.Platform.Storage.Exceptions.Messages.StorageExceptionMessages.Strings> myResource = (LanlaNex.Platform.I18N.ResourceString<LanlaNex.Platform.Storage.Exceptions.Messages.StorageExceptionMessages.Strings>)deserializer.Deserialize(xmlReader);
                return FormatString(myResource.Item, culture, myResource.Arguments);
            }
        }


        /// <MetaDataID>{7eea9931-cb5c-4145-87a3-714199b613bc}</MetaDataID>
        public static string FormatString(LanlaNex.Platform.Storage.Exceptions.Messages.StorageExceptionMessages.Strings resource, System.Globalization.CultureInfo culture, params object[] args)
        {
          System.Globalization.CultureInfo theCulture = resourceCulture;
  
          try
          {
            if (culture != null)
            {
              theCulture = culture;
            }
            return string.Format(theCulture, ResourceManager.GetString(resource.ToString(), theCulture), args);
          }
          catch (FormatException)
          {
            return ResourceManager.GetString(resource.ToString(), theCulture);
          }
          catch (Exception)
          {
            return string.Format(theCulture, "Failed to load resource {0}", resource.ToString()); 
          }   
       }


        /// <MetaDataID>{09e1d387-afbc-4bfc-8621-a17ef53fa655}</MetaDataID>
        public static string SerializeString(LanlaNex.Platform.Storage.Exceptions.Messages.StorageExceptionMessages.Strings resource, params object[] args)
        {
            LanlaNex.Platform.I18N.ResourceString<LanlaNex.Platform.Storage.Exceptions.Messages.StorageExceptionMessages.Strings> work = new LanlaNex.Platform.I18N.ResourceString<LanlaNex.Platform.Storage.Exceptions.Messages.StorageExceptionMessages.Strings>(resource, args);
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(LanlaNex.Platform.I18N.ResourceString<LanlaNex.Platform.Storage.Exceptions.Messages.StorageExceptionMessages.Strings>));
            using (StringWriter s = new StringWriter())
            {
                serializer.Serialize(s, work);
                return s.ToString();
            }
        }

    }
}
