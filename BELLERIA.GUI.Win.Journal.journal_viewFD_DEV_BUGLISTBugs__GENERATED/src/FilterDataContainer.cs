/*
 * Holds one named, saved filter: a key, a display name, read-only and activated flags, and a list
 * of per-field settings kept as FilterDataFieldContainer entries. AddOrReplaceField updates
 * entries in place by field name or appends a new one. Copy produces a duplicate under a fresh key
 * with its own field entries. The XmlInclude attributes let XmlSerializer handle these types when
 * the enclosing FilterDataContainerList is written out as settings.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewFD_DEV_BUGLISTBugs__GENERATED
{
  [System.Xml.Serialization.XmlInclude(typeof(FilterDataFieldContainer))]
  [System.Xml.Serialization.XmlInclude(typeof(FilterDataContainer))]
  public class FilterDataContainer
  {
    #region Protected members
    private string key_ = string.Empty;
    private string name_ = string.Empty;
    private bool readOnly_ = false;
    private bool filterActivated_ = false;
    /// <summary>
    /// Stays null until AddOrReplaceField or Copy creates it, or the setter or the serializer
    /// assigns it, so the FilterFieldsList getter can return null.
    /// </summary>
    protected List<FilterDataFieldContainer> filterFieldsList_ = null;
    #endregion Protected members

    #region  Properties
    public string Key
    {
      get { return this.key_; }
      set { this.key_ = value; }
    }
    public string Name
    {
      get { return this.name_; }
      set { this.name_ = value; }
    }
    public bool ReadOnly
    {
      get { return this.readOnly_; }
      set { this.readOnly_ = value; }
    }
    public bool FilterActivated
    {
      get { return this.filterActivated_; }
      set { this.filterActivated_ = value; }
    }
    public List<FilterDataFieldContainer> FilterFieldsList
    {
      get
      {
        return this.filterFieldsList_;
      }
      set
      {
        this.filterFieldsList_ = value;
      }
    }

    #endregion  Properties

    #region  Methods
    //-------------------------------------------------------------------------------------------
    public void AddOrReplaceField(string Name, bool Checked, string XMLData)
    {
      // Built up front, but only appended when no entry with this name exists; otherwise it is
      // dropped.
      FilterDataFieldContainer fdf = new FilterDataFieldContainer();

      fdf.Checked = Checked;
      fdf.FieldName = Name;
      fdf.XMLValue = XMLData;

      if (this.filterFieldsList_ == null)
        this.filterFieldsList_ = new List<FilterDataFieldContainer>();

      bool isFound = false;

      // The loop does not stop at the first match, so if the list already holds several entries
      // with the same FieldName, every one of them gets the new Checked and XMLValue; the name
      // comparison is ordinal and case-sensitive.
      foreach (FilterDataFieldContainer fc in this.filterFieldsList_)
      {
        if (fc.FieldName == Name)
        {
          fc.Checked = Checked;
          fc.XMLValue = XMLData;

          isFound = true;
        }
      }

      if (!isFound)
      {
        this.filterFieldsList_.Add(fdf);
      }
    }
    //-------------------------------------------------------------------------------------------
    //-------------------------------------------------------------------------------------------
    public FilterDataContainer Copy()
    {
      FilterDataContainer filterDataContainer = new FilterDataContainer();

      // The copy gets a new GUID key, so DeleteByKey, which matches on Key, can tell it apart from
      // the source. Its name gains a trailing "1", e.g. "Open" becomes "Open1", and it always
      // starts deactivated.
      filterDataContainer.key_ = System.Guid.NewGuid().ToString();
      filterDataContainer.readOnly_ = this.readOnly_;
      filterDataContainer.name_ = this.name_ + "1";
      filterDataContainer.filterActivated_ = false;

      filterDataContainer.filterFieldsList_ = new List<FilterDataFieldContainer>();

      // A null list on the source is replaced by an empty one here, so in that case Copy also
      // changes the source object.
      if (this.filterFieldsList_ == null)
        this.filterFieldsList_ = new List<FilterDataFieldContainer>();

      foreach (FilterDataFieldContainer fc in this.filterFieldsList_)
      {
        // Each field entry is copied into a new object, so later edits to the copy's entries do
        // not reach the source's entries.
        FilterDataFieldContainer filterDataFieldContainer = new FilterDataFieldContainer();

        filterDataFieldContainer.XMLValue = fc.XMLValue;
        filterDataFieldContainer.FieldName = fc.FieldName;
        filterDataFieldContainer.EnvironmentVariable = fc.EnvironmentVariable;
        filterDataFieldContainer.Checked = fc.Checked;

        filterDataContainer.filterFieldsList_.Add(filterDataFieldContainer);
      }

      return filterDataContainer;
    }
    //-------------------------------------------------------------------------------------------
    #endregion Methods
  }//	public class FilterDataContainer
}
