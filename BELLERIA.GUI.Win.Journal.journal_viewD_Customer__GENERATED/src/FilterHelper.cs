/*
 * Holds saved journal filters in a form that XmlSerializer can write to a string and read back. A
 * FilterDataContainerList owns a list of named filters. Each FilterDataContainer owns its field
 * entries, and each FilterDataFieldContainer stores one field's checked state, XML-encoded value
 * and environment variable choice. GetSettings and LoadSettings use the same "CustomRoot" element
 * name, so text from GetSettings round-trips through LoadSettings.
 */
using System;
using System.Collections.Generic;
namespace BELLERIA.GUI.Win.Journal.journal_viewD_Customer__GENERATED
{
    /// <summary>
    /// Filter data list container
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataFieldContainer))]
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainer))]
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {
        /// <summary>
        /// Backing list created lazily by FilterList; it is null until then, and again after the
        /// setter assigns null.
        /// </summary>
        protected System.Collections.Generic.List<FilterDataContainer> filterList_ = null;
        bool isFilterActive_ = false;

        public System.Collections.Generic.List<FilterDataContainer> FilterList
        {
            get
            {
                // Recreates the list on the next read after null was assigned, so callers
                // iterating FilterList never see null.
                if (filterList_ == null)
                    filterList_ = new System.Collections.Generic.List<FilterDataContainer>();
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

        /// <summary>
        /// Deserializes text produced by GetSettings. Any failure, such as malformed XML or a
        /// different root element, is swallowed and returns null instead of throwing, so callers
        /// must check for null.
        /// </summary>
        public static FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                // The root name must match the one used in GetSettings, or deserialization fails
                // and the method returns null.
                System.Xml.Serialization.XmlRootAttribute xRoot_ = new System.Xml.Serialization.XmlRootAttribute();
                xRoot_.ElementName = "CustomRoot";

                System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(FilterDataContainerList), xRoot_);
                System.IO.StringReader stringReader_ = new System.IO.StringReader(settings);

                return (FilterDataContainerList)(ser.Deserialize(stringReader_));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Serializes this list with the same root element as LoadSettings; on failure the message
        /// goes to debug output and an empty string is returned.
        /// </summary>
        public string GetSettings()
        {
            try
            {
                System.Xml.Serialization.XmlRootAttribute xRoot_ = new System.Xml.Serialization.XmlRootAttribute();
                xRoot_.ElementName = "CustomRoot";

                System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(FilterDataContainerList), xRoot_);
                System.IO.StringWriter stringWriter_ = new System.IO.StringWriter();
                ser.Serialize(stringWriter_, this);

                return stringWriter_.ToString();
            }
            catch (Exception exc)
            {
                System.Diagnostics.Debug.WriteLine(exc.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// Removes the first filter whose Key equals the given key, using ordinal string equality,
        /// and reports whether one was removed; later filters with the same key stay in the list.
        /// </summary>
        public bool DeleteByKey(string Key2Delete)
        {
            bool result_ = false;

            foreach (FilterDataContainer container_ in FilterList)
            {
                if (container_.Key == Key2Delete)
                {
                    FilterList.Remove(container_);

                    result_ = true;
                    // Leaving the loop right after Remove is required, because continuing to
                    // enumerate a List that was just changed throws InvalidOperationException.
                    break;
                }
            }

            return result_;
        }
    }

    [System.Xml.Serialization.XmlInclude(typeof(FilterDataFieldContainer))]
    [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainer))]
    public class FilterDataContainer
    {
        private string key_ = string.Empty;
        private string name_ = string.Empty;
        private bool readOnly_ = false;
        private bool filterActivated_ = false;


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
        /// Unlike FilterList, this list is not created by its property, so FilterFieldsList returns
        /// null until AddOrReplaceField, Copy or the setter supplies a list.
        /// </summary>
        protected System.Collections.Generic.List<FilterDataFieldContainer> filterFieldsList_ = null;
        public System.Collections.Generic.List<FilterDataFieldContainer> FilterFieldsList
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
        /// Updates every field whose FieldName equals Name, or appends a new field if none matches;
        /// the prepared field_ is only used in the append case. Example: with fields A and B,
        /// calling with A changes A in place and the count stays two, while calling with C adds a
        /// third.
        /// </summary>
        public void AddOrReplaceField(string Name, bool Checked, string XMLData)
        {
            FilterDataFieldContainer field_ = new FilterDataFieldContainer();
            field_.Checked = Checked;
            field_.FieldName = Name;
            field_.XMLValue = XMLData;

            if (filterFieldsList_ == null)
                filterFieldsList_ = new System.Collections.Generic.List<FilterDataFieldContainer>();

            bool found_ = false;
            // The loop does not stop at the first match, so duplicate names all receive the new
            // Checked and XML values.
            foreach (FilterDataFieldContainer existingField_ in filterFieldsList_)
            {
                if (existingField_.FieldName == Name)
                {
                    existingField_.Checked = Checked;
                    existingField_.XMLValue = XMLData;
                    found_ = true;
                }
            }

            if (!found_)
            {
                filterFieldsList_.Add(field_);
            }
        }

        /// <summary>
        /// Builds an independent duplicate for use as a new filter. It gets a fresh GUID key, so it
        /// cannot collide with the source in DeleteByKey, and its name has 1 appended (Open becomes
        /// Open1). Activation is cleared, and new field objects are created so later edits to
        /// either side do not affect the other.
        /// </summary>
        public FilterDataContainer Copy()
        {
            FilterDataContainer result_ = new FilterDataContainer();

            result_.key_ = System.Guid.NewGuid().ToString();
            result_.readOnly_ = readOnly_;
            result_.name_ = name_ + "1"; 
            result_.filterActivated_ = false;

            result_.filterFieldsList_ = new List<FilterDataFieldContainer>();

            // Side effect on the source: a null field list is replaced by an empty one here, so
            // copying also initializes the original.
            if (filterFieldsList_ == null)
                filterFieldsList_ = new List<FilterDataFieldContainer>();

            foreach (FilterDataFieldContainer item_ in filterFieldsList_)
            {
                FilterDataFieldContainer newItem_ = new FilterDataFieldContainer();
                newItem_.XMLValue = item_.XMLValue;
                newItem_.FieldName = item_.FieldName;
                newItem_.EnvironmentVariable = item_.EnvironmentVariable;
                newItem_.Checked = item_.Checked;
                result_.filterFieldsList_.Add(newItem_);
            }

            return result_;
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
            get
            {
                return fieldName_;
            }
            set
            {
                fieldName_ = value;
            }
        }
        public bool Checked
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
        public string XMLValue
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
        /// Starts with empty strings rather than null and the None environment variable, so readers
        /// of FieldName and XMLValue get empty strings until values are set.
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
