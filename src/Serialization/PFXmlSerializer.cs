using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

using LanlaNex.Platform.Serialization.Exceptions.Messages;

namespace LanlaNex.Platform.Serialization
{
	/// <summary>
	/// Serializer class allowing Xml Serialization of the object graph passed in to the constructor.
	/// </summary>
	/// <remarks>
	/// PFXmlSerializer allows a developer to easily serialize objects of a user specified type to Xml.
	/// In order to serialize the object bewteen a simple type and the
	/// stream, this class implements the IFormatter interface allowing it to be used by existing .net libraries andframeworks.
	/// </remarks>
	public class PFXmlSerializer : IFormatter
	{
		/// <summary>
		/// The type of the object with which this serializer operates on.
		/// </summary>
		private readonly Type targetType;

		/// <summary>
		/// Provides framework integration usage options for type developers.
		/// </summary>
		/// <remarks>
		/// The Binder property allows you to specify the concrete type which will be
		/// deserialized in the case when a Type was serialized and is no longer supported by the
		/// serializing assembly versioning schema from which the formatter is being called.
		/// If not specified, the Type information passed in to the stream is used for deserialization.
		/// </remarks>
		private SerializationBinder pfBinder;

		/// <summary>
		/// Provides framework integration usage options for type developers.
		/// </summary>
		/// <remarks>
		/// Persistent context applied to this formatter instance. Certain user program extensions
		/// can be allowed by the specification of a StreamingContext. If not specified, the default framework context is applied;
		/// and should be in the normal case.
		/// </remarks>
		private StreamingContext pfContext;

		/// <summary>
		/// Provides framework integration usage options for type developers.
		/// </summary>
		/// <remarks>
		/// Allows replacement of underlying serializable data types which can Not be natively handled by the
		/// the PFXmlSerializer. If not specified, any non-serializable data type within the object graph will
		/// cause the framework to throw an exception.
		/// </remarks>
		private ISurrogateSelector pfSurrogates;

		/// <summary>
		/// Serializer handling Xml content instead of serialized types.
		/// </summary>
		/// <remarks>
		/// Remains null when the target type can not be handled by the XmlSerializer.
		/// </remarks>
		private XmlSerializer xmlSer;


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="tp">The type of the object this serializer operates on.</param>
		public PFXmlSerializer(Type tp)
		{
			// The type is kept even when no XmlSerializer could be built, because Deserialize does
			// not need one.
			targetType = tp;
			try
			{
				xmlSer = new XmlSerializer(tp);
			}
			catch (Exception)
			{
				// A type that XmlSerializer rejects only makes Serialize fail; reading still works
				// through reflection.
				xmlSer = null;
			}
		}

		#region IFormatter Members

		/// <summary>
		/// Serialize the specified object to the specified stream.
		/// </summary>
		/// <param name="serializationStream"> A Stream, into which Graph is to be serialized.</param>
		/// <param name="graph">The object to be serialized.</param>
		/// <remarks>
		/// The object is written as Xml. An exception is thrown if the target type can not be serialized to Xml.
		/// </remarks>
		public void Serialize(Stream serializationStream, Object graph)
		{
			if (xmlSer == null)
			{
				throw new PFSerializationException(PFSerializationExceptionMessages.Strings.XmlSerializerNotAvailable, targetType.Name);
			}
			xmlSer.Serialize(serializationStream, graph);
		}

		/// <summary>
		/// Allows client programs to specify the Binder to specialize on user types that have been previously serialized.
		/// </summary>
		/// <remarks>
		/// Within the context of a "round-trip" serialization scenario, a Type is serialized into the stream utlizing its assembly type
		/// name as well it outer-type, if known. If at deserialization time, the type the formatter serialized has been changed,
		/// the binder property allows a client program to specify the actual type to be rehydrated from the serialization stream.
		/// </remarks>
		public SerializationBinder Binder
		{
			get
			{
				return (pfBinder);
			}
			set
			{
				pfBinder = value;
			}
		}

		/// <summary>
		/// Allows client programs to specify the streaming context which is persistent for the lifetime of the
		/// this instance of the IFormatter object
		/// </summary>
		public StreamingContext Context
		{
			get
			{
				return (pfContext);
			}
			set
			{
				pfContext = value;
			}
		}

		/// <summary>
		/// Allows the formatter to immediately stuff in the specified surrogate class which will ultimatly deserialized the object
		/// that is being materialized from the stream.
		/// </summary>
		public ISurrogateSelector SurrogateSelector
		{
			get
			{
				return (pfSurrogates);
			}
			set
			{
				pfSurrogates = value;
			}
		}

		/// <summary>
		/// Materializes an object that was serialized using Xml.
		/// </summary>
		/// <param name="serializationStream"> The stream from which the object is deserialized.</param>
		/// <returns></returns>
		/// <remarks>
		/// The Deserialze method uses the stream contents to created a copy of the pre-existing object that is being reconstituted.
		/// The public fields and properties of the target type are populated from the matching Xml elements.
		/// </remarks>
		public Object Deserialize(Stream serializationStream)
		{
			// Always reads from the start, so the stream must be seekable.
			serializationStream.Position = 0;
			StreamReader reader = new StreamReader(serializationStream);
			XmlDocument xdoc = new XmlDocument();
			// With no resolver, external entities and DTDs are not fetched while loading.
			xdoc.XmlResolver = null;

			xdoc.Load(reader);
			// The root element must carry the short type name with no namespace, or
			// RootNodeNotFound is thrown.
			XmlNode parent = xdoc.SelectSingleNode(this.targetType.Name);

			if (parent == null)
			{
				throw new PFSerializationException(PFSerializationExceptionMessages.Strings.RootNodeNotFound, targetType.Name);
			}
			// Call a method that will parse the parent nodes children and populate a corresponding
			// object instance of the targetType.
			return (PopulateFields(targetType, parent));
		}

		#endregion

		/// <summary>
		/// Builds an instance with a public parameterless constructor and fills it from the child
		/// elements by name.
		/// </summary>
		private object PopulateFields(Type parentType, XmlNode root)
		{
			FieldInfo fieldInfo;
			PropertyInfo propInfo;
			XmlNode node;
			Array arr;
			// The type needs a public parameterless constructor; without one Activator throws.
			object instance = Activator.CreateInstance(parentType);
			if (instance == null)
			{
				return null;
			}

			foreach (XmlNode aNode in root.ChildNodes)
			{
				// Fields are tried before properties, so a field wins when both have the same
				// name.
				fieldInfo = parentType.GetField(aNode.LocalName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static);
				if (fieldInfo == null)
				{
					propInfo = parentType.GetProperty(aNode.LocalName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.Static);
					if (propInfo == null)
					{
						// Any unknown element aborts the whole read; nothing is skipped.
						throw new PFSerializationException(PFSerializationExceptionMessages.Strings.MemberNotFound, parentType.Name, aNode.LocalName);
					}
					if (propInfo.PropertyType.IsArray)
					{
						// Get the array type.
						Type arrType = propInfo.PropertyType.GetElementType().UnderlyingSystemType;
						// Create the array object.
						arr = Array.CreateInstance(arrType, aNode.ChildNodes.Count);
						for (int i = 0; i < arr.Length; i++)
						{
							node = aNode.ChildNodes[i];
							// A child whose first node is text is converted as a scalar, and so is
							// an empty element of a string array.
							if (IsText(node, arrType))
							{
								arr.SetValue(ConvertText(node.InnerText, arrType),
										 i);
							}
							else
							{
								arr.SetValue(PopulateFields(arrType, node), i);
							}
						}
						// Set the property value.
						propInfo.SetValue(instance, arr, null);
					}
					else
					{
						SetProperty(instance, aNode, propInfo);
					}
				}
				else if (fieldInfo.FieldType.IsArray)
				{
					// Get the array type.
					Type arrType = fieldInfo.FieldType.GetElementType().UnderlyingSystemType;
					// Create the array object.
					arr = Array.CreateInstance(arrType, aNode.ChildNodes.Count);
					for (int i = 0; i < arr.Length; i++)
					{
						node = aNode.ChildNodes[i];
						if (IsText(node, arrType))
						{
							arr.SetValue(ConvertText(node.InnerText, arrType),
										 i);
						}
						else
						{
							arr.SetValue(PopulateFields(arrType, node), i);
						}
					}
					// Set the field value.
					fieldInfo.SetValue(instance, arr);
				}
				else
				{
					SetField(instance, aNode, fieldInfo);
				}
			}
			return instance;
		}

		private void SetField(object instance, XmlNode fieldNode, FieldInfo fieldInfo)
		{
			// An element with mixed content is treated as text, and all of its inner text is
			// converted.
			if (IsText(fieldNode, fieldInfo.FieldType))
			{
				fieldInfo.SetValue(
					instance,
					ConvertText(fieldNode.InnerText, fieldInfo.FieldType));
				return;
			}
			fieldInfo.SetValue(instance, PopulateMember(fieldInfo.FieldType, fieldNode));
		}

		private void SetProperty(object instance, XmlNode fieldNode, PropertyInfo propInfo)
		{
			if (IsText(fieldNode, propInfo.PropertyType))
			{
				propInfo.SetValue(
					instance,
					ConvertText(fieldNode.InnerText, propInfo.PropertyType),
					null);
				return;
			}
			propInfo.SetValue(instance, PopulateMember(propInfo.PropertyType, fieldNode), null);
		}

		/// <summary>
		/// A generic list gets one item for each child element; any other type is filled from the
		/// child elements by name.
		/// </summary>
		private object PopulateMember(Type memberType, XmlNode node)
		{
			if (memberType.IsGenericType && typeof(IList).IsAssignableFrom(memberType))
			{
				Type itemType = memberType.GetGenericArguments()[0];
				IList list = (IList)Activator.CreateInstance(memberType);
				foreach (XmlNode item in node.ChildNodes)
				{
					if (IsText(item, itemType))
					{
						list.Add(ConvertText(item.InnerText, itemType));
					}
					else
					{
						list.Add(PopulateFields(itemType, item));
					}
				}
				return list;
			}
			return PopulateFields(memberType, node);
		}

		/// <summary>
		/// A node whose first child is text holds a scalar; an empty element holds one only where a
		/// string is expected.
		/// </summary>
		private static bool IsText(XmlNode node, Type type)
		{
			return node.FirstChild == null ? type == typeof(string) : node.FirstChild.NodeType == XmlNodeType.Text;
		}

		private static object ConvertText(string text, Type type)
		{
			Type valueType = Nullable.GetUnderlyingType(type) ?? type;
			if (valueType.IsEnum)
			{
				return Enum.Parse(valueType, text);
			}
			// InvariantCulture keeps numbers and dates readable the same way on every machine
			// locale.
			return Convert.ChangeType(text, valueType, CultureInfo.InvariantCulture);
		}
	}
}
