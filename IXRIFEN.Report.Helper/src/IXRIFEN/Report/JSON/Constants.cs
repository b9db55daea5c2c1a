/*
 * Holds shared string keys and names for the report JSON code: procedure names, custom-object
 * keys, JSON property and element names, and Guid IDs for report document statuses. The strings
 * are const and so are compiled into each caller, while the Guids are static fields created when
 * the class is initialized. Several constants share one value, such as Code, IsCopy and NIT, so a
 * lookup by value can't tell them apart.
 */
using System;


namespace IXRIFEN.Report.JSON
{
    public static class Constants
    {
        /// <summary>
        /// The three report-search names differ only in the kind of code searched by (rule,
        /// controle, methodic); all values are lowercase.
        /// </summary>
        public const string PROCEDURE_MEISEARCHREPORT_BYRULECODES = "meisearchreport_byrulecodes";
        public const string PROCEDURE_MEISEARCHREPORT_BYCONTROLECODES = "meisearchreport_bycontrolecodes";
        public const string PROCEDURE_MEISEARCHREPORT_BYMETHODICCODES = "meisearchreport_bymethodiccodes";

        /// <summary>
        /// Companion searches that return rules, controles and methodics rather than reports.
        /// </summary>
        public const string PROCEDURE_MEISEARCHRULES_BYRULECODES = "meisearchrules_byrulecodes";
        public const string PROCEDURE_MEISEARCHCONTROLES_BYCONTROLECODES = "meisearchcontroles_bycontrolecodes";

        public const string PROCEDURE_MEISEARCHMETHODICS_BYMETHODICCODES = "meisearchmethodics_bymethodiccodes";

        /// <summary>
        /// A mixed-case value, unlike the lowercase procedure names above.
        /// </summary>
        public const string PROCEDURE_MEISEARCH_ROWID = "RowID";

        /// <summary>
        /// The only custom-object key whose value repeats its own constant name; the others hold
        /// shorter values such as DataReadHelper.
        /// </summary>
        public const string CUSTOM_OBJECT_NO_MAIL = "CUSTOM_OBJECT_NO_MAIL";
        public const string CUSTOM_OBJECT_DataReadHelper = "DataReadHelper";
        public const string CUSTOM_OBJECT_HasNITData = "HasNITData";
        public const string CUSTOM_OBJECT_JSON_Struct = "JSON_Struct";
        public const string CUSTOM_OBJECT_JSON_Controles = "JSON_Controles";
        public const string CUSTOM_OBJECT_JSON_Data = "JSON_Data";
        public const string CUSTOM_OBJECT_JSON_Rules = "JSON_Rules";
        public const string CUSTOM_OBJECT_JSON_Methodics = "JSON_Methodics";
        /// <summary>
        /// The value keeps the spelling PreviouseNITReport, so any reader or writer of this key
        /// must use exactly that string.
        /// </summary>
        public const string CUSTOM_OBJECT_PreviouseNITReport = "PreviouseNITReport";
        public const string CUSTOM_OBJECT_IsNITFirst = "IsNITFirst";

        public const string RALDEVIK_STRUCT_HAS_METHODICS = "HasMethodics";

        /// <summary>
        /// A prefix rather than a whole key.
        /// </summary>
        public const string PERIOD_SHIFT_PREFIX = "PERIOD";
        public const string RALDEVIK_TREE_UID = "UID";
        /// <summary>
        /// Preferred-size keys: single values (PrefWidth, PrefHeight) and plural sets for column
        /// and row sizes.
        /// </summary>
        public const string RALDEVIK_TREE_PREFERED_WIDTH = "PrefWidth";
        public const string RALDEVIK_TREE_PREFERED_HEIGHT = "PrefHeight";
        public const string RALDEVIK_PREFERED_COLUMNS_WIDTHS = "HeaderWidths";
        public const string RALDEVIK_PREFERED_COLUMNS_HEIGHTS = "HeaderHeights";
        public const string RALDEVIK_PREFERED_ROWS_WIDTHS = "RowWidths";
        public const string RALDEVIK_PREFERED_ROWS_HEIGHTS = "RowHeights";
        public const string RALDEVIK_EXTRACELL_EXCEL_NEW_COLUMN = "ExcelNewColumn";
        public const string RALDEVIK_EXTRACELL_EXCEL_NEW_ROW = "ExcelNewRow";

        /// <summary>
        /// A settings table name and one key used inside it.
        /// </summary>
        public const string RALDEVIK_TABLE_SETTINGS_NAME = "REPORT_TABLE_SETTINGS";
        public const string RALDEVIK_TABLE_SETTINGS_SUMMARY_TYPE = "SUMMARY_TYPE";

        /// <summary>
        /// Root, collection and item names for the controles structure; the item's field keys
        /// follow.
        /// </summary>
        public const string RALDEVIK_CONTROLES_ROOT_ELEMENT = "RALDEVIK_CONTROLES";
        public const string RALDEVIK_CONTROLES_COLLECTION = "RALDEVIK_FORMULA_CONTROLES";
        public const string RALDEVIK_CONTROLES_ITEM = "RALDEVIK_CONTROLE";

        /// <summary>
        /// Field keys of one controles item; Subjects here is plural, while the methodics item
        /// below uses the distinct key Subject.
        /// </summary>
        public const string RALDEVIK_CONTROLES_ITEM_LEFT = "Left";
        public const string RALDEVIK_CONTROLES_ITEM_RIGHT = "Right";
        public const string RALDEVIK_CONTROLES_ITEM_OPERAND = "Operand";
        public const string RALDEVIK_CONTROLES_ITEM_CONTROLE_TYPE = "Type";
        public const string RALDEVIK_CONTROLES_ITEM_MULTIFORMULA = "IsMultiformula";
        public const string RALDEVIK_CONTROLES_ITEM_PRIODSHIFT = "IsPeriodShift";
        public const string RALDEVIK_CONTROLES_ITEM_COMMENT = "Comment";
        public const string RALDEVIK_CONTROLES_ITEM_SUBJECTS = "Subjects";

        /// <summary>
        /// Keys for linked entries: code, period type and template ID.
        /// </summary>
        public const string RALDEVIK_CONTROLES_LNK_COLLECTION = "RALDEVIK_LINKED";
        public const string RALDEVIK_CONTROLES_LNK_ITEM_CODE = "Code";
        public const string RALDEVIK_CONTROLES_LNK_ITEM_PERIOD = "PeriodType";
        public const string RALDEVIK_CONTROLES_LNK_ITEM_TEMPLATEID = "TemplateID";

        /// <summary>
        /// The same root, collection and item layout, for calculated methodics.
        /// </summary>
        public const string RALDEVIK_CALCM_ROOT_ELEMENT = "RALDEVIK_CALCULATES";
        public const string RALDEVIK_CALCM_COLLECTION = "RALDEVIK_CALC_METHODICS";
        public const string RALDEVIK_CALCM_ITEM_CELL = "Cell";
        public const string RALDEVIK_CALCM_ITEM_PRESET = "Preset";
        public const string RALDEVIK_CALCM_ITEM_SUBJECTS = "Subject";
        public const string RALDEVIK_CALCM_ITEM_OPTYPE = "Operator";
        public const string RALDEVIK_CALCM_ITEM_METHODIC = "Methodic";

        /// <summary>
        /// Same value as RALDEVIK_CONTROLES_LNK_ITEM_CODE.
        /// </summary>
        public const string RALDEVIK_JSON_COMMON_CODE_NAME = "Code";
        public const string RALDEVIK_JSON_IS_HAS_THERAPIROWS = "HasThRepeatRows";
        public const string RALDEVIK_JSON_IS_HAS_REPEATROWS = "HasRepeatRows";
        public const string RALDEVIK_JSON_THERAPY_ROWID = "TherapyRowID";
        public const string RALDEVIK_JSON_THERAPY_SOURCECODE = "TherapyRowOneCode";
        public const string RALDEVIK_JSON_REGION_ROWID = "RegionRowID";
        public const string RALDEVIK_JSON_THERAPY_ROW_PRESETDATA = "TherapyPresetData";
        public const string RALDEVIK_JSON_IS_REPEATROW_SUMMARY = "IsRepeatRowSummary";
        public const string RALDEVIK_JSON_IS_REPEATROW_FULL_SUMMARY = "IsRepeatRowFullSummary";
        public const string RALDEVIK_JSON_REPEATROW_EXTRA_SUMM_RULE_NAME = "ReportSummaryRule";
        public const string RALDEVIK_JSON_REPEATROW_EXTRA_SUMM_RULE_SUB_NAME = "SubReportSummaryRule";
        public const string RALDEVIK_JSON_REPEATROW_APPENDCOUNTER = "AppendCounter";
        public const string RALDEVIK_JSON_DRAROLIO_CELL_HAS_PRESETDATA = "HasDRAROLIOPresetData";
        public const string RALDEVIK_JSON_DRAROLIO_CELL_PRESETDATA = "DRAROLIOPresetData";
        /// <summary>
        /// RALDEVIK_JSON_THERAPY_RULE_COPY and RALDEVIK_JSON_CONTROLES_COPY hold the same value,
        /// IsCopy.
        /// </summary>
        public const string RALDEVIK_JSON_THERAPY_RULE_COPY = "IsCopy";
        public const string RALDEVIK_JSON_CONTROLES_COPY = "IsCopy";
        public const string RALDEVIK_JSON_LORRANIA_REPORT_TABLE_ROW = "LORRANIA_REPORT_TABLE_ROW";
        public const string RALDEVIK_JSON_LORRANIA_REPORT_TABLE_STRUCT_ROW = "LORRANIA_REPORT_TABLE_ROW_STRUCT";
        public const string RALDEVIK_JSON_LORRANIA_REPORT_TABLE_STRUCT_HEADER = "LORRANIA_REPORT_TABLE_HEADER_STRUCT";
        public const string RALDEVIK_JSON_LORRANIA_REPORT_ROW_EXTRACELL_STRUCT = "LORRANIA_REPORT_ROW_EXTRACELL_STRUCT";
        /// <summary>
        /// The value starts with LORRANIA, like the neighbouring table keys, not with the prefix of
        /// this constant's name.
        /// </summary>
        public const string RALDEVIK_JSON_RALDEVIK_ONE_RULE = "LORRANIA_REPORT_RULE";
        /// <summary>
        /// Four constants here (postfix, table, root and piece flags) all hold NIT, while the local
        /// table flag is NITLocal.
        /// </summary>
        public const string RALDEVIK_JSON_NIT_POSTFIX = "NIT";
        public const string RALDEVIK_JSON_TABLE_ISNIT_LOCAL = "NITLocal";
        public const string RALDEVIK_JSON_TABLE_ISNIT = "NIT";
        public const string RALDEVIK_JSON_TABLE_ISNO_PREV_ONLY_TABLE_NIT = "IsPrevNITNull";
        public const string RALDEVIK_JSON_TABLE_NIT_BASE = "NITTable";
        public const string RALDEVIK_JSON_TABLE_PIECE_NIT_BASE = "NITPiece";
        public const string RALDEVIK_JSON_TABLE_REPORT_NIT_BASE = "NITReport";
        public const string RALDEVIK_JSON_ROOT_ISNIT = "NIT";
        public const string RALDEVIK_JSON_PIECE_ISNIT = "NIT";
        public const string RALDEVIK_JSON_STRUCT_PIECE = "RALDEVIK_PIECE_STRUCT";
        /// <summary>
        /// Value LORRANIA_REPORT_TABLE, again following the table keys' prefix rather than this
        /// constant's name.
        /// </summary>
        public const string RALDEVIK_JSON_STRUCT_TABLE = "LORRANIA_REPORT_TABLE";
        public const string RALDEVIK_JSON_DATA_TABLE_ISAPPENDROW = "IsAppendRow";

        //Статусы документа отчета
        //Черновик
        public static Guid StatusID_CHERNOVIK = new Guid("5ee359a6-8cc4-496a-a2e3-8eb708260949");
        //Утверждение
        public static Guid StatusID_Utverzhdenie = new Guid("672f159b-8939-4247-99db-bec5f0afa266");
        //Доработка
        public static Guid StatusID_Dorabotka = new Guid("08012f12-e0ca-4caf-a8ba-fd5d93902d17");
        //Утвержден
        public static Guid StatusID_Utverzhdyon = new Guid("d01e3cc9-fe39-45ad-b454-b29351063e9f");
        /// <summary>
        /// Guid can't be const in C#, so this and the four status IDs above are static fields
        /// parsed from their strings once, when the class is initialized; unlike the const strings,
        /// they are not inlined into callers.
        /// </summary>
        public static Guid StatusID_Otkaz = new Guid("fcd8c944-5d14-4fad-a4e5-25c1b58f6b1e");

    }
}
