/*
 * Maps a journal column onto a column name in one named view, with its own visible and system
 * flags and an optional RenamedName.
 */
using BELLERIA.BLL;
using System;

namespace BELLERIA.BLL.Common
{
  public class FDJournalParameterViewColumn:IFDJournalParameterViewColumn
  {
    #region Constructores
    /// <summary>
    /// A default instance is visible, unlike the parameterless journal column, which starts hidden.
    /// </summary>
    public FDJournalParameterViewColumn()
    {
      Visible = true;
      System = false;
      Name = String.Empty;
      ViewName = String.Empty;
      RenamedName = String.Empty;
    }
    public FDJournalParameterViewColumn(String viewname, String column_name, bool system, bool visible)
    {
      Visible = visible;
      System = system;
      Name = column_name;
      ViewName = viewname;
      RenamedName = String.Empty;
    }
    public FDJournalParameterViewColumn(String viewname, String column_name, string renamed_name, bool system, bool visible)
    {
      Visible = visible;
      System = system;
      Name = column_name;
      ViewName = viewname;
      // A null renamed name is stored as an empty string, matching the other constructors.
      RenamedName = renamed_name ?? String.Empty;
    }
    #endregion
    #region Propiedades
    public bool Visible { get; set; }
    public bool System { get; set; }
    public String Name { get; set; }
    public String ViewName { get; set; }
    public String RenamedName { get; set; }
    #endregion
  }
}
