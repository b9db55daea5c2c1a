using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

namespace BELLERIA.GUI.Win.Journal.journal_viewSTDLegalEntityMain__GENERATED
{
  /// <summary>
  /// The saved filters of the journal, written to and read from the filter data file as XML.
  /// </summary>
  [XmlInclude(typeof(FilterDataContainer))]
  [XmlInclude(typeof(FilterDataFieldContainer))]
  public class FilterDataContainerList
  {
    // One serializer is kept for the process: each new one with a root attribute builds an
    // assembly that is never unloaded.
    private static XmlSerializer serializer_ = null;
    private const string ROOT_NAME = "CustomRoot";

    protected List<FilterDataContainer> filterList_ = null;
    private bool isFilterActive_ = false;

    public List<FilterDataContainer> FilterList
    {
      get { if (filterList_ == null) filterList_ = new List<FilterDataContainer>(); return filterList_; }
      set { filterList_ = value; }
    }

    public bool IsFilterActive
    {
      get { return isFilterActive_; }
      set { isFilterActive_ = value; }
    }

    /// <summary>
    /// Reads the list from XML; throws when the text is not a saved filter list.
    /// </summary>
    public static FilterDataContainerList LoadSettings(string settings)
    {
      XmlSerializer xs = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), new XmlRootAttribute(ROOT_NAME)));
      using (StringReader sr_ = new StringReader(settings))
      {
        return (FilterDataContainerList)xs.Deserialize(sr_);
      }
    }

    /// <summary>
    /// The list as XML; an empty string when it cannot be written.
    /// </summary>
    public string GetSettings()
    {
      try
      {
        XmlSerializer xs = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), new XmlRootAttribute(ROOT_NAME)));
        using (StringWriter sw_ = new StringWriter())
        {
          xs.Serialize(sw_, this);
          return sw_.ToString();
        }
      }
      catch (Exception ex)
      {
        Debug.WriteLine(ex.Message);
        return string.Empty;
      }
    }

    /// <summary>
    /// Removes the saved filter with that key; false when there is none.
    /// </summary>
    public bool DeleteByKey(string Key2Delete)
    {
      foreach (FilterDataContainer container in FilterList)
      {
        if (container.Key == Key2Delete)
        {
          FilterList.Remove(container);
          return true;
        }
      }
      return false;
    }
  }
}
