/*
 * Holds the field names of the build row type and builds the column lists its journal views show.
 * Each field has a name constant and a filter constant. The caption and every column header are
 * read from resource files for the requested culture. Both column methods start from the
 * platform's system columns and then append the same eight field columns. They differ only in
 * which resource set supplies the headers and in the order of the columns.
 */
using BELLERIA.BLL.Document;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

using BELLERIA.BLL.Objects.FDInstall.Resources;
using BELLERIA.BLL.Common;

using BELLERIA.Constants;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDInstall
{
  /// <summary>
  /// Перечень констант, используемых в продукте
  /// </summary>
  public static class FD_Inst_Build_Constants
  {
    /// <summary>
    /// Имя типа
    /// </summary>
    public const string FD_Inst_Build_TypeName = "FD_Inst_Build";
    /// <summary>
    /// Name and filter constants come in pairs, and the filter value repeats the field name for
    /// every field except MainFileRef.
    /// </summary>
    public const string PRODUCT_NAME = "PRODUCT_NAME";
    public const string PRODUCT_NAME_Filter = "PRODUCT_NAME";
    public const string PRODUCT_VERSION = "PRODUCT_VERSION";
    public const string PRODUCT_VERSION_Filter = "PRODUCT_VERSION";
    public const string PRODUCT_PUBLISHER = "PRODUCT_PUBLISHER";
    public const string PRODUCT_PUBLISHER_Filter = "PRODUCT_PUBLISHER";
    public const string PRODUCT_WEB_SITE = "PRODUCT_WEB_SITE";
    public const string PRODUCT_WEB_SITE_Filter = "PRODUCT_WEB_SITE";
    public const string LicensFilePath = "LicensFilePath";
    public const string LicensFilePath_Filter = "LicensFilePath";
    public const string MainFileRef = "MainFileRef";
    /// <summary>
    /// This is the one filter name that differs from its field name: filters on the reference field
    /// use the name with the _ID suffix, while the column itself uses the plain name.
    /// </summary>
    public const string MainFileRef_Filter = "MainFileRef_ID";
    public const string InstallDir = "InstallDir";
    public const string InstallDir_Filter = "InstallDir";
    public const string ShortCutDir = "ShortCutDir";
    public const string ShortCutDir_Filter = "ShortCutDir";

    /// <summary>
    /// Возвращает заголовок таблицы
    /// </summary>
    /// <param name="Culture"></param>
    /// <returns></returns>
    public static string FD_Inst_Build_Caption(CultureInfo Culture)
    {
      // The caption is looked up under the key "Caption", so that key must exist in the Document
      // resources.
      ResourceManager _rm = BELLERIA.BLL.Objects.FDInstall.Resources.Document.ResourceManager;
      // ResourceManager.GetString falls back to the neutral resources when the culture has no
      // entry, and returns null if no resource set has the key.
      return _rm.GetString("Caption", Culture);
    }
    /// <summary>
    /// Возвращает представление строки с полным именем таблицы по умолчанию
    /// </summary>
    /// <param name="culture"></param>
    /// <returns></returns>
    public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
    {
      IFDJournalParameterColumn column = null;

      // The system columns are created first, so the field columns added below always follow them
      // in the view.
      List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

      // Headers for this view come from the FD_Inst_Build_DefView resources, and the field name
      // constant itself is the resource key.
      ResourceManager rm = BELLERIA.BLL.Objects.FDInstall.Resources.FD_Inst_Build_DefView.ResourceManager;

      // culture?.Name passes null when no culture is given, instead of throwing; the column is a
      // string column backed by FieldString.
      column = new FDJournalParameterColumn(PRODUCT_NAME, rm.GetString(PRODUCT_NAME, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
      columns.Add(column);

      column = new FDJournalParameterColumn(PRODUCT_VERSION, rm.GetString(PRODUCT_VERSION, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
      columns.Add(column);

      column = new FDJournalParameterColumn(PRODUCT_PUBLISHER, rm.GetString(PRODUCT_PUBLISHER, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
      columns.Add(column);

      column = new FDJournalParameterColumn(PRODUCT_WEB_SITE, rm.GetString(PRODUCT_WEB_SITE, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
      columns.Add(column);

      column = new FDJournalParameterColumn(LicensFilePath, rm.GetString(LicensFilePath, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
      columns.Add(column);

      // The reference column still uses DbType.String but is typed FieldRow, and its two custom
      // attributes name the document type and row type it points to.
      column = new FDJournalParameterColumn(MainFileRef, rm.GetString(MainFileRef, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
      // Both attributes must be set before the column is added, and the viewFD_Inst_Build method
      // repeats them, so the two lists must be kept in step.
      column.CustomAttributeSet("DocumentTypeName", "FDInstall");
      column.CustomAttributeSet("RowTypeName", "FD_Inst_Sec_Files");
      columns.Add(column);

      column = new FDJournalParameterColumn(InstallDir, rm.GetString(InstallDir, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
      columns.Add(column);

      column = new FDJournalParameterColumn(ShortCutDir, rm.GetString(ShortCutDir, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
      columns.Add(column);

      // Each call builds and returns a new list, so callers can change it without affecting later
      // calls.
      return columns;

    }
    /// <summary>
    /// Возвращает представление строки с полным именем таблицы по умолчанию
    /// </summary>
    /// <param name="culture"></param>
    /// <returns></returns>
    public static List<IFDJournalParameterColumn> GetViewColumns_viewFD_Inst_Build(CultureInfo culture)
    {
      IFDJournalParameterColumn column = null;

      List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

      // Headers here come from the viewFD_Inst_Build resources rather than the default-view
      // resources, so a renamed field key must be updated in both resource sets.
      ResourceManager rm = viewFD_Inst_Build.ResourceManager;


      // The columns are the same as in the default view but in a different order, starting with
      // InstallDir and ending with PRODUCT_VERSION.
      column = new FDJournalParameterColumn(InstallDir, rm.GetString(InstallDir, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
      columns.Add(column);

      column = new FDJournalParameterColumn(LicensFilePath, rm.GetString(LicensFilePath, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
      columns.Add(column);

      column = new FDJournalParameterColumn(ShortCutDir, rm.GetString(ShortCutDir, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
      columns.Add(column);

      column = new FDJournalParameterColumn(PRODUCT_NAME, rm.GetString(PRODUCT_NAME, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
      columns.Add(column);

      column = new FDJournalParameterColumn(PRODUCT_WEB_SITE, rm.GetString(PRODUCT_WEB_SITE, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
      columns.Add(column);

      column = new FDJournalParameterColumn(PRODUCT_PUBLISHER, rm.GetString(PRODUCT_PUBLISHER, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
      columns.Add(column);

      // The reference setup repeats the default view: a FieldRow column with the same document
      // type and row type attributes.
      column = new FDJournalParameterColumn(MainFileRef, rm.GetString(MainFileRef, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
      column.CustomAttributeSet("DocumentTypeName", "FDInstall");
      column.CustomAttributeSet("RowTypeName", "FD_Inst_Sec_Files");
      columns.Add(column);

      column = new FDJournalParameterColumn(PRODUCT_VERSION, rm.GetString(PRODUCT_VERSION, culture), ColumnSortType.None, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
      columns.Add(column);


      // The result holds the system columns followed by the same eight field columns as the
      // default view.
      return columns;

    }

  }
}
