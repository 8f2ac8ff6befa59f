/*
 * Holds the exception management mode, which is On until set, and a list of publisher settings
 * that grows through AddPublisher.
 */
using System.Collections;

namespace LanlaNex.Platform {
    /// <summary>
    /// Holds the exception management mode and the list of publisher settings.
    /// </summary>
    public class ExceptionManagementSettings {

        public ExceptionManagementSettings() {
        }

        public ExceptionManagementMode Mode {
            get {
                return this.mode;
            }
            set {
                this.mode = value;
            }
        }

        /// <summary>
        /// Publishers hands out the live list, not a copy, so additions through it or AddPublisher
        /// land in one list; ArrayList accepts null and duplicate entries.
        /// </summary>
        public ArrayList Publishers {
            get {
                return this.publishers;
            }
        }

        public void AddPublisher(PublisherSettings publisher) {
            this.publishers.Add(publisher);
        }

        private ExceptionManagementMode mode = ExceptionManagementMode.On;
        private ArrayList publishers = new ArrayList();
    }
}
