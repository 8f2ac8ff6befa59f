using System;
using System.Xml;
using System.Collections;
using System.Xml.Serialization;

namespace LanlaNex.Platform.Configuration
{

    #region SystemSettingsFilter Class

    /// <summary>
    /// Container for the filter used for retrieving system settings.
    /// </summary>
    [XmlTypeAttribute("SystemSettingsFilter", Namespace="urn:www.lanlanex.com/Platform/Configuration/1.0")]
	[Serializable()]
	[XmlRootAttribute ("SystemSettingsFilter", Namespace="urn:www.lanlanex.com/Platform/Configuration/1.0", IsNullable=false)]	
	public class SystemSettingsFilter {
	
		public SystemSettingsFilter() {
		}
		
		/// <summary>
		/// The single argument sets Type, not Name.
		/// </summary>
		public SystemSettingsFilter(string type) {
			propType = type;
		}
		
		#region property PropertyName (ReadWrite)
		/// <summary>
		/// The name of the configuration data to get/set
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
		
        #region property Type (ReadWrite)
        /// <summary>
        /// The data type of the configuration information to get/set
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
        /// Returns a new hashtable of filters to be used with the configuration reader.
        /// The filter contains entries for all values that are set. The Name
        /// is mapped to <see cref="Properties.PROPERTY_NAME"/> and the Type is
        /// mapped to <see cref="Properties.PROPERTY_TYPE"/>.
        /// </summary>
		[XmlIgnoreAttribute()]
		public Hashtable Filter {
			get {
				// A new table is built on every call, holding only the members that are not null.
				// An empty table means no filter on name or type.
				Hashtable settingFilter = new Hashtable();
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
        private string propName;
        private string propType;
		#endregion
	}
	#endregion
}
