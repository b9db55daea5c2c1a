using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

using BELLERIA.Constants;

using BELLERIA.BLL;
using BELLERIA.Common;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Fields;
using static BELLERIA.GUI.Win.Common.CommonButtons;

using BELLERIA.BLL.Journal.journal_viewD_Feature_FDraft_GENERATED;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FDraft_GENERATED
{
    [XmlInclude(typeof(FilterDataFieldContainer)),
    XmlInclude(typeof(FilterDataContainer)),
    XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {
        // One serializer is kept for the process: each new one with a root attribute builds an
        // assembly that is never unloaded.
        private static XmlSerializer serializer_ = null;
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

        public bool IsFilterActive
        {
            get { return isFilterActive_; }
            set { isFilterActive_ = value; }
        }

        protected List<FilterDataContainer> filterList_ = null;
        private bool isFilterActive_ = false;

        public FilterDataContainerList() { }

        public static FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                XmlRootAttribute xroot = new XmlRootAttribute();
                xroot.ElementName = "CustomRoot";
                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xroot));
                StringReader textReader = new StringReader(settings);
                FilterDataContainerList ret = (FilterDataContainerList)serializer.Deserialize(textReader);
                return ret;
            }
            catch (Exception)
            {
            }
            return null;
        }

        public string GetSettings()
        {
            try
            {
                XmlRootAttribute xroot = new XmlRootAttribute();
                xroot.ElementName = "CustomRoot";
                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xroot));

                StringWriter textWriter = new StringWriter();
                serializer.Serialize(textWriter, this);
                return textWriter.ToString();
            }

            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                return string.Empty;
            }
        }
        public bool DeleteByKey(string Key2Delete)
        {
            bool ret = false;
            foreach (FilterDataContainer item in FilterList)
            {
                if (item.Key == Key2Delete)
                {
                    FilterList.Remove(item);
                    ret = true;
                    break;
                }
            }
            return ret;
        }
    }

    [XmlInclude(typeof(FilterDataFieldContainer)), XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {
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

        private string key_ = string.Empty;
        private string name_ = string.Empty;
        private bool readOnly_ = false;
        private bool filterActivated_ = false;
        protected List<FilterDataFieldContainer> filterFieldsList_ = null;

        public FilterDataContainer() { }

        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {

            FilterDataFieldContainer field = new FilterDataFieldContainer();
            field.Checked = Checked;
            field.FieldName = Name;
            field.XMLValue = XMLData;
            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();

            bool hasItem = false;

            foreach (FilterDataFieldContainer item in filterFieldsList_)
            {
                if (item.FieldName == Name)
                {
                    item.Checked = Checked;
                    item.XMLValue = XMLData;
                    hasItem = true;
                }
            }
            //Prevails adding a new
            if (!hasItem)
            {
                filterFieldsList_.Add(field);
            }
        }
        public FilterDataContainer Copy()
        {
            {
                FilterDataContainer ret = new FilterDataContainer();
                ret.key_ = System.Guid.NewGuid().ToString();
                ret.readOnly_ = this.readOnly_;
                ret.name_ = this.name_ + "1";
                ret.filterActivated_ = false;
                ret.filterFieldsList_ = new List<FilterDataFieldContainer>();

                if (filterFieldsList_ == null)
                    filterFieldsList_ = new List<FilterDataFieldContainer>();

                foreach (FilterDataFieldContainer field in filterFieldsList_)
                {
                    FilterDataFieldContainer fieldCopy = new FilterDataFieldContainer();
                    fieldCopy.XMLValue = field.XMLValue;
                    fieldCopy.FieldName = field.FieldName;
                    fieldCopy.EnvironmentVariable = field.EnvironmentVariable;
                    fieldCopy.Checked = field.Checked;
                    ret.filterFieldsList_.Add(fieldCopy);
                }
                return ret;
            }
        }
    }

    public class FilterDataFieldContainer
    {
        private string fieldName_;
        private bool checked_;
        private string xmlValue_;

        private BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_;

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
        public BELLERIA.BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
        {
            get { return environmentVariable_; }
            set { environmentVariable_ = value; }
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
