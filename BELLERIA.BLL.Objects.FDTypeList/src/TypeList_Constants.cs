/*
 * Provides string keys and view metadata for the TypeList row type without needing a row instance.
 * The field keys match the F_N_ constants in TypeList; the filter strings equal the key for the
 * three text fields and add an _ID suffix for the two enum fields. TypeList_Caption and
 * GetDefaultViewColumns read localized text from the project's resource classes for the culture
 * passed in, the latter building the default journal column list.
 */
using System;
using System.Data;
using System.Resources;
using System.Globalization;
using System.Collections.Generic;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.FDTypeList
{
    public static class TypeList_Constants
    {
        //Ключ типа объекта
        public const string TypeList_TypeName = "TypeList";

        //Ключ поля
        public const string Caption = "Caption";
        //Строка фильтрации
        public const string Caption_Filter = "Caption";
        //Ключ поля
        public const string Name = "Name";
        //Строка фильтрации
        public const string Name_Filter = "Name";
        //Ключ поля
        public const string DefView = "DefView";
        //Строка фильтрации
        public const string DefView_Filter = "DefView";
        //Ключ поля
        public const string AllowRefToObject = "AllowRefToObject";
        //Строка фильтрации
        public const string AllowRefToObject_Filter = "AllowRefToObject_ID";
        //Ключ поля
        public const string IsDictionary = "IsDictionary";
        //Строка фильтрации
        public const string IsDictionary_Filter = "IsDictionary_ID";

        /// <summary>
        /// Looks up the "Caption" resource of the Document resources; ResourceManager.GetString
        /// uses the current UI culture when Culture is null and returns null when the name is
        /// missing.
        /// </summary>
        public static string TypeList_Caption(CultureInfo Culture)
        {
            //Чтение ресурса для типа объекта
            ResourceManager resourceManager = BELLERIA.BLL.Objects.FDTypeList.Resources.Document.ResourceManager;
            return resourceManager.GetString("Caption", Culture);                                
        }

        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            // Starts from the shared system columns, so the TypeList columns follow them in field
            // order.
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture,false, false);

            // Чтение ресурса для поля Caption
            ResourceManager resourceManager = BELLERIA.BLL.Objects.FDTypeList.Resources.TypeList_DefView.ResourceManager;            
            // Each header comes from the TypeList_DefView resources under the field key; a null
            // culture passes a null culture name to the column.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(TypeList_Constants.Caption, resourceManager.GetString(TypeList_Constants.Caption, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldStringLocalized));
            columns.Add(column);
            // Чтение ресурса для поля Name
            resourceManager = BELLERIA.BLL.Objects.FDTypeList.Resources.TypeList_DefView.ResourceManager;            
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(TypeList_Constants.Name, resourceManager.GetString(TypeList_Constants.Name, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
            // Чтение ресурса для поля DefView
            resourceManager = BELLERIA.BLL.Objects.FDTypeList.Resources.TypeList_DefView.ResourceManager;            
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(TypeList_Constants.DefView, resourceManager.GetString(TypeList_Constants.DefView, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
            columns.Add(column);
            // Чтение ресурса для поля AllowRefToObject
            resourceManager = BELLERIA.BLL.Objects.FDTypeList.Resources.TypeList_DefView.ResourceManager;            
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(TypeList_Constants.AllowRefToObject, resourceManager.GetString(TypeList_Constants.AllowRefToObject, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
            // Enum columns are still declared as DbType.String with string sorting and carry the
            // enum name as a custom attribute.
            column.CustomAttributeSet("EnumName", "Boolean");
            columns.Add(column);
            // Чтение ресурса для поля IsDictionary
            resourceManager = BELLERIA.BLL.Objects.FDTypeList.Resources.TypeList_DefView.ResourceManager;            
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(TypeList_Constants.IsDictionary, resourceManager.GetString(TypeList_Constants.IsDictionary, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            columns.Add(column);
            // Five columns are appended after whatever RowViewHelper supplied.
            return columns;
        }
    }
}
