/*
 * Holds one saved filter preset: a key, a display name, read-only and activated flags, and a list
 * of per-field entries that XML serialization writes and reads. AddOrReplaceField keeps one entry
 * per field name by updating a match in place. Copy builds an independent duplicate under a fresh
 * key.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BELLERIA.GUI.Win.Journal.journal_viewSTDLegalEntityMain__GENERATED
{
  /// <summary>
  /// A named saved filter with the values of its fields, kept in the filter data file.
  /// </summary>
  [XmlInclude(typeof(FilterDataFieldContainer))]
  public class FilterDataContainer
  {
    private string key_ = string.Empty;
    private string name_ = string.Empty;
    private bool readOnly_ = false;
    private bool filterActivated_ = false;

    protected List<FilterDataFieldContainer> filterFieldsList_ = null;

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

    /// <summary>
    /// Updates the field of that name, or appends it when there is none.
    /// </summary>
    public void AddOrReplaceField(string Name, bool Checked, string XMLData)
    {
      // A new container's list starts null, so it is created here before the first field is added.
      if (filterFieldsList_ == null)
        filterFieldsList_ = new List<FilterDataFieldContainer>();
      foreach (FilterDataFieldContainer filterField in filterFieldsList_)
      {
        // Names are compared with ordinal string equality. Only the first match is updated, so a
        // list already holding duplicate names keeps the later ones unchanged.
        if (filterField.FieldName == Name)
        {
          filterField.Checked = Checked;
          filterField.XMLValue = XMLData;
          return;
        }
      }
      FilterDataFieldContainer field = new FilterDataFieldContainer();
      field.FieldName = Name;
      field.Checked = Checked;
      field.XMLValue = XMLData;
      filterFieldsList_.Add(field);
    }

    /// <summary>
    /// A copy of the saved filter under a new key, not active.
    /// </summary>
    public FilterDataContainer Copy()
    {
      FilterDataContainer result = new FilterDataContainer();
      // The copy gets a new Guid key and FilterActivated false, so it never shares a key or the
      // active mark with its source.
      result.key_ = Guid.NewGuid().ToString();
      result.name_ = name_;
      result.readOnly_ = readOnly_;
      result.filterActivated_ = false;
      result.filterFieldsList_ = new List<FilterDataFieldContainer>();
      // A source with a null list yields a copy with an empty list, not null.
      if (filterFieldsList_ != null)
      {
        foreach (FilterDataFieldContainer filterField in filterFieldsList_)
        {
          // Each field becomes a new object, so later AddOrReplaceField calls on the copy leave
          // the source's fields unchanged.
          FilterDataFieldContainer fieldCopy = new FilterDataFieldContainer();
          fieldCopy.FieldName = filterField.FieldName;
          fieldCopy.Checked = filterField.Checked;
          fieldCopy.XMLValue = filterField.XMLValue;
          result.filterFieldsList_.Add(fieldCopy);
        }
      }
      return result;
    }
  }
}
