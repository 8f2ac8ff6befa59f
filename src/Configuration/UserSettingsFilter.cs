using System;
using System.Xml;
using System.Collections;
using System.Xml.Serialization;

namespace LanlaNex.Platform.Configuration
{

    #region UserSettingsFilter Class

    /// <summary>
    /// Container for the filter used for retrieving user settings.
    /// </summary>
    [XmlTypeAttribute("UserSettingsFilter", Namespace="urn:www.lanlanex.com/Platform/Configuration/1.0")]
	[Serializable()]
	[XmlRootAttribute ("UserSettingsFilter", Namespace="urn:www.lanlanex.com/Platform/Configuration/1.0", IsNullable=false)]	
	public class UserSettingsFilter {
	
		/// <summary>
		/// The parameterless constructor is needed by XmlSerializer.
		/// </summary>
		public UserSettingsFilter() {
		}
		
		public UserSettingsFilter(string userId) {
			this.userId = userId;
		}
		
		#region property UserId (ReadWrite)

		/// <summary>
		/// Get or set user id.
		/// </summary>
		[XmlAttribute()]
		public string User {
			get {
				return this.userId;
			}
			set {
				this.userId = value;
			}
		}
		#endregion
		
		#region property PropertyName (ReadWrite)
		/// <summary>
		/// Gets or sets the name of the user setting.
		/// </summary>
		[XmlAttribute()]
		public string Name {
			get {
				return this.propName;
			}
			set {
				this.propName = value;
			}
		}
		#endregion
		
		#region property PropertyType (ReadWrite)
		/// <summary>
		/// Gets or sets the datatype of the user setting.
		/// </summary>
		[XmlAttribute()]
		public string Type {
			get {
				return this.propType;
			}
			set {
				this.propType = value;
			}
		}
		#endregion



		#region property Filter (ReadOnly)
		/// <summary>
		/// Returns a new hashtable of filters to be used with the setting reader.
		/// The filter contains entries for all values that are set. The Name
		/// is mapped to <see cref="Properties.PROPERTY_NAME"/> and the Type is
		/// mapped to <see cref="Properties.PROPERTY_TYPE"/>. The User is mapped
		/// to <see cref="Properties.USERID"/>.
		/// </summary>
		[XmlIgnoreAttribute()]
		public Hashtable Filter {
			get {
				// A new table is built on every call. Null members are left out, so an unset
				// filter is empty. An empty string is not null and is still added.
				Hashtable settingFilter = new Hashtable();
				if (this.userId != null) {
					settingFilter.Add(Properties.USERID, this.userId);
				}
				if (this.propName != null) {
					settingFilter.Add(Properties.PROPERTY_NAME, this.propName);
				}
				if (this.propType != null) {
					settingFilter.Add(Properties.PROPERTY_TYPE, this.propType);
				}
				return settingFilter;
			}
		}
		#endregion


		#region private members
		/// <summary>
		/// All three members stay null until set, so none of them filters by default.
		/// </summary>
		private string userId;
        private string propName;
        private string propType;
		#endregion
	}
	#endregion
}
