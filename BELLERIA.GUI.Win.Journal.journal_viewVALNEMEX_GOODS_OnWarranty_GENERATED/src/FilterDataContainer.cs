/*
 * Keeps a journal's saved filter presets and turns them to and from XML text. A
 * FilterDataContainerList holds FilterDataContainer presets. Each preset has a key, a name, flags
 * and a list of FilterDataFieldContainer entries, each pairing a field name with a checked flag,
 * an XML value and an environment variable type. LoadSettings rebuilds a list from text made by
 * GetSettings. Both go through one static serializer whose root element is "CustomRoot", so text
 * written with another root element name will not load.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using BELLERIA.BLL.Common;
using System.Diagnostics;


namespace BELLERIA.GUI.Win.Journal.journal_viewVALNEMEX_GOODS_OnWarranty_GENERATED
{
    /// <summary>
    /// The XmlInclude attributes list the nested types, so the serializer built from this root type
    /// knows all of them.
    /// </summary>
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    [XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {
        // One serializer is kept for the process: each new one with a root attribute builds an
        // assembly that is never unloaded.
        private static XmlSerializer serializer_ = null;
        /// <summary>
        /// Serialized together with the presets; nothing in this class reads it.
        /// </summary>
        private bool isFilterActive_ = false;
        public List<FilterDataContainer> FilterList 
        { 
            // The getter creates an empty list on demand, so callers and DeleteByKey never see
            // null, even after null was assigned through the setter.
            get
            {
                if (filterList_ == null) filterList_ = new List<FilterDataContainer>();
                return filterList_;
            }
            set
            {
                filterList_ = value;
            }        
        }
        public bool IsFilterActive
        {
            get { return isFilterActive_; }
            set { isFilterActive_ = value; }
        }

        /// <summary>
        /// Returns null rather than throwing on any failure: null input, malformed XML or a root
        /// element other than "CustomRoot". The serializer is made on the first call of either
        /// method and reused by every later call.
        /// </summary>
        public static FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                XmlRootAttribute rootAttr = new XmlRootAttribute();
                rootAttr.ElementName = "CustomRoot";

                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), rootAttr));
                StringReader sr = new StringReader(settings);
                return (FilterDataContainerList)serializer.Deserialize(sr);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes this list, its presets and their fields as XML text. On failure it writes the
        /// message to debug output and returns an empty string, which LoadSettings would turn into
        /// null.
        /// </summary>
        public string GetSettings()
        {
            try
            {
                XmlRootAttribute rootAttr = new XmlRootAttribute();
                rootAttr.ElementName = "CustomRoot";
                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), rootAttr));
                StringWriter sw = new StringWriter();
                serializer.Serialize(sw, this);
                return sw.ToString();
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                return string.Empty;
            }
        }
        /// <summary>
        /// Removes only the first preset whose key equals Key2Delete (ordinal, case-sensitive) and
        /// reports whether one was found.
        /// </summary>
        public bool DeleteByKey(string Key2Delete)
        {
            bool result = false;
            foreach (FilterDataContainer fd in FilterList)
            {
                if(fd.Key == Key2Delete)
                {
                    FilterList.Remove(fd);
                    result = true;
                    // The break must follow Remove at once, because moving on in a foreach over a
                    // list that was just changed throws InvalidOperationException.
                    break;
                }
            }
            return result;
        }

        protected List<FilterDataContainer> filterList_ = null;
    }

    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {
        private string key_ = string.Empty;
        private string name_ = string.Empty;
        private bool readOnly_ = false;
        private bool filterActivated_ = false;

        public string Key
        {
            get { return key_; }
            set { key_ = value; }
        }

        public string Name
        {
            get { return name_; }
            set { name_ = value; }
        }
        public bool ReadOnly
        {
            get { return readOnly_; }
            set { readOnly_ = value; }
        }
        public bool FilterActivated
        {
            get { return filterActivated_; }
            set { filterActivated_ = value; }
        }
        public List<FilterDataFieldContainer> FilterFieldsList
        {
            get { return filterFieldsList_; }
            set { filterFieldsList_ = value; }
        }

        /// <summary>
        /// Sets the checked flag and XML value of every field named Name, or appends a new field if
        /// none has that name. An existing field keeps its EnvironmentVariable. For example, with
        /// fields "A" and "B", a call for "A" updates "A" in place, while a call for "C" makes the
        /// list three long.
        /// </summary>
        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {
            FilterDataFieldContainer container = new FilterDataFieldContainer();
            container.Checked = Checked;
            container.FieldName = Name;
            container.XMLValue = XMLData;

            if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();
            
            bool hasContain = false;
            foreach (FilterDataFieldContainer fd in filterFieldsList_)
            {
                if (fd.FieldName == Name)
                {
                    fd.Checked = Checked;
                    fd.XMLValue = XMLData;
                    hasContain = true;
                }
            }
            if (!hasContain)
            {
                filterFieldsList_.Add(container);
            }
        }
        /// <summary>
        /// Makes a new preset with a fresh Guid key, the name with "1" added ("Open" becomes
        /// "Open1") and the filter turned off. Each field is copied into a new object, so editing
        /// the copy leaves this preset unchanged.
        /// </summary>
        public FilterDataContainer Copy()
        {
            FilterDataContainer fdc = new FilterDataContainer();
            fdc.key_ = Guid.NewGuid().ToString();
            fdc.readOnly_ = readOnly_;
            fdc.name_ = name_ + "1";
            fdc.filterActivated_ = false;
            fdc.filterFieldsList_ = new List<FilterDataFieldContainer>();

            // When this preset has a null field list, it is replaced here by an empty one, so Copy
            // also changes the source in that case.
            if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();
            foreach (FilterDataFieldContainer fd in filterFieldsList_)
            {
                FilterDataFieldContainer newFd = new FilterDataFieldContainer();
                newFd.XMLValue = fd.XMLValue;
                newFd.FieldName = fd.FieldName;
                newFd.EnvironmentVariable = fd.EnvironmentVariable;
                newFd.Checked = fd.Checked;
                fdc.filterFieldsList_.Add(newFd);
            }
            return fdc;
        }
        protected List<FilterDataFieldContainer> filterFieldsList_ = null;
    }

    public class FilterDataFieldContainer
    {
        private string fieldName_;
        private bool checked_;
        private string xmlValue_;
        private EnvironmentHelper.EnvironmentVariableType environmentVariable_;

        public string FieldName
        {
            get { return fieldName_; }
            set { fieldName_ = value; }
        }
        public bool Checked
        {
            get { return checked_; }
            set { checked_ = value; }
        }
        public string XMLValue
        {
            get { return xmlValue_; }
            set { xmlValue_ = value; }
        }
        public EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
        {
            get { return environmentVariable_; }
            set { environmentVariable_ = value; }
        }
        /// <summary>
        /// The defaults keep both strings non-null and the environment variable at None, so a field
        /// read from XML that lacks some elements still holds usable values.
        /// </summary>
        public FilterDataFieldContainer()
        {
            fieldName_ = string.Empty;
            checked_ = false;
            xmlValue_ = string.Empty;
            environmentVariable_ = BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType.None;
        }
    }
}
