/*
 * Wraps a set of filters so they can be saved to an XML string with the root element CustomRoot
 * and restored from it. GetSettings serializes the whole list and LoadSettings turns such a string
 * back into a new instance. Both share one static serializer that is built on first use.
 * DeleteByKey removes a filter by its Key.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;

namespace BELLERIA.GUI.Win.Journal.journal_viewVALNEMEX_GOODS_OnRepair_GENERATED
{
  [XmlInclude(typeof(FilterDataContainerList))]
  [XmlInclude(typeof(FilterDataContainer))]
  [XmlInclude(typeof(FilterDataFieldContainer))]
  public class FilterDataContainerList
  {
    protected List<FilterDataContainer> filterList_ = null;
    private bool isFilterActive_ = false;
    /// <summary>
    /// Built lazily by whichever of LoadSettings or GetSettings runs first and reused afterwards,
    /// so both use the same CustomRoot root name and no new serializer is constructed per call.
    /// </summary>
    private static XmlSerializer settingsSerializer_ = null;

    public List<FilterDataContainer> FilterList
    {
        // Creates the list on first read, so this getter never returns null, even when
        // deserialization or a caller left the field unset.
        get {if (filterList_ == null) filterList_ = new List<FilterDataContainer>(); return filterList_; }
        set {filterList_ = value;}
    }

    public bool IsFilterActive
    {
        get {return isFilterActive_;}
        set {isFilterActive_ = value;}
    }

    public static FilterDataContainerList LoadSettings(string settings)
    {
      try
      {
        XmlRootAttribute xRoot = new XmlRootAttribute();
        xRoot.ElementName = "CustomRoot";
        if (settingsSerializer_ == null) settingsSerializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot);
        XmlSerializer xs = settingsSerializer_;
        StringReader sr_ = new StringReader(settings);

        return (FilterDataContainerList)xs.Deserialize(sr_);
      }
      catch (Exception)
      {
        // Any failure, including malformed XML or a null input string, yields null rather than an
        // exception, so callers must check the result.
        return null;
      }
    }

    public string GetSettings()
    {
      try
      {
        XmlRootAttribute xRoot = new XmlRootAttribute();
        xRoot.ElementName = "CustomRoot";
        if (settingsSerializer_ == null) settingsSerializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot);
        XmlSerializer xs = settingsSerializer_;
        StringWriter sw_ = new StringWriter();
        xs.Serialize(sw_, this);

        return sw_.ToString();
      }
      catch (Exception ex)
      {
        Debug.WriteLine(ex.Message);
        // On failure the message goes only to debug output, and the caller gets an empty string
        // instead of an exception.
        return string.Empty;
      }
    }

      /// <summary>
      /// Удаление из списка
      /// </summary>
      public bool DeleteByKey(string Key2Delete)
      {
          bool result = false;
          foreach(FilterDataContainer container in FilterList)
          {
              if(container.Key == Key2Delete)
              {
                  FilterList.Remove(container);
                  result = true;
                  // Stopping after the first match is required, because removing from the list
                  // inside foreach would make the next iteration throw. Only the first filter with
                  // that key is removed, and false means none matched.
                  break;
              }
          }
          return result;
      }
  }
}
