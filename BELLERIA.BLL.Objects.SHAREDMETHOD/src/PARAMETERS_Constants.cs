/*
 * Gathers string constants and view metadata for PARAMETERS rows. Each field has a name constant
 * and a filter constant. For scalar fields the filter is the bare field name, while references and
 * enums use the name with an "_ID" suffix, such as "TypeOfParm_ID". PARAMETERS_Caption reads the
 * type's localized caption from the document resources. GetDefaultViewColumns builds the default
 * table view by appending one column per field, in the order initRow creates them, after the
 * system columns.
 */
namespace BELLERIA.BLL.Objects.SHAREDMETHOD {
    using BELLERIA.Common;
    using BELLERIA.Constants;
    using System.Collections.Generic;
    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Fields;
    using BELLERIA.BLL.Document;
    using System;
    using System.Globalization;
    
    
    /// <summary>
    ///   Infologic data model: SHAREDMETHOD
    /// </summary>
    public static class PARAMETERS_Constants {
        
        /// <summary>
        /// Type Name
        /// </summary>
        public const string PARAMETERS_TypeName = "PARAMETERS";
        
        /// <summary>
        /// Same value as PARAMETERS.F_N_sequence, the key the field is registered under.
        /// </summary>
        public const string sequence = "sequence";
        
        public const string sequence_Filter = "sequence";
        
        public const string Name = "Name";
        
        public const string Name_Filter = "Name";
        
        public const string Caption = "Caption";
        
        public const string Caption_Filter = "Caption";
        
        public const string TypeOfParm = "TypeOfParm";
        
        /// <summary>
        /// Filter name for the reference field: the field name plus "_ID", unlike the scalar
        /// fields, whose filter is the bare name.
        /// </summary>
        public const string TypeOfParm_Filter = "TypeOfParm_ID";
        
        public const string DataSize = "DataSize";
        
        public const string DataSize_Filter = "DataSize";
        
        public const string AllowNull = "AllowNull";
        
        public const string AllowNull_Filter = "AllowNull_ID";
        
        public const string OutParam = "OutParam";
        
        public const string OutParam_Filter = "OutParam_ID";
        
        public const string ReferenceType = "ReferenceType";
        
        public const string ReferenceType_Filter = "ReferenceType_ID";
        
        public const string RefToType = "RefToType";
        
        public const string RefToType_Filter = "RefToType_ID";
        
        public const string RefToPart = "RefToPart";
        
        public const string RefToPart_Filter = "RefToPart_ID";
        
        /// <summary>
        ///   Localized caption of the "PARAMETERS" type
        /// </summary>
        public static string PARAMETERS_Caption(CultureInfo Culture) {
            // Looks up the "Caption" entry in the Document resource set. A null culture makes
            // ResourceManager use the current UI culture, and a missing entry gives null.
            System.Resources.ResourceManager manager = Resources.Document.ResourceManager;
            return manager.GetString("Caption", Culture);
        }
        
        /// <summary>
        /// Default table view columns of the "PARAMETERS" type
        /// </summary>
        /// <returns>Default column specification of the document "PARAMETERS"</returns>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture) {
            IFDJournalParameterColumn column;
            // Starts from the system columns RowViewHelper returns for this culture and appends
            // one column per PARAMETERS field.
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            System.Resources.ResourceManager manager = Resources.PARAMETERS_DefView.ResourceManager;
            // Column headers come from the PARAMETERS_DefView resources, keyed by field name. The
            // culture name is passed on, or null when no culture is given. The integer columns use
            // DbType.Int64 and, like every column here, ColumnSortType.AsString.
            column = new FDJournalParameterColumn("sequence", manager.GetString("sequence", culture), ColumnSortType.AsString, ((culture == null) 
                            ? null
                            : culture.Name), false, true, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            columns.Add(column);
            column = new FDJournalParameterColumn("Name", manager.GetString("Name", culture), ColumnSortType.AsString, ((culture == null) 
                            ? null
                            : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            columns.Add(column);
            column = new FDJournalParameterColumn("Caption", manager.GetString("Caption", culture), ColumnSortType.AsString, ((culture == null) 
                            ? null
                            : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            columns.Add(column);
            // Reference columns carry DocumentTypeName and RowTypeName attributes that match the
            // type names initRow gives the field; here both are FIELDTYPE.
            column = new FDJournalParameterColumn(TypeOfParm, manager.GetString(TypeOfParm, culture), ColumnSortType.AsString, ((culture == null) 
                            ? null
                            : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            column.CustomAttributeSet("DocumentTypeName", "FIELDTYPE");
            column.CustomAttributeSet("RowTypeName", "FIELDTYPE");
            columns.Add(column);
            column = new FDJournalParameterColumn("DataSize", manager.GetString("DataSize", culture), ColumnSortType.AsString, ((culture == null) 
                            ? null
                            : culture.Name), false, true, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            columns.Add(column);
            // Enum columns carry an EnumName attribute with the enumerator name whose lookup table
            // initRow loads for the field, here "Boolean".
            column = new FDJournalParameterColumn(AllowNull, manager.GetString(AllowNull, culture), ColumnSortType.AsString, ((culture == null) 
                            ? null
                            : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            columns.Add(column);
            column = new FDJournalParameterColumn(OutParam, manager.GetString(OutParam, culture), ColumnSortType.AsString, ((culture == null) 
                            ? null
                            : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            column.CustomAttributeSet("EnumName", "Boolean");
            columns.Add(column);
            column = new FDJournalParameterColumn(ReferenceType, manager.GetString(ReferenceType, culture), ColumnSortType.AsString, ((culture == null) 
                            ? null
                            : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            // The ReferenceType constant doubles as the enumerator name, since its value
            // "ReferenceType" is the name initRow passes to EnumeratorToDataTable.
            column.CustomAttributeSet("EnumName", ReferenceType);
            columns.Add(column);
            column = new FDJournalParameterColumn(RefToType, manager.GetString(RefToType, culture), ColumnSortType.AsString, ((culture == null) 
                            ? null
                            : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
            column.CustomAttributeSet("RowTypeName", "OBJECTTYPE");
            columns.Add(column);
            column = new FDJournalParameterColumn(RefToPart, manager.GetString(RefToPart, culture), ColumnSortType.AsString, ((culture == null) 
                            ? null
                            : culture.Name), false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
            column.CustomAttributeSet("RowTypeName", "PART");
            columns.Add(column);
            // Returns the system columns followed by ten field columns in the same order as
            // initRow.
            return columns;
        }
    }
}
