using System;

namespace LanlaNex.Platform.Storage
	{
	/// <summary>
	/// This class is the data object contains the 
	/// Property Name, Value, and Type for a property 
	/// or attribute of an external authentication token.
	/// </summary>
	public class SystemProperty
		{
		/// <summary>
		/// This method creates a SystemProperty data object
		/// for the specifid auth object Name, Value and Type.
		/// </summary>
		/// <param name="propertyName">The Name of the property to store</param>
		/// <param name="propertyValue">The Value of the property to store</param>
		/// <param name="propertyType">The Type of the property to store</param>
		public SystemProperty(string propertyName, string propertyValue, string propertyType)
			{
			// This constructor leaves lastModified at its default, so LastModified has no value
			// until it is assigned.
			this.pName = propertyName;
			this.pValue = propertyValue;
			this.pType = propertyType;
			}

		/// <summary>
		/// This method creates a SystemProperty data object
		/// for the specifid auth object Name, Value and Type.
		/// </summary>
		/// <param name="propertyName">The Name of the property to store</param>
		/// <param name="propertyValue">The Value of the property to store</param>
		/// <param name="propertyType">The Type of the property to store</param>
		/// <param name="lastModified">ModificationInfo informtaion for property</param>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public SystemProperty(string propertyName, string propertyValue, string propertyType, ModificationInfo lastModified)
			{
			// EditorBrowsable(Never) only hides this overload from the editor; it can still be
			// called.
			this.pName = propertyName;
			this.pValue = propertyValue;
			this.pType = propertyType;
			this.lastModified = lastModified;
			}

		string pName;
		string pValue;
		string pType;
		ModificationInfo lastModified;

		/// <value> Name of the property to store</value>
		public string PropertyName
			{
			// There is no setter, so the name is fixed at construction while the value and type
			// can change.
			get { return pName; }
			}
	
		/// <value> Value of the property to store</value>
		public string PropertyValue
			{
			get { return pValue; }
			set { pValue = value; }
			}

		/// <value>Type of the property to store</value>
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
			// When the three-argument constructor was used, this returns the default
			// ModificationInfo until a value is assigned.
			get { return lastModified; }
			set { lastModified = value; }
			}
		}
	}
