using System.Configuration;
using System;
using System.Xml;
using System.IO;
using LanlaNex.Platform;
using LanlaNex.Platform.Configuration;

namespace LanlaNex.Platform.Configuration
{
    /// <summary>
    /// Loads and saves configuration xml files.
    /// </summary>
    public class ConfigurationUtils
    {
        public ConfigurationUtils()
        {
        }

        // ---------------------------------------------------------
        // static methods
        // ---------------------------------------------------------

        /// <summary>
        /// Load a configuration file and populate the given xml document with it.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static XmlDocument ConfigXmlDocLoader(string fileName)
        {
            // == Load Xml from the config file specified by appname
            XmlDocument doc = new XmlDocument();
            // Turning off the resolver stops external entities and DTDs from being fetched while
            // the file is read.
            doc.XmlResolver = null;

            FileStream fileCheck = null;
            try
            {
                // Opened only to check that the file exists, so a missing file gives a
                // MissingConfigFile fault with the file name.
                fileCheck = File.OpenRead(fileName);
                // - close it since we only wanted to know if there is a file there to read.
                fileCheck.Close();
            }
            // - work around for Load call to throw an exception when file is missing, we have to throw our own to guarantee it.
            catch (FileNotFoundException fe)
            {
                // - More info to go with the fault: the specific file.
                throw new ConfigurationException(fe, ConfigurationExceptionMessages.Strings.MissingConfigFile, fileName);
            }

            try
            {
                // - try loading the config file
                doc.Load(fileName);
            }
            catch (System.Xml.XmlException xe)
            {
                // - More info to go with the fault: the specific file.
                throw new ConfigurationException(xe, ConfigurationExceptionMessages.Strings.ConfigNotXmlFormat, fileName);
            }
            return doc;
        }

        /// <summary>
        /// Save a configuration xml file.  Encrypt out (if any) first.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="appname"></param>
        /// <param name="doc"></param>
        /// <param name="mgr"></param>
        public static void ConfigXmlDocSave(string fileName, string appname, XmlDocument doc, XmlNamespaceManager mgr)
        {

            // test write out to the config file specified by appname
            try
            {
                // Encryption changes doc in place before it is written, so the caller's document
                // holds the encrypted form afterwards.
                LanlaNex.Platform.Configuration.ConfigurationEncryptor.Encrypt(doc.DocumentElement, mgr);
            }
            catch (Exception e)
            {
                throw e;
                // encrypting failed
            }

            // == Save Xml to the config file specified by appname
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();

                settings.Indent = true;
                settings.Encoding = System.Text.Encoding.UTF8;

                // If Save throws, writer is not closed and the file handle stays open until
                // finalization.
                XmlWriter writer = XmlWriter.Create(fileName, settings);

                if (null == writer)
                {
                    // -- File is probably locked, or permissions are invalid to write to this location.
                    throw new ConfigurationException(ConfigurationExceptionMessages.Strings.ConfigNoWrite, fileName);
                }

                doc.Save(writer);

                writer.Close();
            }
            catch (System.Xml.XmlException xe)
            {
                // - More info to go with the fault: the specific file.
                throw new ConfigurationException(xe, ConfigurationExceptionMessages.Strings.MissingConfigFile, fileName);
            }
            catch (Exception e)
            {
                throw e;
                // Saving failed, throw new            
            }

            // == Clear this out of cache, this Xml file is now altered.
            try
            {
                // The configuration cache is cleared only after a successful write, so readers
                // reload the file that changed.
                LanlaNex.Platform.Cache.Clear();
            }
            catch (Exception e)
            {
                throw e;
                // clear failed it should not fail.
            }

        }


    }
}
