/*
 * Wraps the collection of saved filters and converts it to and from an XML string. LoadSettings
 * and GetSettings both build an XmlSerializer whose root element is renamed to CustomRoot. As a
 * result, text from GetSettings reads back through LoadSettings, while XML with a different root
 * does not. Failures are swallowed: loading yields null and saving yields an empty string.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;

namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED
{
  [System.Xml.Serialization.XmlInclude(typeof(FilterDataFieldContainer))]
  [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainer))]
  [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainerList))]
  public class FilterDataContainerList
  {
    private bool isFilterActive_ = false;

    public bool IsFilterActive
    {
      get { return isFilterActive_; }
      set { isFilterActive_ = value; }
    }

    protected List<FilterDataContainer> filterList_ = null;
    public List<FilterDataContainer> FilterList
    {
      // Reading FilterList never returns null, because an empty list is created on first access. A
      // null assigned through the setter is replaced the same way on the next read.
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

    public static FilterDataContainerList LoadSettings(string settings)
    {
      try
      {
        XmlRootAttribute attrRoot = new XmlRootAttribute();
        attrRoot.ElementName = "CustomRoot";
        System.Xml.Serialization.XmlSerializer xmlSerializer = 
          new System.Xml.Serialization.XmlSerializer(
          typeof(FilterDataContainerList), 
          attrRoot);

        StringReader rdr = new StringReader(settings);
        return (FilterDataContainerList)xmlSerializer.Deserialize(rdr);
      }
      catch (Exception)
      {
        // Every failure lands here, including a null settings string rejected by StringReader, so
        // callers must check the result for null.
        return null; // Cannot de-serialize!!!
      }

    } // LoadSettings

    public string GetSettings()
    {
      try
      {
        XmlRootAttribute attrRoot = new XmlRootAttribute();
        attrRoot.ElementName = "CustomRoot";
        System.Xml.Serialization.XmlSerializer xmlSerializer = 
          new System.Xml.Serialization.XmlSerializer(
          typeof(FilterDataContainerList), 
          attrRoot);

        StringWriter sw = new StringWriter();
        xmlSerializer.Serialize(sw, this);
        return sw.ToString();
      }
      catch (Exception ex)
      {
        // The message goes only to debug output, so the caller sees nothing but the empty string.
        Debug.WriteLine(ex.Message);
        return String.Empty; // Cannot serialize!!!
      }

    } // GetSettings

    public bool DeleteByKey(string Key2Delete)
    {
      bool deleted = false;
      foreach (FilterDataContainer data in FilterList)
      {
        if (data.Key == Key2Delete)
        {
          FilterList.Remove(data);
          deleted = true;
          // Breaking right after Remove keeps the foreach from moving on over a list that just
          // changed, which would throw. Only the first filter with a matching key is removed.
          break;
        }
      }

      return deleted;
    } // DeleteByKey

  } // FilterDataContainerList

}
