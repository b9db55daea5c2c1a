/*
 * Supplies names and display data for FDGenPackAPP outside the row class: the type and field name
 * constants, a culture-specific caption from the Document resources, and the default journal
 * columns for this row type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

using BELLERIA.BLL.Common;

using BELLERIA.BLL.Objects.FDGenerationPack.Resources;


namespace BELLERIA.BLL.Objects.FDGenerationPack
{
  public static class FDGenPackAPP_Constants
  {
    public const string FDGenPackAPP_TypeName = "FDGenPackAPP";

    public const string FDAppRef = "FDAppRef";
    
    public const string FDAppRef_Filter = "FDAppRef_ID";

    public static string FDGenPackAPP_Caption (CultureInfo Culture)
    {
      var rm = Resources.Document.ResourceManager;
      // ResourceManager.GetString returns null when no Caption entry exists for the culture or any
      // of its fallbacks.
      return rm.GetString ("Caption", Culture);
    }

    /// <summary>
    /// Starts from the system default columns and appends FDAppRef as a GalbeTec column tagged
    /// FDApplication. With a null culture the column's culture name is null.
    /// </summary>
    public static List<IFDJournalParameterColumn> GetDefaultViewColumns (CultureInfo culture)
    {
      IFDJournalParameterColumn tmpCol = null;
      List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns (culture);
      var rm = FDGenPackAPP_DefView.ResourceManager;
      //---------------------------------------------
      tmpCol = new FDJournalParameterColumn (
        FDAppRef,
        rm.GetString (FDAppRef, culture),
        ColumnSortType.None,
        culture?.Name,
        false,
        true,
        DbType.String,
        typeof (BELLERIA.BLL.Fields.GalbeTec)
      );
      // The DocumentTypeName attribute carries the same FDApplication type that the row's GalbeTec
      // field is built with.
      tmpCol.CustomAttributeSet ("DocumentTypeName", "FDApplication");
      result.Add (tmpCol);
      //---------------------------------------------
      return result;
    }
  }
}
