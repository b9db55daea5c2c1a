/*
 * Stores the journal's saved filters and an overall on/off flag, and turns the whole set into an
 * XML string with a root element named CustomRoot and back. LoadSettings and GetSettings are the
 * two ends of that round trip and share one static serializer, created by whichever runs first.
 * Neither throws to its caller: a failed load gives null and a failed save gives an empty string.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace BELLERIA.GUI.Win.Journal.journal_viewSoftTaskMain_Vrabote_GENERATED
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
        /// The getter creates an empty list on first read, so DeleteByKey and other callers never
        /// get null; a null assigned through the setter is replaced on the next read.
        /// </summary>
        public List<FilterDataContainer> FilterList
        {
            get
            {
                if(filterList_ == null)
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

        /// <summary>
        /// Any exception, including malformed XML or a null settings string, is swallowed and null
        /// is returned, so callers must check the result instead of catching.
        /// </summary>
        public static FilterDataContainerList LoadSettings(string settings)
        {
            try
            {
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = "CustomRoot";
                XmlSerializer ser = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
                StringReader reader = new StringReader(settings);
                return (FilterDataContainerList)ser.Deserialize(reader);
            }
            catch (System.Exception)
            {
                return null;
            }
        }

      /// <summary>
      /// On failure the exception message goes to the debug output and an empty string is returned.
      /// </summary>
      public string GetSettings()
      {
         try
         {
            XmlRootAttribute xRoot = new XmlRootAttribute();
            xRoot.ElementName = "CustomRoot";
            XmlSerializer ser = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
            StringWriter writer = new StringWriter();
            ser.Serialize(writer, this);
            return writer.ToString();
         }
         catch (System.Exception ex)
         {
            System.Diagnostics.Debug.WriteLine(ex.Message);
            return string.Empty;

          }
      }        
      /// <summary>
      /// Removes only the first filter whose Key matches and reports whether one was removed. The
      /// break right after Remove is required: continuing a foreach over a List after changing it
      /// throws InvalidOperationException.
      /// </summary>
      public bool DeleteByKey(string Key2Delete)
      {
         bool Deleted = false;
         foreach (FilterDataContainer item in FilterList)
         {
            if (item.Key == Key2Delete)
            {
               FilterList.Remove(item);
               Deleted = true;
               break;
            }
         }
         return Deleted;
      }

      protected List<FilterDataContainer> filterList_ = null;
      private bool isFilterActive_ = false;
   }
}
