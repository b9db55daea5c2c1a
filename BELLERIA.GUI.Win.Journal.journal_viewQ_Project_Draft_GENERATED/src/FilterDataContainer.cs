using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace BELLERIA.GUI.Win.Journal.journal_viewQ_Project_Draft_GENERATED
{
    /// <summary>
    /// The saved variants of the journal's filter (JournalFilterForm), written to and read from the
    /// filter data file as XML.
    /// </summary>
    public class FilterDataContainerList
    {
        public List<FilterDataContainer> FilterList = new List<FilterDataContainer>();

        public bool IsFilterActive;

        public static FilterDataContainerList LoadSettings(string data)
        {
            using (StringReader reader = new StringReader(data))
                return (FilterDataContainerList)new XmlSerializer(typeof(FilterDataContainerList)).Deserialize(reader);
        }

        public string GetSettings()
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(typeof(FilterDataContainerList)).Serialize(writer, this);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Removes the variant with this key; true when one was removed.
        /// </summary>
        public bool DeleteByKey(string key)
        {
            return FilterList.RemoveAll(fdc => fdc.Key == key) > 0;
        }
    }

    /// <summary>
    /// One variant of the filter: its name and the values of its fields.
    /// </summary>
    public class FilterDataContainer
    {
        public string Key = string.Empty;

        public string Name = string.Empty;

        public bool ReadOnly;

        public bool FilterActivated;

        public List<FilterDataFieldContainer> FilterFieldsList = new List<FilterDataFieldContainer>();

        public void AddOrReplaceField(string fieldName, bool isChecked, string xmlValue)
        {
            FilterFieldsList.RemoveAll(f => f.FieldName == fieldName);
            FilterFieldsList.Add(new FilterDataFieldContainer { FieldName = fieldName, Checked = isChecked, XMLValue = xmlValue });
        }

        /// <summary>
        /// A copy under a new key, writable.
        /// </summary>
        public FilterDataContainer Copy()
        {
            FilterDataContainer copy = new FilterDataContainer { Key = Guid.NewGuid().ToString(), Name = Name, FilterActivated = FilterActivated };
            foreach (FilterDataFieldContainer f in FilterFieldsList)
                copy.AddOrReplaceField(f.FieldName, f.Checked, f.XMLValue);
            return copy;
        }
    }

    /// <summary>
    /// The value of one field in a filter variant.
    /// </summary>
    public class FilterDataFieldContainer
    {
        public string FieldName = string.Empty;

        public bool Checked;

        public string XMLValue = string.Empty;
    }
}
