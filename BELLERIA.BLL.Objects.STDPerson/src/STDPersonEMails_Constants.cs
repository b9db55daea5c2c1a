/*
 * Supplies the type name, field and filter names, a localized caption and the default journal
 * columns for STDPersonEMails rows. GetDefaultViewColumns starts from the system columns and
 * appends Sequence, EMail and IsActive in that order, looking up each caption by field name in the
 * view's resource set.
 */
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.STDPerson.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;


namespace BELLERIA.BLL.Objects.STDPerson
{
  public static class STDPersonEMails_Constants
  {
    public const string STDPersonEMails_TypeName = "STDPersonEMails"; 
    public const string Sequence = "Sequence";
      public const string Sequence_Filter= "Sequence";
    public const string EMail = "EMail";
      public const string EMail_Filter= "EMail";
    public const string IsActive = "IsActive";
      /// <summary>
      /// Filtering on IsActive uses the IsActive_ID column rather than the field name.
      /// </summary>
      public const string IsActive_Filter= "IsActive_ID";
    
    /// <summary>
    /// Reads the Caption entry of the document resources; a null culture makes ResourceManager use
    /// the current UI culture.
    /// </summary>
    public static String STDPersonEMails_Caption(CultureInfo Culture) {
      var manager = Resources.Document.ResourceManager;
      return manager.GetString("Caption",Culture);
    }

    public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
    {
      IFDJournalParameterColumn c = null;
      List<IFDJournalParameterColumn> defaultcolumns = RowViewHelper.DefaultSystemRowViewColumns(culture);
    
      var manager = STDPersonEMails_DefView.ResourceManager;
      // Only Sequence sorts ascending by default. When no culture is given, culture?.Name passes
      // null.
      c = new FDJournalParameterColumn("Sequence", manager.GetString("Sequence",culture), ColumnSortType.Asc,culture?.Name,false, true, System.Data.DbType.Int64, typeof(FieldInt));
      defaultcolumns.Add(c);
      c = new FDJournalParameterColumn("EMail", manager.GetString("EMail",culture), ColumnSortType.None,culture?.Name,false, true, System.Data.DbType.String, typeof(FieldString));
      defaultcolumns.Add(c);
      
      // IsActive is declared as a String column and tagged with EnumName YesNo, the same
      // enumerator the row uses for its choices.
      c = new FDJournalParameterColumn(STDPersonEMails_Constants.IsActive, manager.GetString(STDPersonEMails_Constants.IsActive, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
	      c.CustomAttributeSet("EnumName", "YesNo");
      defaultcolumns.Add(c);
      
      return defaultcolumns;
    }
    
  }
}
