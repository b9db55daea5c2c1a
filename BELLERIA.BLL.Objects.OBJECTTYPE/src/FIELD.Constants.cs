/*
 * Holds the string keys for the properties of a FIELD row and builds the default journal view
 * columns for a list of such rows. Each property has a pair of constants: the plain key names the
 * property, and the _Filter key is used for filtering. The _Filter key ends in "_ID" for every
 * property whose view column is a FieldRow or FieldEnum, and for TheNumerator. For plain number,
 * text and memo properties it equals the plain key. GetDefaultViewColumns starts from the system
 * row columns and appends one column per property, in the same order as the constants. Each column
 * takes its caption from the FIELD_DefView resources in the requested culture.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{ 
    public static class FIELD_Constants
    {
        /// <summary>
        /// The type name is also used below as the RowTypeName of the NumberDateField column, so
        /// that column points back at FIELD rows.
        /// </summary>
        public const string FIELD_TypeName = "FIELD";

        /// <summary>
        /// Sequence, Caption and Name filter under their own names, because they hold plain values
        /// rather than a reference or an enumeration.
        /// </summary>
        public const string Sequence = "Sequence";

        public const string Sequence_Filter = "Sequence";

        public const string Caption = "Caption";

        public const string Caption_Filter = "Caption";

        public const string Name = "Name";

        public const string Name_Filter = "Name";

        public const string FieldType = "FieldType";

        /// <summary>
        /// Here the filter key differs from the property key by the "_ID" suffix, unlike the three
        /// pairs above; the same split applies to every FieldRow and FieldEnum property that
        /// follows.
        /// </summary>
        public const string FieldType_Filter = "FieldType_ID";

        public const string IsBrief = "IsBrief";

        public const string IsBrief_Filter = "IsBrief_ID";

        public const string AllowNull = "AllowNull";

        public const string AllowNull_Filter = "AllowNull_ID";

        public const string DataSize = "DataSize";

        public const string DataSize_Filter = "DataSize";

        public const string RefToType = "RefToType";

        public const string RefToType_Filter = "RefToType_ID";

        public const string RefToPart = "RefToPart";

        public const string RefToPart_Filter = "RefToPart_ID";

        public const string InternalReference = "InternalReference";

        public const string InternalReference_Filter = "InternalReference_ID";

        public const string CreateRefOnly = "CreateRefOnly";

        public const string CreateRefOnly_Filter = "CreateRefOnly_ID";

        public const string IsAutoNumber = "IsAutoNumber";

        public const string IsAutoNumber_Filter = "IsAutoNumber_ID";

        /// <summary>
        /// TheNumerator follows the "_ID" filter pattern even though its view column uses the
        /// GalbeTec field class rather than FieldRow or FieldEnum.
        /// </summary>
        public const string TheNumerator = "TheNumerator";

        public const string TheNumerator_Filter = "TheNumerator_ID";

        public const string ZoneTemplate = "ZoneTemplate";

        public const string ZoneTemplate_Filter = "ZoneTemplate";

        public const string NumberDateField = "NumberDateField";

        public const string NumberDateField_Filter = "NumberDateField_ID";

        public const string TheComment = "TheComment";

        public const string TheComment_Filter = "TheComment";

        public const string shablonBrief = "shablonBrief";

        public const string shablonBrief_Filter = "shablonBrief";

        public const string UIReadOnly = "UIReadOnly";

        public const string UIReadOnly_Filter = "UIReadOnly_ID";

        public const string IsHidden = "IsHidden";

        public const string IsHidden_Filter = "IsHidden_ID";

        public const string XMLConfig = "XMLConfig";

        public const string XMLConfig_Filter = "XMLConfig";

        /// <summary>
        /// Reads the "Caption" entry from the Document resource set rather than FIELD_DefView; with
        /// ResourceManager, a null culture means the current UI culture, and a missing key gives
        /// null.
        /// </summary>
        public static string FIELD_Caption(System.Globalization.CultureInfo Culture)
        {
            var manager = Resources.Document.ResourceManager;
            return manager.GetString("Caption", Culture);
        }

        /// <summary>
        /// Every appended column passes the same two flags (false, true) and the culture's Name,
        /// which becomes null when culture is null through the ?. operator; the resource lookups
        /// then fall back to the current UI culture.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn col = null;
            // The system columns come first, so the FIELD columns always follow them, in
            // declaration order.
            var l = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            var manager = Resources.FIELD_DefView.ResourceManager;
            // Sequence and DataSize are the only columns sorted AsNumeric with DbType.Int64, so 9
            // sorts before 10; a string sort would put "10" before "9".
            col = new FDJournalParameterColumn("Sequence", manager.GetString("Sequence", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            l.Add(col);
            col = new FDJournalParameterColumn("Caption", manager.GetString("Caption", culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
            l.Add(col);
            col = new FDJournalParameterColumn("Name", manager.GetString("Name", culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            l.Add(col);
            // FieldRow columns carry two attributes naming where the referenced rows live; for
            // FieldType both the document type and the row type are FIELDTYPE.
            col = new FDJournalParameterColumn(FieldType, manager.GetString(FieldType, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            col.CustomAttributeSet("DocumentTypeName", "FIELDTYPE");
            col.CustomAttributeSet("RowTypeName", "FIELDTYPE");
            l.Add(col);
            // FieldEnum columns name the "Boolean" enumeration through the EnumName attribute and
            // are still sorted as strings.
            col = new FDJournalParameterColumn(IsBrief, manager.GetString(IsBrief, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            l.Add(col);
            col = new FDJournalParameterColumn(AllowNull, manager.GetString(AllowNull, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            l.Add(col);
            col = new FDJournalParameterColumn("DataSize", manager.GetString("DataSize", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            l.Add(col);
            // RefToType and RefToPart both look in OBJECTTYPE documents; they differ only in
            // RowTypeName, which is OBJECTTYPE for the first and PART for the second.
            col = new FDJournalParameterColumn(RefToType, manager.GetString(RefToType, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            col.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
            col.CustomAttributeSet("RowTypeName", "OBJECTTYPE");
            l.Add(col);
            col = new FDJournalParameterColumn(RefToPart, manager.GetString(RefToPart, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            col.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
            col.CustomAttributeSet("RowTypeName", "PART");
            l.Add(col);
            col = new FDJournalParameterColumn(InternalReference, manager.GetString(InternalReference, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            l.Add(col);
            col = new FDJournalParameterColumn(CreateRefOnly, manager.GetString(CreateRefOnly, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            l.Add(col);
            col = new FDJournalParameterColumn(IsAutoNumber, manager.GetString(IsAutoNumber, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            l.Add(col);
            // Unlike the FieldRow columns, this column sets only DocumentTypeName (STDNumerator)
            // and no RowTypeName.
            col = new FDJournalParameterColumn(TheNumerator, manager.GetString(TheNumerator, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
            col.CustomAttributeSet("DocumentTypeName", "STDNumerator");
            l.Add(col);
            col = new FDJournalParameterColumn("ZoneTemplate", manager.GetString("ZoneTemplate", culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            l.Add(col);
            // NumberDateField references another FIELD row inside an OBJECTTYPE document, which is
            // why it reuses FIELD_TypeName.
            col = new FDJournalParameterColumn(NumberDateField, manager.GetString(NumberDateField, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            col.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
            col.CustomAttributeSet("RowTypeName", FIELD_TypeName);
            l.Add(col);
            // TheComment and XMLConfig are the memo columns, both using the localized memo field
            // class; Caption is the only other localized one.
            col = new FDJournalParameterColumn("TheComment", manager.GetString("TheComment", culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemoLocalized));
            l.Add(col);
            col = new FDJournalParameterColumn("shablonBrief", manager.GetString("shablonBrief", culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            l.Add(col);
            col = new FDJournalParameterColumn(UIReadOnly, manager.GetString(UIReadOnly, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            l.Add(col);
            col = new FDJournalParameterColumn(IsHidden, manager.GetString(IsHidden, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            col.CustomAttributeSet("EnumName", "Boolean");
            l.Add(col);
            col = new FDJournalParameterColumn("XMLConfig", manager.GetString("XMLConfig", culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemoLocalized));
            l.Add(col);
            return l;
        }
    }
}
