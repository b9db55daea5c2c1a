/*
 * Names the fields of the FDPartJournal row type and builds the column lists used to show those
 * rows in journals. Each field name is a constant, and most have a companion filter name made by
 * appending "_ID". The caption method and the two column builders read localized text from
 * resource managers for a given culture. Both builders start from the system columns that
 * RowViewHelper supplies and then add the same fifteen field columns with the same field types and
 * attributes. They differ only in the resource set used for headers and in the order the columns
 * are appended.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Globalization;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDPartJournal
{
    /// <summary>
    /// The constants serve both as field names and as resource keys: the column builders look up
    /// each header with the field constant, so changing a value also changes which resource string
    /// is read.
    /// </summary>
    public static class FDPartJournal_Constants
    {
        
        /// <summary>
        /// Type name of the row, matching the class that FDPartJournalCollection creates.
        /// </summary>
        public const string FDPartJournal_TypeName = "FDPartJournal";
        public const string Journal = "Journal";
        /// <summary>
        /// Filter names follow one pattern, the field name plus "_ID", e.g. PART gives PART_ID.
        /// </summary>
        public const string Journal_Filter = "Journal_ID";
        public const string PART = "PART";
        public const string PART_Filter = "PART_ID";
        public const string LinkField = "LinkField";
        public const string LinkField_Filter = "LinkField_ID";
        public const string LikedJounalColumn = "LikedJounalColumn";
        public const string LikedJounalColumn_Filter = "LikedJounalColumn_ID";
        /// <summary>
        /// StdLinkFields is shown as an enum field over StandardViewFields, not as a Boolean like
        /// the flags below.
        /// </summary>
        public const string StdLinkFields = "StdLinkFields";
        public const string StdLinkFields_Filter = "StdLinkFields_ID";
        /// <summary>
        /// IsAutoAdd and the Allow flags that follow are all built as Boolean enum columns by both
        /// column builders.
        /// </summary>
        public const string IsAutoAdd = "IsAutoAdd";
        public const string IsAutoAdd_Filter = "IsAutoAdd_ID";
        public const string AllowAdd = "AllowAdd";
        public const string AllowAdd_Filter = "AllowAdd_ID";
        public const string AllowDel = "AllowDel";
        public const string AllowDel_Filter = "AllowDel_ID";
        public const string AllowEdit = "AllowEdit";
        public const string AllowEdit_Filter = "AllowEdit_ID";
        public const string AllowRun = "AllowRun";
        public const string AllowRun_Filter = "AllowRun_ID";
        public const string AllowFilter = "AllowFilter";
        public const string AllowFilter_Filter = "AllowFilter_ID";
        public const string AllowPrint = "AllowPrint";
        public const string AllowPrint_Filter = "AllowPrint_ID";
        public const string AllowExport = "AllowExport";
        public const string AllowExport_Filter = "AllowExport_ID";
        public const string AllowSettings = "AllowSettings";
        public const string AllowSettings_Filter = "AllowSettings_ID";
        public const string AllowSearch = "AllowSearch";
        public const string AllowSearch_Filter = "AllowSearch_ID";


        /// <summary>
        /// Reads the "Caption" resource of the Document resources for the given culture;
        /// ResourceManager falls back to the current UI culture when culture is null, and yields
        /// null if the key is missing.
        /// </summary>
        public static string FDPartJournal_Caption(CultureInfo Culture)
        {
            System.Resources.ResourceManager m = Resources.Document.ResourceManager;
            return m.GetString("Caption", Culture);
        }

		/// <summary>
		/// Builds the default column list: the system columns first, then one column per field in
		/// the order the constants are declared.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			// A new list is taken from RowViewHelper on each call, so callers can change the
			// result without touching other views.
			List<IFDJournalParameterColumn> cols = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			// Headers for this list come from the FDPartJournal_DefView resource set.
			System.Resources.ResourceManager resAll = Resources.FDPartJournal_DefView.ResourceManager;
			
                // Every field column sorts as a string and is stored as DbType.String; the culture
                // name is passed only when a culture is given, else null.
                column = new FDJournalParameterColumn(Journal, resAll.GetString(Journal, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                ((FDJournalParameterColumn)column).CustomAttributeSet("DocumentTypeName", "FDJournal");
                        cols.Add(column);

            // Row-reference columns carry two attributes, the document type and the row type
            // inside it; PART refers to PART rows of OBJECTTYPE.
            column = new FDJournalParameterColumn(PART, resAll.GetString(PART, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                ((FDJournalParameterColumn)column).CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
                ((FDJournalParameterColumn)column).CustomAttributeSet("RowTypeName", "PART");
                        cols.Add(column);

            // Same document type as PART, but the row type is FIELD, so the value picks a field
            // row instead of a part row.
            column = new FDJournalParameterColumn(LinkField, resAll.GetString(LinkField, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                ((FDJournalParameterColumn)column).CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
                ((FDJournalParameterColumn)column).CustomAttributeSet("RowTypeName", "FIELD");
                        cols.Add(column);

            // This reference points into FDJournal documents at their JournalColumn rows, unlike
            // the two OBJECTTYPE references above.
            column = new FDJournalParameterColumn(LikedJounalColumn, resAll.GetString(LikedJounalColumn, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                ((FDJournalParameterColumn)column).CustomAttributeSet("DocumentTypeName", "FDJournal");
                ((FDJournalParameterColumn)column).CustomAttributeSet("RowTypeName", "JournalColumn");
                        cols.Add(column);

            // Enum columns name their enumeration with the EnumName attribute instead of document
            // and row types.
            column = new FDJournalParameterColumn(StdLinkFields, resAll.GetString(StdLinkFields, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "StandardViewFields");
            	cols.Add(column);

            // From here on each flag is a FieldEnum over the Boolean enumeration; the blocks
            // differ only in field name and header key.
            column = new FDJournalParameterColumn(IsAutoAdd, resAll.GetString(IsAutoAdd, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	cols.Add(column);

            column = new FDJournalParameterColumn(AllowAdd, resAll.GetString(AllowAdd, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	cols.Add(column);

            column = new FDJournalParameterColumn(AllowDel, resAll.GetString(AllowDel, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	cols.Add(column);

            column = new FDJournalParameterColumn(AllowEdit, resAll.GetString(AllowEdit, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	cols.Add(column);

            column = new FDJournalParameterColumn(AllowRun, resAll.GetString(AllowRun, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	cols.Add(column);

            column = new FDJournalParameterColumn(AllowFilter, resAll.GetString(AllowFilter, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	cols.Add(column);

            column = new FDJournalParameterColumn(AllowPrint, resAll.GetString(AllowPrint, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	cols.Add(column);

            column = new FDJournalParameterColumn(AllowExport, resAll.GetString(AllowExport, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	cols.Add(column);

            column = new FDJournalParameterColumn(AllowSettings, resAll.GetString(AllowSettings, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	cols.Add(column);

            column = new FDJournalParameterColumn(AllowSearch, resAll.GetString(AllowSearch, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	cols.Add(column);

            // The caller gets the system columns followed by fifteen field columns.
            return cols;
        }
		/// <summary>
		/// Builds the column list for the viewFDPartJournal view: the same fifteen field columns as
		/// the default list, with the same field types and attributes, but in its own order and
		/// with headers from the viewFDPartJournal resources.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetViewColumns_viewFDPartJournal(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			// As in the default list, the system columns come first and the field columns are
			// appended after them.
			List<IFDJournalParameterColumn> cols = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			// Because headers come from this resource set, a key present only in
			// FDPartJournal_DefView yields a null header here.
			System.Resources.ResourceManager resAll = Resources.viewFDPartJournal.ResourceManager;
				
                // The order of these blocks is the column order of the view; AllowPrint is the
                // first field column after the system columns.
                column = new FDJournalParameterColumn(AllowPrint, resAll.GetString(AllowPrint, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                 ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	 cols.Add(column);

                column = new FDJournalParameterColumn(AllowExport, resAll.GetString(AllowExport, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                 ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	 cols.Add(column);

                column = new FDJournalParameterColumn(AllowDel, resAll.GetString(AllowDel, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                 ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	 cols.Add(column);

                // StdLinkFields keeps its StandardViewFields enumeration in this view as well.
                column = new FDJournalParameterColumn(StdLinkFields, resAll.GetString(StdLinkFields, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                 ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "StandardViewFields");
            	 cols.Add(column);

                // LinkField refers to FIELD rows of OBJECTTYPE, as in the default list.
                column = new FDJournalParameterColumn(LinkField, resAll.GetString(LinkField, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                 ((FDJournalParameterColumn)column).CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
                 ((FDJournalParameterColumn)column).CustomAttributeSet("RowTypeName", "FIELD");
            	 cols.Add(column);

                column = new FDJournalParameterColumn(AllowSettings, resAll.GetString(AllowSettings, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                 ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	 cols.Add(column);

                column = new FDJournalParameterColumn(AllowFilter, resAll.GetString(AllowFilter, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                 ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	 cols.Add(column);

                column = new FDJournalParameterColumn(IsAutoAdd, resAll.GetString(IsAutoAdd, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                 ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	 cols.Add(column);

                column = new FDJournalParameterColumn(AllowRun, resAll.GetString(AllowRun, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                 ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	 cols.Add(column);

                column = new FDJournalParameterColumn(AllowSearch, resAll.GetString(AllowSearch, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                 ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	 cols.Add(column);

                // PART keeps both reference attributes, OBJECTTYPE and PART, so both views resolve
                // it the same way.
                column = new FDJournalParameterColumn(PART, resAll.GetString(PART, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                 ((FDJournalParameterColumn)column).CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
                 ((FDJournalParameterColumn)column).CustomAttributeSet("RowTypeName", "PART");
            	 cols.Add(column);

                column = new FDJournalParameterColumn(AllowEdit, resAll.GetString(AllowEdit, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                 ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	 cols.Add(column);

                // Journal stays a GalbeTec field pointing at FDJournal documents, matching the
                // default list.
                column = new FDJournalParameterColumn(Journal, resAll.GetString(Journal, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
                 ((FDJournalParameterColumn)column).CustomAttributeSet("DocumentTypeName", "FDJournal");
            	 cols.Add(column);

                column = new FDJournalParameterColumn(AllowAdd, resAll.GetString(AllowAdd, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
                 ((FDJournalParameterColumn)column).CustomAttributeSet("EnumName", "Boolean");
            	 cols.Add(column);

                // The last column appended is LikedJounalColumn, referring to JournalColumn rows
                // of FDJournal.
                column = new FDJournalParameterColumn(LikedJounalColumn, resAll.GetString(LikedJounalColumn, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
                 ((FDJournalParameterColumn)column).CustomAttributeSet("DocumentTypeName", "FDJournal");
                 ((FDJournalParameterColumn)column).CustomAttributeSet("RowTypeName", "JournalColumn");
            	 cols.Add(column);

            // Returns the system columns followed by the fifteen field columns in this view's
            // order.
            return cols;
        }
		
	}
}
