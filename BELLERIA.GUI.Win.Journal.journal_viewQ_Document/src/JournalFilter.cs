/*
 * Holds saved filter presets for a journal and converts them to and from XML text.
 * FilterDataContainerList owns a list of FilterDataContainer presets, and each preset owns
 * FilterDataFieldContainer entries that pair a field name with a checked flag, an XML value and an
 * environment variable type. LoadSettings and GetSettings share one cached serializer with the
 * root element "CustomRoot", so text written by GetSettings is what LoadSettings reads back.
 * Presets are looked up by Key, and fields within a preset by FieldName.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.IO;
using System;

namespace BELLERIA.GUI.Win.Journal.journal_viewQ_Document
{
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    [XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {
        // One serializer is kept for the process: each new one with a root attribute builds an
        // assembly that is never unloaded.
        private static XmlSerializer serializer_ = null;
        #region FilterList
        protected List<FilterDataContainer> filterList_ = null;
        /// <summary>
        /// Never returns null: the getter creates an empty list on first read, and again after the
        /// setter has stored null.
        /// </summary>
        public List<FilterDataContainer> FilterList
        {
            get 
            {
                if (filterList_ == null)
                    filterList_ = new List<FilterDataContainer>();
                
                return filterList_; 
            }
            set { filterList_ = value; }
        }
        #endregion FilterList

        private bool isFilterActive_ = false;

        public bool IsFilterActive
        {
            get { return isFilterActive_; }
            set { isFilterActive_ = value; }
        }

        #region Methods

        /// <summary>
        /// Parses XML written by GetSettings back into a list. Any failure yields null instead of
        /// an exception, so callers must check the result. Failures include null input, which
        /// StringReader rejects, and XML that does not match the type or the "CustomRoot" root.
        /// </summary>
        public static FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";
                // Whichever of LoadSettings or GetSettings runs first creates the shared
                // serializer, and the other then reuses it, so both read and write the same
                // "CustomRoot" root.
                XmlSerializer xSerializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
                StringReader strRead = new StringReader(settings);
                return (FilterDataContainerList)xSerializer.Deserialize(strRead);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the whole list to XML text under a "CustomRoot" element, including IsFilterActive
        /// and every preset and field. On failure the message goes to the debug output and an empty
        /// string is returned.
        /// </summary>
        public string GetSettings()
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";
                XmlSerializer xSerializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
                StringWriter strWrite = new StringWriter();
                xSerializer.Serialize(strWrite, this);
                return strWrite.ToString();
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Removes only the first preset whose Key equals the argument (ordinal comparison) and
        /// reports whether one was found. A key with no match leaves the list unchanged and returns
        /// false.
        /// </summary>
        public bool DeleteByKey(string Key2Delete)
        {
            bool success = false;
            foreach (FilterDataContainer item in FilterList)
            {
                if (item.Key == Key2Delete)
                {
                    FilterList.Remove(item);
                    success = true;
                    // Leaving the loop right after Remove is required, because continuing the
                    // foreach over the changed list would throw InvalidOperationException.
                    break;
                }
            }
            return success;
        }
        #endregion Methods
    }


    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {
        private string key_ = string.Empty;
        private string name_ = string.Empty;
        private bool readOnly_ = false;
        private bool filterActivated_ = false;
        #region FilterFieldsList
        protected List<FilterDataFieldContainer> filterFieldsList_ = null;
        #endregion FilterFieldsList


        #region Key
        public string Key 
        {
            get { return key_; }
            set { key_ = value; }
        }
        #endregion Key

        #region Name
        public string Name
        {
            get { return name_; }
            set { name_ = value; }
        }
        #endregion Name

        #region ReadOnly
        public bool ReadOnly
        {
            get { return readOnly_; }
            set { readOnly_ = value; }
        }
        #endregion ReadOnly

        #region FilterActivated
        public bool FilterActivated
        {
            get { return filterActivated_; }
            set { filterActivated_ = value; }
        }
        #endregion FilterActivated

        #region FilterFieldsList
        /// <summary>
        /// Unlike FilterList on the outer class, this can return null until AddOrReplaceField or
        /// Copy creates the list, or a caller assigns one.
        /// </summary>
        public List<FilterDataFieldContainer> FilterFieldsList
        {
            get { return filterFieldsList_; }
            set { filterFieldsList_ = value; }
        }
        #endregion FilterFieldsList

        #region Methods

        /// <summary>
        /// Updates the entry whose FieldName equals Name, or appends a new one when none matches.
        /// There is no break, so existing duplicates of that name all receive the new Checked and
        /// XMLValue. A matched entry keeps its EnvironmentVariable. For example, with fields "A"
        /// and "B", passing "B" changes B in place and the count stays 2, while passing "C" makes
        /// it 3.
        /// </summary>
        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {
            FilterDataFieldContainer newField = new FilterDataFieldContainer();
            newField.Checked  = Checked;
            newField.FieldName = Name;
            newField.XMLValue = XMLData;
            if (filterFieldsList_== null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();
            
            bool found = false;
            foreach (FilterDataFieldContainer item in filterFieldsList_)
            {
                if (item.FieldName == Name)
                {
                    item.Checked = Checked;
                    item.XMLValue = XMLData;
                    found = true;
                }
            }
            if (!found)
            {
                filterFieldsList_.Add(newField);
            }
        }

        /// <summary>
        /// Produces an independent preset with a fresh GUID key and the name with "1" appended, so
        /// "Filter" becomes "Filter1". ReadOnly is copied and FilterActivated is cleared. Each
        /// field is copied into a new object, so editing the copy's fields leaves the source
        /// untouched.
        /// </summary>
        public FilterDataContainer Copy()
        {
            FilterDataContainer res = new FilterDataContainer();
            res.key_ = Guid.NewGuid().ToString();
            res.readOnly_ = this.readOnly_;
            res.name_ = this.name_ + "1";
            res.filterActivated_ = false;
            res.filterFieldsList_ = new List<FilterDataFieldContainer>();
            
            // If the source has no field list yet, an empty one is created on the source itself,
            // so Copy changes the source in that case.
            if (this.filterFieldsList_ == null)
                this.filterFieldsList_ = new List<FilterDataFieldContainer>();
            
            foreach (FilterDataFieldContainer item in this.filterFieldsList_)
            {
                FilterDataFieldContainer newField = new FilterDataFieldContainer();
                newField.XMLValue = item.XMLValue;
                newField.FieldName = item.FieldName;
                newField.EnvironmentVariable = item.EnvironmentVariable;
                newField.Checked = item.Checked;
                
                res.filterFieldsList_.Add(newField);
            }
            return res;
        }

        #endregion Methods
    }

    public class FilterDataFieldContainer
    {
        private string fieldName_;
        #region FieldName
        public string FieldName
        {
            get { return fieldName_; }
            set { fieldName_ = value; }
        }
        #endregion FieldName

        private bool checked_;
        #region Checked
        public bool Checked
        {
            get { return checked_; }
            set { checked_ = value; }
        }
        #endregion Checked

        private string xmlValue_;
        #region XMLValue
        public string XMLValue
        {
            get { return xmlValue_; }
            set { xmlValue_ = value; }
        }
        #endregion XMLValue

        private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;
        #region EnvironmentVariable
        public BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
        {
            get { return environmentVariable_; }
            set { environmentVariable_ = value; }
        }
        #endregion EnvironmentVariable

        
        /// <summary>
        /// Starts every field with empty strings, unchecked and EnvironmentVariableType.None, so a
        /// field read from XML that omits an element keeps these defaults.
        /// </summary>
        public FilterDataFieldContainer()
        {
            this.fieldName_ = string.Empty;
            this.checked_ = false;
            this.xmlValue_ = string.Empty;
            this.environmentVariable_ = BLL.Common.EnvironmentHelper.EnvironmentVariableType.None;
        }
    }
}
