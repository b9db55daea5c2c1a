/*
 * Holds saved journal filter presets and converts them to and from XML. FilterDataContainerList is
 * the root: a list of named presets plus an active flag, serialised under a CustomRoot element by
 * one shared XmlSerializer. FilterDataContainer is one preset holding per-field entries.
 * FilterDataFieldContainer holds one field's checked state, XML value and environment variable.
 * LoadSettings and GetSettings swallow errors and return null and an empty string, so callers must
 * check for those results.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;


namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain__GENERATED
{
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    [XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {
        // One serializer is kept for the process: each new one with a root attribute builds an
        // assembly that is never unloaded.
        private static XmlSerializer serializer_ = null;
        /// <summary>
        /// Created on the first read of FilterList, so that getter never returns null, although the
        /// setter can store null until the next read.
        /// </summary>
        protected List<FilterDataContainer> filterList_ = null;
        private bool isFilterActive_ = false;

        public List<FilterDataContainer> FilterList
        {
            get
            {
                if (filterList_ == null)
                    filterList_ = new List<FilterDataContainer>();
                return filterList_;
            }
            set
            {
                filterList_ = value;
            }
        }
        public bool IsFilterActive
        {
            get
            {
                return isFilterActive_;
            }
            set
            {
                isFilterActive_ = value;
            }
        }

        public static FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";
                // The root attribute built on each call matters only when the shared serializer is
                // first created; after that, the cached serializer is reused as it is.
                XmlSerializer xmlSerializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
                // A null settings string makes StringReader throw, and malformed XML makes
                // Deserialize throw; both reach the catch and give a null result.
                StringReader textReader = new StringReader(settings);
                return (FilterDataContainerList)xmlSerializer.Deserialize(textReader);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Serialises IsFilterActive and every preset under CustomRoot. On failure the message goes
        /// to debug output and an empty string is returned, which LoadSettings would turn into
        /// null.
        /// </summary>
        public string GetSettings()
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";
                XmlSerializer xmlSerializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
                StringWriter textWriter = new StringWriter();
                xmlSerializer.Serialize(textWriter, this);
                return textWriter.ToString();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                return String.Empty;
            }
        }

        /// <summary>
        /// Removes only the first preset whose key is exactly equal (ordinal, case-sensitive). The
        /// break is required because removing from the list inside foreach would make the next
        /// iteration throw.
        /// </summary>
        public Boolean DeleteByKey(String Key2Delete)
        {
            Boolean ret = false;
            foreach (FilterDataContainer filter in FilterList)
            {
                if (filter.Key == Key2Delete)
                {
                    FilterList.Remove(filter);
                    ret = true;
                    break;
                }
            }
            return ret;
        }


    }

    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {
        private String key_ = String.Empty;
        private String name_ = String.Empty;
        private Boolean readOnly_ = false;
        private Boolean filterActivated_ = false;
        protected List<FilterDataFieldContainer> filterFieldsList_ = null;
        public String Key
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
        public String Name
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
        public Boolean ReadOnly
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
        public Boolean FilterActivated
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
        /// Unlike FilterList, this getter returns null until a field is added or a list is
        /// assigned.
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

        /// <summary>
        /// Updates every existing entry whose name matches, so duplicates already in the list all
        /// get the new values. Only when none matches is the new entry appended.
        /// EnvironmentVariable is kept on updates and is None on new entries.
        /// </summary>
        public void AddOrReplaceField(string Name, Boolean Checked, String XMLData)
        {
            FilterDataFieldContainer fld = new FilterDataFieldContainer();
            fld.Checked = Checked;
            fld.FieldName = Name;
            fld.XMLValue = XMLData;
            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();

            Boolean isExists = false;
            foreach (FilterDataFieldContainer fld2 in filterFieldsList_)
            {
                if (fld2.FieldName == Name)
                {
                    fld2.Checked = Checked;
                    fld2.XMLValue = XMLData;
                    isExists = true;
                }
            }

            if (isExists == false)
            {
                filterFieldsList_.Add(fld);
            }
        }

        /// <summary>
        /// Makes an inactive duplicate with a fresh GUID key and the name suffixed with 1, so
        /// "Main" becomes "Main1". Each field is copied into a new object, so later edits to the
        /// copy leave the original untouched.
        /// </summary>
        public FilterDataContainer Copy()
        {
            FilterDataContainer ret = new FilterDataContainer();
            ret.key_ = Guid.NewGuid().ToString();
            ret.readOnly_ = this.readOnly_;
            ret.name_ = name_ + "1";
            ret.filterActivated_ = false;
            ret.filterFieldsList_ = new List<FilterDataFieldContainer>();
            // As a side effect, a null field list on the source preset is replaced with an empty
            // one.
            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();
            foreach (FilterDataFieldContainer fld in filterFieldsList_)
            {
                FilterDataFieldContainer fld2 = new FilterDataFieldContainer();
                fld2.XMLValue = fld.XMLValue;
                fld2.FieldName = fld.FieldName;
                fld2.EnvironmentVariable = fld.EnvironmentVariable;
                fld2.Checked = fld.Checked;
                ret.filterFieldsList_.Add(fld2);
            }
            return ret;
        }
    }

    public class FilterDataFieldContainer
    {
        private String fieldName_;
        private Boolean checked_;
        private String xmlValue_;
        private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;
        public String FieldName
        {
            get
            {
                return fieldName_;
            }
            set
            {
                fieldName_ = value;
            }
        }
        public Boolean Checked
        {
            get
            {
                return checked_;
            }
            set
            {
                checked_ = value;
            }
        }
        public String XMLValue
        {
            get
            {
                return xmlValue_;
            }
            set
            {
                xmlValue_ = value;
            }
        }
        public BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
        {
            get
            {
                return environmentVariable_;
            }
            set
            {
                environmentVariable_ = value;
            }
        }

        /// <summary>
        /// A new field starts unchecked, with empty name and value strings rather than null and
        /// with environment variable None.
        /// </summary>
        public FilterDataFieldContainer()
        {
            fieldName_ = String.Empty;
            checked_ = false;
            xmlValue_ = String.Empty;
            environmentVariable_ = BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType.None;
        }
    }

}
