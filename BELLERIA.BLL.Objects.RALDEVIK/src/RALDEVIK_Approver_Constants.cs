/*
 * Holds the RALDEVIK_Approver type name, its field and filter column names, its localized caption
 * and the default journal columns for this part. Document_Constants dispatches to the caption and
 * column methods by type name. The column list starts from the system row columns for a row with
 * no parent and no tree. It then appends one column per field, in the order the row defines them.
 * Each column caption is read from the RALDEVIK_Approver resources under the field's own name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Common;
using System.Data;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
  public static class RALDEVIK_Approver_Constants
  {
    public const string RALDEVIK_Approver_TypeName = "RALDEVIK_Approver";

    /// <summary>
    /// Plain fields filter on their own column name, while the reference and enum fields filter on
    /// a column with an _ID suffix.
    /// </summary>
    public const string Sequence = "Sequence";
    public const string Sequence_Filter = "Sequence";
    public const string ApproverRef = "ApproverRef";
    public const string ApproverRef_Filter = "ApproverRef_ID";
    public const string LastApprove = "LastApprove";
    public const string LastApprove_Filter = "LastApprove";
    public const string IsApproved = "IsApproved";
    public const string IsApproved_Filter = "IsApproved_ID";
    public const string IsResetApprover = "IsResetApprover";
    public const string IsResetApprover_Filter = "IsResetApprover_ID";
    public const string IsBackDRAROLIO = "IsBackDRAROLIO";
    public const string IsBackDRAROLIO_Filter = "IsBackDRAROLIO_ID";

    public static string RALDEVIK_Approver_Caption(CultureInfo Culture)
    {
      // This reads the "Caption" entry of the RALDEVIK_Approver resources, the same resources
      // used for the column captions below.
      System.Resources.ResourceManager rm = Resources.RALDEVIK_Approver.ResourceManager;
      return rm.GetString("Caption", Culture);
    }

    public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
    {
      #region vars

      IFDJournalParameterColumn column = null;
      // The system columns are requested with hasparent false, consistent with the row removing
      // its ParentRowID field.
      List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, hasparent: false, istree: false);

      ResourceManager rm = Resources.RALDEVIK_Approver.ResourceManager;

      #endregion

      // Sequence sorts as a number, so the journal can list approvers in approval order.
      column = 
        new BELLERIA.BLL.Common.FDJournalParameterColumn(
          Sequence,
          rm.GetString(Sequence, culture), 
          ColumnSortType.AsNumeric, 
          culture != null ? culture.Name : null,
          false, 
          true, 
          DbType.Int64, 
          typeof(FieldInt));
      columns.Add(column);

      column =
        new BELLERIA.BLL.Common.FDJournalParameterColumn(
          ApproverRef,
          rm.GetString(ApproverRef, culture),
          ColumnSortType.AsString,
          culture != null ? culture.Name : null,
          false,
          true,
          DbType.String,
          typeof(FieldRow));
      // These attributes tell the journal which document and row type the reference column points
      // to, matching the FieldRow set up in RALDEVIK_Approver.
      column.CustomAttributeSet("DocumentTypeName", "STDAccount");
      column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
      columns.Add(column);

      // The approval time column sorts as a date.
      column =
        new BELLERIA.BLL.Common.FDJournalParameterColumn(
          LastApprove,
          rm.GetString(LastApprove, culture),
          ColumnSortType.AsDate,
          culture != null ? culture.Name : null,
          false,
          true,
          DbType.DateTime,
          typeof(FieldDateTime));
      columns.Add(column);

      column =
        new BELLERIA.BLL.Common.FDJournalParameterColumn(
          IsApproved,
          rm.GetString(IsApproved, culture),
          ColumnSortType.AsString,
          culture != null ? culture.Name : null,
          false,
          true,
          DbType.String,
          typeof(FieldEnum));
      // Each Boolean column names the same enumerator, Boolean, that the row loads into its
      // FieldEnum lookup tables.
      column.CustomAttributeSet("EnumName", "Boolean");
      columns.Add(column);

      column =
        new BELLERIA.BLL.Common.FDJournalParameterColumn(
          IsResetApprover,
          rm.GetString(IsResetApprover, culture),
          ColumnSortType.AsString,
          culture != null ? culture.Name : null,
          false,
          true,
          DbType.String,
          typeof(FieldEnum));
      column.CustomAttributeSet("EnumName", "Boolean");
      columns.Add(column);

      column =
        new BELLERIA.BLL.Common.FDJournalParameterColumn(
          IsBackDRAROLIO,
          rm.GetString(IsBackDRAROLIO, culture),
          ColumnSortType.AsString,
          culture != null ? culture.Name : null,
          false,
          true,
          DbType.String,
          typeof(FieldEnum));
      column.CustomAttributeSet("EnumName", "Boolean");
      columns.Add(column);

      // The list holds the system columns followed by the six field columns, Sequence first and
      // IsBackDRAROLIO last.
      return columns;
    }
  }
}
