/*
 * Holds one named filter: a key, a display name, read-only and activated flags, and a list of
 * field entries, each with a field name, checked flag and XML value. AddOrReplaceField updates or
 * appends entries by field name and creates the list on first use. Copy builds an independent
 * duplicate under a new key. The XmlInclude attributes declare these types to XmlSerializer, which
 * writes the filter as part of the FilterDataContainerList settings.
 */
namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FInWork_GENERATED
{
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System;

    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {
        /// <summary>
        /// FilterDataContainerList.DeleteByKey matches against this value, and Copy gives each
        /// duplicate a fresh GUID string here.
        /// </summary>
        private string key_ = string.Empty;

        private string name_ = string.Empty;

        private bool readOnly_ = false;

        private bool filterActivated_ = false;
        //protected
        protected List<FilterDataFieldContainer> filterFieldsList_ = null;
//interface
//properties
        public string Key
        {
            get
            {
                return key_;
            }
            set
            {
                key_ = value;
            }
        }

        public string Name
        {
            get
            {
                return name_;
            }
            set
            {
                name_ = value;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return readOnly_;
            }
            set
            {
                readOnly_ = value;
            }
        }

        public bool FilterActivated
        {
            get
            {
                return filterActivated_;
            }
            set
            {
                filterActivated_ = value;
            }
        }

        /// <summary>
        /// Can return null until AddOrReplaceField or Copy creates the list, so callers must check
        /// before iterating.
        /// </summary>
        public List<FilterDataFieldContainer> FilterFieldsList
        {
            get
            {
                return filterFieldsList_;
            }
            set
            {
                filterFieldsList_ = value;
            }
        }

        public void AddOrReplaceField( string Name, bool Checked, string XMLData )
        {
            FilterDataFieldContainer fdfCont = new FilterDataFieldContainer();

            fdfCont.Checked = Checked;
            fdfCont.FieldName = Name;
            fdfCont.XMLValue = XMLData;

            if( filterFieldsList_ == null ) filterFieldsList_ = new List<FilterDataFieldContainer>();
            
            bool isReplaced = false;
            // The loop has no break, so if two entries share a name, both receive the new values.
            foreach( FilterDataFieldContainer fdc in filterFieldsList_ )
            {
                if( fdc.FieldName == Name )
                {
                    fdc.Checked = Checked;
                    fdc.XMLValue = XMLData;
                    isReplaced = true;
                }
            }
            
            // The prebuilt entry is appended only when no existing entry had the name; otherwise
            // it is discarded.
            if( !isReplaced )
            {
                filterFieldsList_.Add( fdfCont );
            }
        }

        public FilterDataContainer Copy()
        {
            FilterDataContainer fdcNew = new FilterDataContainer();
            // A new GUID keeps the copy from colliding with the source when both are in the same
            // list and one is deleted by key.
            fdcNew.key_ = Guid.NewGuid().ToString();
            fdcNew.readOnly_ = readOnly_;
            // For example, a filter named "Open" is copied as "Open1", and copying that copy gives
            // "Open11".
            fdcNew.name_ = name_ + "1";
            // The duplicate always starts inactive, whatever the state of the source.
            fdcNew.filterActivated_ = false;
            fdcNew.filterFieldsList_ = new List<FilterDataFieldContainer>();
            
            // This also changes the source, which leaves with an empty list in place of null.
            if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();
            foreach (FilterDataFieldContainer fdc in filterFieldsList_)
            {
                FilterDataFieldContainer fdfNewC = new FilterDataFieldContainer();
                fdfNewC.XMLValue = fdc.XMLValue;
                fdfNewC.FieldName = fdc.FieldName;
                // EnvironmentVariable is copied even though AddOrReplaceField never sets it.
                fdfNewC.EnvironmentVariable = fdc.EnvironmentVariable;
                fdfNewC.Checked = fdc.Checked;
                fdcNew.filterFieldsList_.Add(fdfNewC);
            }
            return fdcNew;
        }
    }
}
