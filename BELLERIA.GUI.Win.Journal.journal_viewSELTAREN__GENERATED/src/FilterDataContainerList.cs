using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;



namespace BELLERIA.GUI.Win.Journal.journal_viewSELTAREN__GENERATED
{


  /// <summary>
  /// List of saved filters
  /// </summary>
  [XmlInclude(typeof(FilterDataFieldContainer))]
  [XmlInclude(typeof(FilterDataContainer))]
  [XmlInclude(typeof(FilterDataContainerList))]
  public class FilterDataContainerList
  {
    // One serializer is kept for the process: each new one with a root attribute builds an
    // assembly that is never unloaded.
    private static XmlSerializer serializer_ = null;
    #region data definition
    /// <summary>
    /// List of filters
    /// </summary>
    protected List<FilterDataContainer> filterList_ = null;

    private bool isFilterActive_ = false;
    #endregion

    #region Publics
    /// <summary>
    /// FilterList -> List of filterDataContainers.
    /// </summary>
    public List<FilterDataContainer> FilterList
    {
      // Never returns null: a list that is missing, or was set to null, is replaced by an empty
      // one on the next read.
      get {
        if (filterList_ == null)
          filterList_ = new List<FilterDataContainer>();
        return filterList_; } 
      set { filterList_ = value; }
    }


    /// <summary>
    /// IsFilterActive -> whether a filter is active
    /// </summary>
    public bool IsFilterActive
    {
      get { return isFilterActive_; } 
      set { isFilterActive_ = value; }
    }
    #endregion




    #region Methods

    /// <summary>
    /// Method create an object of this type with var data saved in settings
    /// </summary>
    /// <param name="settings">string representing data stored in xml file</param>
    /// <returns></returns>
    public static FilterDataContainerList LoadSettings(string settings)
    {
      try
      {
        // The root element name must match the one used in GetSettings, or saved text will not
        // load. Any failure, including null, empty or malformed text, returns null.
        XmlRootAttribute xRoot = new XmlRootAttribute();
        xRoot.ElementName = "CustomRoot";
        XmlSerializer ser = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
        StringReader sr = new StringReader(settings);
        return (FilterDataContainerList)ser.Deserialize(sr) as FilterDataContainerList;
      }
      catch (Exception ex) { return null; }
    }
    /// <summary>
    /// Method retun data contained in this object in a string
    /// </summary>
    /// <returns></returns>
    public string GetSettings()
    {
      try
      {
        // On failure the message goes to debug output and an empty string is returned, which
        // LoadSettings then turns into null.
        XmlRootAttribute xRoot = new XmlRootAttribute();
        xRoot.ElementName = "CustomRoot";
        XmlSerializer ser = serializer_ ?? (serializer_ = new XmlSerializer(typeof(FilterDataContainerList), xRoot));
        StringWriter sw = new StringWriter();
        ser.Serialize(sw, this);
        return sw.ToString();
      }
      catch (Exception ex)
      {
        Debug.WriteLine(ex.Message);
        return "";
      }
    }

    /// <summary>
    /// delete a filter with key 
    /// </summary>
    /// <param name="Key2Delete">key</param>
    /// <returns></returns>
    public bool DeleteByKey(string Key2Delete)
    {
      bool rv = false;
      // Only the first filter with a matching key is removed. The loop stops right after Remove
      // because continuing to enumerate a list changed inside foreach throws
      // InvalidOperationException. Returns false when no key matches.
      foreach (FilterDataContainer f in FilterList)
      {
        if (f.Key == Key2Delete)
        {
          FilterList.Remove(f);
          rv = true;
          break;
        }
      }
      return rv;
    }


    #endregion

  }




  /// <summary>
  /// A saved filter with its field values
  /// </summary>
  [XmlInclude(typeof(FilterDataFieldContainer))]
  [XmlInclude(typeof(FilterDataContainer))]
  public class FilterDataContainer
  {
    #region data definition

    string key_ = string.Empty;          //This is a guid to identify filter in the filtersList
    string name_ = string.Empty;
    bool readOnly_ = false;              //If a filter is readOnly, it can not be removed from the filter list.
    bool filterActivated_ = false;        //This attribute comeback just to the active filter
    protected List<FilterDataFieldContainer> filterFieldsList_ = null;
    #endregion

    #region publics

    /// <summary>
    /// Key
    /// </summary>
    public string Key
    {
      get { return key_; }
      set { key_ = value; }
    }

    /// <summary>
    /// Name
    /// </summary>
    public string Name
    {
      get { return name_; }
      set { name_ = value; }
    }

    /// <summary>
    /// Read Only
    /// </summary>
    public bool ReadOnly
    {
      get { return readOnly_; }
      set { readOnly_ = value; }
    }

    /// <summary>
    /// Active Filter Attribute
    /// </summary>
    public bool FilterActivated
    {
      get { return filterActivated_; }
      set { filterActivated_ = value; }
    }

    /// <summary>
    /// The list of data containter as a FilterDateFieldsContainer objects.
    /// </summary>
    public List<FilterDataFieldContainer> FilterFieldsList
    {
      get { return filterFieldsList_; }
      set { filterFieldsList_ = value; }
    }
    #endregion



    #region public methods

    /// <summary>
    /// Method -> Add a FilterDataFieldId to the filterFieldsList representing a single to return.
    /// </summary>
    /// <param name="Name">field name</param>
    /// <param name="Checked">is selected
    /// (sometimes, a field can be just informative, if it is true, it have just informative purpose</param>
    /// <param name="XMLData">serialization return</param>
    public void AddOrReplaceField(string Name, bool Checked, string XMLData)
    {
      // Every existing field with the same name is updated, not only the first, and the prepared
      // container is added only when none matched. Names are compared exactly and
      // case-sensitively. On replace only Checked and XMLValue change; EnvironmentVariable keeps
      // its old value.
      FilterDataFieldContainer fields = new FilterDataFieldContainer();
      fields.Checked = Checked;
      fields.FieldName = Name;
      fields.XMLValue = XMLData;
      if (filterFieldsList_ == null)
        filterFieldsList_ = new List<FilterDataFieldContainer>();

      bool added = false;
      foreach (FilterDataFieldContainer f in filterFieldsList_)
      {
        if (f.FieldName == Name)
        {
          f.Checked = Checked;
          f.XMLValue = XMLData;
          added = true;
        }
      }
      if (!added)
      {
        filterFieldsList_.Add(fields);
      }
    }


    /// <summary>
    /// Method -> make a copy of this object
    /// </summary>
    /// <returns></returns>
    public FilterDataContainer Copy()
    {
      // The copy gets a fresh key so DeleteByKey can tell it apart from the source. Its name has
      // "1" appended, so "Open items" becomes "Open items1". It is never marked active, while
      // ReadOnly is carried over.
      FilterDataContainer rv = new FilterDataContainer();
      rv.key_ = Guid.NewGuid().ToString();
      rv.readOnly_ = readOnly_;
      rv.name_ = name_ + "1";
      rv.filterActivated_ = false;
      rv.filterFieldsList_ = new List<FilterDataFieldContainer>();
      // A null field list on the source is replaced by an empty one, so copying can also change
      // the source.
      if (filterFieldsList_ == null)
        filterFieldsList_ = new List<FilterDataFieldContainer>();
      foreach (FilterDataFieldContainer f in filterFieldsList_)
      {
        // Each field is copied into a new object, so editing the copy leaves the source fields
        // untouched.
        FilterDataFieldContainer h = new FilterDataFieldContainer();
        h.XMLValue = f.XMLValue;
        h.FieldName = f.FieldName;
        h.EnvironmentVariable = f.EnvironmentVariable;
        h.Checked = f.Checked;
        rv.filterFieldsList_.Add(h);
      }
      return rv;
    }
    #endregion

  }



  /// <summary>
  /// Stores info about a single filter field
  /// </summary>
  public class FilterDataFieldContainer
  {
    #region data definition
    /// <summary>
    /// FieldName is the name of the inputField
    /// </summary>
    private string fieldName_; 
    /// <summary>
    /// if the filter use the actual field, it will be checked, if it was calculated than won't be checked.
    /// </summary>
    private bool checked_; 
    /// <summary>
    /// This is the return to store in the InputClass
    /// </summary>
    private string xmlValue_; 
    /// <summary>
    /// if the field was took from the environment variables.
    /// </summary>
    private BLL.Common.EnvironmentHelper.EnvironmentVariableType environmentVariable_; 
    #endregion

    #region Publics

    /// <summary>
    /// FieldName is the name of the inputField
    /// </summary>
    public string FieldName
    {
      get { return fieldName_; }
      set { fieldName_ = value; }
    }
    /// <summary>
    /// if the filter use the actual field, it will be checked, if it was calculated than won't be checked.
    /// </summary>
    public bool Checked
    {
      get { return checked_; }
      set { checked_ = value; }
    }

    /// <summary>
    /// This is the return to store in the InputClass
    /// </summary>
    public string XMLValue
    {

      get { return xmlValue_; }
      set { xmlValue_ = value; }
    }

    /// <summary>
    /// if the field was took from the environment variables.
    /// </summary>
    public BLL.Common.EnvironmentHelper.EnvironmentVariableType EnvironmentVariable
    {
      get { return environmentVariable_; }
      set { environmentVariable_ = value; }
    }

    #endregion

    /// <summary>
    /// constructor
    /// </summary>
    public FilterDataFieldContainer()
    { 
      // These defaults give empty strings instead of null for fields absent from loaded XML.
      // XmlSerializer needs this parameterless constructor.
      fieldName_ = String.Empty;
      checked_ = false;
      xmlValue_ = String.Empty;
      environmentVariable_ = BLL.Common.EnvironmentHelper.EnvironmentVariableType.Empty;
    }
  }
}
