/*
 * Holds the field names of LORRANIA_REPORT_TABLE_ROW as string constants, each paired with the
 * name used to filter on it, and builds the column lists for journals. Both list builders start
 * from the system columns returned by RowViewHelper.DefaultSystemRowViewColumns. They then append
 * one FDJournalParameterColumn per field, with the caption looked up in a resource set for the
 * given culture. GetDefaultViewColumns appends all twelve fields in declaration order. The
 * viewLORRANIA_REPORT_TABLE_ROW builder appends seven of them, in a different order and with
 * captions from its own resources. Enum columns also receive an EnumName attribute naming the enum
 * they display.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using System.Data.Common;
using System.Data;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System.Globalization;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
    public static class LORRANIA_REPORT_TABLE_ROW_Constants
    {
        /// <summary>
        /// The type name as a string; it equals the class name LORRANIA_REPORT_TABLE_ROW.
        /// </summary>
        public const String LORRANIA_REPORT_TABLE_ROW_TypeName = "LORRANIA_REPORT_TABLE_ROW";

        #region Field constants
        /// <summary>
        /// Each field has two constants: the field name, used as column name and caption key, and
        /// the filter name, used when filtering on that field.
        /// </summary>
        public const String Sequence = "Sequence";
        public const String Sequence_Filter = "Sequence";
        public const String Name = "Name";
        public const String Name_Filter = "Name";
        public const String Note = "Note";
        public const String Note_Filter = "Note";
        public const String IsActive = "IsActive";
        /// <summary>
        /// The two enum fields, IsActive and RowType, filter on a name with an _ID suffix. For
        /// every other field the filter name equals the field name.
        /// </summary>
        public const String IsActive_Filter = "IsActive_ID";
        public const String DBCode = "DBCode";
        public const String DBCode_Filter = "DBCode";
        public const String ExcelIndex = "ExcelIndex";
        public const String ExcelIndex_Filter = "ExcelIndex";
        public const String RowType = "RowType";
        public const String RowType_Filter = "RowType_ID";
        public const String ControlCode = "ControlCode";
        public const String ControlCode_Filter = "ControlCode";
        public const String ControlCodeLocal = "ControlCodeLocal";
        public const String ControlCodeLocal_Filter = "ControlCodeLocal";
        public const String JSystemSettings = "JSystemSettings";
        public const String JSystemSettings_Filter = "JSystemSettings";
        public const String PreferedWidths = "PreferedWidths";
        public const String PreferedWidths_Filter = "PreferedWidths";
        public const String PreferedHeights = "PreferedHeights";
        public const String PreferedHeights_Filter = "PreferedHeights";
        #endregion

        #region Captions
        #region LORRANIA_REPORT_TABLE_ROW
        /// <summary>
        /// Reads the key "Caption" from the Document resource set, not from the row's own
        /// resources. A null culture makes ResourceManager use the current UI culture, and a
        /// missing key yields null.
        /// </summary>
        public static String LORRANIA_REPORT_TABLE_ROW_Caption(CultureInfo Culture)
        {
            System.Resources.ResourceManager resources = BELLERIA.BLL.Objects.PRIVONEX.Resources.Document.ResourceManager;
            return resources.GetString("Caption", Culture);
        }
#endregion
#endregion
        #region ColumnDefaultList
        /// <summary>
        /// For a null culture, null is passed as the culture name and captions fall back to the
        /// current UI culture. Each column gets the same two flags, false and true, and differs
        /// only in name, caption, sort type, DbType and field class.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            // The field columns below are appended after whatever system columns the helper
            // returns.
            List<IFDJournalParameterColumn> defauldColumnList = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            // Captions come from the LORRANIA_REPORT_TABLE_ROW resource set, keyed by the field
            // name.
            System.Resources.ResourceManager resources = BELLERIA.BLL.Objects.PRIVONEX.Resources.LORRANIA_REPORT_TABLE_ROW.ResourceManager;
            {
				
                // Sequence sorts as a number.
                column = new FDJournalParameterColumn(Sequence, resources.GetString("Sequence", culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));

                defauldColumnList.Add(column);
            }			
			
            {
				
                column = new FDJournalParameterColumn(Name, resources.GetString("Name", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));

                defauldColumnList.Add(column);
            }			
			
            {
				
                // Note is typed FieldMemo rather than FieldString but is still a DbType.String
                // column sorted as text. JSystemSettings is set up the same way.
                column = new FDJournalParameterColumn(Note, resources.GetString("Note", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldMemo));

                defauldColumnList.Add(column);
            }			
			
            {
				
                // The caption key is the IsActive constant, whose value "IsActive" equals the
                // literal used for the other fields. The enum column is declared as DbType.String
                // and sorts as text.
                column = new FDJournalParameterColumn(IsActive, resources.GetString(IsActive, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));

                // The EnumName attribute tells the column to display IsActive values through the
                // enum named "Boolean".
                column.CustomAttributeSet("EnumName", "Boolean");

                defauldColumnList.Add(column);
            }			
			
            {
				
                // DBCode, ControlCode and ControlCodeLocal are plain FieldString columns sorted as
                // text.
                column = new FDJournalParameterColumn(DBCode, resources.GetString("DBCode", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));

                defauldColumnList.Add(column);
            }			
			
            {
				
                // ExcelIndex, PreferedWidths and PreferedHeights are also typed Int64 and sort as
                // numbers, like Sequence.
                column = new FDJournalParameterColumn(ExcelIndex, resources.GetString("ExcelIndex", culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));

                defauldColumnList.Add(column);
            }			
			
            {
				
                // RowType is built exactly like IsActive; only its enum name differs.
                column = new FDJournalParameterColumn(RowType, resources.GetString(RowType, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));

                // Binds this column to the IXRIFEN_ROWTYPE enum for display and filtering.
                column.CustomAttributeSet("EnumName", "IXRIFEN_ROWTYPE");

                defauldColumnList.Add(column);
            }			
			
            {
				
                // The caption key matches the constant's value, "ControlCode". ControlCodeLocal
                // follows the same pattern with its own key.
                column = new FDJournalParameterColumn(ControlCode, resources.GetString("ControlCode", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));

                defauldColumnList.Add(column);
            }			
			
            {
				
                column = new FDJournalParameterColumn(ControlCodeLocal, resources.GetString("ControlCodeLocal", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));

                defauldColumnList.Add(column);
            }			
			
            {
				
                // JSystemSettings is the last text column; the two Prefered size columns after it
                // are numeric.
                column = new FDJournalParameterColumn(JSystemSettings, resources.GetString("JSystemSettings", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldMemo));

                defauldColumnList.Add(column);
            }			
			
            {
				
                column = new FDJournalParameterColumn(PreferedWidths, resources.GetString("PreferedWidths", culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));

                defauldColumnList.Add(column);
            }			
			
            {
				
                column = new FDJournalParameterColumn(PreferedHeights, resources.GetString("PreferedHeights", culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));

                defauldColumnList.Add(column);
            }			
			
            // The returned list holds the system columns followed by the twelve field columns.
            return defauldColumnList;
        }		
        #endregion
        #region ColumnDefaultList
        /// <summary>
        /// Column set for the viewLORRANIA_REPORT_TABLE_ROW journal: a subset of the fields in a
        /// different order, with captions from that view's own resource file.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetViewColumns_viewLORRANIA_REPORT_TABLE_ROW(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            List<IFDJournalParameterColumn> defauldColumnList = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            // The keys are the same as in the default list, but they are read from the
            // viewLORRANIA_REPORT_TABLE_ROW resource set, so the captions may differ.
            System.Resources.ResourceManager resources = BELLERIA.BLL.Objects.PRIVONEX.Resources.viewLORRANIA_REPORT_TABLE_ROW.ResourceManager;
            {
				
                // Columns are appended in this order: Note, Sequence, IsActive, DBCode, Name,
                // RowType, ExcelIndex. ControlCode, ControlCodeLocal, JSystemSettings,
                // PreferedWidths and PreferedHeights are left out.
                column = new FDJournalParameterColumn(Note, resources.GetString("Note", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldMemo));

                defauldColumnList.Add(column);
            }			
			
            {
				
                column = new FDJournalParameterColumn(Sequence, resources.GetString("Sequence", culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));

                defauldColumnList.Add(column);
            }			
			
            {
				
                // The enum setup matches the default list: IsActive is bound to "Boolean" and
                // RowType to IXRIFEN_ROWTYPE.
                column = new FDJournalParameterColumn(IsActive, resources.GetString(IsActive, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));

                column.CustomAttributeSet("EnumName", "Boolean");

                defauldColumnList.Add(column);
            }			
			
            {
				
                column = new FDJournalParameterColumn(DBCode, resources.GetString("DBCode", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));

                defauldColumnList.Add(column);
            }			
			
            {
				
                column = new FDJournalParameterColumn(Name, resources.GetString("Name", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));

                defauldColumnList.Add(column);
            }			
			
            {
				
                column = new FDJournalParameterColumn(RowType, resources.GetString(RowType, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));

                column.CustomAttributeSet("EnumName", "IXRIFEN_ROWTYPE");

                defauldColumnList.Add(column);
            }			
			
            {
				
                // ExcelIndex keeps its numeric sort and Int64 type, as in the default list.
                column = new FDJournalParameterColumn(ExcelIndex, resources.GetString("ExcelIndex", culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));

                defauldColumnList.Add(column);
            }			
			
            // Returns the system columns followed by the seven view columns.
            return defauldColumnList;
        }		
        #endregion
    }
}
