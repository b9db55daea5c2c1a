/*
 * Gathers, for FD_Inst_Section, the type name, each field's name paired with the name used for
 * filtering, and captions and default journal columns read from resource managers.
 * GetDefaultViewColumns starts from the system columns that RowViewHelper provides and appends one
 * column per field in declaration order. Enum columns are tagged with their enumerator name, and
 * row-reference columns with their document and row type names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Text;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FDInstall.Resources;

namespace BELLERIA.BLL.Objects.FDInstall
{
    public static class FD_Inst_Section_Constants
    {
		public const string FD_Inst_Section_TypeName = "FD_Inst_Section";

        #region FieldsNames

		/// <summary>
		/// String fields filter on their own name, while enum and row-reference fields filter on
		/// the name with an _ID suffix; for example, IsVisible filters on IsVisible_ID.
		/// </summary>
		public const string TheName      = "TheName";
		public const string TheName_Filter   = "TheName";

		public const string IsVisible      = "IsVisible";
		public const string IsVisible_Filter   = "IsVisible_ID";

		public const string TheDescription      = "TheDescription";
		public const string TheDescription_Filter   = "TheDescription";

		public const string IsNotDeletable      = "IsNotDeletable";
		public const string IsNotDeletable_Filter   = "IsNotDeletable_ID";

		public const string TheTargetPlatform      = "TheTargetPlatform";
		public const string TheTargetPlatform_Filter   = "TheTargetPlatform_ID";

		public const string IsCustomSection      = "IsCustomSection";
		public const string IsCustomSection_Filter   = "IsCustomSection_ID";

		public const string CustomSectionInstall      = "CustomSectionInstall";
		public const string CustomSectionInstall_Filter   = "CustomSectionInstall_ID";

		public const string CustomSectionUnInstall      = "CustomSectionUnInstall";
		public const string CustomSectionUnInstall_Filter   = "CustomSectionUnInstall_ID";
        #endregion

        /// <summary>
        /// Reads the Caption entry from the shared Document resources; a null culture makes
        /// ResourceManager use the current UI culture, and a missing entry gives null.
        /// </summary>
        public static String FD_Inst_Section_Caption(CultureInfo Culture)
        {
            ResourceManager resMan = Resources.Document.ResourceManager;
            return resMan.GetString("Caption", Culture);
        }

        /// <summary>
        /// Builds a fresh list on each call. Headers come from the FD_Inst_Section_DefView
        /// resources keyed by field name, and culture?.Name passes a null culture on as a null
        /// name.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            // The system columns come first, so the field columns always follow them in the
            // returned list.
            List<IFDJournalParameterColumn> defaultViewColumnsList = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            ResourceManager resMan = Resources.FD_Inst_Section_DefView.ResourceManager;

            // Every field column is declared with DbType.String, enum and row-reference ones
            // included; between kinds, only the field class passed last differs.
            column = new FDJournalParameterColumn("TheName", resMan.GetString("TheName", culture),ColumnSortType.None 
                , culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			defaultViewColumnsList.Add(column);

			column = new FDJournalParameterColumn("IsVisible", resMan.GetString("IsVisible", culture),ColumnSortType.None 
                , culture?.Name, false, true, System.Data.DbType.String, typeof(FieldEnum));
			// EnumName matches the enumerator that FD_Inst_Section.initRow loads into the field's
			// DataTable, here YesNo.
			column.CustomAttributeSet("EnumName","YesNo");
			defaultViewColumnsList.Add(column);

			column = new FDJournalParameterColumn("TheDescription", resMan.GetString("TheDescription", culture),ColumnSortType.None 
                , culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			defaultViewColumnsList.Add(column);

			column = new FDJournalParameterColumn("IsNotDeletable", resMan.GetString("IsNotDeletable", culture),ColumnSortType.None 
                , culture?.Name, false, true, System.Data.DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName","YesNo");
			defaultViewColumnsList.Add(column);

			column = new FDJournalParameterColumn("TheTargetPlatform", resMan.GetString("TheTargetPlatform", culture),ColumnSortType.None 
                , culture?.Name, false, true, System.Data.DbType.String, typeof(FieldEnum));
			// TheTargetPlatform uses the DevelopmentBase enumerator, the same one its FieldEnum
			// gets in initRow.
			column.CustomAttributeSet("EnumName","DevelopmentBase");
			defaultViewColumnsList.Add(column);

			column = new FDJournalParameterColumn("IsCustomSection", resMan.GetString("IsCustomSection", culture),ColumnSortType.None 
                , culture?.Name, false, true, System.Data.DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName","YesNo");
			defaultViewColumnsList.Add(column);

			column = new FDJournalParameterColumn("CustomSectionInstall", resMan.GetString("CustomSectionInstall", culture),ColumnSortType.None 
                , culture?.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			// Row-reference columns carry the target document type and row type, the same pair
			// that FD_Inst_Section gives its FieldRow fields.
			column.CustomAttributeSet("DocumentTypeName","FDInstall");
			column.CustomAttributeSet("RowTypeName","FD_Inst_Common");
			defaultViewColumnsList.Add(column);

			column = new FDJournalParameterColumn("CustomSectionUnInstall", resMan.GetString("CustomSectionUnInstall", culture),ColumnSortType.None 
                , culture?.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName","FDInstall");
			column.CustomAttributeSet("RowTypeName","FD_Inst_Common");
			defaultViewColumnsList.Add(column);

            return defaultViewColumnsList;
        }

    }
}
