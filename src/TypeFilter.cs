using System;
using System.Collections;

namespace LanlaNex.Platform {

    /// <summary>
    /// The TypeFilter class is a container for a list of TypeInfo objects
    /// with a flag to accept all types.
    /// </summary>
    public class TypeFilter {

        public TypeFilter() {
        }

        public bool AcceptAllTypes {
            get {
                return this.acceptAllTypes;
            }
            set {
                this.acceptAllTypes = value;
            }
        }

        /// <summary>
        /// This is the live list. Entries are meant to be TypeInfo, but an ArrayList does not
        /// enforce that.
        /// </summary>
        public ArrayList Types {
            get {
                return this.types;
            }
        }

        private ArrayList types = new ArrayList();
        /// <summary>
        /// Starts as false, so only the listed types pass until this is set.
        /// </summary>
        private bool acceptAllTypes;
    }

    /// <summary>
    /// This class contains information about an exception
    /// type.
    /// </summary>
    public class TypeInfo {

        public TypeInfo() {
        }

        public bool IncludeSubClasses {
            get {
                return includeSubClasses;
            }
            set {
                includeSubClasses = value;
            }
        }

        /// <summary>
        /// Starts as null, and IncludeSubClasses starts as false.
        /// </summary>
        public Type ClassType {
            get {
                return classType;
            }
            set {
                classType = value;
            }
        }

        private Type classType;
        private bool includeSubClasses;
    }
}
