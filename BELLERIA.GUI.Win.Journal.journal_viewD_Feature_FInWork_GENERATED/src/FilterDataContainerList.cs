/*
 * Keeps all saved filters plus a global active flag, and turns them to and from an XML string
 * whose root element is named CustomRoot. LoadSettings rebuilds an instance from that string and
 * GetSettings produces it. Both share one lazily created serializer, and DeleteByKey removes a
 * filter by its key.
 */
namespace BELLERIA.GUI.Win.Journal.journal_viewD_Feature_FInWork_GENERATED
{
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    using System;

    [XmlInclude(typeof(FilterDataContainer))]
    [XmlInclude(typeof(FilterDataFieldContainer))]
    [XmlInclude(typeof(FilterDataContainerList))]
    public class FilterDataContainerList
    {
// One serializer is kept for the process: each new one with a root attribute builds an
// assembly that is never unloaded.
private static XmlSerializer serializer_ = null;
//protected
        protected List<FilterDataContainer> filterList_ = null;

        private bool isFilterActive_ = false;

//interface
//properties
        public List<FilterDataContainer> FilterList
        {
            // Creating the list here means DeleteByKey and callers never see null; on an empty
            // list, DeleteByKey just returns false.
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
            get
            {
                return isFilterActive_;
            }
            set
            {
                isFilterActive_ = value;
            }
        }


        //interface
        //methods
        static public FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";

                // Whichever of load or save runs first creates the serializer; later calls reuse
                // it, and their xRoot goes unused.
                XmlSerializer xmlSerializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));

                StringReader stReader = new System.IO.StringReader(settings);

                return (FilterDataContainerList)xmlSerializer.Deserialize(stReader);
            }
            catch (Exception)
            {
                // Any failure, such as malformed XML or a null string, which StringReader rejects,
                // yields null, so callers must check.
                return null;
            }
        }

        public string GetSettings()
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";

                XmlSerializer xmlSerializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));

                System.IO.StringWriter stW = new System.IO.StringWriter();

                xmlSerializer.Serialize(stW, this);

                return stW.ToString();
            }
            catch (Exception exc)
            {
                System.Diagnostics.Debug.WriteLine(exc.Message);
                // On failure, callers get an empty string, and the message goes only to debug
                // output.
                return string.Empty;
            }
        }

        public bool DeleteByKey(string Key2Delete)
        {
            bool isDeleted = false;
            foreach (FilterDataContainer fdc in this.FilterList)
            {
                if (fdc.Key == Key2Delete)
                {
                    FilterList.Remove(fdc);
                    isDeleted = true;
                    // Leaving right after Remove is required, because continuing a foreach over a
                    // changed List throws InvalidOperationException. It also means only the first
                    // filter with the key is removed.
                    break;
                }
            }
            return isDeleted;
        }
    }
}
