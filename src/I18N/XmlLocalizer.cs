#region Using directives
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Resources;
using System.Text;
using System.Reflection;
using System.Globalization;
using System.Security.Principal;
using System.Xml;
using System.Xml.XPath;
using System.IO;

using LanlaNex.Platform.Configuration;
using LanlaNex.Platform.Utility;
#endregion

namespace LanlaNex.Platform.I18N
{
    /// <summary>
    /// XMLLocalizer
    /// </summary>
    /// <remarks>
    /// <format type="text/markdown">
    /// <![CDATA[
    /// This class localizes XML service or UI configuration files.
    /// To use XmlLocalizer, you need:
    /// <list type="number">
    /// <item>
    /// a localization namespace prefixed element name (e.g. localization:Platform.Localization).
    /// </item>
    /// <item>
    /// a localization id attribute name for the attributes of elements to localize.
    /// </item>
    /// </list>
    /// An optional node element, Platform.Localization, can be included with settings
    ///  that provide finer-grained control over localization.
    /// ]]>
    /// </format>
    /// </remarks>
    public class XmlLocalizer
    {
        #region Fields

        /// <summary>
        /// Platform localization namespace.
        /// </summary>
        /// <remarks>
        /// This must be the value of the attribute that defines the localization prefix (xmlns:localization).
        /// </remarks>
        public const string LocalizationNamespace = "urn:www.lanlanex.com/Platform/Localization/1.0";

        /// <summary>
        /// Platform localization prefix.
        /// </summary>
        public const string LocalizationPrefix = "localization";

        /// <summary>
        /// Platform localization root node name.
        /// </summary>
        private const string LocalizationNodeName = "Platform.Localization";

        /// <summary>
        /// Platform localization ResourceAssemblies node name.
        /// </summary>
        private const string ResourceAssembliesNodeName = "ResourceAssemblies";

        /// <summary>
        /// Platform localization ResourceAssembly node name.
        /// </summary>
        private const string ResourceAssemblyNodeName = "ResourceAssembly";

        /// <summary>
        /// Platform localization NodeRestrictions node name.
        /// </summary>
        private const string NodeRestrictionsNodeName = "NodeRestrictions";

        /// <summary>
        /// Platform localization NodeRestriction node name.
        /// </summary>
        private const string NodeRestrictionNodeName = "NodeRestriction";

        /// <summary>
        /// Platform localization AttributeRestriction node name.
        /// </summary>
        private const string AttributeRestrictionNodeName = "AttributeRestriction";

        /// <summary>
        /// Basename attribute name.
        /// </summary>
        private const string BaseNameAttributeName = "baseName";

        /// <summary>
        /// Name attribute name.
        /// </summary>
        private const string NameAttributeName = "name";

        /// <summary>
        /// LocalizationId attribute name.
        /// </summary>
        private const string LocalizationIdAttributeName = "localizationId";

        /// <summary>
        /// LocalizeValue attribute name.
        /// </summary>
        private const string LocalizeValueAttributeName = "localizeValue";

        /// <summary>
        /// Id attribute name.
        /// </summary>
        private const string IdAttributeName = "id";

        /// <summary>
        /// How to handle exceptions.
        /// </summary>
        private ResourceExceptionsMode resourceExceptionsMode;

        /// <summary>
        /// Current resource manager.
        /// </summary>
        private ResourceManager resourceManager;

        /// <summary>
        /// Document resource manager.
        /// </summary>
        private Collection<ResourceManager> documentResourceManagers;

        /// <summary>
        /// Current node restrictions.
        /// </summary>
        private NodeRestrictionCollection nodeRestrictions;

        /// <summary>
        /// Document node restrictions.
        /// </summary>
        private NodeRestrictionCollection documentNodeRestrictions;

        /// <summary>
        /// Invalid prefixes.
        /// </summary>
        private StringCollection invalidNodePrefixes;

        /// <summary>
        /// Invalid names.
        /// </summary>
        private StringCollection invalidNodeNames;

        #endregion

        #region Events

        /// <summary>
        /// Occurs when initialization of the instance is complete.
        /// </summary>
        /// <remarks>
        /// The InitComplete event is raised when initialization of the instance is complete.
        /// </remarks>
        public event EventHandler<EventArgs> InitComplete;

        /// <summary>
        /// Raises the <see cref="E:InitComplete"/> event.
        /// </summary>
        /// <param name="e">
        /// The event data.
        /// </param>
        protected virtual void OnInitComplete(EventArgs e)
        {
            if (InitComplete != null)
            {
                InitComplete(this, e);
            }
        }

        /// <summary>
        /// Occurs before an item is localized.
        /// </summary>
        /// <remarks>
        /// The PreLocalizeItem event is raised before an item's value or attribute is localized.
        /// </remarks>
        public event EventHandler<LocalizeItemEventArgs> PreLocalizeItem;

        /// <summary>
        /// Raises the <see cref="E:PreLocalizeItem"/> event.
        /// </summary>
        /// <param name="e">
        /// The event data.
        /// </param>
        protected virtual void OnPreLocalizeItem(LocalizeItemEventArgs e)
        {
            if (PreLocalizeItem != null)
            {
                PreLocalizeItem(this, e);
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlLocalizer"/> class.
        /// </summary>
        public XmlLocalizer()
        {
            // Ignore is the default, so missing resources leave the original text silently.
            this.resourceExceptionsMode = ResourceExceptionsMode.Ignore;
            this.documentResourceManagers = new Collection<ResourceManager>();
            this.nodeRestrictions = new NodeRestrictionCollection();
            this.invalidNodePrefixes = new StringCollection();
            // Nodes with these prefixes are never localized. This keeps namespace declarations and
            // the localization markup itself out of lookups.
            this.invalidNodePrefixes.AddRange(new string[] { "localization", "xml", "xmlns", "xs", "xsd", "xsi" });
            this.invalidNodeNames = new StringCollection();
            this.invalidNodeNames.AddRange(new string[] { "xmlns" });
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlLocalizer"/> class.
        /// </summary>
        /// <param name="resourceAssemblyFile">
        /// The name of the resource assembly file to reference. If the file was specified by a fully-qualified path, 
        /// the file is loaded by using the path that is provided. Otherwise, the runtime attempts to find the 
        /// assembly in the current application directory.
        /// </param>
        /// <remarks>
        /// The resourceAssemblyFile parameter must be fully qualified. Formally, this is called the assembly display name which
        /// contains the Name , Version , Culture , and PublicKeyToken . For example:
        /// assemblyName = "helloressampl1, Version=1.0.0.0, Culture=en-US, PublicKeyToken=1f998c50fec78381"
        /// </remarks>
        /// <exception cref="T:LanlaNex.Platform.ExceptionFramework.Exception">
        /// One of the following XmlLocalizerExceptionMessages was thrown:
        /// NoResourceAssemblyFile
        /// ResourceAssemblyVersionMismatch.
        /// </exception>
        /// <seealso cref="T:System.Reflection.AssemblyName"/>
        /// <seealso cref="T:LanlaNex.Platform.I18N.XmlLocalizerExceptionMessages"/>
        public XmlLocalizer(string resourceAssemblyFile)
            : this()
        {
            ParameterValidator.VerifyString(resourceAssemblyFile);
            // The parameterless constructor leaves the resource manager null. In that case every
            // document must declare its own ResourceAssembly entries.
            this.resourceManager = GetResourceManager(LoadResourceAssembly(resourceAssemblyFile, null), null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlLocalizer"/> class.
        /// </summary>
        /// <param name="resourceAssemblyFile">
        /// The name of the resource assembly file to reference. If the file was specified by a fully-qualified path, 
        /// the file is loaded by using the path that is provided. Otherwise, the runtime attempts to find the 
        /// assembly in the current application directory.
        /// </param>
        /// <param name="resourceBaseName">
        /// The resource base name. If the resourceBaseName parameter is null the string 
        /// ".resources" will be appended to the fully qualified name of the resource assembly file.
        /// </param>
        /// <remarks>
        /// The resourceAssemblyFile parameter must be fully qualified. Formally, this is called the assembly display name which
        /// contains the Name , Version , Culture , and PublicKeyToken . For example:
        /// assemblyName = "helloressampl1, Version=1.0.0.0, Culture=en-US, PublicKeyToken=1f998c50fec78381"
        /// </remarks>
        /// <exception cref="T:LanlaNex.Platform.ExceptionFramework.Exception">
        /// One of the following XmlLocalizerExceptionMessages was thrown:
        /// NoResourceAssemblyFile
        /// ResourceAssemblyVersionMismatch
        /// NoResourceAssemblyResources.
        /// </exception>
        /// <seealso cref="T:System.Reflection.AssemblyName"/>
        /// <seealso cref="T:LanlaNex.Platform.I18N.XmlLocalizerExceptionMessages"/>
        public XmlLocalizer(string resourceAssemblyFile, string resourceBaseName)
            : this()
        {
            ParameterValidator.VerifyString(resourceAssemblyFile);
            ParameterValidator.VerifyString(resourceBaseName);
            this.resourceManager = GetResourceManager(LoadResourceAssembly(resourceAssemblyFile, null), resourceBaseName);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlLocalizer"/> class.
        /// </summary>
        /// <param name="resourceAssemblyFile">
        /// The name of the resource assembly file to reference. If the file was specified by a fully-qualified path, 
        /// the file is loaded by using the path that is provided. Otherwise, the runtime attempts to find the 
        /// assembly in the current application directory.
        /// </param>
        /// <param name="resourceAssemblyVersion">
        /// The resource assembly version.
        /// </param>
        /// <remarks>
        /// The resourceAssemblyFile parameter must be fully qualified. Formally, this is called the assembly display name which
        /// contains the Name , Version , Culture , and PublicKeyToken . For example:
        /// assemblyName = "helloressampl1, Version=1.0.0.0, Culture=en-US, PublicKeyToken=1f998c50fec78381"
        /// </remarks>
        /// <exception cref="T:LanlaNex.Platform.ExceptionFramework.Exception">
        /// One of the following XmlLocalizerExceptionMessages was thrown:
        /// NoResourceAssemblyFile
        /// ResourceAssemblyVersionMismatch
        /// NoResourceAssemblyResources.
        /// </exception>
        /// <seealso cref="T:System.Version"/>
        /// <seealso cref="T:System.Reflection.AssemblyName"/>
        /// <seealso cref="T:LanlaNex.Platform.I18N.XmlLocalizerExceptionMessages"/>
        public XmlLocalizer(string resourceAssemblyFile, System.Version resourceAssemblyVersion)
            : this()
        {
            ParameterValidator.VerifyString(resourceAssemblyFile);
            ParameterValidator.VerifyNonNull(resourceAssemblyVersion);
            this.resourceManager = GetResourceManager(LoadResourceAssembly(resourceAssemblyFile, resourceAssemblyVersion), null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlLocalizer"/> class.
        /// </summary>
        /// <param name="resourceAssemblyFile">
        /// The name of the resource assembly file to reference. If the file was specified by a fully-qualified path, 
        /// the file is loaded by using the path that is provided. Otherwise, the runtime attempts to find the 
        /// assembly in the current application directory.
        /// </param>
        /// <param name="resourceAssemblyVersion">
        /// The resource assembly version.
        /// </param>
        /// <param name="resourceBaseName">
        /// The resource base name. If the resourceBaseName parameter is null the string 
        /// ".resources" will be appended to the fully qualified name of the resource assembly file.
        /// </param>
        /// <remarks>
        /// The resourceAssemblyFile parameter must be fully qualified. Formally, this is called the assembly display name which
        /// contains the Name , Version , Culture , and PublicKeyToken . For example:
        /// assemblyName = "helloressampl1, Version=1.0.0.0, Culture=en-US, PublicKeyToken=1f998c50fec78381"
        /// </remarks>
        /// <exception cref="T:LanlaNex.Platform.ExceptionFramework.Exception">
        /// One of the following XmlLocalizerExceptionMessages was thrown:
        /// NoResourceAssemblyFile
        /// ResourceAssemblyVersionMismatch
        /// NoResourceAssemblyResources.
        /// </exception>
        /// <seealso cref="T:System.Version"/>
        /// <seealso cref="T:System.Reflection.AssemblyName"/>
        /// <seealso cref="T:LanlaNex.Platform.I18N.XmlLocalizerExceptionMessages"/>
        public XmlLocalizer(string resourceAssemblyFile, System.Version resourceAssemblyVersion, string resourceBaseName)
            : this()
        {
            ParameterValidator.VerifyString(resourceAssemblyFile);
            ParameterValidator.VerifyNonNull(resourceAssemblyVersion);
            ParameterValidator.VerifyString(resourceBaseName);
            this.resourceManager = GetResourceManager(LoadResourceAssembly(resourceAssemblyFile, resourceAssemblyVersion), resourceBaseName);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlLocalizer"/> class.
        /// </summary>
        /// <param name="resourceAssembly">
        /// The resource assembly reference.
        /// </param>
        /// <exception cref="T:LanlaNex.Platform.ExceptionFramework.Exception">
        /// One of the following XmlLocalizerExceptionMessages was thrown:
        /// NoResourceAssemblyResources.
        /// </exception>
        /// <seealso cref="T:System.Reflection.AssemblyName"/>
        /// <seealso cref="T:LanlaNex.Platform.I18N.XmlLocalizerExceptionMessages"/>
        public XmlLocalizer(AssemblyName resourceAssembly)
            : this()
        {
            ParameterValidator.VerifyNonNull(resourceAssembly);
            this.resourceManager = GetResourceManager(resourceAssembly, null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlLocalizer"/> class.
        /// </summary>
        /// <param name="resourceAssembly">
        /// The resource assembly reference.
        /// </param>
        /// <param name="resourceBaseName">
        /// The resource base name. If the resourceBaseName parameter is null the string 
        /// ".resources" will be appended to the fully qualified name of the resource assembly file.
        /// </param>
        /// <exception cref="T:LanlaNex.Platform.ExceptionFramework.Exception">
        /// One of the following XmlLocalizerExceptionMessages was thrown:
        /// NoResourceAssemblyResources.
        /// </exception>
        /// <seealso cref="T:System.Reflection.AssemblyName"/>
        /// <seealso cref="T:LanlaNex.Platform.I18N.XmlLocalizerExceptionMessages"/>
        public XmlLocalizer(AssemblyName resourceAssembly, string resourceBaseName)
            : this()
        {
            ParameterValidator.VerifyNonNull(resourceAssembly);
            ParameterValidator.VerifyString(resourceBaseName);
            this.resourceManager = GetResourceManager(resourceAssembly, resourceBaseName);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlLocalizer"/> class.
        /// </summary>
        /// <param name="resourceAssembly">
        /// The resource assembly reference.
        /// </param>
        /// <exception cref="T:LanlaNex.Platform.ExceptionFramework.Exception">
        /// One of the following XmlLocalizerExceptionMessages was thrown:
        /// NoResourceAssemblyResources.
        /// </exception>
        /// <seealso cref="T:System.Reflection.Assembly"/>
        /// <seealso cref="T:LanlaNex.Platform.I18N.XmlLocalizerExceptionMessages"/>
        public XmlLocalizer(Assembly resourceAssembly)
            : this()
        {
            ParameterValidator.VerifyNonNull(resourceAssembly);
            this.resourceManager = GetResourceManager(resourceAssembly, null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlLocalizer"/> class.
        /// </summary>
        /// <param name="resourceAssembly">
        /// The resource assembly reference.
        /// </param>
        /// <param name="resourceBaseName">
        /// The resource base name. If the resourceBaseName parameter is null the string 
        /// ".resources" will be appended to the fully qualified name of the resource assembly file.
        /// </param>
        /// <exception cref="T:LanlaNex.Platform.ExceptionFramework.Exception">
        /// One of the following XmlLocalizerExceptionMessages was thrown:
        /// NoResourceAssemblyResources.
        /// </exception>
        /// <seealso cref="T:System.Reflection.Assembly"/>
        /// <seealso cref="T:LanlaNex.Platform.I18N.XmlLocalizerExceptionMessages"/>
        public XmlLocalizer(Assembly resourceAssembly, string resourceBaseName)
            : this()
        {
            ParameterValidator.VerifyNonNull(resourceAssembly);
            ParameterValidator.VerifyString(resourceBaseName);
            this.resourceManager = GetResourceManager(resourceAssembly, resourceBaseName);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlLocalizer"/> class.
        /// </summary>
        /// <param name="resourceManager">
        /// The resource manager.
        /// </param>
        public XmlLocalizer(ResourceManager resourceManager)
            : this()
        {
            ParameterValidator.VerifyNonNull(resourceManager);
            this.resourceManager = resourceManager;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Verifies whether a document can be localized.
        /// </summary>
        /// <param name="source">
        /// The stream from which to read the document.
        /// </param>
        /// <returns>
        /// True if the document can be localized, otherwise false.
        /// </returns>
        public virtual bool CanLocalizeDocument(Stream source)
        {
            ParameterValidator.VerifyNonNull(source);

            XmlDocument document = new XmlDocument();
            // Clearing the resolver stops external DTDs and entities from being fetched while
            // loading. The XmlReader overloads keep whatever the reader was configured with.
            document.XmlResolver = null;

            document.Load(source);

            return InternalCanLocalizeDocument(document);
        }

        /// <summary>
        /// Verifies whether a document can be localized.
        /// </summary>
        /// <param name="reader">
        /// The XmlReader from which to read the document.
        /// </param>
        /// <returns>
        /// True if the document can be localized, otherwise false.
        /// </returns>
        public virtual bool CanLocalizeDocument(XmlReader reader)
        {
            ParameterValidator.VerifyNonNull(reader);

            XmlDocument document = new XmlDocument();

            document.Load(reader);

            return InternalCanLocalizeDocument(document);
        }

        /// <summary>
        /// Verifies whether a document can be localized.
        /// </summary>
        /// <param name="fileName">
        /// The name of the file from which to read the document.
        /// </param>
        /// <returns>
        /// True if the document can be localized, otherwise false.
        /// </returns>
        public virtual bool CanLocalizeDocument(string fileName)
        {
            ParameterValidator.VerifyString(fileName);

            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;

            document.Load(fileName);

            return InternalCanLocalizeDocument(document);
        }

        /// <summary>
        /// Generate a Managed (.resx) resource file from localization ids in a document.
        /// </summary>
        /// <param name="source">
        /// The stream from which to read the document.
        /// </param>
        /// <param name="stream">
        /// The stream to which to write the (.resx) resource file.
        /// </param>
        public virtual void GenerateResourceFile(Stream source, Stream stream)
        {
            ParameterValidator.VerifyNonNull(source);
            ParameterValidator.VerifyNonNull(stream);

            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;

            document.Load(source);

            InternalGenerateResourceFile(document, stream);
        }

        /// <summary>
        /// Generate a Managed (.resx) resource file from localization ids in a document.
        /// </summary>
        /// <param name="reader">
        /// The XmlReader from which to read the document.
        /// </param>
        /// <param name="stream">
        /// The stream to which to write the (.resx) resource file.
        /// </param>
        public virtual void GenerateResourceFile(XmlReader reader, Stream stream)
        {
            ParameterValidator.VerifyNonNull(reader);
            ParameterValidator.VerifyNonNull(stream);

            XmlDocument document = new XmlDocument();

            document.Load(reader);

            InternalGenerateResourceFile(document, stream);

        }

        /// <summary>
        /// Generate a Managed (.resx) resource file from localization ids in a document.
        /// </summary>
        /// <param name="fileName">
        /// The name of the file from which to read the document.
        /// </param>
        /// <param name="stream">
        /// The stream to which to write the (.resx) resource file.
        /// </param>
        public virtual void GenerateResourceFile(string fileName, Stream stream)
        {
            ParameterValidator.VerifyString(fileName);
            ParameterValidator.VerifyNonNull(stream);

            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;

            document.Load(fileName);

            InternalGenerateResourceFile(document, stream);
        }

        /// <summary>
        /// Accepts a document with localization ids and returns the localized document.
        /// </summary>
        /// <param name="source">
        /// The stream from which to read the document.
        /// </param>
        /// <param name="stream">
        /// The stream to which to write the localized document.
        /// </param>
        public virtual void LocalizeDocument(Stream source, Stream stream)
        {
            ParameterValidator.VerifyNonNull(source);
            ParameterValidator.VerifyNonNull(stream);

            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;

            document.Load(source);

            InternalLocalizeDocument(document, stream, CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Accepts a document with localization ids and returns the localized document.
        /// </summary>
        /// <param name="source">
        /// The stream from which to read the document.
        /// </param>
        /// <param name="stream">
        /// The stream to which to write the localized document.
        /// </param>
        /// <param name="culture">
        /// The culture to localize the document for..
        /// </param>
        public virtual void LocalizeDocument(Stream source, Stream stream, CultureInfo culture)
        {
            ParameterValidator.VerifyNonNull(source);
            ParameterValidator.VerifyNonNull(stream);
            ParameterValidator.VerifyNonNull(culture);

            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;

            document.Load(source);

            InternalLocalizeDocument(document, stream, culture);
        }

        /// <summary>
        /// Accepts a document with localization ids and returns the localized document.
        /// </summary>
        /// <param name="reader">
        /// The XmlReader from which to read the document.
        /// </param>
        /// <param name="stream">
        /// The stream to which to write the localized document.
        /// </param>
        public virtual void LocalizeDocument(XmlReader reader, Stream stream)
        {
            ParameterValidator.VerifyNonNull(reader);
            ParameterValidator.VerifyNonNull(stream);

            XmlDocument document = new XmlDocument();

            document.Load(reader);

            InternalLocalizeDocument(document, stream, CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Accepts a document with localization ids and returns the localized document.
        /// </summary>
        /// <param name="reader">
        /// The XmlReader from which to read the document.
        /// </param>
        /// <param name="stream">
        /// The stream to which to write the localized document.
        /// </param>
        /// <param name="culture">
        /// The culture to localize the document for..
        /// </param>
        public virtual void LocalizeDocument(XmlReader reader, Stream stream, CultureInfo culture)
        {
            ParameterValidator.VerifyNonNull(reader);
            ParameterValidator.VerifyNonNull(stream);
            ParameterValidator.VerifyNonNull(culture);

            XmlDocument document = new XmlDocument();

            document.Load(reader);

            InternalLocalizeDocument(document, stream, culture);
        }

        /// <summary>
        /// Accepts a document with localization ids and returns the localized document.
        /// </summary>
        /// <param name="fileName">
        /// The name of the file from which to read the document.
        /// </param>
        /// <param name="stream">
        /// The stream to which to write the localized document.
        /// </param>
        public virtual void LocalizeDocument(string fileName, Stream stream)
        {
            ParameterValidator.VerifyString(fileName);
            ParameterValidator.VerifyNonNull(stream);

            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;

            document.Load(fileName);

            InternalLocalizeDocument(document, stream, CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Accepts a document with localization ids and returns the localized document.
        /// </summary>
        /// <param name="fileName">
        /// The name of the file from which to read the document.
        /// </param>
        /// <param name="stream">
        /// The stream to which to write the localized document.
        /// </param>
        /// <param name="culture">
        /// The culture to localize the document for..
        /// </param>
        public virtual void LocalizeDocument(string fileName, Stream stream, CultureInfo culture)
        {
            ParameterValidator.VerifyString(fileName);
            ParameterValidator.VerifyNonNull(stream);
            ParameterValidator.VerifyNonNull(culture);

            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;

            document.Load(fileName);

            InternalLocalizeDocument(document, stream, culture);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the node restrictions.
        /// </summary>
        /// <value>
        /// The node restrictions.
        /// </value>
        public NodeRestrictionCollection NodeRestrictions
        {
            get
            { 
                return (this.nodeRestrictions);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating how to handle resource exceptions.
        /// </summary>
        /// <value>
        /// A member of the ResourceExceptionsMode enumeration indicating how to handle resource exceptions.
        /// </value>
        public ResourceExceptionsMode ResourceExceptions
        {
            get
            {
                return (this.resourceExceptionsMode);
            }
            set
            {
                this.resourceExceptionsMode = value;
            }
        }

        /// <summary>
        /// Gets the resource manager for the simple resource assembly loader.
        /// </summary>
        /// <value>
        /// The resource manager for the simple resource assembly loader.
        /// </value>
        public ResourceManager ResourceManager
        {
            get
            { 
                return (this.resourceManager);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the namespace manager that contains the namespace(s) to use for the document.
        /// </summary>
        /// <param name="node">
        /// The node.
        /// </param>
        /// <returns>
        /// The XmlNamespaceManager that contains the namespace(s) to use for the document.
        /// </returns>
        private static XmlNamespaceManager GetNamespaceManager(XmlNode node)
        {
            XmlDocument document;

            if ((document = node as XmlDocument) != null)
            {
                // The localization prefix is bound to the fixed namespace in the document's name
                // table. XPath with "localization:" therefore matches whatever prefix the document
                // itself uses.
                XmlNamespaceManager result = new XmlNamespaceManager(document.NameTable);

                result.AddNamespace(LocalizationPrefix, LocalizationNamespace);

                return (result);
            }
            else
            {
                // For a non-document node, the owning document's name table is used instead.
                XmlNamespaceManager result = new XmlNamespaceManager(node.OwnerDocument.NameTable);

                result.AddNamespace(LocalizationPrefix, LocalizationNamespace);

                return (result);
            }
        }

        /// <summary>
        /// Gets a resource manager.
        /// </summary>
        /// <param name="resourceAssembly">
        /// The resource assembly reference.
        /// </param>
        /// <param name="resourceBaseName">
        /// The resource base name. If the resourceBaseName parameter is null the string 
        /// ".resources" will be appended to the fully qualified name of the resource assembly file.
        /// </param>
        /// <returns>
        /// The resource manager instance.
        /// </returns>
        private static ResourceManager GetResourceManager(AssemblyName resourceAssembly, string resourceBaseName)
        {
            return (GetResourceManager(Assembly.Load(resourceAssembly), resourceBaseName));
        }

        /// <summary>
        /// Gets a resource manager.
        /// </summary>
        /// <param name="resourceAssembly">
        /// The resource assembly reference.
        /// </param>
        /// <param name="resourceBaseName">
        /// The resource base name. If the resourceBaseName parameter is null the string 
        /// ".resources" will be appended to the fully qualified name of the resource assembly file.
        /// </param>
        /// <returns>
        /// The resource manager instance.
        /// </returns>
        private static ResourceManager GetResourceManager(Assembly resourceAssembly, string resourceBaseName)
        {
            string baseName;

            if (resourceBaseName == null)
            {
                // Without a base name, the first manifest resource of the assembly is used. This
                // is meaningful only when the assembly holds a single resource set.
                string[] resourceNames = resourceAssembly.GetManifestResourceNames();

                if (resourceNames.Length > 0)
                {
                    // Every ".resources" in the name is removed. For example,
                    // "App.Strings.resources" becomes "App.Strings", the base name ResourceManager
                    // expects.
                    baseName = resourceNames[0].Replace(".resources", string.Empty);
                }
                else
                {
                    throw (new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.NoResourceAssemblyResources, resourceAssembly.FullName));
                }
            }
            else
            {
                baseName = resourceBaseName;
            }

            return (new ResourceManager(baseName, resourceAssembly));
        }

        /// <summary>
        /// Gets the localization resource name.
        /// </summary>
        /// <param name="localizationId">
        /// The localization id.
        /// </param>
        /// <param name="attributeName">
        /// The attribute name or null if none.
        /// </param>
        /// <returns>
        /// The localization resource name.
        /// </returns>
        private static string GetResourceName(string localizationId, string attributeName)
        {
            if (attributeName != null)
            {
                // For example, id "Save" with attribute "tooltip" gives "Save_tooltip". An
                // element's value uses the bare id "Save".
                return (string.Format(CultureInfo.InvariantCulture, "{0}_{1}", localizationId, attributeName));
            }
            else
            {
                return (localizationId);
            }
        }

        /// <summary>
        /// Loads the resource assembly.
        /// </summary>
        /// <param name="resourceAssemblyFile">
        /// The name of the resource assembly file to reference. If the file was specified by a fully-qualified path, 
        /// the file is loaded by using the path that is provided. Otherwise, the runtime attempts to find the 
        /// assembly in the current application directory.
        /// </param>
        /// <param name="resourceAssemblyVersion">
        /// The resource assembly version or null if none.
        /// </param>
        /// <returns>
        /// The loaded resource assembly.
        /// </returns>
        private static Assembly LoadResourceAssembly(string resourceAssemblyFile, System.Version resourceAssemblyVersion)
        {
            Assembly result = null;

            // get the current directory.
            string currentDirectory = Directory.GetCurrentDirectory();

            StringBuilder currentDirectoryBuilder = new StringBuilder(currentDirectory);

            // A trailing separator is added to both directories so that the FileInfo comparison
            // below compares equivalent paths.
            if (!currentDirectory.EndsWith("\\", StringComparison.OrdinalIgnoreCase))
                currentDirectoryBuilder.Append(@"\");

            currentDirectory = currentDirectoryBuilder.ToString();

            // get the application's bin directory.
            string binDirectory = Configuration.Application.BinDirectory;

            StringBuilder binDirectoryBuilder = new StringBuilder(binDirectory);

            if (!binDirectory.EndsWith("\\", StringComparison.OrdinalIgnoreCase))
                binDirectoryBuilder.Append(@"\");

            binDirectory = binDirectoryBuilder.ToString();

            // A rooted path is loaded directly. Paths beginning with \\ are excluded here and fall
            // through to the later branches.
            if (Path.IsPathRooted(resourceAssemblyFile) && !resourceAssemblyFile.StartsWith(@"\\", StringComparison.OrdinalIgnoreCase))
            {
                result = Assembly.LoadFrom(resourceAssemblyFile);
            }
            else if (new FileInfo(currentDirectory).FullName == new FileInfo(binDirectory).FullName)
            {
                result = Assembly.LoadFrom(resourceAssemblyFile);
            }
            else if (result == null && resourceAssemblyFile.ToUpperInvariant().EndsWith(".dll".ToUpperInvariant(), StringComparison.OrdinalIgnoreCase))
            {
                result = Assembly.Load(resourceAssemblyFile.ToUpperInvariant().Replace(".dll".ToUpperInvariant(), ""));
            }

            // Any other name reaches here with no assembly and is reported as a missing file.
            if (result == null)
            {
                throw (new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.NoResourceAssemblyFile, resourceAssemblyFile));
            }

            if (resourceAssemblyVersion != null)
            {
                // The version must match exactly in all four parts.
                if (resourceAssemblyVersion != result.GetName().Version)
                {
                    throw (new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.ResourceAssemblyVersionMismatch, result.FullName, resourceAssemblyVersion.ToString()));
                }
            }

            return (result);
        }

        /// <summary>
        /// Gets the resource string.
        /// </summary>
        /// <param name="localizationId">
        /// The localization id.
        /// </param>
        /// <param name="attributeName">
        /// The attribute name or null if none.
        /// </param>
        /// <param name="culture">
        /// The culture for which the resource is localized.
        /// </param>
        /// <returns>
        /// The resource string or null.
        /// </returns>
        private string GetResourceString(string localizationId, string attributeName, CultureInfo culture)
        {
            // Lookup order decides which translation wins. The managers are tried in the order
            // they were added, and the first non-null string is returned. A missing resource is
            // only reported after the last manager also returns null. With no managers, the loop
            // does not run and null is returned without any report.
            string result = null;

            string resourceName = GetResourceName(localizationId, attributeName);

            for (int i = 0; i < this.documentResourceManagers.Count; i++)
            {
                ResourceManager resourceManager = this.documentResourceManagers[i];

                result = resourceManager.GetString(resourceName, culture);

                // This branch runs only for the last manager, so one report is raised per missing
                // name. In Publish mode the miss is recorded and null is still returned, so the
                // caller keeps the original text.
                if ((result == null) && (i == (this.documentResourceManagers.Count - 1)))
                {
                    if (this.resourceExceptionsMode != ResourceExceptionsMode.Ignore)
                    {
                        XmlLocalizerException resourceException = new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.MissingLocalizedResource, resourceName, resourceManager.BaseName);

                        if (this.resourceExceptionsMode == ResourceExceptionsMode.Publish)
                        {
                            resourceException.Publish();
                        }
                        else if (this.resourceExceptionsMode == ResourceExceptionsMode.Throw)
                            throw (resourceException);
                    }
                }
                else if (result != null)
                    break;
            }

            return (result);
        }

        /// <summary>
        /// Initializes the resource manager using the Platform.Localization node information found in a document.
        /// </summary>
        /// <param name="localizationNode">
        /// The Platform.Localization node found in document or null if not found.
        /// </param>
        /// <exception cref="T:LanlaNex.Platform.ExceptionFramework.Exception">
        /// One of the following XmlLocalizerExceptionMessages was thrown:
        /// MissingLocalizationAttribute
        /// MissingLocalizationNode
        /// NoResourceAssemblyResources.
        /// </exception>
        private void InitializeResourceManager(XmlNode localizationNode)
        {
            // Document-declared assemblies take precedence over the one given to the constructor.
            // The instance manager is used only when the document adds none.
            if (localizationNode != null)
            {
                XmlNamespaceManager namespaceManager = GetNamespaceManager(localizationNode);

                XmlNodeList resourceAssemblyNodes = localizationNode.SelectNodes(string.Format(CultureInfo.InvariantCulture, "{0}:{1}/{0}:{2}", LocalizationPrefix, ResourceAssembliesNodeName, ResourceAssemblyNodeName), namespaceManager);

                // Managers are added in document order, and that order is the lookup priority in
                // GetResourceString.
                foreach (XmlNode resourceAssemblyNode in resourceAssemblyNodes)
                {
                    XmlAttribute nameAttribute = resourceAssemblyNode.Attributes[NameAttributeName];

                    if ((nameAttribute != null) && (nameAttribute.Value.Length > 0))
                    {
                        string resourceBaseName = null;

                        XmlAttribute baseNameAttribute = resourceAssemblyNode.Attributes[BaseNameAttributeName];

                        // A baseName attribute that is present but empty is an error. An absent
                        // one means GetResourceManager takes the first manifest resource of the
                        // assembly.
                        if (baseNameAttribute != null)
                        {
                            if (baseNameAttribute.Value.Length > 0)
                            {
                                resourceBaseName = baseNameAttribute.Value;
                            }
                            else
                            {
                                throw (new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.MissingLocalizationAttribute, BaseNameAttributeName, ResourceAssemblyNodeName));
                            }
                        }

                        ResourceManager resourceManager = GetResourceManager(new AssemblyName(nameAttribute.Value), resourceBaseName);

                        if (resourceManager != null)
                        {
                            this.documentResourceManagers.Add(resourceManager);
                        }
                    }
                    else
                    {
                        throw (new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.MissingLocalizationAttribute, NameAttributeName, ResourceAssemblyNodeName));
                    }
                }
            }

            // If the document adds no managers and no constructor manager exists (the
            // parameterless constructor), localization cannot proceed, so it throws.
            if (this.documentResourceManagers.Count == 0)
            {
                if (this.resourceManager != null)
                {
                    this.documentResourceManagers.Add(this.resourceManager);

                    return;
                }

                throw (new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.MissingLocalizationNode, LocalizationNodeName, ResourceAssemblyNodeName));
            }
        }

        /// <summary>
        /// Initializes the node restrictions using the Platform.Localization node information found in a document.
        /// </summary>
        /// <param name="localizationNode">
        /// The Platform.Localization node found in document or null if not found.
        /// </param>
        /// <exception cref="T:LanlaNex.Platform.ExceptionFramework.Exception">
        /// One of the following XmlLocalizerExceptionMessages was thrown:
        /// MissingLocalizationAttribute
        /// MalformedLocalizationAttribute.
        /// </exception>
        private void InitializeNodeRestrictions(XmlNode localizationNode)
        {
            if (localizationNode != null)
            {
                XmlNamespaceManager namespaceManager = GetNamespaceManager(localizationNode);

                XmlNode nodeRestrictionsNode = localizationNode.SelectSingleNode(string.Format(CultureInfo.InvariantCulture, "{0}:{1}", LocalizationPrefix, NodeRestrictionsNodeName), namespaceManager);

                // When a NodeRestrictions element is present, its list replaces the instance
                // NodeRestrictions completely, even when it holds no NodeRestriction children. The
                // two lists are not merged.
                if (nodeRestrictionsNode != null)
                {
                    this.documentNodeRestrictions = new NodeRestrictionCollection();

                    XmlNodeList nodeRestrictionNodes = nodeRestrictionsNode.SelectNodes(string.Format(CultureInfo.InvariantCulture, "{0}:{1}", LocalizationPrefix, NodeRestrictionNodeName), namespaceManager);

                    foreach (XmlNode nodeRestrictionNode in nodeRestrictionNodes)
                    {
                        XmlAttribute nameAttribute = nodeRestrictionNode.Attributes[NameAttributeName];

                        if ((nameAttribute != null) && (nameAttribute.Value.Length > 0))
                        {
                            NodeRestriction nodeRestriction;

                            XmlAttribute localizationIdAttribute = nodeRestrictionNode.Attributes[LocalizationIdAttributeName];

                            // A localizationId attribute narrows the restriction to a single
                            // element id. Without it, the restriction applies to every element
                            // with that name.
                            if (localizationIdAttribute != null)
                            {
                                if (localizationIdAttribute.Value.Length > 0)
                                {
                                    nodeRestriction = new NodeRestriction(nameAttribute.Value, localizationIdAttribute.Value);
                                }
                                else
                                {
                                    throw (new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.MalformedLocalizationAttribute, LocalizationIdAttributeName, NodeRestrictionNodeName));
                                }
                            }
                            else
                            {
                                nodeRestriction = new NodeRestriction(nameAttribute.Value);
                            }

                            XmlAttribute localizeValueAttribute = nodeRestrictionNode.Attributes[LocalizeValueAttributeName];

                            if ((localizeValueAttribute != null) && (localizeValueAttribute.Value.Length > 0))
                            {
                                if (localizeValueAttribute.Value.Length > 0)
                                {
                                    // Convert.ToBoolean accepts "true" or "false" in any case,
                                    // after trimming. Any other text throws FormatException rather
                                    // than XmlLocalizerException.
                                    nodeRestriction.LocalizeValue = Convert.ToBoolean(localizeValueAttribute.Value, CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    throw (new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.MalformedLocalizationAttribute, LocalizeValueAttributeName, NodeRestrictionNodeName));
                                }
                            }

                            XmlNodeList attributeRestrictionNodes = nodeRestrictionNode.SelectNodes(string.Format(CultureInfo.InvariantCulture, "{0}:{1}", LocalizationPrefix, AttributeRestrictionNodeName), namespaceManager);

                            foreach (XmlNode attributeRestrictionNode in attributeRestrictionNodes)
                            {
                                XmlAttribute attributeRestrictionNameAttribute = attributeRestrictionNode.Attributes[NameAttributeName];

                                if ((attributeRestrictionNameAttribute != null) && (attributeRestrictionNameAttribute.Value.Length > 0))
                                {
                                    nodeRestriction.AttributeRestrictions.Add(new AttributeRestriction(attributeRestrictionNameAttribute.Value));
                                }
                                else
                                {
                                    throw (new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.MissingLocalizationAttribute, NameAttributeName, AttributeRestrictionNodeName));
                                }
                            }

                            this.documentNodeRestrictions.Add(nodeRestriction);
                        }
                        else
                        {
                            throw (new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.MissingLocalizationAttribute, NameAttributeName, NodeRestrictionNodeName));
                        }
                    }
                }
            }

            // Without document restrictions, the instance collection itself is used, not a copy.
            // The finally blocks only reset the reference, so the instance collection is never
            // cleared.
            if (this.documentNodeRestrictions == null)
                this.documentNodeRestrictions = this.nodeRestrictions;
        }

        /// <summary>
        /// Internals the can localize document.
        /// </summary>
        /// <param name="document">
        /// The document.
        /// </param>
        /// <returns>
        /// true if it succeeds, false if it fails.
        /// </returns>
        private bool InternalCanLocalizeDocument(XmlDocument document)
        {
            try
            {
                //
                // create a namespace manager.
                //
                XmlNamespaceManager namespaceManager = GetNamespaceManager(document);

                //
                // create an Id element name filter.
                //
                string idAttributePrefixName = string.Format(CultureInfo.InvariantCulture, "{0}:{1}", LocalizationPrefix, IdAttributeName);

                //
                // get the root element.
                //
                XmlNode localizationNode = document.DocumentElement.SelectSingleNode(string.Format(CultureInfo.InvariantCulture, "{0}:{1}", LocalizationPrefix, LocalizationNodeName), namespaceManager);

                //
                // Initialize the resource manager
                //
                InitializeResourceManager(localizationNode);

                //
                // Initialize node restrictions.
                //
                InitializeNodeRestrictions(localizationNode);

                //
                // get all nodes with id attributes form the document.
                //
                XmlNodeList nodesWithIdAttributes = document.SelectNodes(string.Format(CultureInfo.InvariantCulture, "//*[@{0}]", idAttributePrefixName), namespaceManager);

                //
                // Test each qualifying node.
                //
                foreach (XmlNode node in nodesWithIdAttributes)
                {
                    //
                    // Filter XmlAttribute in case non localization attributes are casually named
                    // Id attributes.
                    //
                    XmlAttribute idAttribute = node.Attributes[string.Format(CultureInfo.InvariantCulture, "{0}:{1}", node.GetPrefixOfNamespace(LocalizationNamespace), IdAttributeName)];

                    // An empty id is treated as malformed and stops the whole check with an
                    // exception rather than returning false.
                    if (idAttribute.Value.Length > 0)
                    {
                        if (IsValidNode(node))
                        {
                            NodeRestriction nodeRestriction = null;

                            // The id-specific restriction is tried first, so it overrides a
                            // restriction keyed on the element name alone.
                            int nodeRestrictionIndex = this.documentNodeRestrictions.IndexOf(new NodeRestriction(node.Name, idAttribute.Value));

                            if (nodeRestrictionIndex == -1)
                                nodeRestrictionIndex = this.documentNodeRestrictions.IndexOf(new NodeRestriction(node.Name));

                            if (nodeRestrictionIndex != -1)
                                nodeRestriction = this.documentNodeRestrictions[nodeRestrictionIndex];

                            // An element is checked for a value resource unless a matching
                            // restriction turns LocalizeValue off.
                            if ((nodeRestriction == null) || ((nodeRestriction != null) && nodeRestriction.LocalizeValue))
                            {
                                for (int i = 0; i < this.documentResourceManagers.Count; i++)
                                {
                                    // The invariant culture is used, so this checks the resources
                                    // every culture falls back to. A translation present only in a
                                    // specific culture does not satisfy the check.
                                    string resourceString = this.documentResourceManagers[i].GetString(GetResourceName(idAttribute.Value, null), CultureInfo.InvariantCulture);

                                    if (resourceString != null)
                                    {
                                        break;
                                    }
                                    else if (i == (this.documentResourceManagers.Count - 1))
                                    {
                                        return (false);
                                    }
                                }
                            }

                            foreach (XmlAttribute nodeAttribute in node.Attributes)
                            {
                                bool localizeAttribute = false;

                                if (IsValidNode(nodeAttribute))
                                {
                                    // Under a restriction, only the attributes it lists are
                                    // checked. With no restriction, every attribute that passes
                                    // IsValidNode is checked.
                                    if (nodeRestriction != null)
                                    {
                                        if (nodeRestriction.AttributeRestrictions.Contains(new AttributeRestriction(nodeAttribute.Name)))
                                        {
                                            localizeAttribute = true;
                                        }
                                    }
                                    else
                                    {
                                        localizeAttribute = true;
                                    }

                                    if (localizeAttribute)
                                    {
                                        for (int i = 0; i < this.documentResourceManagers.Count; i++)
                                        {
                                            // Attribute resources are keyed as id_attributeName.
                                            // For example, id "Title" with attribute "text" gives
                                            // "Title_text".
                                            string resourceString = this.documentResourceManagers[i].GetString(GetResourceName(idAttribute.Value, nodeAttribute.Name), CultureInfo.InvariantCulture);

                                            if (resourceString != null)
                                            {
                                                break;
                                            }
                                            else if (i == (this.documentResourceManagers.Count - 1))
                                            {
                                                return (false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        throw (new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.MalformedLocalizationAttribute, LocalizationPrefix, IdAttributeName));
                    }
                }
            }
            finally
            {
                //
                // Clean-up
                //
                this.documentResourceManagers.Clear();
                this.documentNodeRestrictions = null;
            }

            //
            // return the result.
            //
            return (true);
        }

        /// <summary>
        /// Internals the generate resource file.
        /// </summary>
        /// <param name="document">
        /// The document.
        /// </param>
        /// <param name="stream">
        /// The stream.
        /// </param>
        private void InternalGenerateResourceFile(XmlDocument document, Stream stream)
        {
            // Only restrictions are initialized here. No resource manager is needed, because the
            // values are written from the document itself.
            try
            {
                //
                // create a namespace manager.
                //
                XmlNamespaceManager namespaceManager = GetNamespaceManager(document);

                //
                // create an Id element name filter.
                //
                string idAttributePrefixName = string.Format(CultureInfo.InvariantCulture, "{0}:{1}", LocalizationPrefix, IdAttributeName);

                //
                // get the root element.
                //
                XmlNode localizationNode = document.DocumentElement.SelectSingleNode(string.Format(CultureInfo.InvariantCulture, "{0}:{1}", LocalizationPrefix, LocalizationNodeName), namespaceManager);

                //
                // Initialize node restrictions.
                //
                InitializeNodeRestrictions(localizationNode);

                //
                // get all nodes with id attributes form the document.
                //
                XmlNodeList nodesWithIdAttributes = document.SelectNodes(string.Format(CultureInfo.InvariantCulture, "//*[@{0}]", idAttributePrefixName), namespaceManager);

                using (ResXResourceWriter writer = new ResXResourceWriter(stream))
                {
                    //
                    // Generate resources for each qualifying node.
                    //
                    foreach (XmlNode node in nodesWithIdAttributes)
                    {
                        //
                        // Filter XmlAttribute in case non localization attributes are casually named
                        // Id attributes.
                        //
                        XmlAttribute idAttribute = node.Attributes[string.Format(CultureInfo.InvariantCulture, "{0}:{1}", node.GetPrefixOfNamespace(LocalizationNamespace), IdAttributeName)];

                        if (idAttribute.Value.Length > 0)
                        {
                            if (IsValidNode(node))
                            {
                                NodeRestriction nodeRestriction = null;

                                int nodeRestrictionIndex = this.documentNodeRestrictions.IndexOf(new NodeRestriction(node.Name, idAttribute.Value));

                                if (nodeRestrictionIndex == -1)
                                    nodeRestrictionIndex = this.documentNodeRestrictions.IndexOf(new NodeRestriction(node.Name));

                                if (nodeRestrictionIndex != -1)
                                    nodeRestriction = this.documentNodeRestrictions[nodeRestrictionIndex];

                                if ((nodeRestriction == null) || ((nodeRestriction != null) && nodeRestriction.LocalizeValue))
                                {
                                    // The element's current InnerText becomes the neutral value.
                                    // This is the same key name that LocalizeDocument later looks
                                    // up.
                                    writer.AddResource(GetResourceName(idAttribute.Value, null), node.InnerText);
                                }

                                foreach (XmlAttribute nodeAttribute in node.Attributes)
                                {
                                    if (IsValidNode(nodeAttribute))
                                    {
                                        bool localizeAttribute = false;

                                        if (nodeRestriction != null)
                                        {
                                            if (nodeRestriction.AttributeRestrictions.Contains(new AttributeRestriction(nodeAttribute.Name)))
                                            {
                                                localizeAttribute = true;
                                            }
                                        }
                                        else
                                        {
                                            localizeAttribute = true;
                                        }

                                        if (localizeAttribute)
                                        {
                                            // The current attribute text is stored under
                                            // id_attributeName. The same name filtering as
                                            // localization applies, so a generated file covers
                                            // exactly the items that LocalizeDocument will look
                                            // up.
                                            writer.AddResource(GetResourceName(idAttribute.Value, nodeAttribute.Name), nodeAttribute.Value);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            throw (new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.MalformedLocalizationAttribute, LocalizationPrefix, IdAttributeName));
                        }
                    }

                    // Generate writes the resx content to the stream before the writer is
                    // disposed.
                    writer.Generate();
                }
            }
            finally
            {
                this.documentNodeRestrictions = null;
            }
        }

        /// <summary>
        /// Internals the localize document.
        /// </summary>
        /// <param name="document">
        /// The document.
        /// </param>
        /// <param name="stream">
        /// The stream.
        /// </param>
        /// <param name="culture">
        /// The culture.
        /// </param>
        private void InternalLocalizeDocument(XmlDocument document, Stream stream, CultureInfo culture)
        {
            try
            {
                // The work is done on a clone, so the loaded document is left unchanged.
                XmlDocument localizedDocument = (XmlDocument)document.Clone();

                //
                // create a namespace manager.
                //
                XmlNamespaceManager namespaceManager = GetNamespaceManager(localizedDocument);

                //
                // create an Id element name filter.
                //
                string idAttributePrefixName = string.Format(CultureInfo.InvariantCulture, "{0}:{1}", LocalizationPrefix, IdAttributeName);

                //
                // get the root element.
                //
                XmlNode localizationNode = localizedDocument.DocumentElement.SelectSingleNode(string.Format(CultureInfo.InvariantCulture, "{0}:{1}", LocalizationPrefix, LocalizationNodeName), namespaceManager);

                //
                // Initialize the resource manager.
                //
                InitializeResourceManager(localizationNode);

                //
                // Initialize node restrictions.
                //
                InitializeNodeRestrictions(localizationNode);

                //
                // remove the localization node, if it exists
                //
                if (localizationNode != null)
                {
                    // The settings element is removed after its settings have been read and before
                    // ids are selected. Its children are therefore never localized, and it does
                    // not appear in the output.
                    localizedDocument.DocumentElement.RemoveChild(localizationNode);
                }

                //
                // fire the InitComplete event
                //
                OnInitComplete(EventArgs.Empty);

                //
                // get all nodes with id attributes form the document.
                //
                XmlNodeList nodesWithIdAttributes = localizedDocument.SelectNodes(string.Format(CultureInfo.InvariantCulture, "//*[@{0}]", idAttributePrefixName), namespaceManager);

                //
                // Localize each qualifying node.
                //
                foreach (XmlNode node in nodesWithIdAttributes)
                {
                    //
                    // Filter XmlAttribute in case non localization attributes are casually named
                    // Id attributes.
                    //
                    XmlAttribute idAttribute = node.Attributes[string.Format(CultureInfo.InvariantCulture, "{0}:{1}", node.GetPrefixOfNamespace(LocalizationNamespace), IdAttributeName)];

                    if (idAttribute.Value.Length > 0)
                    {
                        if (IsValidNode(node))
                        {
                            NodeRestriction nodeRestriction = null;

                            int nodeRestrictionIndex = this.documentNodeRestrictions.IndexOf(new NodeRestriction(node.Name, idAttribute.Value));

                            if (nodeRestrictionIndex == -1)
                                nodeRestrictionIndex = this.documentNodeRestrictions.IndexOf(new NodeRestriction(node.Name));

                            if (nodeRestrictionIndex != -1)
                                nodeRestriction = this.documentNodeRestrictions[nodeRestrictionIndex];

                            if ((nodeRestriction == null) || ((nodeRestriction != null) && nodeRestriction.LocalizeValue))
                            {
                                // Handlers see the resource value first and may replace it. A
                                // value left null keeps the original text.
                                LocalizeItemEventArgs value = new LocalizeItemEventArgs(node.Name, idAttribute.Value, culture);

                                value.Value = GetResourceString(idAttribute.Value, null, culture);

                                OnPreLocalizeItem(value);

                                if (value.Value != null)
                                {
                                    // Setting InnerText replaces all child content of the element,
                                    // including any child elements, with a single text node.
                                    node.InnerText = value.Value;
                                }
                            }

                            foreach (XmlAttribute nodeAttribute in node.Attributes)
                            {
                                if (IsValidNode(nodeAttribute))
                                {
                                    bool localizeAttribute = false;

                                    if (nodeRestriction != null)
                                    {
                                        // Under a restriction, only the attributes it lists are
                                        // localized. The localization id attribute itself is
                                        // skipped by IsValidNode when it uses the localization
                                        // prefix.
                                        localizeAttribute = nodeRestriction.AttributeRestrictions.Contains(new AttributeRestriction(nodeAttribute.Name));
                                    }
                                    else
                                    {
                                        localizeAttribute = true;
                                    }

                                    if (localizeAttribute)
                                    {
                                        LocalizeItemEventArgs value = new LocalizeItemEventArgs(node.Name, idAttribute.Value, nodeAttribute.Name, culture);

                                        value.Value = GetResourceString(idAttribute.Value, nodeAttribute.Name, culture);

                                        OnPreLocalizeItem(value);

                                        if (value.Value != null)
                                        {
                                            nodeAttribute.Value = value.Value;
                                        }
                                    }
                                }
                            }
                        }

                        // The id attribute is removed from every element it marks, including
                        // elements filtered out by IsValidNode, so the output carries no
                        // localization ids. This is a change to the element's attributes after
                        // their loop has ended.
                        node.Attributes.Remove(idAttribute);
                    }
                    else
                    {
                        throw (new XmlLocalizerException(XmlLocalizerExceptionMessages.Strings.MalformedLocalizationAttribute, LocalizationPrefix, IdAttributeName));
                    }
                }

                localizedDocument.Save(stream);

                // The stream is rewound for the caller to read, so it must be seekable.
                stream.Position = 0;
            }
            finally
            {
                // Document managers and restrictions are reset whether or not localization
                // succeeded.
                this.documentResourceManagers.Clear();
                this.documentNodeRestrictions = null;
            }
        }

        /// <summary>
        /// Determines whether the specified node is valid.
        /// </summary>
        /// <param name="node">
        /// The node.
        /// </param>
        /// <returns>
        ///     <c>true</c> if the specified node is valid; otherwise, <c>false</c>.
        /// </returns>
        private bool IsValidNode(XmlNode node)
        {
            // The check uses the prefix as written in the document, not its namespace, so an
            // attribute written as localization:id is skipped here. The same namespace under
            // another prefix passes as an ordinary attribute. Names are matched exactly and
            // case-sensitively.
            if (this.invalidNodePrefixes.Contains(node.Prefix) || this.invalidNodeNames.Contains(node.Name))
            {
                return (false);
            }

            return (true);
        }

        #endregion
    }
}
