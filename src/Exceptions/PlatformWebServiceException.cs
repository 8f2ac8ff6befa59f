/*
 * Carries a fault across a web service boundary as plain strings. Copying converts any
 * System.Exception, and recursively its inner exceptions, into this type, capturing the message,
 * stack trace, type name, machine name, a PlatformException's unique identifier and an
 * IPlatformExceptionResource's resource data. Serialize writes these fields as child elements of a
 * PlatformWebServiceFaultDetails element in the common fault namespace. Deserialize reads that
 * same layout back through the constructors, so the two must stay in step through the shared
 * ElementNames and AttributeNames constants.
 */
namespace LanlaNex.Platform.Exceptions
{
	using System;
	using System.Globalization;
	using System.Xml;
	using LanlaNex.Platform.NameSpaceSchema;
	using LanlaNex.Platform.Utility;
	
	/// <summary>
	/// This is the class to work with the exception occurs on the webServices level	
	/// </summary>
	public class PlatformWebServiceException : PlatformException
	{
        #region private members 

        /// <summary>
        /// The string fields below are the whole state: Message and StackTrace are overridden to
        /// return them, so the values survive serialization without a live exception behind them.
        /// </summary>
        private string ticketNumber;
		private string exceptionTypeName;
		private string message;
        private string stackTrace;
        private string resourceId;
        private string unformattedParameterString;
        ResourceParameterTypeMapping[] resourceArguments;
        private string machineName;
        /// <summary>
        /// Holds the converted inner chain as this type, so nested faults can also be serialized
        /// and rebuilt.
        /// </summary>
        protected PlatformWebServiceException innerException;

        #endregion
        
        #region constructors 

        public PlatformWebServiceException(string message)
        {
            // Every other data-carrying constructor chains here, so the message is validated on
            // all of those paths.
            ParameterValidator.VerifyString(message);
            this.message = message;
            // Defaults to the local machine; the full constructor below replaces it with the value
            // received from the remote side.
            this.machineName = System.Environment.MachineName;
        }

        public PlatformWebServiceException(string message, 
                                            string exceptionTypeName, 
                                            string stackTrace, 
                                            string resourceId, 
                                            string parameterString,
                                            string machineName,
                                            ResourceParameterTypeMapping[] resourceArguments,
                                            string ticketNumber) : this (message)
		{
            // The type name must be present on this path, while stack trace, resource and
            // identifier fields may be null.
            ParameterValidator.VerifyNonNull(exceptionTypeName);
            this.exceptionTypeName = exceptionTypeName;
            this.stackTrace = stackTrace;
            this.resourceId = resourceId;
            this.unformattedParameterString = parameterString;
            // Overwrites the local machine name set by the chained constructor, keeping the
            // machine where the fault arose.
            this.machineName = machineName;
            this.ticketNumber = ticketNumber;
            this.resourceArguments = resourceArguments;
		}

        //this one is here to ease the constructing on the client side when deserializing
        public PlatformWebServiceException(string message, 
                                            string exceptionTypeName, 
                                            string stackTrace, 
                                            string resourceId, 
                                            string parameterString,
                                            string machineName,
                                            string ticketNumber,
                                            ResourceParameterTypeMapping[] resourceArguments,
                                            PlatformWebServiceException innerFault)

            : this (
                    message, 
                    exceptionTypeName, 
                    stackTrace, 
                    resourceId,
                    parameterString, 
                    machineName, 
                    resourceArguments,
                    ticketNumber)
        {
            // The parameter order differs from the chained constructor (ticketNumber comes before
            // resourceArguments), and this is the overload Deserialize uses when an inner fault
            // exists.
            innerException = innerFault;      
        }   

        /// <summary>
        /// Turns a live exception into its transportable form; the inner exception chain is
        /// converted recursively at the end.
        /// </summary>
        public PlatformWebServiceException(System.Exception exception) 
        {
            ParameterValidator.VerifyNonNull(exception);
            this.message = exception.Message;
            this.stackTrace = exception.StackTrace; // full call path for debugging purposes
            this.exceptionTypeName = exception.GetType().ToString();
            this.machineName = System.Environment.MachineName;

            PlatformException platformException = exception as PlatformException;
            if ( null != platformException )
            {
                // Only PlatformException supplies this identifier; other exceptions leave it null,
                // so Serialize omits its element.
                ticketNumber = platformException.UniqueIdentifier;
            }

            IPlatformExceptionResource platformExceptionResource = exception as IPlatformExceptionResource;
            if (platformExceptionResource != null)
            {
                resourceId = platformExceptionResource.ResourceIdentifier;

                // One mapping per argument in order, each built from the raw argument value; for
                // example two arguments give an array of length two.
                resourceArguments = new ResourceParameterTypeMapping[platformExceptionResource.ResourceArguments.Length];
                int i = 0;
                foreach (object paramValue in platformExceptionResource.ResourceArguments)
                {
                    resourceArguments[i++] = new ResourceParameterTypeMapping(paramValue);
                }

                unformattedParameterString = platformExceptionResource.UnformattedParameterString;
            }

            if ( null != exception.InnerException)
            {
                // Recursion walks the whole InnerException chain, producing a linked list of
                // converted faults of the same depth.
                innerException = new PlatformWebServiceException(exception.InnerException);
            }
        }

        #endregion constructors
        #region properties 

        //This is to allow the enumeration of nested exceptions
        public PlatformWebServiceException InnerException
        {
            // Returns the converted chain; a caller holding the object as System.Exception sees
            // the base class property instead.
            get
            {
                return innerException;
            }
        }

        public string TicketNumber
        {
            get
            {
                return ticketNumber;
            }
        }

        public string ExceptionTypeName
        {
            get
            {
                return exceptionTypeName;
            }
        }

        public override string StackTrace
        {
            get
            {
                return stackTrace;
            }
        }

        public string ResourceId
        {
            get
            {
                return resourceId;
            }
        }

        public string UnformattedParameterString
        {
            get
            {
                return unformattedParameterString;
            }
        }

        public string MachineName
        {
            get
            {
                return machineName;
            }
        }

        public override string Message
        {
            get
            {
                return message;
            }
        }
        
        public ResourceParameterTypeMapping[] ResourceArguments
        {
            get
            {
                return resourceArguments;
            }
        }

        #endregion properties 
        #region static methods


        /// <summary>
        /// Builds a new XmlDocument per call and returns its root element, so callers receive a
        /// detached tree they can import elsewhere.
        /// </summary>
        public static XmlElement Serialize(PlatformWebServiceException platformWebServiceException, bool includeStackTrace, bool includeInnerExceptions)
        {
            //verify parameter
            ParameterValidator.VerifyNonNull(platformWebServiceException);

            //create the initial xml document and element
            XmlDocument document = new XmlDocument();

            //PlatformWebServiceFaultDetails
            XmlElement faultDetails = document.CreateElement(ElementNames.PlatformWebServiceFaultDetails, WebService.CommonWebServiceFaultNameSpace);
            // Scalar fields are written only when non-empty (see CreateElementIfExists), so a
            // missing element on the reading side means the value was null or empty.
            document.AppendChild(faultDetails);

            //set the Message
            CreateElementIfExists(faultDetails, ElementNames.Message, platformWebServiceException.Message);

            //set the ExceptionTypeName
            CreateElementIfExists(faultDetails, ElementNames.ExceptionTypeName, platformWebServiceException.ExceptionTypeName);

            //set the TicketNumber
            CreateElementIfExists(faultDetails, ElementNames.TicketNumber, platformWebServiceException.TicketNumber);
                        
            //set the MachineName
            CreateElementIfExists(faultDetails, ElementNames.MachineName, platformWebServiceException.MachineName);

            //set the ParameterString
            CreateElementIfExists(faultDetails, ElementNames.UnformattedParameterString, platformWebServiceException.UnformattedParameterString);

            //set the ResourceId
            CreateElementIfExists(faultDetails, ElementNames.ResourceId, platformWebServiceException.ResourceId);

            //if we should include the stackTrace, do it
            if (includeStackTrace)
            {
                //set the StackTrace
                CreateElementIfExists(faultDetails, ElementNames.StackTrace, platformWebServiceException.StackTrace);
            }

            //Resource Arguments
            if ( platformWebServiceException.ResourceArguments != null && platformWebServiceException.ResourceArguments.Length > 0 )
            {
                // Written only when at least one argument exists; each ResourceArgument carries
                // its value as text and its type in the "type" attribute.
                XmlElement resourceArgumentsXml = XmlUtilities.AddElement(faultDetails, ElementNames.ResourceArguments, null, WebService.CommonWebServiceFaultNameSpace);
                                
                foreach ( ResourceParameterTypeMapping resourceArgument in platformWebServiceException.ResourceArguments )
				{
                    XmlElement resourceArgumentXml = XmlUtilities.AddElement(resourceArgumentsXml, ElementNames.ResourceArgument, resourceArgument.ParameterValue, WebService.CommonWebServiceFaultNameSpace);
                    XmlUtilities.AddAttribute(resourceArgumentXml, AttributeNames.Type, resourceArgument.ParameterType);
				}
            }

            //if we should include the InnerException, do it
            if (includeInnerExceptions && platformWebServiceException.InnerException != null)
            {
                // The inner fault is serialized with the same flags.
                XmlElement inner = document.CreateElement(ElementNames.InnerException, WebService.CommonWebServiceFaultNameSpace);
                // The inner fault's details element is nested inside an InnerException element,
                // the same path Deserialize queries.
                faultDetails.AppendChild(inner);
                // The recursive call returns an element owned by a different XmlDocument, so
                // ImportNode with deep copy is required before it can be appended here.
                inner.AppendChild(document.ImportNode(platformWebServiceException.InnerException.Serialize(includeStackTrace, includeInnerExceptions), true));
            }
            return document.DocumentElement;
        }

        public static System.Xml.XmlElement Serialize(PlatformWebServiceException platformWebServiceException)
        {
            // Default form includes both the stack trace and the full inner chain.
            return Serialize(platformWebServiceException, true, true);
        }

        public static PlatformWebServiceException Deserialize(XmlElement platformWebServiceExceptionXml)
        {
            //verify parameter
            ParameterValidator.VerifyNonNull(platformWebServiceExceptionXml);

            //namespace manager
            XmlNamespaceManager namespaceManager = new XmlNamespaceManager(platformWebServiceExceptionXml.OwnerDocument.NameTable);
            // Every XPath query in this method uses the "temp" prefix bound to the fault
            // namespace, because the serialized elements are namespace qualified.
            namespaceManager.AddNamespace("temp", WebService.CommonWebServiceFaultNameSpace);

            string message = GetElementValue(platformWebServiceExceptionXml, ElementNames.Message, namespaceManager);
            string exceptionTypeName = GetElementValue(platformWebServiceExceptionXml, ElementNames.ExceptionTypeName, namespaceManager);
            string ticketNumber = GetElementValue(platformWebServiceExceptionXml, ElementNames.TicketNumber, namespaceManager);
            string stackTrace = GetElementValue(platformWebServiceExceptionXml, ElementNames.StackTrace, namespaceManager);
            string resourceId = GetElementValue(platformWebServiceExceptionXml, ElementNames.ResourceId, namespaceManager);
            string parameterString = GetElementValue(platformWebServiceExceptionXml, ElementNames.UnformattedParameterString, namespaceManager);
            string machinename = GetElementValue(platformWebServiceExceptionXml, ElementNames.MachineName, namespaceManager);

            XmlNodeList resourceArgumentsXml = platformWebServiceExceptionXml.SelectNodes(
                string.Format(CultureInfo.InvariantCulture, "temp:{0}/temp:{1}", ElementNames.ResourceArguments, ElementNames.ResourceArgument), namespaceManager);

            // Sized from the matched nodes, so with no ResourceArgument elements the result is an
            // empty array rather than null.
            ResourceParameterTypeMapping[] resourceArguments = new ResourceParameterTypeMapping[resourceArgumentsXml.Count];
            int i = 0;
            foreach (XmlElement resourceArgument in resourceArgumentsXml)
            {
                string resourceParamType = XmlUtilities.GetAttributeValue(resourceArgument, AttributeNames.Type);
                resourceArguments[i++] = new ResourceParameterTypeMapping(resourceParamType, resourceArgument.InnerText);
			}
            
            // Looks for a nested details element under InnerException; when found, it is
            // deserialized recursively and attached as the inner fault.
            XmlElement innerPlatformExceptionXml = XmlUtilities.GetXmlElement(platformWebServiceExceptionXml, string.Format(CultureInfo.InvariantCulture, "temp:{0}/temp:{1}", ElementNames.InnerException, ElementNames.PlatformWebServiceFaultDetails), namespaceManager);

            if ( innerPlatformExceptionXml != null )
            {
                return new PlatformWebServiceException(message, exceptionTypeName, stackTrace, resourceId, parameterString, machinename, ticketNumber, resourceArguments, Deserialize(innerPlatformExceptionXml));
            }

            return new PlatformWebServiceException(message, exceptionTypeName, stackTrace, resourceId, parameterString, machinename, resourceArguments, ticketNumber);      
        }

        #endregion static methods 
        #region methods 
        public override string ToString()
        {
            // Gives only the message text, without type name or stack trace.
            return this.Message.ToString();
        }

        public System.Xml.XmlElement Serialize(bool includeStackTrace, bool includeInnerExceptions)
        {
            return Serialize(this, includeStackTrace, includeInnerExceptions);
        }

        public System.Xml.XmlElement Serialize()
        {
            return Serialize(this);
        }


        #endregion
        #region private methods 

        private static void CreateElementIfExists(XmlElement parentXmlElement, string elementName, string elementValue) 
        {
            // Null and empty values produce no element at all, keeping the fault XML free of empty
            // entries.
            if (elementValue != null && elementValue.Length > 0)
            {
                XmlUtilities.AddElement(parentXmlElement, elementName, elementValue, WebService.CommonWebServiceFaultNameSpace);
            }
        }
        
        private static string GetElementValue(XmlElement xmlElement, string elementName, XmlNamespaceManager namespaceManager)
        {
            // Prefixes the name with "temp", relying on the namespace manager built in
            // Deserialize.
            return XmlUtilities.GetXmlElementValue(
                xmlElement, string.Format(CultureInfo.InvariantCulture, "temp:{0}", elementName), 
                namespaceManager);
        }

        #endregion private methods 
        #region inner classes 

        public class ElementNames
        {
            #region constructor 

            /// <summary>
            /// Private so the class serves only as a holder of constant names.
            /// </summary>
            private ElementNames()
            {
            }

            #endregion constructor 
            #region element names 

            /// <summary>
            /// These names define the XML layout for both Serialize and Deserialize; renaming one
            /// changes what both sides produce and accept.
            /// </summary>
            public static readonly string PlatformWebServiceFaultDetails = "PlatformWebServiceFaultDetails";
            public static readonly string TicketNumber = "TicketNumber";
            public static readonly string ExceptionTypeName = "ExceptionTypeName";
            public static readonly string Message = "Message";
            public static readonly string InnerException = "InnerException";
            public static readonly string StackTrace = "StackTrace";
            public static readonly string ResourceId = "ResourceId";
            public static readonly string UnformattedParameterString = "UnformattedParameterString";
            public static readonly string MachineName = "MachineName";
            public static readonly string ResourceArguments = "ResourceArguments";
            public static readonly string ResourceArgument = "ResourceArgument";
            #endregion element names
        }

        public class AttributeNames
        {
            #region constructor 

            private AttributeNames()
            {
            }

            #endregion constructor 
            #region attribute names 

            /// <summary>
            /// Attribute on each ResourceArgument element that carries the argument's parameter
            /// type.
            /// </summary>
            public static readonly string Type = "type";

            #endregion attribute names
		}
        #endregion inner classes 
    }

}
