/*
 * Holds one named filter: a key, a display name, read-only and activated flags, and a list of
 * per-field entries. AddOrReplaceField adds or updates entries by field name and creates the list
 * on first use. Copy builds a new filter with a fresh GUID key, a suffixed name, activation turned
 * off and a separate copy of each field entry. The XmlInclude attributes and the public get/set
 * properties let XmlSerializer write and read instances, as FilterDataContainerList does when it
 * stores its filters.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FCancel_GENERATED
{
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {
        private string key_ = string.Empty;
        public string Key 
        { 
            get { return key_; } 
            set { key_ = value; } 
        }
    
        private string name_ = string.Empty;
        public string Name 
        { 
            get { return name_; } 
            set { name_ = value; } 
        }

        bool readOnly_ = false;
        public bool ReadOnly 
        { 
            get { return readOnly_; } 
            set { readOnly_ = value; } 
        }

        private bool filterActivated_ = false;
        public bool FilterActivated
        {
            get { return filterActivated_; }
            set { filterActivated_ = value; }
        }

        protected List<FilterDataFieldContainer> filterFieldsList_ = null;
        public List<FilterDataFieldContainer> FilterFieldsList 
        {
            get { return filterFieldsList_; }
            set { filterFieldsList_ = value; }
        }

        /// <summary>
        /// Matching is by exact, case-sensitive FieldName. Every existing entry with that name is
        /// updated, not only the first, and the new entry is added only when none matched.
        /// EnvironmentVariable is not touched, so an added entry keeps None.
        /// </summary>
        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {
            FilterDataFieldContainer fdfc = new FilterDataFieldContainer();
            fdfc.Checked = Checked;
            fdfc.FieldName = Name;
            fdfc.XMLValue = XMLData;
	        
            //Now check if already exist
	        if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();
	        bool isReplaced = false;
	        foreach (FilterDataFieldContainer fc in filterFieldsList_)
	        {
		        if (fc.FieldName == Name)
		        {
			        fc.Checked = Checked;
			        fc.XMLValue = XMLData;
			        isReplaced = true;
		        }
	        }

	        if (!isReplaced)
	        {
		        filterFieldsList_.Add(fdfc);
	        }
        }

        public FilterDataContainer Copy()
        {
	        FilterDataContainer newfdc = new FilterDataContainer();
	        newfdc.key_ = Guid.NewGuid().ToString();
	        newfdc.readOnly_ = readOnly_;
            // For example, a filter named Open becomes Open1 in the copy.
            newfdc.name_ = name_ + "1";
	        newfdc.filterActivated_ = false;
	        newfdc.filterFieldsList_ = new List<FilterDataFieldContainer>();

	        // When the source has no list, an empty one is set on the source itself, so the copy
	        // ends up with an empty field list.
	        if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();
	        foreach(FilterDataFieldContainer fc in filterFieldsList_)
	        {
		        FilterDataFieldContainer newfc = new FilterDataFieldContainer();
		        newfc.XMLValue = fc.XMLValue;
		        newfc.FieldName = fc.FieldName;
		        newfc.EnvironmentVariable = fc.EnvironmentVariable;
		        newfc.Checked = fc.Checked;
                newfdc.filterFieldsList_.Add(newfc);
	        }

	        return newfdc;
        }
    }
}
