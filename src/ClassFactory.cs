/*
 * Builds objects from "object" entries in an application's "classfactory" configuration section,
 * or from values passed in directly. Each object is loaded either as a managed class from an
 * assembly, as a COM class by CLSID, or as a COM class by ProgID. CreateInstanceEx finds the entry
 * by its type attribute and hands it to GetObjectInstance, which reads the attributes and calls
 * the matching creator. Any creator can return one shared instance per application and type:
 * SingletonLookup takes the singleton table's monitor, and on a miss it keeps holding that monitor
 * until the creator's finally block calls SetSingleton, which stores the result and releases it.
 */
using System;
using System.Xml;
using System.Globalization;
using System.Reflection;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using LanlaNex.Platform.ConfigurableObjectCreation.Exceptions.Messages;

using LanlaNex.Platform.Serialization;
using LanlaNex.Platform.Configuration;
namespace LanlaNex.Platform
{
    /// <summary>
    /// Implements a polymorphic constructor (Factory) model, where the type of object to construct 
    /// is specifed by reading component XML data.
    /// </summary>
    [Guid("78d85d61-e0af-11d8-a2bb-505054503030")]
    public class ClassFactory 
    {
        private static Hashtable objeckLockerTable = new Hashtable();
        /// <summary>
        /// Maps "application:type" keys to shared instances. The table's own monitor guards every
        /// read and write made through SingletonLookup and SetSingleton.
        /// </summary>
        private static Hashtable singletonTable = new Hashtable();

        #region Constants
        public const string ClassAttributeName = "class";
        public const string AssemblyAttributeName = "assembly";
        public const string TypeAttributeName = "type";
        #endregion
        #region Helpers
        private static XmlNode GetObjectNode(IConfigurationReader reader,
             string objectType,
             uint version)
        {
            XmlNode nodeClass = null;

            XmlNode classFactoryConfigNode = reader.GetConfiguration("classfactory");

            if (null != classFactoryConfigNode)
            {
                // For example, objectType "Logger" gives objects/object[@type='Logger'], which is
                // evaluated relative to the classfactory node.
                string objectXPath = String.Format(CultureInfo.InvariantCulture, "objects/object[@type='{0}']", objectType);
                nodeClass = reader.GetConfigNode(objectXPath, classFactoryConfigNode);
            }

            return nodeClass;
        }

        /// <summary>
        /// Joins the two parts with a colon: "App1" and "Logger" give "App1:Logger". Both arguments
        /// must be non-null, because their lengths are read to size the builder exactly.
        /// </summary>
        private static string MakeKey( string application, string type)
        {
            StringBuilder sb = new StringBuilder( application.Length + type.Length + 1);
            sb.Append( application);
            sb.Append(":");
            sb.Append( type);
            return sb.ToString();
        }
        /// <summary>
        /// Waits up to 60000 ms for the table's monitor and throws LockObjectTimeout if it can't
        /// get it. On a hit it releases the monitor and returns true with the shared object. On a
        /// miss it returns false with the monitor still held, so the caller must follow with
        /// exactly one SetSingleton call to release it.
        /// </summary>
        private static bool SingletonLookup(string application, string type, out Object objectToPopulate, out string key)
        {
            key = ClassFactory.MakeKey(application, type);

            if (false == Monitor.TryEnter(singletonTable, 60000))
                throw new ClassFactoryException(ClassFactoryExceptionMessages.Strings.LockObjectTimeout);

            objectToPopulate = ClassFactory.singletonTable[key];
            // A null value always means no entry, because SetSingleton never stores null.
            bool found = (null != objectToPopulate);

            if (found)
            {
                Monitor.Exit(ClassFactory.singletonTable);
            }

            return found;
        }
        /// <summary>
        /// Stores a non-null object under the key. In every case it exits the monitor taken by
        /// SingletonLookup, so it must only run after a miss. A null object, such as after a failed
        /// creation, leaves no entry, and the next request tries to create the object again.
        /// </summary>
        private static void SetSingleton( string key, object objectToSet)
        {
            try
            {
                if( null != objectToSet)
                {
                    ClassFactory.singletonTable[key] = objectToSet;
                }
                
            }
            finally
            {
                Monitor.Exit(ClassFactory.singletonTable);
            }
            return;
        }
        #endregion
        #region Object Creation
        #region Declarative 
        #region GetObjectInstance - XmlNodeClass Based
        static public object GetObjectInstance(string application, XmlNode nodeClass)
        {
            return GetObjectInstance( application, nodeClass, null);
        }
        /// <summary>
        /// Checks in a fixed order: assembly plus class wins over clsid, and clsid wins over
        /// progid. If none of these is present it throws InvalidObjectSpecification. Only the
        /// assembly path receives the initialization element and the initializers.
        /// </summary>
        static public object GetObjectInstance(string application, XmlNode nodeClass, object[] initializers )
        {
            XmlAttribute nodeAssembly = nodeClass.Attributes[AssemblyAttributeName];
            XmlAttribute nodeClassName = nodeClass.Attributes[ClassAttributeName];
            XmlAttribute clsid = nodeClass.Attributes["clsid"];
            XmlAttribute progid = nodeClass.Attributes["progid"];
            XmlAttribute singletonAttribute = nodeClass.Attributes["singleton"];

            // This is null when the entry has no "initialization" child, and then deserialization
            // is skipped.
            XmlNode initializationData = nodeClass.SelectSingleNode("initialization");
            string type;
            // bool.Parse accepts only "true" or "false" in any letter case; a value such as "yes"
            // throws FormatException. A missing attribute means the object is not shared.
            bool singleton = (null != singletonAttribute) && bool.Parse(singletonAttribute.Value);
            // A missing type attribute becomes the empty string, which makes a singleton request
            // fail with TypeRequired.
            if (nodeClass.Attributes[TypeAttributeName] !=null)
                type = nodeClass.Attributes[TypeAttributeName].Value; 
            else
                type = "";

            if ((null != nodeAssembly) && (null != nodeClassName))
                return CreateInstanceFromAssembly( application, type, nodeAssembly.Value, nodeClassName.Value, singleton, initializationData, initializers);

            if (null != clsid)
                return CreateInstanceFromCLSID( application, type, clsid.Value, singleton);

            if (null != progid)
                return CreateInstanceFromProgID(application, type, progid.Value, singleton);

            throw new ClassFactoryException(ClassFactoryExceptionMessages.Strings.InvalidObjectSpecification);
        }
        #endregion

        #region CreateInstance 

        static public object CreateInstance(string application, string type)
        {
            return CreateInstance(application, type, null);
        }

        static public object CreateInstance(string application, string type, object[] initializers)
        {
            // Gets the configuration reader for the named application, and CreateInstanceEx then
            // resolves the object definition from it.
            IConfigurationReader reader = Config.GetApplicationConfigurationReader(application);

            return CreateInstanceEx(reader, application, type, initializers);

        }

        /// <summary>
        /// Resolves the definition the same way as the public overloads, without constructor
        /// arguments.
        /// </summary>
        static internal object CreateInstance(string application, string type, object caller)
        {

            IConfigurationReader reader = Config.GetApplicationConfigurationReader(application);

            return CreateInstanceEx(reader, application, type, null);

        }
        #endregion
 
        #region FromAssembly

        static public object CreateInstanceFromAssembly(string application, string type, string assemblyName, string className, bool singleton)
        {
            return CreateInstanceFromAssembly(application, type, assemblyName, className, singleton, null, null);
        }

        static public object CreateInstanceFromAssembly(string application, string type, string assemblyName, string className, bool singleton, XmlNode initializationData)
        {
            return CreateInstanceFromAssembly(application, type, assemblyName, className, singleton, initializationData, null);
        }

        static public object CreateInstanceFromAssembly(string application, string type, string assemblyName, string className, bool singleton, object[] initializers)
        {
            return CreateInstanceFromAssembly(application, type, assemblyName, className, singleton, null,initializers);
        }

        /// <summary>
        /// Loads the assembly, finds the class by name and builds the object in one of three ways.
        /// Initialization XML that has child nodes is deserialized. Otherwise a non-null
        /// initializers array selects a matching public constructor through case-insensitive
        /// CreateInstance. In all other cases the default constructor is used.
        /// </summary>
        static public object CreateInstanceFromAssembly(string application, string type, string assemblyName, string className, bool singleton, XmlNode initializationData, object[] initializers)
        {
            /* 1. Load Assembly from Application Virtual Root Path using Assembly Name.
             * 2. Return newly Loaded Instance.
             */
   
            object newObject = null;
            string key = "";
            if (singleton)
            {
                // A singleton needs a non-empty type, because the type forms part of its table
                // key.
                if (null == type || 0 == type.Length)
                    throw new ClassFactoryException(ClassFactoryExceptionMessages.Strings.TypeRequired);
            }
            try
            {
                // On a hit the monitor has already been released, so clearing the flag stops the
                // finally block from calling SetSingleton and exiting the monitor a second time.
                if (singleton && SingletonLookup(application, type, out newObject, out key))
                {
                    singleton = false;
                    return newObject;

                }

                Assembly assembly = null;

                // A name with a backslash, or with ".dll" or ".exe" after its first character, is
                // treated as a file. Example: "Acme.Tools" goes to Assembly.Load, and
                // "Acme.Tools.dll" takes the file branch.
                if (assemblyName.LastIndexOf("\\", StringComparison.Ordinal) >= 0 ||
                    assemblyName.LastIndexOf(".dll",StringComparison.OrdinalIgnoreCase) > 0 ||
                    assemblyName.LastIndexOf(".exe",StringComparison.OrdinalIgnoreCase) > 0)
                {
                    // Both directories get a trailing backslash so that comparing their full paths
                    // below is not thrown off by one of them having the separator and the other
                    // not.
                    String currentDirectory = System.IO.Directory.GetCurrentDirectory();
                    System.Text.StringBuilder currentDirectoryBuilder = new StringBuilder(currentDirectory);
                    if (currentDirectory.EndsWith("\\",StringComparison.OrdinalIgnoreCase) == false)
                        currentDirectoryBuilder.Append("\\");
                    currentDirectory = currentDirectoryBuilder.ToString(); 

                    String sBinPath = Configuration.Application.BinDirectory;
                    StringBuilder binPath = new StringBuilder( sBinPath);
                    if (sBinPath.EndsWith("\\",StringComparison.OrdinalIgnoreCase) == false)
                        binPath.Append("\\");
                    sBinPath = binPath.ToString();
                    
                    // A rooted local path such as C:\libs\A.dll is loaded straight from that file.
                    // A UNC path starting with two backslashes does not take this branch.
                    if (System.IO.Path.IsPathRooted(assemblyName) && (!assemblyName.StartsWith("\\\\",StringComparison.OrdinalIgnoreCase)))
                    {
                        assembly = Assembly.LoadFrom(assemblyName);
                    }
                    else if (new System.IO.FileInfo(currentDirectory).FullName == new System.IO.FileInfo(sBinPath).FullName )
                    {
                        assembly = Assembly.LoadFrom(assemblyName);

                    }
                    // We just load the assembly from the BIN... no security concerns with this code.
                    else if (assemblyName.ToUpperInvariant().EndsWith(".dll".ToUpperInvariant(), StringComparison.OrdinalIgnoreCase))
                    {
                        String assemblyNameForLoad = assemblyName.ToUpperInvariant().Replace(".dll".ToUpperInvariant(), "");
                        assembly = Assembly.Load(assemblyNameForLoad);
                    }
                }
                else
                {
                    assembly = Assembly.Load(assemblyName);
                }

                if (null == assembly)
                    throw new ClassFactoryException(ClassFactoryExceptionMessages.Strings.ErrorLoadingAssembly, assemblyName, type);

                
                // Neither throwOnError nor ignoreCase is set, so className must be the full type
                // name in exact case. A miss returns null and is reported as ClassNameNotFound.
                Type objType = assembly.GetType(className, false, false);
                
                if (null == objType )
                    throw new ClassFactoryException(ClassFactoryExceptionMessages.Strings.ClassNameNotFound, className, assemblyName, type);

                //if at least an xml node with data is provided then deserialize.
                if (null != initializationData && null != initializationData.FirstChild)
                {
                    //create reader from xml and create an instance.

                    try
                    {
                        // Only the inner markup of the initialization element, not the element
                        // itself, is written as UTF-8 into a memory stream and deserialized as the
                        // resolved class. Initializers are ignored on this path.
                        PFXmlSerializer serializer = new PFXmlSerializer(objType);

                        System.IO.MemoryStream stream = new System.IO.MemoryStream();
                        System.IO.StreamWriter writer = new System.IO.StreamWriter(stream, System.Text.Encoding.UTF8);

                        writer.Write(initializationData.InnerXml);
                        writer.Flush();
                        newObject = serializer.Deserialize(stream);
                        writer.Close();
                    }
                    catch (Exception e)
                    {
                        newObject = null;
                        // Any deserialization failure is wrapped as ErrorObtainingObject, with the
                        // original exception kept as the inner exception.
                        throw new ClassFactoryException(e, ClassFactoryExceptionMessages.Strings.ErrorObtainingObject);
                    }
                }
                
                else if( null != initializers)
                    newObject = assembly.CreateInstance(className, true, System.Reflection.BindingFlags.InvokeMethod, null, initializers, null, null);
                else
                    newObject = assembly.CreateInstance(className);
            }

            catch (System.IO.FileNotFoundException fnfe)
            {
                newObject = null;
                // This handler and the four after it turn file, path and image-format loading
                // failures into ErrorLoadingAssembly, naming the assembly and the type.
                throw new ClassFactoryException( fnfe, ClassFactoryExceptionMessages.Strings.ErrorLoadingAssembly, assemblyName, type);
            }

            catch (System.IO.DirectoryNotFoundException dnf)
            {
                newObject = null;
                throw new ClassFactoryException(dnf, ClassFactoryExceptionMessages.Strings.ErrorLoadingAssembly, assemblyName, type);
            }

            catch (System.IO.PathTooLongException ptle)
            {
                newObject = null;
                throw new ClassFactoryException(ptle, ClassFactoryExceptionMessages.Strings.ErrorLoadingAssembly, assemblyName, type);
            }

            catch (System.IO.FileLoadException fileLoadException)
            {
                newObject = null;
                throw new ClassFactoryException(fileLoadException, ClassFactoryExceptionMessages.Strings.ErrorLoadingAssembly, assemblyName, type);
            }

            catch (System.BadImageFormatException badImageFormatException)
            {
                newObject = null;
                throw new ClassFactoryException(badImageFormatException, ClassFactoryExceptionMessages.Strings.ErrorLoadingAssembly, assemblyName, type);
            }

            catch (Exception e)
            {
                // Clearing the result makes the finally block store nothing while it still
                // releases the singleton monitor.
                newObject = null;
                throw e;
            }
            finally
            {
                // This also runs when an exception is thrown, so a monitor held after a singleton
                // miss is always released, either through a stored object or through an empty
                // result.
                if (singleton)
                {
                    SetSingleton(key, newObject);
                }
            }

            return newObject;
        }
        #endregion

        #region FromCLSID

        /// <summary>
        /// Creates a COM object from the registered class of the CLSID, using the same singleton
        /// lookup, store and release steps as the assembly path.
        /// </summary>
        static public object CreateInstanceFromCLSID(string application, string type, string clsid, bool singleton)
        {
            /* 1. Load Class from Registry using CLSID
             * 2. Create Instance ( see http://msdn.microsoft.com/library/default.asp?)
             * 3. Return newly Loaded Instance.
             */
            object newObject = null;
            string key="";
            if (singleton)
            {
                if (null == type || 0 == type.Length)
                    throw new ClassFactoryException(ClassFactoryExceptionMessages.Strings.TypeRequired);
            }

            try
            {
                if (singleton && SingletonLookup(application, type, out newObject, out key))
                {
                    singleton = false;
                    return newObject;

                }

                // new Guid throws FormatException for a malformed CLSID string; that exception is
                // rethrown after the result is cleared.
                newObject = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid(clsid)));
            }
            catch (Exception e)
            {
                newObject = null;
                throw e;
            }
            finally
            {
                if (singleton)
                {
                    SetSingleton(key, newObject);
                }
            }

            return newObject;
        }
        #endregion

        #region CreateInstanceFromProgID

        /// <summary>
        /// Creates a COM object from the class registered for the ProgID, using the same singleton
        /// steps. An unknown ProgID makes GetTypeFromProgID return null, so
        /// Activator.CreateInstance throws ArgumentNullException.
        /// </summary>
        static public object CreateInstanceFromProgID(string application, string type, string progid, bool singleton)
        {
            /* 1. Load Class from Registry using ProgID
             * 2. Create Instance ( see http://msdn.microsoft.com/library/default.asp?)
             * 3. Return newly Loaded Instance.
             */

            object newObject = null;
            string key = "";
            if (singleton)
            {
                if (null == type || 0 == type.Length)
                    throw new ClassFactoryException(ClassFactoryExceptionMessages.Strings.TypeRequired);
            }

            try
            {
                if (singleton && SingletonLookup(application, type, out newObject, out key))
                {
                    singleton = false;
                    return newObject;

                }

                newObject = Activator.CreateInstance(Type.GetTypeFromProgID(progid));
            }
            catch (Exception e)
            {
                newObject = null;
                throw e;
            }
            finally
            {
                if (singleton)
                {
                    SetSingleton(key, newObject);
                }
            }

            return newObject;
        }
        #endregion
#endregion

        #region Programatic 
        /// <summary>
        /// Instantiates an object based on a configuration based structure, and the object type. 
        /// </summary>
        /// <param name="reader">configuration reader holding the object definitions</param>
        /// <param name="application">name of the application</param>
        /// <param name="type">type name of the object definition</param>
        /// <param name="initializers">constructor arguments, or null</param>
        /// <returns>the new or shared object</returns>
        static public object CreateInstanceEx(IConfigurationReader reader,
                                              string application,
                                              string type,
                                              object[] initializers)

        {

            // Null becomes empty and spaces are trimmed, so " App1 " and "App1" share the same
            // singleton key.
            application = ((application == null) ? String.Empty : application.Trim());
            XmlNode nodeClass = GetObjectNode( reader, type, 0 );

            // A type with no matching entry in the classfactory section is reported as
            // ObjectNotDefinedInConfig.
            if( null == nodeClass )
                throw new ClassFactoryException(ClassFactoryExceptionMessages.Strings.ObjectNotDefinedInConfig, type);

            object newObject = GetObjectInstance( application, nodeClass, initializers );

            // A null result from any creation path is reported with the same message as a missing
            // entry.
            if (null == newObject)
                throw new ClassFactoryException(ClassFactoryExceptionMessages.Strings.ObjectNotDefinedInConfig, type);

            return newObject;
        }

        #endregion
        #endregion
    }
}
