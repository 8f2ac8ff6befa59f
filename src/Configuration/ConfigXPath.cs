using System.Net.Configuration;
using System.Configuration;
using System.Globalization;
using System;

namespace LanlaNex.Platform.Configuration
{
    /// <summary>
    /// Builds xPath queries into the platform configuration.
    /// </summary>
    public class ConfigXPath
    {
        public static string PlatformSettingsVersionQuery()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}/{1}",
                            Config.xmlConfiguration, Config.xmlPlatformSettings);
        }

        /// <summary>
        /// Create the absolute xPath query using the specified information,
        /// </summary>
        /// <param name="application">The name of the application to which to section belongs.</param>
        /// <param name="section">The name of the section.</param>
        /// <param name="useNamespace">if true, all prefixes must be put in as little as "chg:".  false assume anything before colon ':' is intentional</param>
        /// <returns></returns>
        public static string CreateFullQuery(string application, string section, bool useNamespace)
        {
            string sectionQuery = section;
            string prefix = string.Empty;
            // With useNamespace, a prefix is added to the section only when the section has no
            // colon, so a name that is already prefixed is left alone.
            if (useNamespace)
            {
                prefix = Config.xmlConfigurationPrefix + ":";
                if (-1 == section.IndexOf(":", StringComparison.Ordinal))
                {
                    sectionQuery = prefix + section;
                }
            }

            string query;
            // A null or empty application queries the global settings; otherwise it queries the
            // named application under the apps node.
            if ((application == null) || (application.Length == 0))
            {
                query = string.Format(CultureInfo.InvariantCulture, "//{0}{1}/{0}{2}/{0}{3}/{4}",
                    prefix, Config.xmlConfiguration, Config.xmlPlatformSettings, Config.xmlSettings, sectionQuery);
            }
            else
            {
                // The application name is put inside single quotes unescaped, so a quote in the
                // name breaks the query.
                query = string.Format(CultureInfo.InvariantCulture, "//{0}{1}/{0}{2}/{0}{3}/{0}{4}[@name='{5}']/{6}",
                    prefix, Config.xmlConfiguration, Config.xmlPlatformSettings, Config.xmlApps, Config.xmlApplication,
                    application, sectionQuery);
            }
            return query;
        }

        public static string CreateFullQuery(string application, string section)
        {
            return CreateFullQuery(application, section, false);
        }

        public static string GetApplicationXPath(string applicationName)
        {
            return string.Format(CultureInfo.InvariantCulture, "//{0}/{1}/{2}/{3}[@name='{4}']", Config.xmlConfiguration, Config.xmlPlatformSettings, Config.xmlApps, Config.xmlApplication, applicationName);
        }

        public static string GetApplicationsXPath()
        {
            return string.Format(CultureInfo.InvariantCulture, "//{0}/{1}/{2}/{3}", Config.xmlConfiguration, Config.xmlPlatformSettings, Config.xmlApps, Config.xmlApplication);
        }

    }
}
