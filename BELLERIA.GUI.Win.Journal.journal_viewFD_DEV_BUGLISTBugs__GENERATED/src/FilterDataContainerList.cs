/*
 * Holds the whole set of saved filters for this journal and turns it into an XML string rooted at
 * a CustomRoot element, and back again. LoadSettings and GetSettings share one static
 * XmlSerializer that is created by whichever of them runs first. DeleteByKey removes a filter by
 * its Key. The FilterList getter creates an empty list on demand, so reading FilterList never
 * yields null, even after null was assigned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs__GENERATED
{
  [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainer))]
  [System.Xml.Serialization.XmlInclude(typeof(FilterDataFieldContainer))]
  [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainerList))]
  public class FilterDataContainerList
  {
    // One serializer is kept for the process: each new one with a root attribute builds an
    // assembly that is never unloaded.
    private static XmlSerializer serializer_ = null;
    #region Protected members
    /// <summary>
    /// Read through FilterList, which replaces a null value with an empty list before returning it.
    /// </summary>
    protected List<FilterDataContainer> filterList_ = null;
    #endregion Protected members

    #region  Properties
    public List<FilterDataContainer> FilterList
    {
      get
      {
        if (this.filterList_ == null)
          this.filterList_ = new List<FilterDataContainer>();

        return this.filterList_;
      }
      set
      {
        this.filterList_ = value;
      }
    }
    private bool isFilterActive_ = false;
    public bool IsFilterActive
    {
      get
      {
        return this.isFilterActive_;
      }
      set
      {
        this.isFilterActive_ = value;
      }
    }

    #endregion  Properties

    #region Methods
    //-------------------------------------------------------------------------------------------
    public static FilterDataContainerList LoadSettings(string settings)
    {
      try
      {
        // The root attribute only takes effect on the first call to either method; once
        // serializer_ exists, this object is built and then not used.
        XmlRootAttribute xmlRoot = new XmlRootAttribute();

        xmlRoot.ElementName = "CustomRoot";

        XmlSerializer serializer = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xmlRoot));

        StringReader reader = new StringReader(settings);

        // Any failure is caught and turns into a null result, so callers must check for null. This
        // includes null settings text, which makes StringReader throw, and malformed XML.
        return (FilterDataContainerList)serializer.Deserialize(reader);

      }
      catch (Exception)
      {
        return null;
      }
    }
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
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
      catch (System.Exception ex)
      {
        // A failure is only written to debug output, and the caller gets an empty string instead
        // of XML.
        System.Diagnostics.Debug.WriteLine(ex.Message);

        return string.Empty;
      }
    }
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
    public bool DeleteByKey(string Key2Delete)
    {
      bool flag = false;

      // Matches Key with ordinal equality and removes only the first match. The break is required,
      // because continuing a foreach over a List after Remove throws InvalidOperationException.
      // Returns true only when something was removed.
      foreach (FilterDataContainer fc in this.FilterList)
      {
        if (fc.Key == Key2Delete)
        {
          FilterList.Remove(fc);

          flag = true;

          break;
        }
      }
      return flag;
    }
    //-------------------------------------------------------------------------------------------
    #endregion Methods

  }//	public class FilterDataContainerList
}
