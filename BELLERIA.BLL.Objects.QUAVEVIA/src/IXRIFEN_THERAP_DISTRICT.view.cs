/*
 * Supplies string names for the fields of IXRIFEN_THERAP_DISTRICT rows and their filter keys, a
 * localized caption, and the default column set for showing these rows in a journal. The field
 * names match the row class's F_N_ constants. GetDefaultViewColumns starts from the system columns
 * returned by RowViewHelper. It then appends one column per field in a fixed order, labelling each
 * with the resource string keyed by the field name. Reference columns carry the names of the row
 * type they point to, and the enum column carries its enum name.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using System.Resources;
using System.Globalization;

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
	public static class IXRIFEN_THERAP_DISTRICT_Constants
	{
		// внутреннее имя строки в системе
		public const string IXRIFEN_THERAP_DISTRICT_TypeName = "IXRIFEN_THERAP_DISTRICT";
		
		public const string ThDRAROLIO = "ThDRAROLIO";
		/// <summary>
		/// Reference and enum fields filter under the field name plus an _ID suffix. FIO, PCount
		/// and Code filter under their own name.
		/// </summary>
		public const string ThDRAROLIO_Filter = "ThDRAROLIO_ID";
		
		public const string THType = "THType";
		public const string THType_Filter = "THType_ID";
		
		public const string FIO = "FIO";
		public const string FIO_Filter = "FIO";
		
		public const string PCount = "PCount";
		public const string PCount_Filter = "PCount";
		
		public const string District = "District";
		public const string District_Filter = "District_ID";
		
		public const string IsActive = "IsActive";
		public const string IsActive_Filter = "IsActive_ID";
		
		public const string Code = "Code";
		public const string Code_Filter = "Code";
		
		public static string IXRIFEN_THERAP_DISTRICT_Caption(System.Globalization.CultureInfo Culture)
		{
			// The caption is read from the document-level resources, not from the row's own
			// resource set used for column labels; ResourceManager.GetString returns null if the
			// Caption key is absent.
			ResourceManager resourceManager = BELLERIA.BLL.Objects.QUAVEVIA.Resources.Document.ResourceManager;
			return resourceManager.GetString("Caption", Culture);
		}
		
		// колонки для отображения в документе по умолчанию (версия хранения 0)
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn parametr = null;
			// A null culture passes null as the column culture name, and resource lookups then use
			// the current UI culture.
			List<IFDJournalParameterColumn> result = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			
			ResourceManager resourceManager = BELLERIA.BLL.Objects.QUAVEVIA.Resources.IXRIFEN_THERAP_DISTRICT.ResourceManager;
			
			parametr = new BELLERIA.BLL.Common.FDJournalParameterColumn(ThDRAROLIO, resourceManager.GetString(ThDRAROLIO, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			// DocumentTypeName here is QUAVEVIA and the row type is QUAVEVIA_DEPARTMENTS, the same
			// pair the ThDRAROLIO field is built with. The other reference columns use one name
			// for both.
			parametr.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
			parametr.CustomAttributeSet("RowTypeName", "QUAVEVIA_DEPARTMENTS");
			result.Add(parametr);
			parametr = new BELLERIA.BLL.Common.FDJournalParameterColumn(THType, resourceManager.GetString(THType, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			parametr.CustomAttributeSet("DocumentTypeName", "IXRIFEN_THERAPY_TYPE");
			parametr.CustomAttributeSet("RowTypeName", "IXRIFEN_THERAPY_TYPE");
			result.Add(parametr);
			parametr = new BELLERIA.BLL.Common.FDJournalParameterColumn(FIO, resourceManager.GetString(FIO, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			result.Add(parametr);
			// Attached population sorts as a number and is typed Int64 although the field is an int.
			parametr = new BELLERIA.BLL.Common.FDJournalParameterColumn(PCount, resourceManager.GetString(PCount, culture), ColumnSortType.AsNumeric, culture?.Name, false, true, System.Data.DbType.Int64, typeof(FieldInt));
			result.Add(parametr);
			parametr = new BELLERIA.BLL.Common.FDJournalParameterColumn(District, resourceManager.GetString(District, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			parametr.CustomAttributeSet("DocumentTypeName", "IXRIFEN_DISTRICT_DICT");
			parametr.CustomAttributeSet("RowTypeName", "IXRIFEN_DISTRICT_DICT");
			result.Add(parametr);
			parametr = new BELLERIA.BLL.Common.FDJournalParameterColumn(IsActive, resourceManager.GetString(IsActive, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldEnum));
			// The same enumerator name the IsActive field loads its value table from.
			parametr.CustomAttributeSet("EnumName", "Boolean");
			result.Add(parametr);
			parametr = new BELLERIA.BLL.Common.FDJournalParameterColumn(Code, resourceManager.GetString(Code, culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			result.Add(parametr);
			// Order is the system columns first, then the seven field columns in declaration
			// order.
			return result;
		}
	}
}
