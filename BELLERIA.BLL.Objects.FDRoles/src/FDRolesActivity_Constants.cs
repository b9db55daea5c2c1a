/*
 * Supplies the string constants and journal column layouts that describe FDRolesActivity rows to
 * lists and filters. Field constants repeat the names FDRolesActivity registers its fields under,
 * and filter constants name the column each field is filtered on. Each layout builder starts from
 * the system row columns, appends one column per entry with a caption from its own resource set
 * for the given culture, and returns the list. The caption helper reads a single resource string.
 * All members are static and keep no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDRoles
{
  /// <summary>
  /// Field names, filter column names and journal column layouts for FDRolesActivity.
  /// </summary>
  public static class FDRolesActivity_Constants
  {
    /// <summary>
    /// Equals the typeName_ that FDRolesActivity sets and the key it passes to GetRowTemplate, so a
    /// rename must reach all three.
    /// </summary>
    public const string FDRolesActivity_TypeName = @"FDRolesActivity";
    /// <summary>
    /// Each field constant must match the F_N_ constant of the same field in FDRolesActivity, since
    /// fields are registered and rebound by that name.
    /// </summary>
    public const string Name = @"Name";
    public const string Name_Filter = @"Name";
    public const string TheComment = @"TheComment";
    public const string TheComment_Filter = @"TheComment";
    public const string AccessControlListDenied = @"AccessControlListDenied";
    /// <summary>
    /// Enum flags filter on their _ID column, while text fields filter on the column named like the
    /// field itself.
    /// </summary>
    public const string AccessControlListDenied_Filter = @"AccessControlListDenied_ID";
    public const string FormSettingsDenied = @"FormSettingsDenied";
    public const string FormSettingsDenied_Filter = @"FormSettingsDenied_ID";
    public const string JournalSettingsDenied = @"JournalSettingsDenied";
    public const string JournalSettingsDenied_Filter = @"JournalSettingsDenied_ID";
    public const string FileExchangeDenied = @"FileExchangeDenied";
    public const string FileExchangeDenied_Filter = @"FileExchangeDenied_ID";


    public static string FDRolesActivity_Caption(System.Globalization.CultureInfo Culture)
    {
      // With a null culture, ResourceManager.GetString looks up the current UI culture, and a
      // missing key yields null.
      System.Resources.ResourceManager rm = Resources.Document.ResourceManager;
      return rm.GetString("Caption",Culture);
    }

    /// <summary>
    /// Columns follow the field order of FDRolesActivity: Name, TheComment, then the four flags.
    /// </summary>
    public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
    {
      IFDJournalParameterColumn col = null;

      // Layouts start from the system columns and append these entries; all of them are hidden in
      // the journal by default but exportable.
      List<IFDJournalParameterColumn> cols = RowViewHelper.DefaultSystemRowViewColumns(culture);

      System.Resources.ResourceManager rm = Resources.FDRolesActivity_DefView.ResourceManager;

      // The culture name handed to each column is null when no culture is given, while the caption
      // lookup still resolves through the current UI culture.
      col = new FDJournalParameterColumn("Name", rm.GetString("Name", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
      cols.Add(col);

      col = new FDJournalParameterColumn("TheComment", rm.GetString("TheComment", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemoLocalized));
      cols.Add(col);

      // Enum columns are typed as strings and carry EnumName so their stored ints can be shown as
      // Boolean-enum captions.
      col = new FDJournalParameterColumn(@"AccessControlListDenied", rm.GetString(@"AccessControlListDenied", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
      // Boolean is the same enumerator name that initRow passes to EnumeratorToDataTable for these
      // four flags.
      col.CustomAttributeSet("EnumName", "Boolean");
      cols.Add(col);

      col = new FDJournalParameterColumn(@"FormSettingsDenied", rm.GetString(@"FormSettingsDenied", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
      col.CustomAttributeSet("EnumName", "Boolean");
      cols.Add(col);

      col = new FDJournalParameterColumn(@"JournalSettingsDenied", rm.GetString(@"JournalSettingsDenied", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
      col.CustomAttributeSet("EnumName", "Boolean");
      cols.Add(col);

      col = new FDJournalParameterColumn(@"FileExchangeDenied", rm.GetString(@"FileExchangeDenied", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
      col.CustomAttributeSet("EnumName", "Boolean");
      cols.Add(col);

      return cols;

    }

    /// <summary>
    /// Same columns as the default layout but in a different order and with captions from the
    /// view's own resources; column order here is the order shown.
    /// </summary>
    public static List<IFDJournalParameterColumn> GetViewColumns_viewFDRolesActivity(System.Globalization.CultureInfo culture)
    {
      IFDJournalParameterColumn col = null;

      List<IFDJournalParameterColumn> cols = RowViewHelper.DefaultSystemRowViewColumns(culture);

      // Captions come from the view's own resource set, so the same key can read differently than
      // in the default layout.
      System.Resources.ResourceManager rm = Resources.viewFDRolesActivity.ResourceManager;

      // This layout has no TheComment column, so it appends five entries after the system columns:
      // three flags, then Name, then FileExchangeDenied.
      col = new FDJournalParameterColumn(@"JournalSettingsDenied", rm.GetString(@"JournalSettingsDenied", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
      col.CustomAttributeSet("EnumName", "Boolean");
      cols.Add(col);

      col = new FDJournalParameterColumn(@"FormSettingsDenied", rm.GetString(@"FormSettingsDenied", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
      col.CustomAttributeSet("EnumName", "Boolean");
      cols.Add(col);

      col = new FDJournalParameterColumn(@"AccessControlListDenied", rm.GetString(@"AccessControlListDenied", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
      col.CustomAttributeSet("EnumName", "Boolean");
      cols.Add(col);

      col = new FDJournalParameterColumn(@"Name", rm.GetString(@"Name", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
      cols.Add(col);

      // FileExchangeDenied comes last here, though in the default layout it directly follows the
      // other flags.
      col = new FDJournalParameterColumn(@"FileExchangeDenied", rm.GetString(@"FileExchangeDenied", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
      col.CustomAttributeSet("EnumName", "Boolean");
      cols.Add(col);

      return cols;

    }

  }
}
