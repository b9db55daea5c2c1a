/*
 * Holds one named, keyed filter and its list of per-field settings. Every member is a public
 * read/write property over a private field, so XmlSerializer can write and read the whole object.
 * AddOrReplaceField keeps the list at one entry per field name when the list is filled only
 * through it. Copy produces an independent duplicate with a fresh key. The field list is created
 * lazily, so it can be null until one of these two methods runs or a caller assigns it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs_Fixed_GENERATED
{
  [System.Xml.Serialization.XmlInclude(typeof(FilterDataFieldContainer))]
  [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainer))]
  public class FilterDataContainer
  {
    private string key_      = string.Empty;
    private string name_     = string.Empty;
    private bool readOnly_   = false;
    private bool filterActivated_ = false;
    /// <summary>
    /// Stays null after construction. AddOrReplaceField and Copy both create it on demand, so
    /// anyone reading FilterFieldsList must allow for null.
    /// </summary>
    protected List<FilterDataFieldContainer> filterFieldsList_ = null;

    public FilterDataContainer()
    {
    }

    public string Key
    {
      get { return key_; }
      set { key_ = value; }
    }

    public string Name
    {
      get { return name_; }
      set { name_ = value; }
    }
    
    public bool ReadOnly
    {
      get { return readOnly_; }
      set { readOnly_ = value; }
    }

    public bool FilterActivated
    {
      get { return filterActivated_; }
      set { filterActivated_ = value; }
    }

    public List<FilterDataFieldContainer> FilterFieldsList
    {
      get { return filterFieldsList_; }
      set { filterFieldsList_ = value; }
    }

    public void AddOrReplaceField(string Name, bool Checked, string XMLData)
    {
      FilterDataFieldContainer field = new FilterDataFieldContainer();

      field.Checked = Checked;
      field.FieldName = Name;
      field.XMLValue = XMLData;

      if (filterFieldsList_ == null) 
        filterFieldsList_ = new List<FilterDataFieldContainer>();

      // The loop does not stop at the first match, so every entry already named Name gets the new
      // Checked and XMLValue. The prebuilt field is added only when nothing matched.
      bool found = false;
      foreach (FilterDataFieldContainer fld in filterFieldsList_)
      {
        if (fld.FieldName == Name)
        {
          fld.Checked = Checked;
          fld.XMLValue = XMLData;
          found = true;
        }
      }

      if (!found)
      {
        filterFieldsList_.Add(field);
      }
    }

    public FilterDataContainer Copy()
    {
      FilterDataContainer newFilter = new FilterDataContainer();

      // The copy gets a new GUID key and the source name with "1" appended, so "Open" becomes
      // "Open1". It also starts deactivated.
      newFilter.key_ = Guid.NewGuid().ToString();
      newFilter.readOnly_ = this.readOnly_;
      newFilter.name_ = this.name_ + "1";
      newFilter.filterActivated_ = false;
      newFilter.filterFieldsList_ = new List<FilterDataFieldContainer>();

      // A null source list is replaced by an empty one on this object as well, and the copy then
      // ends with an empty list.
      if (filterFieldsList_ == null)
        filterFieldsList_ = new List<FilterDataFieldContainer>();

      foreach (FilterDataFieldContainer fld in filterFieldsList_)
      {
        FilterDataFieldContainer field = new FilterDataFieldContainer();
        field.XMLValue = fld.XMLValue;
        field.FieldName = fld.FieldName;
        field.EnvironmentVariable = fld.EnvironmentVariable;
        field.Checked = fld.Checked;

        newFilter.filterFieldsList_.Add(field);
      }

      return newFilter;
    }

  } // FilterDataContainer


}
