/*
 * Holds one named data source for a journal: an optional DataView, a user filter, a mandatory
 * filter, a caption and a MaxChanged timestamp. Each constructor fills only what it is given and
 * leaves the rest null. Caption is always set to empty and MaxChanged to DateTime.MinValue.
 */
using BELLERIA.BLL;
using System;
using System.Data;
namespace BELLERIA.BLL.Common
{
  public class FDJournalParameterSource:IFDJournalParameterSource
  {
    public FDJournalParameterSource()
    {
      Name = string.Empty;
      Caption = string.Empty;
      DataSource = null;
      Filter = null;
      MandatoryFilter = null;
      // DateTime.MinValue is the earliest representable value, so any real timestamp compares
      // later.
      MaxChanged = DateTime.MinValue;
    }
    /// <summary>
    /// This is the overload AddSource in the parameters container calls. DataSource and Filter stay
    /// null until set.
    /// </summary>
    public FDJournalParameterSource(String name, IFDFilter mandatoryFilter)
    {
      Name = name;
      Caption = string.Empty;
      DataSource = null;
      Filter = null;
      MandatoryFilter = mandatoryFilter;
      MaxChanged = DateTime.MinValue;
    }
    public FDJournalParameterSource(String name, IFDFilter mandatoryFilter, IFDFilter filter)
    {
      Name = name;
      Caption = string.Empty;
      DataSource = null;
      Filter = filter;
      MandatoryFilter = mandatoryFilter;
      MaxChanged = DateTime.MinValue;
    }
    public FDJournalParameterSource(String name, DataView datasource, IFDFilter mandatoryFilter)
    {
      Name = name;
      Caption = string.Empty;
      DataSource = datasource;
      Filter = null;
      MandatoryFilter = mandatoryFilter;
      MaxChanged = DateTime.MinValue;
    }
    public FDJournalParameterSource(String name, DataView datasource, IFDFilter mandatoryFilter, IFDFilter filter)
    {
      Name = name;
      Caption = string.Empty;
      DataSource = datasource;
      Filter = filter;
      MandatoryFilter = mandatoryFilter;
      MaxChanged = DateTime.MinValue;
    }
    public String Name { set; get; }
    public String Caption { get; set; }
    public DataView DataSource { get; set; }
    public IFDFilter Filter { get; set; }
    public IFDFilter MandatoryFilter { get; set; }
    public DateTime MaxChanged { get; set; }
  }
}
