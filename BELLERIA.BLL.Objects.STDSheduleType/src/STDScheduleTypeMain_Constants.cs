/*
 * Builds the journal column lists for STDScheduleTypeMain rows. Both list methods start from
 * RowViewHelper's default system columns and append one string-sorted column per field, in the
 * order name, code, note. Column labels come from a resource set looked up by field name for the
 * given culture: one resource set for the default view and another for viewSTDScheduleTypeMain.
 * The name constants mirror the F_N_ field names on the row.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BELLERIA.BLL.Objects.STDSheduleType.Resources;
using BELLERIA.BLL.Fields;
using System.Resources;


namespace BELLERIA.BLL.Objects.STDSheduleType
{
    public static class STDScheduleTypeMain_Constants
    {
    
	public const string STDScheduleTypeMain_TypeName = "STDScheduleTypeMain";
	/// <summary>
	/// Reads the "Caption" key from the Document resource set, the same lookup
	/// Document_Constants.Caption performs.
	/// </summary>
	public static string STDScheduleTypeMain_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager resource_manager = BELLERIA.BLL.Objects.STDSheduleType.Resources.Document.ResourceManager;
			return resource_manager.GetString("Caption", Culture);
        }
    
        /// <summary>
        /// Each filter name equals its field name.
        /// </summary>
        public const string ScheduleTypeName = "ScheduleTypeName";
        public const string ScheduleTypeName_Filter = "ScheduleTypeName";
        public const string ScheduleTypeCode = "ScheduleTypeCode";
        public const string ScheduleTypeCode_Filter = "ScheduleTypeCode";
        public const string ScheduleTypeNote = "ScheduleTypeNote";
        public const string ScheduleTypeNote_Filter = "ScheduleTypeNote";
	/// <summary>
	/// The result always begins with the system columns, followed by the three field columns. The
	/// culture's Name is passed to every column.
	/// </summary>
	public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
	{
		BELLERIA.BLL.IFDJournalParameterColumn column = null;
		List<BELLERIA.BLL.IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture);

    	
    	
		ResourceManager rm = BELLERIA.BLL.Objects.STDSheduleType.Resources.STDScheduleTypeMain_DefView.ResourceManager;
    	
    	

		Type type;
		
		



            // The CLR type is the field class of the field's code name ("String" or "Memo"). These
            // must stay in step with the CodeName values set in initRow.
            type = typeof(BELLERIA.BLL.Fields.FieldString);
			// ResourceManager.GetString returns null for a key missing in every fallback culture,
			// so the column would then carry a null label.
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("ScheduleTypeName", rm.GetString("ScheduleTypeName", culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, type);
			columns.Add(column);
            type = typeof(BELLERIA.BLL.Fields.FieldString);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("ScheduleTypeCode", rm.GetString("ScheduleTypeCode", culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, type);
			columns.Add(column);
            type = typeof(BELLERIA.BLL.Fields.FieldMemo);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("ScheduleTypeNote", rm.GetString("ScheduleTypeNote", culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, type);
			columns.Add(column);


        return columns;
        }
    	
    	
    	
        /// <summary>
        /// Identical in shape to GetDefaultViewColumns but takes its labels from the
        /// viewSTDScheduleTypeMain resource set. Document.GetViewColumns maps that view name here.
        /// </summary>
        public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetViewColumns_viewSTDScheduleTypeMain(System.Globalization.CultureInfo culture)
	{
		BELLERIA.BLL.IFDJournalParameterColumn column = null;
		List<BELLERIA.BLL.IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture);
		ResourceManager rm = BELLERIA.BLL.Objects.STDSheduleType.Resources.viewSTDScheduleTypeMain.ResourceManager;
    	
    	
		Type type;
		
            type = typeof(BELLERIA.BLL.Fields.FieldString);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("ScheduleTypeName", rm.GetString("ScheduleTypeName", culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, type);
			columns.Add(column);
            type = typeof(BELLERIA.BLL.Fields.FieldString);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("ScheduleTypeCode", rm.GetString("ScheduleTypeCode", culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, type);
			columns.Add(column);
            type = typeof(BELLERIA.BLL.Fields.FieldMemo);
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn("ScheduleTypeNote", rm.GetString("ScheduleTypeNote", culture), ColumnSortType.AsString, culture.Name, false, true, DbType.String, type);
			columns.Add(column);

        return columns;
        }
    }
}
