/*
 * Keeps the whole set of saved filters for the journal and converts it to and from an XML string
 * whose root element is named CustomRoot. LoadSettings and GetSettings share one static
 * serializer, created by whichever of them runs first. The root attribute built in each call only
 * matters for that first creation. Both methods swallow errors: loading gives null and saving
 * gives an empty string, so callers have to check for those values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;

namespace BELLERIA.GUI.Win.Journal.journal_viewVALNEMEX_GOODS_EndWarranty_GENERATED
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
      private bool isFilterActive_ = false;

      /// <summary>
      /// Creates an empty list on first read, so DeleteByKey and other callers never get null here,
      /// even when nothing was loaded.
      /// </summary>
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

      public FilterDataContainerList()
      {
      }

      /// <summary>
      /// Any failure, including a null or malformed string, is caught and returned as null instead
      /// of an exception.
      /// </summary>
      public static FilterDataContainerList LoadSettings(string settings)
      {
         try
         {
            XmlRootAttribute xmlRoot = new XmlRootAttribute();
            xmlRoot.ElementName = "CustomRoot";
            // The ??= pattern creates the serializer only while the static field is still null;
            // later calls reuse it.
            XmlSerializer xmlColSettingsLoader = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xmlRoot));
            StringReader sr = new StringReader(settings);
            return (FilterDataContainerList)xmlColSettingsLoader.Deserialize(sr);
         }
         catch (Exception)
         { }

         return null;
      }
      /// <summary>
      /// On failure the exception message goes only to the debug output.
      /// </summary>
      public string GetSettings()
      {
         try
         {
            XmlRootAttribute xmlRoot = new XmlRootAttribute();
            xmlRoot.ElementName = "CustomRoot";
            XmlSerializer xmlColSettingsSaver = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xmlRoot));
            StringWriter sw = new StringWriter();
            xmlColSettingsSaver.Serialize(sw, this);
            return sw.ToString();
         }
         catch (Exception e)
         {
            Debug.WriteLine(e.Message);
            return string.Empty;
         }
      }

      public bool DeleteByKey(string Key2Delete)
      {
         bool result = false;
         foreach (var item in FilterList)
         {
            if (item.Key == Key2Delete)
            {
               FilterList.Remove(item);
               result = true;
               // Leaving the loop right after Remove is required, because continuing a foreach
               // over a list that has just changed throws InvalidOperationException. As a result,
               // only the first filter with a matching key is removed.
               break;
            }
         }
         return result;
      }
   }

}
