using System;

namespace LanlaNex.Platform.Storage
	{
	/// <summary>
	/// This class is the data object contains the 
	/// Property Name, Value, and Type for a property 
	/// of an external userStore object.
	/// </summary>
	public class UserProperty
		{
		/// <summary>
		/// This method creates a UserProperty data object
		/// for the specifid user object Name, Value and Type.
		/// </summary>
		/// <param name="identityId">The identityId to identify the external user store.</param>
		/// <param name="propertyName">The Name of the property to store</param>
		/// <param name="propertyValue">The Value of the property to store</param>
		/// <param name="propertyType">The Type of the property to store</param>
		public UserProperty(string identityId, string propertyName, string propertyValue, string propertyType)
			{
			// This constructor leaves lastModified at its default, so LastModified has no value
			// until it is assigned.
			this.identityId = identityId;
			this.pName = propertyName;
			this.pValue = propertyValue;
			this.pType = propertyType;
			}

		/// <summary>
		/// This method creates a UserProperty data object
		/// for the specifid user object Name, Value and Type.
		/// </summary>
		/// <param name="identityId">The identityId to identify the external user store</param>
		/// <param name="propertyName">The Name of the property to store</param>
		/// <param name="propertyValue">The Value of the property to store</param>
		/// <param name="propertyType">The Type of the property to store</param>
		/// <param name="lastModified">ModificationInfo informtaion for property</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public UserProperty(string identityId, string propertyName, string propertyValue, string propertyType, ModificationInfo lastModified)
			{
			// EditorBrowsable(Never) only hides this overload from the editor; it can still be
			// called.
			this.identityId = identityId;
			this.pName = propertyName;
			this.pValue = propertyValue;
			this.pType = propertyType;
			this.lastModified = lastModified;
			}

		string identityId;
		string pName;
		string pValue;
		string pType;
		ModificationInfo lastModified;

		/// <value> IdentityId associated with this property </value>
		public string IdentityId
			{
			// IdentityId and PropertyName have no setters and are fixed at construction; only the
			// value, type and modification info can change.
			get { return identityId; }
			}

		/// <value> Name of the property </value>
		public string PropertyName
			{
			get { return pName; }
			}
	
		/// <value> Value of the property </value>
		public string PropertyValue
			{
			get { return pValue; }
			set { pValue = value; }
			}

		///<value> Type of the property"</value>
		public string PropertyType
			{
			get { return pType; }
			set { pType = value; }
			}

		///<value>ModificationInfo - specifies the modification information of the property.
		///<i>Note:</i><br/>
		///This class should not be directly used in applications. This class serves 
		///as a private parameter for the AccountStore class and is public to
		///support .NET serialization, reflection, and binding. 
		///</value>
		public ModificationInfo LastModified
			{
			// When the four-argument constructor was used, this returns the default
			// ModificationInfo until a value is assigned.
			get { return lastModified; }
			set { lastModified = value; }
			}

		// Member for use only to set last modified info from deserialized strings.
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Xml.Serialization.XmlElement("LastModified")]
		public string LastModifiedString
			{
			// In XML this string appears as the element named LastModified, carrying only
			// ModificationTime in the form TimeUtil.Serialize writes; Deserialize must accept that
			// same form for a round trip. Both accessors go through the held lastModified, so it
			// must be set before either is used.
			get{return Utility.TimeUtil.Serialize(lastModified.ModificationTime);}
			// Only ModificationTime of the held value is replaced, and the other ModificationInfo
			// members keep whatever they had.
			set{lastModified.ModificationTime = Utility.TimeUtil.Deserialize(value);}
			}
		}
	}
