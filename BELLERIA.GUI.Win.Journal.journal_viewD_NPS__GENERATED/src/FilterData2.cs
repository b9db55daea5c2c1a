/*
 * Holds named filter presets for a journal and turns them into XML text and back.
 * FilterDataContainerList owns a list of FilterDataContainer presets, each found by its Key and
 * holding FilterDataFieldContainer entries that pair a field name with a checked flag, an XML
 * value string and an environment variable type. LoadSettings and GetSettings share one static
 * XmlSerializer built with a "CustomRoot" root element, so text from GetSettings is the form
 * LoadSettings reads. Presets are edited in place with AddOrReplaceField, duplicated under a fresh
 * GUID key with Copy, and removed by key with DeleteByKey.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using System.IO;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_NPS__GENERATED
{
    /// <summary>
    /// Top-level object of the filter settings XML. IsFilterActive and FilterList are its
    /// serialized content.
    /// </summary>
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    [XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {
        // One serializer is kept for the process: each new one with a root attribute builds an
        // assembly that is never unloaded.
        private static XmlSerializer serializer_ = null;
        protected List<FilterDataContainer> filterList_ = null;
        private bool isFilterActive_ = false;

        public List<FilterDataContainer> FilterList
        {
            get
            {
                // Creating the list on first read lets callers and the XML serializer add to
                // FilterList without a null check. A null assigned through the setter is replaced
                // the same way on the next read.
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
            get{return isFilterActive_;}
            set{isFilterActive_ = value;}
        }

        public static FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                // The root attribute is built on each call but only counts when serializer_ is
                // first created. Whichever of LoadSettings or GetSettings runs first fixes the
                // serializer for both, so they must agree on "CustomRoot".
                XmlRootAttribute customRoot = new XmlRootAttribute();
                customRoot.ElementName = "CustomRoot";

                XmlSerializer deserializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), customRoot));

                StringReader rdr = new StringReader(settings);
                return (FilterDataContainerList)deserializer.Deserialize(rdr);
            }
            catch (Exception)
            {
                // A null return covers every failure: null settings, malformed XML or an
                // unexpected root element. Callers must check for it.
                return null;
            }
        }

        public string GetSettings()
        {
            try
            {
                XmlRootAttribute customRoot = new XmlRootAttribute();
                customRoot.ElementName = "CustomRoot";

                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), customRoot));
                StringWriter wrt = new StringWriter();
                serializer.Serialize(wrt, this);
                return wrt.ToString();
            }
            catch (System.Exception ex)
            {
                // On failure the message goes only to debug output and the caller gets an empty
                // string, which LoadSettings would turn into null.
                Debug.WriteLine(ex.Message);
                return string.Empty;
            }
        }

        public bool DeleteByKey(string Key2Delete)
        {
            bool boolIsDeleted = false;

            // Only the first preset with a matching Key is removed. The break right after Remove
            // is required because continuing a foreach over a List changed during enumeration
            // throws. Returns false when no Key matches, including on an empty list.
            foreach (FilterDataContainer fdc in this.FilterList)
            {
                if (fdc.Key == Key2Delete)
                {
                    this.FilterList.Remove(fdc);
                    boolIsDeleted = true;
                    break;
                }
            }

            return boolIsDeleted;
        }

    }

    /// <summary>
    /// One filter preset. Unlike FilterList, FilterFieldsList has no lazy getter and may be null
    /// until AddOrReplaceField or Copy creates it or a caller assigns it.
    /// </summary>
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {
        #region Fields

        private string key_ = string.Empty;
        private string name_ = string.Empty;
        private bool   readOnly_ = false;
        private bool   filterActivated_=false;

        protected List<FilterDataFieldContainer> filterFieldsList_ = null;

        #endregion Fields

        #region Properties

        public string Key
        {
            get{return key_;}
            set{key_ = value;}
        }

        public string Name
        {
            get{return name_;}
            set{name_ = value;}
        }

        public bool ReadOnly
        {
            get{return readOnly_;}
            set{readOnly_ = value;}
        }

        public bool FilterActivated
        {
            get { return filterActivated_; }
            set { filterActivated_ = value; }
        }

        public List<FilterDataFieldContainer> FilterFieldsList
        {
            get {return filterFieldsList_;}
            set{filterFieldsList_=value;}
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Every existing entry whose FieldName equals Name, compared case-sensitively, gets the
        /// new Checked and XMLData, and its EnvironmentVariable is kept. The prepared fdfc, with
        /// EnvironmentVariable None, is appended only when nothing matched. Example: two calls with
        /// "Date" leave one "Date" entry holding the second call's values.
        /// </summary>
        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {
            FilterDataFieldContainer fdfc = new FilterDataFieldContainer();
            fdfc.Checked = Checked;
            fdfc.FieldName = Name;
            fdfc.XMLValue = XMLData;

            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();

            bool addNew = false;            
            foreach (FilterDataFieldContainer f in filterFieldsList_)
                if (f.FieldName == Name)
                {
                    f.Checked = Checked;
                    f.XMLValue = XMLData;
                    addNew = true;
                }

            if (!addNew)
            {
                filterFieldsList_.Add(fdfc);           
            }
        }

        /// <summary>
        /// Builds an independent preset with new field objects, so edits to the copy do not reach
        /// the original. It gets a fresh GUID Key so DeleteByKey can tell the two apart, "1" is
        /// appended to the name ("Open" becomes "Open1"), FilterActivated starts false, and
        /// ReadOnly is carried over.
        /// </summary>
        public FilterDataContainer Copy()
        {
            FilterDataContainer c = new FilterDataContainer();
            c.key_ = Guid.NewGuid().ToString();
            c.readOnly_ = readOnly_;
            c.name_ = name_ + "1";
            c.filterActivated_ = false;
            c.filterFieldsList_ = new List<FilterDataFieldContainer>();
            
            // This also leaves the source preset with an empty list instead of null.
            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();

            foreach (FilterDataFieldContainer f in filterFieldsList_)
            {
                FilterDataFieldContainer fdfc = new FilterDataFieldContainer();
                fdfc.XMLValue = f.XMLValue;
                fdfc.FieldName = f.FieldName;
                fdfc.EnvironmentVariable = f.EnvironmentVariable;
                fdfc.Checked = f.Checked;
                c.filterFieldsList_.Add(fdfc);
            }

            return c;
        }

        #endregion Methods
    }

    /// <summary>
    /// One field's setting inside a preset. The constructor starts it with empty strings, false and
    /// EnvironmentVariableType.None.
    /// </summary>
    public class FilterDataFieldContainer
    {
        private string fieldName_;
        private bool checked_;
        private string xmlValue_;
        private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;

        public string FieldName
        {
            get{return fieldName_;}
            set{fieldName_ = value;}
        }

        public bool Checked
        {
            get{return checked_;}
            set{checked_ = value;}
        }

        public string XMLValue
        {
            get{return xmlValue_;}
            set{xmlValue_ = value;}
        }

        public BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
        {
            get{return environmentVariable_;}
            set{environmentVariable_ = value;}
        }

        public FilterDataFieldContainer()
        {
            fieldName_ = string.Empty;
            checked_ = false;
            xmlValue_ = string.Empty;
            environmentVariable_ = BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType.None;

        }

    }
}
