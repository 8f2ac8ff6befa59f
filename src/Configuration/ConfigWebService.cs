using System;
using System.Xml;
using System.IO;

using LanlaNex.Platform;
using LanlaNex.Platform.Configuration;


using System.Globalization;

namespace LanlaNex.Platform.Configuration
{
    /// <summary>
    /// Reads and writes web service locations in application configuration files.
    /// </summary>
    public class ConfigWebService
    {

        #region private members

        /// <summary>
        /// the config namespace
        /// </summary>
        static private readonly string m_configNamespace = "urn:www.lanlanex.com/Platform/WebServices/1.0";
        static private readonly string m_QueryString = "webservice:locations/webservice:location[@name='{0}']";

        #endregion

        /// <summary>
        /// Get a string with a well formed URI containing the relative
        /// reference to a web service
        /// </summary>
        /// <param name="appName">string identifcation for an application or client</param>
        /// <param name="serviceName">string identifying the target web service</param>
        /// <returns>returns a URI that is a relative file reference</returns>
        static public string GetWebServiceURL(string appName, string serviceName)
        {
            //return relative file reference
            IConfigurationReader reader = Config.GetApplicationConfigurationReader(appName);
            // The query uses the "webservice" prefix, so the prefix must be bound to the config
            // namespace before querying.
            reader.AddNamespace("webservice", m_configNamespace);
            return GetWebServiceURL(reader, serviceName);
        }//end GetWebServiceURL

        /// <summary>
        /// Get a string with a well formed URI containing the relative
        /// reference to a web service
        /// </summary>
        /// <param name="reader">configuration reader of the application or client</param>
        /// <param name="serviceName">string identifying the target web service</param>
        /// <returns>returns a URI that is a relative file reference</returns>
        static public string GetWebServiceURL(IConfigurationReader reader, string serviceName)
        {
            //	/configuration/webservice:WebServiceBindings/webservice:locations/webservice:location[@name='Service']
            string url = "";
            //format XPath query and query local copy of config file
            string Query = String.Format(CultureInfo.InvariantCulture, m_QueryString, serviceName);
            // The caller's reader must already have the "webservice" prefix bound, as the other
            // overload does.
            System.Xml.XmlNode web = reader.GetConfiguration(Query);

            // Returns "" instead of failing when no location is configured.
            if (web != null) {
                // InnerText joins all the text under the location node. When there is no node, the
                // result is an empty string, not an error.
                url = web.InnerText;
            }

            return url;
        }//end GetWebServiceURL


        /// <summary>
        ///  Set a string with a well formed URI reference to a web service.
        /// </summary>
        /// <param name="appname">string identifcation for an application or client</param>
        /// <param name="serviceName">string identifying the target web service</param>
        /// <param name="urlLocation">the URI that is a relative file reference</param>
        /// <param name="nsmngr">namespace manager used when saving the configuration file</param>
        static public bool SetWebServiceURL(string appname, string serviceName,
                                            string urlLocation,
                                            XmlNamespaceManager nsmngr)
        {
            bool Pass = false;
            XmlDocument doc;
            string configFile;
            string SectionName = "";
            string TestQuery = "";
            
            try
            {
                // The method returns false when no location with this name exists. Any other
                // failure is rethrown as ConfigurationException, with the section and query for
                // context.
                configFile = Config.GetApplicationConfigurationFile(appname);

                //--load doc and set namespaces
                doc = ConfigurationUtils.ConfigXmlDocLoader(configFile);

                // This local manager is used only for the lookup. The caller's nsmngr is used only
                // when the file is saved.
                NameTable nt = new NameTable();
                XmlNamespaceManager xnm = new XmlNamespaceManager(nt);
                xnm.AddNamespace("webservice", m_configNamespace);
                //--


                //--create testquery and sectionName 
                SectionName =
                    String.Format(CultureInfo.InvariantCulture,
                                  m_QueryString, serviceName);
                // The location query is turned into a full path for this application, which is
                // then run on the whole document.
                TestQuery = ConfigXPath.CreateFullQuery(appname, SectionName);
                //--

                //---See if TestQuery returned a non-null result
                XmlNode TestNode = doc.SelectSingleNode(TestQuery, xnm);

                // A missing location is not created and the file is not saved.
                if (TestNode != null)
                {
                    //---set value to new relative file reference
                    TestNode.InnerText = urlLocation; 
                    //---save changes
                    ConfigurationUtils.ConfigXmlDocSave(configFile, appname, doc, nsmngr);
                    //---clear cache
                    Cache.Clear();
                    //---success
                    Pass = true;
                }//---if a result was returned *
            }
            catch(Exception ex)
            {
                Pass = false;
                string paramString = String.Format(CultureInfo.InvariantCulture,
                                                   "Section: {0} Query: {1}", SectionName, TestQuery);

                // The original exception is passed in as the cause.
                throw new ConfigurationException(ex, ConfigurationExceptionMessages.Strings.ConfigurationLoadFailed, paramString);
            }

            //---return PASS/FAIL
            return Pass;
        }//end SetWebServiceURL
    }
}
