/*
 * Names the LORRANIA_REPORT_TABLE_HEADER row type and its fields and builds the column lists for
 * its journal views. Each field has a name constant and a filter constant. The four enum-backed
 * fields, IsActive, DataType, HeaderType and THData, filter on a name ending in "_ID", while the
 * rest filter on the field name itself. GetDefaultViewColumns and
 * GetViewColumns_viewLORRANIA_REPORT_TABLE_HEADER each start from the system columns RowViewHelper
 * supplies. They then append one FDJournalParameterColumn per field with a resource caption, sort
 * kind, DbType and field class, and tag enum columns with their enumeration name. The culture
 * passed in picks the caption language, and its name is stored on each column.
 */
namespace BELLERIA.BLL.Objects.PRIVONEX
{
    #region usings
    using System;
    using System.Resources;
    using System.Data;
    using System.Collections.Generic;
    using System.Globalization;

    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Fields;
    using BELLERIA.BLL.Document.Events;
    #endregion usings

    #region document = "LORRANIA_REPORT_TABLE_HEADER".
    /// <summary>
    /// Holds no state: every member is a constant or builds its result from resources at call time.
    /// </summary>
    public static class LORRANIA_REPORT_TABLE_HEADER_Constants
    {
        #region Constants
        public const string LORRANIA_REPORT_TABLE_HEADER_TypeName = "LORRANIA_REPORT_TABLE_HEADER";
        /// <summary>
        /// Reads the "Caption" entry of the Document resource set; with a null culture
        /// ResourceManager uses the current UI culture, and a missing entry yields null.
        /// </summary>
        public static string LORRANIA_REPORT_TABLE_HEADER_Caption(CultureInfo Culture)
        {
            ResourceManager rm = Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }

        #region Fields
        /// <summary>
        /// Each field pairs a column name with a filter name, and the two are equal except for
        /// enum-backed fields.
        /// </summary>
        public const string Sequence        = "Sequence";
        public const string Sequence_Filter = "Sequence";
        public const string Name            = "Name";
        public const string Name_Filter     = "Name";
        public const string Note            = "Note";
        public const string Note_Filter     = "Note";
        public const string IsActive        = "IsActive";
        /// <summary>
        /// IsActive filters on "IsActive_ID" while its column is named "IsActive"; DataType,
        /// HeaderType and THData follow the same pattern.
        /// </summary>
        public const string IsActive_Filter = "IsActive_ID";
        public const string DBCode          = "DBCode";
        public const string DBCode_Filter   = "DBCode";
        public const string ExcelIndex        = "ExcelIndex";
        public const string ExcelIndex_Filter = "ExcelIndex";
        public const string DataType          = "DataType";
        public const string DataType_Filter   = "DataType_ID";
        public const string ExcelMask         = "ExcelMask";
        public const string ExcelMask_Filter  = "ExcelMask";
        public const string HeaderType         = "HeaderType";
        public const string HeaderType_Filter   = "HeaderType_ID";
        public const string THData          = "THData";
        public const string THData_Filter   = "THData_ID";
        public const string ControlCode         = "ControlCode";
        public const string ControlCode_Filter   = "ControlCode";
        public const string ControlCodeLocal         = "ControlCodeLocal";
        public const string ControlCodeLocal_Filter   = "ControlCodeLocal";
        public const string JSystemSettings         = "JSystemSettings";
        public const string JSystemSettings_Filter   = "JSystemSettings";
        /// <summary>
        /// The Prefered spelling is repeated as literals in the column builders below, so a rename
        /// must change both places.
        /// </summary>
        public const string PreferedWidths        = "PreferedWidths";
        public const string PreferedWidths_Filter = "PreferedWidths";
        public const string PreferedHeights        = "PreferedHeights";
        public const string PreferedHeights_Filter = "PreferedHeights";
        #endregion
        #endregion

        #region Methods
        /// <summary>
        /// Columns follow the system columns in field declaration order, from Sequence to
        /// PreferedHeights. Non-enum columns name their field with string literals rather than the
        /// constants above, so the two must be kept in step.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            // One variable is reused; each column is added to the list before the next is built.
            IFDJournalParameterColumn cl = null;
            // The field columns are appended to whatever list RowViewHelper returns for these two
            // false flags.
            List<IFDJournalParameterColumn> ret = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            // Captions are keyed by field name; an absent key gives a null caption rather than an
            // error.
            ResourceManager rm = Resources.LORRANIA_REPORT_TABLE_HEADER.ResourceManager;

            #region Sequence
            // The arguments run: name, caption, sort kind, culture name (null when no culture is
            // given), two fixed flags, DbType and field class. Sequence sorts numerically as an
            // Int64 FieldInt.
            cl = new FDJournalParameterColumn("Sequence", rm.GetString("Sequence", culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));
            ret.Add(cl);
            #endregion

            #region Name
            cl = new FDJournalParameterColumn("Name", rm.GetString("Name", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
            ret.Add(cl);
            #endregion

            #region Note
            // Note uses the memo field class but is still typed DbType.String and sorted as text.
            cl = new FDJournalParameterColumn("Note", rm.GetString("Note", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldMemo));
            ret.Add(cl);
            #endregion

            #region IsActive
            // Enum columns are typed as strings and sorted as text; the EnumName attribute tells
            // which enumeration supplies their values.
            cl = new FDJournalParameterColumn(IsActive, rm.GetString(IsActive, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));
            cl.CustomAttributeSet("EnumName", "Boolean");
            ret.Add(cl);
            #endregion

            #region DBCode
            // DBCode is a plain string column, like Name.
            cl = new FDJournalParameterColumn("DBCode", rm.GetString("DBCode", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
            ret.Add(cl);
            #endregion

            #region ExcelIndex
            // ExcelIndex sorts as a number, like Sequence.
            cl = new FDJournalParameterColumn("ExcelIndex", rm.GetString("ExcelIndex", culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));
            ret.Add(cl);
            #endregion

            #region DataType
            // Same enum pattern as IsActive, with its own enumeration name.
            cl = new FDJournalParameterColumn(DataType, rm.GetString(DataType, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));
            cl.CustomAttributeSet("EnumName", "IXRIFEN_RDATATYPE");
            ret.Add(cl);
            #endregion

            #region ExcelMask
            // ExcelMask is a plain string column, sorted as text.
            cl = new FDJournalParameterColumn("ExcelMask", rm.GetString("ExcelMask", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
            ret.Add(cl);
            #endregion

            #region HeaderType
            // HeaderType and THData use the same enumeration names as in the named view below, so
            // their values read alike in both lists.
            cl = new FDJournalParameterColumn(HeaderType, rm.GetString(HeaderType, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));
            cl.CustomAttributeSet("EnumName", "IXRIFEN_COLUMN_TYPE");
            ret.Add(cl);
            #endregion

            #region THData
            cl = new FDJournalParameterColumn(THData, rm.GetString(THData, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));
            cl.CustomAttributeSet("EnumName", "IXRIFEN_THDATA_TYPE");
            ret.Add(cl);
            #endregion

            #region ControlCode
            // ControlCode and ControlCodeLocal are plain string columns.
            cl = new FDJournalParameterColumn("ControlCode", rm.GetString("ControlCode", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
            ret.Add(cl);
            #endregion

            #region ControlCodeLocal
            cl = new FDJournalParameterColumn("ControlCodeLocal", rm.GetString("ControlCodeLocal", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
            ret.Add(cl);
            #endregion

            #region JSystemSettings
            // JSystemSettings, like Note, is a memo field stored as a string.
            cl = new FDJournalParameterColumn("JSystemSettings", rm.GetString("JSystemSettings", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldMemo));
            ret.Add(cl);
            #endregion

            #region PreferedWidths
            // The two size hints sort numerically as Int64 FieldInt columns and close the default
            // list.
            cl = new FDJournalParameterColumn("PreferedWidths", rm.GetString("PreferedWidths", culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));
            ret.Add(cl);
            #endregion

            #region PreferedHeights
            cl = new FDJournalParameterColumn("PreferedHeights", rm.GetString("PreferedHeights", culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));
            ret.Add(cl);
            #endregion

            // The result holds the system columns followed by fifteen field columns.
            return ret;
        }
        /// <summary>
        /// Builds the named view "viewLORRANIA_REPORT_TABLE_HEADER". Captions come from that view's own
        /// resource set, so a column caption can differ from the default list. The column order
        /// also differs, and ControlCode, ControlCodeLocal, JSystemSettings and the size hints are
        /// left out.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetViewColumns_viewLORRANIA_REPORT_TABLE_HEADER(CultureInfo culture)
        {
            // Built the same way as the default list, one column at a time.
            IFDJournalParameterColumn cl = null;
            List<IFDJournalParameterColumn> ret = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            ResourceManager rm = Resources.viewLORRANIA_REPORT_TABLE_HEADER.ResourceManager;

            #region Sequence
            // Column order here: Sequence, Note, DBCode, IsActive, Name, ExcelIndex, HeaderType,
            // THData, ExcelMask, DataType.
            cl = new FDJournalParameterColumn("Sequence", rm.GetString("Sequence", culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));
            ret.Add(cl);
            #endregion

            #region Note
            cl = new FDJournalParameterColumn("Note", rm.GetString("Note", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldMemo));
            ret.Add(cl);
            #endregion

            #region DBCode
            cl = new FDJournalParameterColumn("DBCode", rm.GetString("DBCode", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
            ret.Add(cl);
            #endregion

            #region IsActive
            // The enum settings match the default list, so IsActive reads the Boolean enumeration
            // in both.
            cl = new FDJournalParameterColumn(IsActive, rm.GetString(IsActive, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));
            cl.CustomAttributeSet("EnumName", "Boolean");
            ret.Add(cl);
            #endregion

            #region Name
            cl = new FDJournalParameterColumn("Name", rm.GetString("Name", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
            ret.Add(cl);
            #endregion

            #region ExcelIndex
            // ExcelIndex keeps the numeric sort and Int64 type it has in the default list.
            cl = new FDJournalParameterColumn("ExcelIndex", rm.GetString("ExcelIndex", culture), ColumnSortType.AsNumeric, culture != null ? culture.Name : null, false, true, DbType.Int64, typeof(FieldInt));
            ret.Add(cl);
            #endregion

            #region HeaderType
            cl = new FDJournalParameterColumn(HeaderType, rm.GetString(HeaderType, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));
            cl.CustomAttributeSet("EnumName", "IXRIFEN_COLUMN_TYPE");
            ret.Add(cl);
            #endregion

            #region THData
            cl = new FDJournalParameterColumn(THData, rm.GetString(THData, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));
            cl.CustomAttributeSet("EnumName", "IXRIFEN_THDATA_TYPE");
            ret.Add(cl);
            #endregion

            #region ExcelMask
            cl = new FDJournalParameterColumn("ExcelMask", rm.GetString("ExcelMask", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
            ret.Add(cl);
            #endregion

            #region DataType
            // DataType comes last here, after ExcelMask, while in the default list it comes before
            // ExcelMask.
            cl = new FDJournalParameterColumn(DataType, rm.GetString(DataType, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));
            cl.CustomAttributeSet("EnumName", "IXRIFEN_RDATATYPE");
            ret.Add(cl);
            #endregion

            // The result holds the system columns followed by ten field columns.
            return ret;
        }
        #endregion
    }
    #endregion
}
