/*
 * Provides the field names of FDRoleDocuments, their filter names and the default journal column
 * layout for that row type. Each filter name appends _ID to its field name, for example
 * AllowRead_ID. GetDefaultViewColumns starts from the system columns and appends one column per
 * field, in the row's field order.
 */
using System;

namespace BELLERIA.BLL.Objects.FDRoles
{
    public static class FDRoleDocuments_Constants
    {
        public const string FDRoleDocuments_TypeName = "FDRoleDocuments";

        /// <summary>
        /// These strings must stay equal to the row's F_N_ constants, because they also serve as
        /// the resource keys for the column headers.
        /// </summary>
        public const string TheDocument = "TheDocument";
        public const string TheDocument_Filter = "TheDocument_ID";
        public const string AllowRead = "AllowRead";
        public const string AllowRead_Filter = "AllowRead_ID";
        public const string AllowWrite = "AllowWrite";
        public const string AllowWrite_Filter = "AllowWrite_ID";
        public const string AllowDelete = "AllowDelete";
        public const string AllowDelete_Filter = "AllowDelete_ID";
        public const string AllowStatusChange = "AllowStatusChange";
        public const string AllowStatusChange_Filter = "AllowStatusChange_ID";
        public const string AllowAccessControlList = "AllowAccessControlList";
        public const string AllowAccessControlList_Filter = "AllowAccessControlList_ID";

        public static string FDRoleDocuments_Caption(global::System.Globalization.CultureInfo Culture)
        {
            // Reads the Caption entry from the Resources.Document resource set. A null Culture
            // makes ResourceManager use the current UI culture.
            global::System.Resources.ResourceManager cm = Resources.Document.ResourceManager;
            return cm.GetString("Caption", Culture);
        }

        public static global::System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(global::System.Globalization.CultureInfo culture)
        {
            global::BELLERIA.BLL.Common.FDJournalParameterColumn column = null;
            // Headers come from the FDRoleDocuments_DefView resources, looked up by field name.
            // culture?.Name passes null when no culture is given.
            global::System.Collections.Generic.List<IFDJournalParameterColumn> res = global::BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture);
            global::System.Resources.ResourceManager cm = global::BELLERIA.BLL.Objects.FDRoles.Resources.FDRoleDocuments_DefView.ResourceManager;
            // The reference column has DbType Guid. It is tagged with the document type and row
            // type it points to, matching the FieldRow that initRow builds.
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(TheDocument, cm.GetString(TheDocument, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Guid, typeof(global::BELLERIA.BLL.Fields.FieldRow));
            column.CustomAttributeSet("DocumentTypeName", "FDTypeList");
            column.CustomAttributeSet("RowTypeName", "TypeList");
            res.Add(column);
            // Each permission flag becomes an Int32 column tagged with the Boolean enumeration
            // name. This matches the row, which stores these FieldEnum values as ints.
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowRead, cm.GetString(AllowRead, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowWrite, cm.GetString(AllowWrite, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowDelete, cm.GetString(AllowDelete, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowStatusChange, cm.GetString(AllowStatusChange, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowAccessControlList, cm.GetString(AllowAccessControlList, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            res.Add(column);

            return res;
        }
    }
}
