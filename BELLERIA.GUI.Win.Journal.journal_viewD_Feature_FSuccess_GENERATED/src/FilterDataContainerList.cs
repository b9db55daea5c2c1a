/*
 * Holds a user's saved journal filters as plain objects and turns them into XML text and back. A
 * FilterDataContainerList owns a list of FilterDataContainer filters. Each filter has a key, a
 * name, flags and its own list of FilterDataFieldContainer entries, and each entry pairs a field
 * name with a checked flag, an XML value and an environment variable kind. GetSettings serializes
 * the whole list under a root element named CustomRoot, and LoadSettings reads such text back;
 * both use one shared static serializer. Filters are removed by key, fields are added or
 * overwritten by name, and Copy clones a filter under a fresh key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using System.Xml.Serialization;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FSuccess_GENERATED
{
	// COMMENTS - questa classe è la lista di Filtri utilizzabili dai vari Filtri

    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    [XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {
        // One serializer is kept for the process: each new one with a root attribute builds an
        // assembly that is never unloaded.
        private static XmlSerializer serializer_ = null;
        /// <summary>
        /// Backing list. It is null after construction or after null is assigned through the
        /// setter, so code in this class reads it through FilterList and not directly.
        /// </summary>
        protected List<FilterDataContainer> filterList_ = null;
        public List<FilterDataContainer> FilterList 
        {
            get 
            {
                // Created on first read, so callers and DeleteByKey get a list here and not null;
                // assigning null through the setter gives a fresh empty list on the next read.
                if (filterList_ == null) filterList_ = new List<FilterDataContainer>();
                return filterList_; 
            }
            set { filterList_ = value; }
        }

        private bool isFilterActive_ = false;        
        public bool IsFilterActive
        {
            get { return isFilterActive_; }
            set { isFilterActive_ = value; }
        }

        /// <summary>
        /// Rebuilds a list from text written by GetSettings. Any failure is caught and becomes a
        /// null result, so callers must check for null instead of catching. Failures include text
        /// that is not XML, a root element other than CustomRoot, and a null string.
        /// </summary>
        public static FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                XmlRootAttribute xmlRoot = new XmlRootAttribute();
                xmlRoot.ElementName = "CustomRoot";
                // The root attribute built above is used only on the first call. After serializer_
                // exists, later calls reuse it, so both methods read and write the same CustomRoot
                // root.
                XmlSerializer XML_Serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xmlRoot));
                System.IO.StringReader rdr = new System.IO.StringReader(settings);
                return (FilterDataContainerList)XML_Serializer.Deserialize(rdr);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the XML text of this list, or an empty string when serialization throws; the
        /// exception message goes only to the debug output.
        /// </summary>
        public string GetSettings()
        {
            string res = string.Empty;
            try
            {

                XmlRootAttribute xmlRoot = new XmlRootAttribute();
                xmlRoot.ElementName = "CustomRoot";
                XmlSerializer XML_Serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xmlRoot));
                System.IO.StringWriter wtr 
                    = new System.IO.StringWriter();
                XML_Serializer.Serialize(wtr, this);
                res = wtr.ToString();
            }
            catch (Exception exc)
            {
                System.Diagnostics.Debug.WriteLine(exc.Message);
            }
            return res;
        }

        /// <summary>
        /// Removes the first filter whose Key equals the given key under ordinal comparison and
        /// reports whether one was removed. The break right after Remove is needed, because moving
        /// the foreach on over a list that has just changed would throw. Later filters with the
        /// same key are kept.
        /// </summary>
        public bool DeleteByKey(string Key2Delete)
        {
            bool erased = false;
            foreach (FilterDataContainer f in FilterList)
            {
                if (f.Key == Key2Delete)
                {
                    FilterList.Remove(f);
                    erased = true;
                    break;
                }
            }
            return erased;
        }
    }

    /// <summary>
    /// One saved filter: its identity (Key, Name), its flags and the per-field settings that make
    /// it up. Unlike the list above, FilterFieldsList is not created lazily. It stays null until
    /// AddOrReplaceField or Copy sets it or a caller assigns it.
    /// </summary>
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

        private bool readOnly_ = false;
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
        /// Every saved field whose FieldName matches gets the new Checked and XMLData values,
        /// because the loop does not stop at the first match. Only when none matches is the new
        /// entry appended. Calling this twice with "Status", for example, leaves one Status entry
        /// that holds the second call's values.
        /// </summary>
        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {
            FilterDataFieldContainer fdc = new FilterDataFieldContainer();
            fdc.Checked = Checked;
            fdc.FieldName = Name;
            fdc.XMLValue = XMLData;
            if(filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();
            bool found = false;
            foreach (FilterDataFieldContainer saved in filterFieldsList_)
            {
                if (saved.FieldName == Name)
                {
                    saved.Checked = Checked;
                    saved.XMLValue = XMLData;                    
                    found = true;
                }                
            }
            if (!found)
            {
                filterFieldsList_.Add(fdc);
            }                        
        }

        /// <summary>
        /// Returns an independent clone with a new GUID key and ReadOnly copied. The name gets "1"
        /// appended ("Open" becomes "Open1") and FilterActivated is reset to false. Each field is
        /// copied member by member into a new object, so editing the copy's fields does not touch
        /// this filter.
        /// </summary>
        public FilterDataContainer Copy()
        {          
            FilterDataContainer fdc = new FilterDataContainer();
            fdc.key_ = Guid.NewGuid().ToString();
            fdc.readOnly_ = this.readOnly_;
            fdc.name_ = this.name_ + "1";
            fdc.filterActivated_ = false;
            fdc.filterFieldsList_ = new List<FilterDataFieldContainer>();
            // A null field list on this filter is replaced by an empty one here, so in that case
            // copying also changes the source.
            if (this.filterFieldsList_ == null) this.filterFieldsList_ = new List<FilterDataFieldContainer>();
            foreach (FilterDataFieldContainer existing in this.filterFieldsList_)
            {
                FilterDataFieldContainer newField = new FilterDataFieldContainer();
                newField.XMLValue = existing.XMLValue;
                newField.FieldName = existing.FieldName;
                newField.EnvironmentVariable = existing.EnvironmentVariable;
                newField.Checked = existing.Checked;
                fdc.filterFieldsList_.Add(newField);
            }
            return fdc;
                        
        }
    }

    /// <summary>
    /// One field's setting inside a filter.
    /// </summary>
    public class FilterDataFieldContainer
    {
        private string fieldName_;
        public string FieldName 
        {
            get { return fieldName_; }
            set { fieldName_ = value; }
        }

        private bool checked_;
        public bool Checked 
        {
            get { return checked_; }
            set { checked_ = value; }
        }

        private string xmlValue_;
        public string XMLValue 
        {
            get { return xmlValue_; }
            set { xmlValue_ = value; }
        }

        private EnvironmentHelper.EnvironmentVariableType environmentVariable_;
        public EnvironmentHelper.EnvironmentVariableType EnvironmentVariable 
        {
            get { return environmentVariable_; }
            set { environmentVariable_ = value; }
        }  

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to rebuild fields. It starts
        /// the strings as empty and the environment kind as None, so a freshly constructed field
        /// holds no null strings.
        /// </summary>
        public FilterDataFieldContainer()
        {
            fieldName_ = string.Empty;
            checked_ = false;
            xmlValue_ = string.Empty;
            environmentVariable_ = EnvironmentHelper.EnvironmentVariableType.None;
        }     

    }
}
