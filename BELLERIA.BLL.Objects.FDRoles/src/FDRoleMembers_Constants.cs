/*
 * Supplies the names, caption and default journal columns of the FDRoleMembers part as static
 * members, so a role-member journal can be laid out without a document instance. Field names
 * double as resource keys. Each column caption is looked up in FDRoleMembers_DefView under the
 * same constant, while the part caption comes from the Document resources.
 */
using System;

namespace BELLERIA.BLL.Objects.FDRoles
{
    public static class FDRoleMembers_Constants
    {
        public const string FDRoleMembers_TypeName = "FDRoleMembers";

        /// <summary>
        /// Each field name is paired with a _Filter name, which is the same name followed by _ID.
        /// </summary>
        public const string Sequence = "Sequence";
        public const string Sequence_Filter = "Sequence_ID";
        public const string TheUser = "TheUser";
        public const string TheUser_Filter = "TheUser_ID";
        public const string TheGroup = "TheGroup";
        public const string TheGroup_Filter = "TheGroup_ID";

        public static string FDRoleMembers_Caption(global::System.Globalization.CultureInfo Culture)
        {
            global::System.Resources.ResourceManager cm = Resources.Document.ResourceManager;
            // ResourceManager.GetString returns null when the key is missing, and a null culture
            // means the current UI culture is used.
            return cm.GetString("Caption", Culture);
        }

        public static global::System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(global::System.Globalization.CultureInfo culture)
        {
            global::BELLERIA.BLL.Common.FDJournalParameterColumn column = null;
            // Starts from the shared system columns and appends the three part fields in field
            // order; culture?.Name passes a null culture name when no culture is given.
            global::System.Collections.Generic.List<IFDJournalParameterColumn> res = global::BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture);
            global::System.Resources.ResourceManager cm = global::BELLERIA.BLL.Objects.FDRoles.Resources.FDRoleMembers_DefView.ResourceManager;
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(Sequence, cm.GetString(Sequence, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Int32, typeof(global::BELLERIA.BLL.Fields.FieldInt));
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(TheUser, cm.GetString(TheUser, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Guid, typeof(global::BELLERIA.BLL.Fields.FieldRow));
            // The two custom attributes tell the reference column what its values point to: the
            // STDAccount document's STDAcc_Account rows here, and the STDAccountGroup rows for
            // TheGroup below.
            column.CustomAttributeSet("DocumentTypeName", "STDAccount");
            column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
            res.Add(column);
            column = new global::BELLERIA.BLL.Common.FDJournalParameterColumn(TheGroup, cm.GetString(TheGroup, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Guid, typeof(global::BELLERIA.BLL.Fields.FieldRow));
            column.CustomAttributeSet("DocumentTypeName", "STDAccountGroup");
            column.CustomAttributeSet("RowTypeName", "STDAccountGroup");
            res.Add(column);

            return res;
        }
    }
}
