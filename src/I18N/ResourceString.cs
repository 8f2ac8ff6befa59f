using System;
using System.IO;
using System.Xml.Serialization;
using System.Globalization;

namespace LanlaNex.Platform.I18N
{
    /// <summary>
    /// This class is used to encapsulate string resource ids and parameter arguments into an object.
    /// </summary>
    /// <typeparam name="T">
    /// The resource id type.  Sub classes may require that this type is an enum.
    /// </typeparam>
    [Serializable]
    [XmlRoot(Namespace = "urn:www.lanlanex.com/Platform/I18N/1.0")]
    public class ResourceString<T>
    {
        /// <summary>
        /// Parameterless constructor used by XML serialization.
        /// </summary>
        protected ResourceString()
        {
        }

        /// <summary>
        /// Create a new ResourceString instance.
        /// </summary>
        /// <param name="item">The resource id, usually an Enum constant.</param>
        /// <param name="arguments">The parameter arguments for the message resource format string.</param>
        public ResourceString(T item, params object[] arguments)
        {
            // Stores the caller's array itself, so the string conversion below also changes the
            // array the caller passed in.
            this.item = item;
            this.arguments = arguments;
            // A null arguments array throws here, because Length is read without a check.
            for (int i = 0; i < this.arguments.Length; i++)
            {
                // Values whose type sits outside the System namespace are replaced by their
                // ToString() text, so XmlSerializer only meets types it can write. Nulls are kept
                // as they are.
                if (this.arguments[i] != null && string.Compare(arguments[i].GetType().Namespace, "System", StringComparison.OrdinalIgnoreCase) != 0)
                {
                    this.arguments[i] = this.arguments[i].ToString();
                }
            }
        }

        /// <summary>
        /// Gets or sets the resource identifier.
        /// </summary>
        public T Item
        {
            get
            {
                return item;
            }

            set
            {
                item = value;
            }
        }

        /// <summary>
        /// Gets or sets the parameter arguments for the resource format string.
        /// </summary>
        public object[] Arguments
        {
            get
            {
                return arguments;
            }

            set
            {
                arguments = value;
            }
        }

        /// <summary>
        /// Serialize a ResourceString instance to an XML string.
        /// </summary>
        /// <returns>The serialized XML string.</returns>
        public string ToXml()
        {
            // Uses the invariant culture so the XML text does not depend on the thread's culture.
            XmlSerializer serializer = new XmlSerializer(typeof(ResourceString<T>));
            StringWriter writer = new StringWriter(CultureInfo.InvariantCulture);

            serializer.Serialize(writer, this);
            return writer.ToString();
        }

        /// <summary>
        /// Create a new ResourceString instance from a stream of serialized XML,
        /// usually the return value of a previous call ToXml.
        /// </summary>
        /// <param name="xmlStream">The serialized XML ResourceString.</param>
        /// <returns>The deserialized ResourceString instance.</returns>
        public static ResourceString<T> FromXml(string xmlStream)
        {
            // Expects text made by ToXml for the same T; an enum name missing from T makes
            // Deserialize throw.
            StringReader reader = new StringReader(xmlStream);
            XmlSerializer serializer = new XmlSerializer(typeof(ResourceString<T>));

            return (ResourceString<T>)serializer.Deserialize(reader);
        }

        private T item;
        private object[] arguments;
    }
}
