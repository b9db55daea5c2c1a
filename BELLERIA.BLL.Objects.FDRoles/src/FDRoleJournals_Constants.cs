/*
 * Holds the field names of an FDRoleJournals row and builds its default view columns. Each field
 * name constant is paired with a filter name that adds an "_ID" suffix. GetDefaultViewColumns
 * starts from the system columns that RowViewHelper supplies and then appends the journal
 * reference and ten permission flags in a fixed order. Column captions come from the
 * FDRoleJournals_DefView resources, looked up by the field name and the requested culture.
 */
using System;

namespace BELLERIA.BLL.Objects.FDRoles
{
    public static class FDRoleJournals_Constants
    {
        /// <summary>
        /// Type name string that matches the row type; keep it in step with the class name if
        /// either changes.
        /// </summary>
        public const string FDRoleJournals_TypeName = "FDRoleJournals";

        /// <summary>
        /// Each pair gives the field name and its filter key, where the filter key is the field
        /// name plus "_ID", so "JournalRef" filters as "JournalRef_ID".
        /// </summary>
        public const string JournalRef = "JournalRef";
        public const string JournalRef_Filter = "JournalRef_ID";
        public const string AllowJournal = "AllowJournal";
        public const string AllowJournal_Filter = "AllowJournal_ID";
        public const string AllowAdd = "AllowAdd";
        public const string AllowAdd_Filter = "AllowAdd_ID";
        public const string AllowOpen = "AllowOpen";
        public const string AllowOpen_Filter = "AllowOpen_ID";
        public const string AllowEdit = "AllowEdit";
        public const string AllowEdit_Filter = "AllowEdit_ID";
        public const string AllowDelete = "AllowDelete";
        public const string AllowDelete_Filter = "AllowDelete_ID";
        public const string AllowAction = "AllowAction";
        public const string AllowAction_Filter = "AllowAction_ID";
        public const string AllowFilter = "AllowFilter";
        public const string AllowFilter_Filter = "AllowFilter_ID";
        public const string AllowReport = "AllowReport";
        public const string AllowReport_Filter = "AllowReport_ID";
        public const string AllowSearch = "AllowSearch";
        public const string AllowSearch_Filter = "AllowSearch_ID";
        public const string AllowSettings = "AllowSettings";
        public const string AllowSettings_Filter = "AllowSettings_ID";

        /// <summary>
        /// Reads the "Caption" key from the shared Document resources rather than from a resource
        /// set for this row type. A null culture makes the ResourceManager use the current UI
        /// culture.
        /// </summary>
        public static string FDRoleJournals_Caption(global::System.Globalization.CultureInfo Culture)
        {
            global::System.Resources.ResourceManager cm = Resources.Document.ResourceManager;
            return cm.GetString("Caption", Culture);
        }

        public static global::System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(global::System.Globalization.CultureInfo culture)
        {
            // One variable is reused for every column: each is built, tagged with its custom
            // attribute, and added before the next one replaces it.
            global::BELLERIA.BLL.Common.FDJournalParameterColumn column = null;
            // The system columns always come first, so the list holds the system columns plus
            // eleven more, in the order they are added below.
            global::System.Collections.Generic.List<IFDJournalParameterColumn> res = global::BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture);
            // Each caption key is the field name constant itself, so renaming a constant also
            // requires renaming the matching resource entry.
            global::System.Resources.ResourceManager cm = global::BELLERIA.BLL.Objects.FDRoles.Resources.FDRoleJournals_DefView.ResourceManager;
            // The journal reference is a Guid column of type GalbeTec, and its DocumentTypeName
            // attribute "FDJournal" names the document type that the Guid refers to.
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(JournalRef, cm.GetString(JournalRef, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Guid, typeof(global::BELLERIA.BLL.Fields.GalbeTec));
            // The attribute is set before the column is added to the list, so consumers of the
            // list never see it untagged.
            column.CustomAttributeSet("DocumentTypeName", "FDJournal");
            res.Add(column);
            // Every Allow flag is stored as an Int32 FieldEnum whose EnumName is "Boolean", while
            // its sort type stays AsString like the journal column.
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowJournal, cm.GetString(AllowJournal, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowAdd, cm.GetString(AllowAdd, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowOpen, cm.GetString(AllowOpen, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowEdit, cm.GetString(AllowEdit, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowDelete, cm.GetString(AllowDelete, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowAction, cm.GetString(AllowAction, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowFilter, cm.GetString(AllowFilter, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowReport, cm.GetString(AllowReport, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowSearch, cm.GetString(AllowSearch, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            res.Add(column);
            // AllowSettings is the last flag. Any new flag must be added here as well as in the
            // constants above to appear in the default view.
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(AllowSettings, cm.GetString(AllowSettings, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            res.Add(column);

            // The list returned is the one the system-column helper created, now extended, and a
            // new list is built on every call.
            return res;
        }
    }
}
