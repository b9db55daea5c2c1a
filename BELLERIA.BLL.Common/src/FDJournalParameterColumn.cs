/*
 * Describes one journal column: its name, captions, language, sort and database types, optional
 * field type, free-form custom attributes, and its per-view column entries keyed by view name.
 * Ordering and equality use only Sequence. Every constructor sets Sequence to 0, so until callers
 * assign it, all columns compare and test equal.
 */
using BELLERIA.BLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel.DataAnnotations;

namespace BELLERIA.BLL.Common
{
  public class FDJournalParameterColumn : IFDJournalParameterColumn, IComparable, IComparable<IFDJournalParameterColumn>, IEquatable<IFDJournalParameterColumn>
    {

    public int Sequence { get; set; }
    public String Caption { get; set; }
    public String DefaultCaption { get; set; }
    /// <summary>
    /// Starts as an empty dictionary so CustomAttributeSet and CustomAttributeGet work on a new
    /// column. Assigning null through the setter makes them throw.
    /// </summary>
    public Dictionary<string, object> CustomAttributes { get; set; } = new Dictionary<string, object>();
    public String Language { get; set; }
    /// <summary>
    /// Name is marked as the key, yet Equals and CompareTo ignore it.
    /// </summary>
    [Key]
    public String Name { get; set; }
    public bool System { get; set; }
    protected Dictionary<String, IFDJournalParameterViewColumn> viewColumns_ = new Dictionary<String, IFDJournalParameterViewColumn>();

    public Dictionary<String, IFDJournalParameterViewColumn> ViewColumns { get { return viewColumns_; } set { viewColumns_ = value; } }
    public bool Visible { get; set; }
    public ColumnSortType SortType { get; set; }
    /// <summary>
    /// Only code in this assembly can change it after construction.
    /// </summary>
    public System.Data.DbType ViewDbType { get; internal set; }
    public Type FDFieldType { get; set; } = null;
    public FDJournalParameterColumn()
    {
      Caption = String.Empty;
      DefaultCaption = String.Empty;
      Language = String.Empty;
      Name = String.Empty;
      System = false;
      Visible = false;
      SortType = ColumnSortType.AsString;
      ViewDbType = DbType.String;
      Sequence = 0;
    }
    /// <summary>
    /// Caption starts as the default caption, and ViewDbType falls back to DbType.String.
    /// </summary>
    public FDJournalParameterColumn(String name, String default_caption, BELLERIA.BLL.ColumnSortType sort_type, String language, bool system, bool visible)
    {
      Caption = default_caption;
      DefaultCaption = default_caption;
      Language = language;
      Name = name;
      System = system;
      Visible = visible;
      SortType = sort_type;
      ViewDbType = DbType.String;
      Sequence = 0;
    }
    public FDJournalParameterColumn(String name, String default_caption, BELLERIA.BLL.ColumnSortType sort_type, String language, bool system, bool visible, DbType viewDbType)
    {
      Caption = default_caption;
      DefaultCaption = default_caption;
      Language = language;
      Name = name;
      System = system;
      Visible = visible;
      SortType = sort_type;
      ViewDbType = viewDbType;
      Sequence = 0;
    }
    public FDJournalParameterColumn(String name, String default_caption, BELLERIA.BLL.ColumnSortType sort_type, String language, bool system, bool visible, DbType viewDbType, Type fdtype)
    {
      Caption = default_caption;
      DefaultCaption = default_caption;
      Language = language;
      Name = name;
      System = system;
      Visible = visible;
      SortType = sort_type;
      ViewDbType = viewDbType;
      Sequence = 0;
      FDFieldType = fdtype;
    }
    /// <summary>
    /// Returns 0, meaning equal, for any argument that is not an FDJournalParameterColumn,
    /// including null.
    /// </summary>
    public int CompareTo(object obj)
    {
      if (obj is FDJournalParameterColumn)
        return Sequence.CompareTo((obj as FDJournalParameterColumn).Sequence);
      return 0;
    }

    /// <summary>
    /// For example, Sequence 3 against 5 gives a negative result whatever the names. A null
    /// argument throws NullReferenceException.
    /// </summary>
    public int CompareTo(IFDJournalParameterColumn other)
    {
      return Sequence.CompareTo(other.Sequence);
    }

    public bool Equals(IFDJournalParameterColumn other)
    {
      return Sequence == other.Sequence;
    }

    /// <summary>
    /// Adds the key or overwrites its value, so setting the same key twice keeps the last value.
    /// </summary>
    public void CustomAttributeSet(string key, object value)
    {
      if (CustomAttributes.ContainsKey(key))
      {
        CustomAttributes[key] = value;
      }
      else
      {
        CustomAttributes.Add(key, value);
      }
    }

    /// <summary>
    /// Returns null for a missing key, which cannot be told apart from a stored null value.
    /// </summary>
    public object CustomAttributeGet(string key)
    {
      if (CustomAttributes.ContainsKey(key))
      {
        return CustomAttributes[key];
      }
      return null;
    }
  }
}
