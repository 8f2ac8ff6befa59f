/*
 * Round-trips an object graph through PFXmlSerializer and checks the errors it reports. The nested
 * classes mix public fields and properties, arrays, a nested class, an enum, a nullable, an empty
 * string and a generic list, so one serialize and deserialize covers each kind of member. The
 * second test feeds unknown elements at the top and nested levels, and a type for which no
 * XmlSerializer can be built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using LanlaNex.Platform.Serialization;
using LanlaNex.Platform.Serialization.Exceptions.Messages;
using Xunit;

namespace LanlaNex.Platform.Tests
{
	public class SerializationTests
	{
		public class Address
		{
			public string City;
		}

		public class Line
		{
			public string Sku { get; set; }
			public int Count;
		}

		public class Order
		{
			public int Id;
			public string Customer { get; set; }
			public int[] Quantities;
			public Line[] Lines { get; set; }
			public Address Ship;
			public DayOfWeek Day;
			public int? Priority { get; set; }
			public string Note { get; set; }
			public List<string> Tags { get; set; }
		}

		[Fact]
		public void PFXmlSerializerWritesAndReadsBackFieldsPropertiesArraysAndNestedClasses()
		{
			IFormatter formatter = new PFXmlSerializer(typeof(Order));
			MemoryStream stream = new MemoryStream();
			// Serialize writes the Order as XML into the memory stream, and Deserialize reads it
			// back into a new Order whose members are compared below.
			formatter.Serialize(stream, new Order
			{
				Id = 7, Customer = "Ann", Quantities = new[] { 1, 2 },
				Lines = new[] { new Line { Sku = "A-1", Count = 3 } }, Ship = new Address { City = "Lyon" },
				Day = DayOfWeek.Friday, Priority = 2, Note = "", Tags = new List<string> { "new", "" }
			});

			Order copy = (Order)formatter.Deserialize(stream);

			Assert.Equal(7, copy.Id);
			Assert.Equal("Ann", copy.Customer);
			// Value arrays and arrays of classes both come back element by element, with fields
			// and properties of each Line filled in.
			Assert.Equal(new[] { 1, 2 }, copy.Quantities);
			Assert.Equal("A-1", copy.Lines[0].Sku);
			Assert.Equal(3, copy.Lines[0].Count);
			Assert.Equal("Lyon", copy.Ship.City);
			Assert.Equal(DayOfWeek.Friday, copy.Day);
			Assert.Equal(2, copy.Priority);
			// An empty string must come back empty, not null, both as a property and as a list
			// item.
			Assert.Equal("", copy.Note);
			Assert.Equal(new[] { "new", "" }, copy.Tags);
		}

		[Fact]
		public void UnknownMemberOrTypeWithoutXmlSerializerIsReported()
		{
			PFSerializationException unknown = Assert.Throws<PFSerializationException>(() =>
				new PFXmlSerializer(typeof(Order)).Deserialize(new MemoryStream(Encoding.UTF8.GetBytes("<Order><Bogus>1</Bogus></Order>"))));
			// An unknown element is reported by its name and the type it was read into, at nested
			// levels too: Town inside Ship names Address.
			Assert.Equal("Member named Bogus was not found in type Order.", unknown.Message);
			Assert.Equal("Member named Town was not found in type Address.", Assert.Throws<PFSerializationException>(() =>
				new PFXmlSerializer(typeof(Order)).Deserialize(new MemoryStream(Encoding.UTF8.GetBytes("<Order><Ship><Town>x</Town></Ship></Order>")))).Message);

			// Hashtable implements IDictionary, which XmlSerializer cannot handle, so Serialize
			// fails with the not-available message id.
			PFSerializationException unavailable = Assert.Throws<PFSerializationException>(() =>
				new PFXmlSerializer(typeof(Hashtable)).Serialize(new MemoryStream(), new Hashtable()));
			Assert.Equal(PFSerializationExceptionMessages.Strings.XmlSerializerNotAvailable, unavailable.MessageId);
		}
	}
}
