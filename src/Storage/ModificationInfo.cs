/*
 * Holds when something was last modified and by whom, and raises ChangeEvent each time either
 * setter runs, even if the new value equals the old one. The XML attributes map the class into the
 * concurrency namespace, and the parameterless constructor lets XmlSerializer create instances.
 */
using System;
using System.Xml.Serialization;
using LanlaNex.Platform.Utility;
using LanlaNex.Platform.NameSpaceSchema;
using System.Diagnostics.CodeAnalysis;

namespace LanlaNex.Platform.Storage
{
    /// <MetaDataID>{d3b01dc6-b2bf-49c4-9dd8-075d34b55c94}</MetaDataID>
    [XmlRoot("ModificationInfo", Namespace = "urn:www.lanlanex.com/Platform/Storage/Concurrency/1.0", IsNullable = false), XmlType("ModificationInfo", Namespace = "urn:www.lanlanex.com/Platform/Storage/Concurrency/1.0")]
    public class ModificationInfo
    {
        /// <summary>
        /// This stays at DateTime.MinValue until it is set, and the parameterless constructor
        /// leaves it that way.
        /// </summary>
        private DateTime lastModified;
        private string modifiedBy;

        /// <MetaDataID>{a0526453-c7cb-40f9-8028-1ffb01ce5ac0}</MetaDataID>
        public delegate void ChangedHandler(ModificationInfo modificationInfo);

        /// <MetaDataID>{0501a4eb-7263-40cf-ab04-9c1a2deae1cf}</MetaDataID>
        public ModificationInfo(DateTime modified)
        {
            ModificationTime = modified;
        }

        /// <MetaDataID>{4f12acc8-19d2-49c3-aa59-cb0558fb2d7d}</MetaDataID>
        public ModificationInfo(DateTime modified, string modifiedBy)
        {
            // Both assignments go through the setters, but no handler can be attached while the
            // constructor is still running, so no ChangeEvent fires here.
            ModificationTime = modified;
            ModifiedBy = modifiedBy;
        }

        // Added default constructor to the to facilitate serialization/deserialization of this class. 
        /// <MetaDataID>{2695cc47-8280-4c84-bfb5-15e5fea4fc6d}</MetaDataID>
        public ModificationInfo()          
        {
            
        }

        /// <MetaDataID>{7c0389e8-c5aa-4ed1-9fe7-1825ed3ac01f}</MetaDataID>
        public event ChangedHandler ChangeEvent;

        /// <MetaDataID>{b06255de-14cd-4175-96fd-94c0271cc42c}</MetaDataID>
        public DateTime ModificationTime
        {
            get { return lastModified; }
            set
            {
                lastModified = value;
                // The null check skips raising the event when there are no subscribers, and
                // handlers receive this instance, not the previous value.
                if (ChangeEvent != null)
                    ChangeEvent(this);
            }
        }

        /// <MetaDataID>{c5cf1747-ae2f-48af-8358-867797213ad6}</MetaDataID>
        public string ModifiedBy
        {
            get { return modifiedBy; }
            set
            {
                modifiedBy = value;
                if (ChangeEvent != null)
                    ChangeEvent(this);
            }
        }
    }
}
