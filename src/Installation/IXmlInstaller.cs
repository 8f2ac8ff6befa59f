using System;
using System.Collections;
using System.IO;

namespace LanlaNex.Platform.Installation
{
    /// <summary>
    /// Describes a method of transmitting an installing status
    /// </summary>
    public delegate void InstallingStatus(string installer, string msg);

    /// <summary>
    /// Describes a method of transmitting an Console messages
    /// </summary>
    public delegate void MessageConsole(string msg);

    /// <summary>
    ///  Describes a method of installing payloads specific to the installer
    /// </summary>
    /// <remarks>
    /// Note that several methods use a stream version of an xmlInstaller file.  Streams
    /// represent almost all xml source media in .net (StreamReader, files, in-memory Xml 
    /// documents, XmlElement objects, and so forth-all of which are supported by .NET 2.0).  
    /// In the rare case that a string for an xml source is needed, you first convert the 
    /// source media as a string to an xml document (support in .NET 2.0) and then produces 
    /// a stream from the string.
    /// 
    /// The args argument is a possibly null list of key-value pairs that an installer processor 
    /// may use as variables.  For example, these could be the start site, install exe file location,
    /// etc.  Let's call these environment variables to distinguish from the variables inside an xmlInstaller
    /// file.
    /// </remarks>
    public interface IXmlInstaller
    {
        /// <summary>
        /// Only Install takes references by ref, so an implementation may replace the table and the
        /// caller sees the new one; Download and Update get it by value.
        /// </summary>
        void Install(Stream xmlDataStream, IDictionary args, 
            InstallingStatus progInfo, ref Hashtable references);

        /// <summary>
        /// Download takes a folder path instead of an xml stream; args may be null, as the remarks
        /// say.
        /// </summary>
        void Download(string downloadFolder, IDictionary args, 
            InstallingStatus progInfo, Hashtable references);

        /// <summary>
        /// Same parameter shape as Install, except that references cannot be replaced.
        /// </summary>
        void Update(Stream xmlDataStream, IDictionary args,
            InstallingStatus progInfo, Hashtable references);

    }
}
