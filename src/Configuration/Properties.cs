using System.Configuration;
using System.Web;
using System.Xml;
using System.EnterpriseServices;
using LanlaNex.Platform;
using LanlaNex.Platform.Storage;
using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform.Configuration
{
	/// <summary>
	/// Thin wrapper over BaseConfig that fixes the section at the document's &lt;Properties&gt; element and keeps one
	/// namespace manager for the instance.
	/// </summary>
	public class Properties : BaseConfig
	{
		public static readonly string USERID = @"USERID";
		public static readonly string PROPERTY_NAME = "PROPERTY_NAME";
		public static readonly string PROPERTY_TYPE = "PROPERTY_TYPE";

		/// <summary>
		/// When false, setters only change the in-memory document and never call Store.
		/// </summary>
		protected bool store;
		protected string userid;

		public Properties(IConfigurationMgr config)
			:base(config)
		{
		}

		public Properties(IConfigurationMgr config, bool store)
			:this(config)
		{
			this.store = store;
		}

		/// <summary>
		/// Loads at once with the user id as the filter, so the instance is populated when
		/// construction returns.
		/// </summary>
		public Properties(IConfigurationMgr config, string userid, bool store)
			:this(config, store)
		{
			Load(userid);
		}

        /// <summary>
        /// Skips the base configuration manager; the caller must supply one, for example through
        /// SetConfiguration, before loading.
        /// </summary>
        public Properties(string userid, bool store)
        {
            this.userid = userid;
            this.store = store;
        }

        /// <summary>
        /// Store the properties without doing a concurrency check.
        /// </summary>
        public new void Store()
        {
			base.Store();
        }

        /// <summary>
        /// Store the properties using the specified concurrency check mode.
        /// </summary>
        /// <param name="concurrencyMode">The mode of checking the concurrency status of the properties.</param>
        /// <returns>The result of the storing.</returns>
        public new ConcurrentUpdateListResult Store(ConcurrencyModeType concurrencyMode)
        {
			return base.Store(concurrencyMode);
        }

        /// <summary>
        /// Load the properties.
        /// </summary>
        public new void Load()
        {
            base.Load();
        }

        /// <summary>
        /// Load the properties based on the specified filter.
        /// </summary>
        /// <param name="filterMap">The filter to be applied on the properties.</param>
        public new void Load(object filterMap)
        {
            base.Load(filterMap);
        }

		/// <summary>
		/// Return a set of properties as an xml document.
		/// </summary>
		/// <param name="filter"></param>
		/// <param name="refresh"></param>
		/// <returns></returns>
		public new XmlDocument Retrieve(object filter, bool refresh)
		{
			return base.Retrieve(filter, refresh);
		}
        /// <summary>
        /// Returns the root of this property section.
        /// </summary>
        /// <param name="filter">the appliction name.</param>
        /// <returns>the &lt;Properties&gt; root of the section</returns>
        public XmlElement GetSection(object filter)
        {
            XmlDocument doc = GetDocument(filter);
            // Overwrites the shared section field, so later section-relative lookups use this
            // filter's document.
            section = doc.SelectSingleNode(@"//Properties") as XmlElement;
            return section;
        }

        /// <summary>
        /// Returns the root of this property section of the provided document.
        /// </summary>
        /// <param name="filter">the appliction name.</param>
        /// <param name="document">the document to look for the &lt;Properties&gt; root of the section</param>
        /// <returns></returns>
        public XmlElement GetSection(XmlDocument document, object filter)
        {
			ParameterValidator.VerifyNonNull(document);
            section = document.SelectSingleNode(@"//Properties") as XmlElement;
            return section;
        }

        /// <summary>
        /// Retrieves the root of the xml section.
        /// </summary>
        public override XmlElement Section
        {
            get
            {
                section = Document.SelectSingleNode(@"//Properties", NamespaceManager) as XmlElement;
                return section;
            }
        }

        /// <returns>The namespace manager if one exists.</returns>
        public XmlNamespaceManager GetNamespaceManager(object filter)
        {
            // Built once from the first document's name table and reused afterwards, even when a
            // later call passes a different filter.
            if (nsmgr == null)
            {
                nsmgr = new XmlNamespaceManager(GetDocument(filter).NameTable);
            }
            return nsmgr;
        }

        public override XmlNamespaceManager NamespaceManager
        {
            get
            {
                if (nsmgr == null)
                {
                    nsmgr = new XmlNamespaceManager(Document.NameTable);
                }
                return nsmgr;
            }
        }
    }
}
