/*
 * Keeps the set of saved filters and turns it into XML text and back. LoadSettings builds a list
 * from a string and GetSettings writes a list back to a string. Both use a root element named
 * CustomRoot and share one static serializer, created by whichever of them runs first. Failures
 * are swallowed: loading returns null and saving returns an empty string, so callers must check
 * for these. FilterList creates its backing list on first read, so callers and DeleteByKey never
 * get null from it, even after it is set to null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FCancel_GENERATED
{
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainer))]
    [XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {
        // One serializer is kept for the process: each new one with a root attribute builds an
        // assembly that is never unloaded.
        private static XmlSerializer serializer_ = null;
        protected List<FilterDataContainer> filterList_ = null;
        public List<FilterDataContainer> FilterList 
        { 
            get 
            {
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
        public static FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                XmlRootAttribute xmlRoot = new XmlRootAttribute();
                xmlRoot.ElementName = "CustomRoot";
                // The root attribute is built on every call, but only the call that creates the
                // shared serializer uses it.
                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xmlRoot));
                StringReader reader = new StringReader(settings);

                return (FilterDataContainerList)serializer.Deserialize(reader);
            }
            catch (Exception)
            {
                return null;
            }

        }

        public string GetSettings()
        {
            try
            {
                XmlRootAttribute xmlRoot = new XmlRootAttribute();
                xmlRoot.ElementName = "CustomRoot";
                XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xmlRoot));
                StringWriter writer = new StringWriter();
                serializer.Serialize(writer, this);

                return writer.ToString();

            }
            catch (Exception Ex)
            {
                System.Diagnostics.Debug.WriteLine(Ex.Message);
                return string.Empty;
            }
        }

        public bool DeleteByKey(string Key2Delete)
        {
            bool isDeleted = false;

            // Only the first filter with the key is removed. The break is needed because
            // continuing a foreach after Remove makes the enumerator throw.
            foreach (FilterDataContainer xItem in FilterList)
            {
                if (xItem.Key == Key2Delete)
                {
                    FilterList.Remove(xItem);
                    isDeleted = true; break;
                }
            }

            return isDeleted;
        }
    }
}
