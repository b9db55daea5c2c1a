/*
 * Supplies the PRIVONEX_REF type name, fourteen field names each paired with a filter name, a
 * culture-specific caption and the default journal columns. GetDefaultViewColumns takes the system
 * columns from RowViewHelper and appends one column per field in a fixed order. It chooses sort
 * type, database type and field class by the kind of field: reference fields link to PRIVONEX
 * documents, yes-no fields are enums named Boolean, and date fields sort as dates. Column headers
 * come from the PRIVONEX_REF resources, while the type caption comes from the Document resources.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Resources;
using System.Data;
using System.Data.Common;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
	/// <summary>
	/// Field and filter names for PRIVONEX_REF records; most filter names add "_ID", while date
	/// fields reuse their own name as the filter name.
	/// </summary>
	public static class PRIVONEX_REF_Constants
	{
		/// <summary>
		/// The type name stands apart from the field and filter pairs that follow.
		/// </summary>
		public const string PRIVONEX_REF_TypeName = @"PRIVONEX_REF";
		/// <summary>
		/// Reference and yes-no fields add the _ID suffix for filters. For example, StatReportRef
		/// filters on StatReportRef_ID, while the date fields ActiveFrom, ActiveTo, ApplaiedAt and
		/// CopyStatReportDate filter on their own names.
		/// </summary>
		public const string StatReportRef = @"StatReportRef";
		public const string StatReportRef_Filter = @"StatReportRef_ID";
		public const string IsHavePrev = @"IsHavePrev";
		public const string IsHavePrev_Filter = @"IsHavePrev_ID";
		public const string ActiveFrom = @"ActiveFrom";
		public const string ActiveFrom_Filter = @"ActiveFrom";
		public const string ActiveTo = @"ActiveTo";
		public const string ActiveTo_Filter = @"ActiveTo";
		public const string IsChangesApplied = @"IsChangesApplied";
		public const string IsChangesApplied_Filter = @"IsChangesApplied_ID";
		/// <summary>
		/// Spelled ApplaiedAt in both the field and the filter name. The column builder repeats the
		/// same literal, so a rename must change all three.
		/// </summary>
		public const string ApplaiedAt = @"ApplaiedAt";
		public const string ApplaiedAt_Filter = @"ApplaiedAt";
		public const string IsHaveToChange = @"IsHaveToChange";
		public const string IsHaveToChange_Filter = @"IsHaveToChange_ID";
		public const string IsFormulaDepends = @"IsFormulaDepends";
		public const string IsFormulaDepends_Filter = @"IsFormulaDepends_ID";
		public const string IsControleDepends = @"IsControleDepends";
		public const string IsControleDepends_Filter = @"IsControleDepends_ID";
		public const string IsMethodicDepends = @"IsMethodicDepends";
		public const string IsMethodicDepends_Filter = @"IsMethodicDepends_ID";
		public const string IsCopyPrepared = @"IsCopyPrepared";
		public const string IsCopyPrepared_Filter = @"IsCopyPrepared_ID";
		public const string NewStatReportRef = @"NewStatReportRef";
		public const string NewStatReportRef_Filter = @"NewStatReportRef_ID";
		public const string CopyStatReportDate = @"CopyStatReportDate";
		public const string CopyStatReportDate_Filter = @"CopyStatReportDate";
		public const string IsForceCreateCopy = @"IsForceCreateCopy";
		public const string IsForceCreateCopy_Filter = @"IsForceCreateCopy_ID";
		/// <summary>
		/// The caption is read from the Document resource set under the key "Caption", not from the
		/// PRIVONEX_REF resources.
		/// </summary>
		public static string PRIVONEX_REF_Caption(CultureInfo Culture)
		{
			// A null culture makes ResourceManager use the current UI culture, and a missing
			// Caption key yields null.
			ResourceManager resApp = Resources.Document.ResourceManager;
			
			return resApp.GetString(@"Caption", Culture);
		}
		
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn col;
			// The system columns come first, so the field columns appended below always follow
			// them in the returned list.
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			// Column headers use a different resource set from the type caption above; with a null
			// culture, culture?.Name passes null and GetString falls back to the current UI
			// culture.
			ResourceManager resApp = Resources.PRIVONEX_REF.ResourceManager;
			
			// Each header text is looked up by the field name in the PRIVONEX_REF resources, so
			// adding a field needs a resource entry with the same key.
			col = new FDJournalParameterColumn
			(StatReportRef, resApp.GetString(StatReportRef, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(GalbeTec));
			// Reference columns point at PRIVONEX documents, so both links, this one and the new
			// report reference, stay inside the same document type.
			col.CustomAttributeSet(@"DocumentTypeName", @"PRIVONEX");
			result.Add(col);
			// Yes-no fields are stored and sorted as strings with FieldEnum and the Boolean enum
			// name. The same pattern repeats for each Is field below.
			col = new FDJournalParameterColumn
			(IsHavePrev, resApp.GetString(IsHavePrev, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet(@"EnumName", @"Boolean");
			result.Add(col);
			// Date columns use string literals equal to the constants rather than the constants
			// themselves. They sort as dates and map to DbType.DateTime.
			col = new FDJournalParameterColumn
			(@"ActiveFrom", resApp.GetString(@"ActiveFrom", culture), ColumnSortType.AsDate, culture?.Name, false, true, DbType.DateTime, typeof(FieldDate));
			result.Add(col);
			col = new FDJournalParameterColumn
			(@"ActiveTo", resApp.GetString(@"ActiveTo", culture), ColumnSortType.AsDate, culture?.Name, false, true, DbType.DateTime, typeof(FieldDate));
			result.Add(col);
			col = new FDJournalParameterColumn
			(IsChangesApplied, resApp.GetString(IsChangesApplied, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet(@"EnumName", @"Boolean");
			result.Add(col);
			// ApplaiedAt is the only column typed FieldDateTime; the other date columns use
			// FieldDate.
			col = new FDJournalParameterColumn
			(@"ApplaiedAt", resApp.GetString(@"ApplaiedAt", culture), ColumnSortType.AsDate, culture?.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
			result.Add(col);
			col = new FDJournalParameterColumn
			(IsHaveToChange, resApp.GetString(IsHaveToChange, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet(@"EnumName", @"Boolean");
			result.Add(col);
			col = new FDJournalParameterColumn
			(IsFormulaDepends, resApp.GetString(IsFormulaDepends, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet(@"EnumName", @"Boolean");
			result.Add(col);
			col = new FDJournalParameterColumn
			(IsControleDepends, resApp.GetString(IsControleDepends, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet(@"EnumName", @"Boolean");
			result.Add(col);
			col = new FDJournalParameterColumn
			(IsMethodicDepends, resApp.GetString(IsMethodicDepends, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet(@"EnumName", @"Boolean");
			result.Add(col);
			col = new FDJournalParameterColumn
			(IsCopyPrepared, resApp.GetString(IsCopyPrepared, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet(@"EnumName", @"Boolean");
			result.Add(col);
			// The second reference column is built like StatReportRef, with GalbeTec and the
			// PRIVONEX document type.
			col = new FDJournalParameterColumn
			(NewStatReportRef, resApp.GetString(NewStatReportRef, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(GalbeTec));
			col.CustomAttributeSet(@"DocumentTypeName", @"PRIVONEX");
			result.Add(col);
			col = new FDJournalParameterColumn
			(@"CopyStatReportDate", resApp.GetString(@"CopyStatReportDate", culture), ColumnSortType.AsDate, culture?.Name, false, true, DbType.DateTime, typeof(FieldDate));
			result.Add(col);
			col = new FDJournalParameterColumn
			(IsForceCreateCopy, resApp.GetString(IsForceCreateCopy, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet(@"EnumName", @"Boolean");
			result.Add(col);
			// The list object from RowViewHelper is returned with fourteen field columns added in
			// declaration order.
			return result;
		}
	}
}
