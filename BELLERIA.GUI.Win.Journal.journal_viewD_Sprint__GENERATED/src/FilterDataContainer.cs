/*
 * Holds one named, keyed journal filter as XML-serializable data, made of per-field entries.
 * AddOrReplaceField updates every entry whose field name matches, or appends a new one when none
 * does. Copy builds a separate filter with a new GUID key, the name with "1" appended, activation
 * switched off and a fresh copy of each field entry. The field list starts null and is only
 * created by AddOrReplaceField, Copy or the setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Xml.Serialization;

using FDGUIInterfaces = BELLERIA.GUI.Win;
using FDCommonTypes = BELLERIA.GUI.Common.Types;
using FDCommonLayoutHelper = BELLERIA.BLL.Common.LayoutHelper;



namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint__GENERATED
{
  /// <summary>
  /// The includes let XmlSerializer handle these types when a filter is written or read as part of
  /// a FilterDataContainerList.
  /// </summary>
  [XmlIncludeAttribute(typeof(FilterDataFieldContainer))]
  [XmlIncludeAttribute(typeof(FilterDataContainer))]

  public class FilterDataContainer
  {
    #region Protected members
    private String key_ = String.Empty;
    private String name_ = String.Empty;
    private Boolean readOnly_ = false;
    private Boolean filterActivated_ = false;

    /// <summary>
    /// Null until AddOrReplaceField or Copy creates it, so readers of FilterFieldsList must allow
    /// for null.
    /// </summary>
    protected List<FilterDataFieldContainer> filterFieldsList_ = null;
    #endregion

    #region Public members
    public String Key
    {
        get { return key_; }
        set { key_ = value; }
    }

    public String Name
    {
        get { return name_; }
        set { name_ = value; }
    }

    public Boolean ReadOnly
    {
        get { return readOnly_; }
        set { readOnly_ = value; }
    }

    public Boolean FilterActivated
    {
        get { return filterActivated_; }
        set { filterActivated_ = value; }
    }

    public List<FilterDataFieldContainer> FilterFieldsList
    {
        get { return filterFieldsList_; }
        set { filterFieldsList_ = value; }
    }

    #endregion

    /// <summary>
    /// Names are compared with case-sensitive string equality, and all matching entries are
    /// updated, not just the first. For example, with entries "A" and "B", calling it with "B"
    /// changes Checked and XMLValue of "B" and adds nothing, while "b" appends a third entry.
    /// EnvironmentVariable of an updated entry is kept.
    /// </summary>
    public void AddOrReplaceField(string Name, bool Checked, string XMLData)
    {
        // This new entry is only stored when no existing entry has the same name.
        FilterDataFieldContainer fieldData = new FilterDataFieldContainer();
        fieldData.Checked = Checked;
        fieldData.FieldName = Name;
        fieldData.XMLValue = XMLData;

        if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();

        Boolean replaced = false;

        foreach (FilterDataFieldContainer fdfc in filterFieldsList_)
        {
            if (fdfc.FieldName == Name)
            {
                fdfc.Checked = Checked;
                fdfc.XMLValue = XMLData;
                replaced = true;
            }
        }

        if (!replaced)
        {
            filterFieldsList_.Add(fieldData);
        }

    }


    /// <summary>
    /// Each copied entry is a new object, so editing the copy's fields leaves the source unchanged.
    /// </summary>
    public FilterDataContainer Copy() {

      FilterDataContainer returnObj = new FilterDataContainer();
      // A new GUID key keeps the copy distinct from the source, so DeleteByKey on the list can
      // tell them apart.
      returnObj.key_ = Guid.NewGuid().ToString();
      returnObj.readOnly_ = this.readOnly_;
      // A filter named "Open" copies to "Open1", and copying that copy gives "Open11".
      returnObj.name_ = this.name_ + "1";
      // The copy always starts inactive, whatever the source's state.
      returnObj.filterActivated_ = false;
      returnObj.filterFieldsList_ = new List<FilterDataFieldContainer>();
      
      // A null source list is replaced with an empty one on the source itself, so the loop yields
      // an empty copy.
      if (filterFieldsList_ == null) filterFieldsList_ = new List<FilterDataFieldContainer>();

      foreach (FilterDataFieldContainer fdfc in filterFieldsList_)
      {
        FilterDataFieldContainer fdfcNew = new FilterDataFieldContainer();
          fdfcNew.XMLValue = fdfc.XMLValue;
          fdfcNew.FieldName = fdfc.FieldName;
          fdfcNew.EnvironmentVariable = fdfc.EnvironmentVariable;
          fdfcNew.Checked = fdfc.Checked;
          returnObj.filterFieldsList_.Add(fdfcNew);
      }
          
      return returnObj;
    }//public FilterDataContainer Copy()
	
  }//public class FilterDataContainer	
}//namespace BELLERIA.GUI.Win.Journal.journal_viewD_Sprint__GENERATED
