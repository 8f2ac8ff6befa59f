using System;
using System.Globalization;
using LanlaNex.Platform.Utility;

namespace LanlaNex.Platform.I18N {


    /// <summary>
    /// A <see cref="LocalizeItemEventArgs"/> is a <see cref="EventArgs"/> subclass
    /// for the <see cref="IExternalResourceReader.Localize"/> event.  It contains the Culture,
    /// LocalizationID and a reference to the value which is being localized.  This allows the 
    /// event receiver (which is localizing an item) to adjust the value to store a translated value.
    /// </summary>
    /// <seealso cref="IExternalResourceReader.Localize"/>
    public class LocalizeItemEventArgs : EventArgs {


        /// <summary>
        /// A null attributeName means the item being localized is the node itself, not one of its
        /// attributes.
        /// </summary>
        public LocalizeItemEventArgs(string nodeName, string localizationId, CultureInfo culture) :
        this(nodeName, localizationId, null, culture) { }


        /// <summary>
        /// nodeName, localizationId and culture are required. attributeName is optional, but when
        /// given it must pass the same string check.
        /// </summary>
        public LocalizeItemEventArgs(string nodeName, string localizationId, string attributeName, CultureInfo culture) {
            ParameterValidator.VerifyString(nodeName);
            ParameterValidator.VerifyString(localizationId);
            if (attributeName != null)
                ParameterValidator.VerifyString(attributeName);
            ParameterValidator.VerifyNonNull(culture);

            this.nodeName = nodeName;
            this.localizationId = localizationId;
            this.attributeName = attributeName;
            this.culture = culture;
        }

        /// <summary>
        /// Kept private so that every instance comes through the validating constructor.
        /// </summary>
        private LocalizeItemEventArgs() {
        }

        public string NodeName {
            get {
                return nodeName;
            }
        }

        public string LocalizationId {
            get {
                return localizationId;
            }
        }

        public string AttributeName {
            get {
                return attributeName;
            }
        }

        public CultureInfo Culture {
            get {
                return culture;
            }
        }

        /// <summary>
        /// The value where the resource is stored.  This represents the node or 
        /// the attribute value associated with the target string.
        /// </summary>
        public string Value {
            // Starts as null. The event receiver stores the translated text here, and no check is
            // made on what it stores.
            get {
                return itemValue;
            }
            set {
                itemValue = value;
            }
        }

        private string nodeName;
        private string localizationId;
        private string attributeName;
        private CultureInfo culture;
        private string itemValue;
    }


}
