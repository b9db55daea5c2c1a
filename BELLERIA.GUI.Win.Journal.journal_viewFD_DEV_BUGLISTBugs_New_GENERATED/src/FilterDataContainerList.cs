/*
 * Holds named sets of journal filter field values and converts them to and from an XML string. A
 * FilterDataContainerList owns FilterDataContainer entries, and each of those owns
 * FilterDataFieldContainer entries keyed by field name. GetSettings writes the whole tree under a
 * root element named CustomRoot, and LoadSettings reads it back, so both depend on the same
 * serializer and root name. Filters are removed by their Key, and Copy makes an independent
 * duplicate under a fresh GUID key. Failures in either direction show up as a null or empty
 * result, not as an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Common.Types;
using System.Diagnostics;

namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_New_GENERATED
{
    /// <summary>
    /// XmlInclude lists the nested types so that the serializer knows them when the tree is written
    /// or read.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(FilterDataFieldContainer)), XmlInclude(typeof(FilterDataContainer)), XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {
        // One serializer is kept for the process: each new one with a root attribute builds an
        // assembly that is never unloaded.
        private static XmlSerializer serializer_ = null;
        /// <summary>
        /// This list is created on the first read of FilterList, so callers and the serializer get
        /// an empty list rather than null, even after the setter has stored null.
        /// </summary>
        protected List<FilterDataContainer> filterList_ = null;
        private bool isFilterActive_ = false;

        public List<FilterDataContainer> FilterList
        {
            get {
                if (filterList_ == null)
                    filterList_ = new List<FilterDataContainer>();

                return filterList_;
            }
            set { filterList_ = value; }
        }
        public bool IsFilterActive
        {
            get { return isFilterActive_;}
            set { isFilterActive_ = value; }
        }

        public static FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";

                // The root attribute takes effect only when the shared serializer is first built.
                // Later calls from either method reuse that serializer, whatever attribute they
                // create.
                XmlSerializer s = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
                System.IO.StringReader reader = new System.IO.StringReader(settings);
                return (FilterDataContainerList)s.Deserialize(reader);
            }
            catch (Exception)
            {
                // Any failure returns null, so callers must check the result before using it. This
                // includes malformed XML, a different root element, and a null input string, since
                // StringReader throws on null and that exception is caught here.
                return null;
            }
        }
        public string GetSettings()
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";
                XmlSerializer s = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
                System.IO.StringWriter writer = new System.IO.StringWriter();
                s.Serialize(writer, this);
                return writer.ToString();
            }
            catch (Exception err)
            {
                Debug.WriteLine(err.Message);
                // On failure the message goes only to the debug output and an empty string is
                // returned. Passing that string to LoadSettings yields null.
                return string.Empty;
            }
        }

        /// <summary>
        /// Removes only the first filter whose Key matches exactly, using ordinal and
        /// case-sensitive comparison, and reports whether a match was found. The break right after
        /// Remove stops the foreach from continuing over the changed list, which would otherwise
        /// throw.
        /// </summary>
        public bool DeleteByKey(string Key2Delete)
        {
            bool isDeleted = false;
            foreach (var item in FilterList)
            {
                if (item.Key == Key2Delete)
                {
                        FilterList.Remove(item);
                        isDeleted = true;
                        break;
                }
            }
            return isDeleted;
        }
    }
    [Serializable]
    [XmlInclude(typeof(FilterDataFieldContainer)), XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {
        private string key_ = string.Empty;
        private string name_ = string.Empty;
        private bool readOnly_ = false;
        private bool filterActivated_ = false;
        /// <summary>
        /// Unlike FilterList, FilterFieldsList has no lazy creation. It stays null until
        /// AddOrReplaceField or Copy fills it, or until the setter or deserialization assigns a
        /// list.
        /// </summary>
        protected List<FilterDataFieldContainer> filterFieldsList_ = null;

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
        public  List<FilterDataFieldContainer> FilterFieldsList
        {
            get { return filterFieldsList_; }
            set { filterFieldsList_ = value; }
        }

        /// <summary>
        /// Every existing field with the same name receives the new Checked and XML values, so
        /// duplicate names are all updated. The prepared object is appended only when no name
        /// matches. For example, two calls with Name "Status" leave one entry that holds the second
        /// call's values. A replaced entry keeps its EnvironmentVariable, while a new one starts at
        /// None.
        /// </summary>
        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {
            FilterDataFieldContainer FilterData = new FilterDataFieldContainer();
            FilterData.Checked = Checked;
            FilterData.FieldName = Name;
            FilterData.XMLValue = XMLData;
            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();
            bool isReplaced = false;
            foreach (var item in filterFieldsList_)
            {
                if (item.FieldName == Name)
                {
                    item.Checked = Checked;
                    item.XMLValue = XMLData;
                    isReplaced = true;
                }
            }
            if (!isReplaced)
            {
                filterFieldsList_.Add(FilterData);
            }
        }

        /// <summary>
        /// Builds a deep copy with a new GUID key, the name with "1" appended ("Open" becomes
        /// "Open1"), activation cleared, and each field cloned into a new object, so edits to the
        /// copy never reach the source fields. ReadOnly is carried over. If the source has no field
        /// list, it is given an empty one first.
        /// </summary>
        public FilterDataContainer Copy()
        {
            FilterDataContainer newContainer = new FilterDataContainer();
            newContainer.key_ = System.Guid.NewGuid().ToString();
            newContainer.readOnly_ = readOnly_;
            newContainer.name_ = name_ + "1";
            newContainer.filterActivated_ = false;
            newContainer.filterFieldsList_ = new List<FilterDataFieldContainer>();
            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();
            foreach (var field in filterFieldsList_)
            {
                FilterDataFieldContainer newField = new FilterDataFieldContainer();
                newField.XMLValue = field.XMLValue;
                newField.FieldName = field.FieldName;
                newField.EnvironmentVariable = field.EnvironmentVariable;
                newField.Checked = field.Checked;
                newContainer.filterFieldsList_.Add(newField);
            }
            return newContainer;
        }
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
        /// These defaults keep both strings non-null and the environment type at None, so a field
        /// that is never filled serializes with empty values.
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
