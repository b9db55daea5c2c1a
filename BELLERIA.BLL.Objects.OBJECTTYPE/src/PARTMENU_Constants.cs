/*
 * Name constants for the PARTMENU row's fields, used as journal column names and filter names.
 * Also provides a localized type caption and the default journal columns. GetDefaultViewColumns
 * starts with the standard system columns and appends one column for each field constant. Each
 * caption comes from PARTMENU_DefView resources under that constant's name, so a renamed constant
 * needs a matching resource key.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Fields;
using System.Data;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    #region PARTMENU identifiers names and captions
    /// <summary>
    /// Each field has a name constant and a filter constant. Target, IsMenuItem and IsToolBarButton
    /// are reference or enum fields, and their filter names end in _ID; string and memo fields
    /// filter on their plain names.
    /// </summary>
    public static class PARTMENU_Constants
    {
        #region Constants
        /// <summary>
        /// Type name constant
        /// </summary>
public const string PARTMENU_TypeName = "PARTMENU";

        /// <summary>
        /// Hard code of "Цель" field
        /// </summary>
        public const string Target = "Target";
        /// <summary>
        /// For example, filtering on Target uses "Target_ID" while the journal column is "Target".
        /// </summary>
        public const string Target_Filter = "Target_ID";
        /// <summary>
        /// Hard code of "Name" field
        /// </summary>
        public const string Name = "Name";
        public const string Name_Filter = "Name";
        /// <summary>
        /// Hard code of "Наименование" field
        /// </summary>
        public const string Caption = "Caption";
        public const string Caption_Filter = "Caption";
        /// <summary>
        /// Hard code of "Текст подсказки" field
        /// </summary>
        public const string ToolTip = "ToolTip";
        public const string ToolTip_Filter = "ToolTip";
        /// <summary>
        /// Hard code of "Пункт меню" field
        /// </summary>
        public const string IsMenuItem = "IsMenuItem";
        public const string IsMenuItem_Filter = "IsMenuItem_ID";
        /// <summary>
        /// Hard code of "Пункт панели" field
        /// </summary>
        public const string IsToolBarButton = "IsToolBarButton";
        public const string IsToolBarButton_Filter = "IsToolBarButton_ID";
        /// <summary>
        /// Hard code of "Горячая клавиша" field
        /// </summary>
        public const string HotKey = "HotKey";
        public const string HotKey_Filter = "HotKey";
        /// <summary>
        /// Hard code of "Имя сборки" field
        /// </summary>
        public const string AssemblyName = "AssemblyName";
        public const string AssemblyName_Filter = "AssemblyName";
        /// <summary>
        /// Hard code of "Имя класса" field
        /// </summary>
        public const string ClassName = "ClassName";
        public const string ClassName_Filter = "ClassName";
        /// <summary>
        /// Hard code of "Конструктор" field
        /// </summary>
        public const string ClassConfig = "ClassConfig";
        public const string ClassConfig_Filter = "ClassConfig";
        /// <summary>
        /// Hard code of "Исходный код действия" field
        /// </summary>
        public const string Code = "Code";
        public const string Code_Filter = "Code";
        #endregion
        #region Captions
        /// <summary>
        /// Get type name caption in defined culture.
        /// </summary>
        /// <param name="Culture">culture in which we do the localization.</param>
        /// <returns>type name caption.</returns>
        public static string PARTMENU_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager RM = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
            // Reads the Caption entry of the Document resources. A null culture falls back to the
            // current UI culture.
            return RM.GetString("Caption", Culture);
        }
        #endregion
        #region Journal defaults
        /// <summary>
        /// Вернуть колонки для стандартного журнала по-умолчанию
        /// </summary>
        /// <param name="culture">текущая культура чтобы локализоваться</param>
        /// <returns></returns>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            // Holds each new column until it is added.
            IFDJournalParameterColumn col = null;
            // 
            // Общие данные по-умолчанию в журнале
            //
            List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            // Captions are looked up by the same constants that name the columns.
            System.Resources.ResourceManager resman = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.PARTMENU_DefView.ResourceManager;
            // The Target reference column points to GENERATOR_TARGET rows of the GENPACKAGE
            // document type and sorts as text.
            col = new FDJournalParameterColumn(PARTMENU_Constants.Target, resman.GetString(PARTMENU_Constants.Target, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
            DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            col.CustomAttributeSet("DocumentTypeName", "GENPACKAGE");
            col.CustomAttributeSet("RowTypeName", "GENERATOR_TARGET");
            result.Add(col);
            col = new FDJournalParameterColumn(PARTMENU_Constants.Name, resman.GetString(PARTMENU_Constants.Name, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
            DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            result.Add(col);
            // Caption and ToolTip are localized string fields, but the journal still types them as
            // DbType.String.
            col = new FDJournalParameterColumn(PARTMENU_Constants.Caption, resman.GetString(PARTMENU_Constants.Caption, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
            DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
            result.Add(col);
            col = new FDJournalParameterColumn(PARTMENU_Constants.ToolTip, resman.GetString(PARTMENU_Constants.ToolTip, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
            DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
            result.Add(col);
            col = new FDJournalParameterColumn(PARTMENU_Constants.IsMenuItem, resman.GetString(PARTMENU_Constants.IsMenuItem, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
            DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            // Both flag columns use the Boolean enumerator to turn stored values into display
            // text.
            col.CustomAttributeSet("EnumName", "Boolean");
            result.Add(col);
            col = new FDJournalParameterColumn(PARTMENU_Constants.IsToolBarButton, resman.GetString(PARTMENU_Constants.IsToolBarButton, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
            DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            result.Add(col);
            col = new FDJournalParameterColumn(PARTMENU_Constants.HotKey, resman.GetString(PARTMENU_Constants.HotKey, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
            DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            result.Add(col);
            col = new FDJournalParameterColumn(PARTMENU_Constants.AssemblyName, resman.GetString(PARTMENU_Constants.AssemblyName, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
            DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            result.Add(col);
            col = new FDJournalParameterColumn(PARTMENU_Constants.ClassName, resman.GetString(PARTMENU_Constants.ClassName, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
            DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            result.Add(col);
            // ClassConfig and Code are memo fields, listed as string columns with text sorting.
            col = new FDJournalParameterColumn(PARTMENU_Constants.ClassConfig, resman.GetString(PARTMENU_Constants.ClassConfig, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
            DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
            result.Add(col);
            col = new FDJournalParameterColumn(PARTMENU_Constants.Code, resman.GetString(PARTMENU_Constants.Code, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
            DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
            result.Add(col);

            // The result holds the system columns followed by eleven field columns, one for each
            // constant above, in declaration order.
            return result;
        }
        #endregion
    }
    #endregion
}
