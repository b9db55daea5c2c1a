/*
 * Supplies the row type name and field-name strings, and builds localized captions and default
 * journal view columns from resource managers. GetDefaultViewColumns starts from the system
 * columns and appends Caption, then Code.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;


using BELLERIA;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDTypeList
{
	public static class TypeMethods_Constants
	{

		public const string TypeMethods_TypeName = "TypeMethods";


		/// <summary>
		/// Each field name doubles as its filter name and as the resource key looked up in
		/// GetDefaultViewColumns.
		/// </summary>
		public const string Caption = "Caption";
		public const string Caption_Filter = "Caption";

		public const string Code = "Code";
		public const string Code_Filter = "Code";

		/// <summary>
		/// Reads from the document resource set, not the per-view one; a null Culture falls back to
		/// the current UI culture.
		/// </summary>
		public static string TypeMethods_Caption(CultureInfo Culture) 
		{
			ResourceManager rm = Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture); 
		}
		
		/// <summary>
		/// Возвращает колонки просмотра документа по умолчанию на всех языках
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			// Appended columns follow these system columns, so the order is system columns,
			// Caption, Code.
			List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			ResourceManager rm = Resources.TypeMethods_DefView.ResourceManager;
			// Column language is culture.Name, or null when no culture is given; both columns sort as
			// strings.
			column = new FDJournalParameterColumn(Caption, rm.GetString(Caption, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldStringLocalized));
			columns.Add(column);
			// Unlike Caption, Code is declared with the plain FieldString type.
			column = new FDJournalParameterColumn(Code, rm.GetString(Code, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
			columns.Add(column);
			return columns;
		}
	}
}
