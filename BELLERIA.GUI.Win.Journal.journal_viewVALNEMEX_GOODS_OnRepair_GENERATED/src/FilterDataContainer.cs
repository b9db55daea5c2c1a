/*
 * Holds one named, keyed filter as a list of per-field entries, each with a checked flag, an XML
 * value and an environment-variable setting. The XmlInclude attributes let XmlSerializer handle
 * the field type when a FilterDataContainerList is stored as XML. Callers set or update field
 * entries through AddOrReplaceField, which creates the list on first use. Copy makes an
 * independent duplicate under a new key, which can then be used as a separate filter.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BELLERIA.GUI.Win.Journal.journal_viewVALNEMEX_GOODS_OnRepair_GENERATED
{
  [XmlInclude(typeof(FilterDataContainer))]
  [XmlInclude(typeof(FilterDataFieldContainer))]
  public class FilterDataContainer
  {
    private string key_ = string.Empty;
    private string name_ = string.Empty;
    private bool readOnly_ = false;
    private bool filterActivated_ = false;

    /// <summary>
    /// Stays null until AddOrReplaceField or Copy creates it or a caller assigns it, so code
    /// reading FilterFieldsList must handle null.
    /// </summary>
    protected List<FilterDataFieldContainer> filterFieldsList_ = null;
    
    public string Key
    {
        get {return key_;}
        set {key_ = value;}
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
      // Matching is by exact, case-sensitive FieldName. The loop does not stop at the first hit,
      // so every entry with that name gets the new Checked and XML values, while their
      // EnvironmentVariable is left unchanged. Only when nothing matched is the prepared field
      // appended, so adding "Price" twice leaves one entry holding the second call's values.
      bool added = false;
      foreach (FilterDataFieldContainer filterField in filterFieldsList_)
      {
        if (filterField.FieldName == Name)
        {
            filterField.Checked = Checked;
            filterField.XMLValue = XMLData;
            added = true;
        }
      }
      if(!added)
      {
          filterFieldsList_.Add(field);
      }
    }

    public FilterDataContainer Copy()
    {
        FilterDataContainer result = new FilterDataContainer();

        // Создаём новый ключ 
        result.key_ = Guid.NewGuid().ToString();
        result.readOnly_ = readOnly_;
        // Name gets "1" appended, so copying "Main" gives "Main1" and copying that gives "Main11".
        // The copy always starts inactive, whatever the source's state.
        result.name_ = name_  + "1";
        result.filterActivated_ = false;
        result.filterFieldsList_ = new List<FilterDataFieldContainer>();

        // A null field list on the source is replaced by an empty one here, so Copy also changes
        // the source object.
        if(filterFieldsList_ == null)
        filterFieldsList_ = new List<FilterDataFieldContainer>();

        foreach(FilterDataFieldContainer filterField in filterFieldsList_)
        {
            FilterDataFieldContainer fieldCopy = new FilterDataFieldContainer();
            fieldCopy.XMLValue = filterField.XMLValue;
            fieldCopy.FieldName = filterField.FieldName;
            fieldCopy.EnvironmentVariable = filterField.EnvironmentVariable;
            fieldCopy.Checked = filterField.Checked;

            result.filterFieldsList_.Add(fieldCopy);
        }              

      return result;
    }

  }
}
