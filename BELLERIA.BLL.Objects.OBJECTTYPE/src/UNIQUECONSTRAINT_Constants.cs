using BELLERIA.BLL.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Globalization;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    /// <summary>
    /// Константы вида по умолчанию документа <see cref="UNIQUECONSTRAINT_DefView"/>
    /// </summary>
    public static partial class UNIQUECONSTRAINT_Constants
	{
		/// <summary>
		/// Наименование документа
		/// </summary>
		/// <param name="Culture">Culture</param>
		/// <returns>Наименование документа</returns>
		public static string UNIQUECONSTRAINT_Caption(System.Globalization.CultureInfo Culture)
		{
			// The caption comes from resources, resolved for the given culture with the usual
			// resource fallback.
			System.Resources.ResourceManager rm = Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}
	    
		/// <summary>
		/// Возвращает список стандартных колонок для "Показ всех записей" из вида по умолчанию
		/// </summary>
		/// <param name="culture">Культура, в которой возвращается результат - заголовки колонок</param>
		/// <returns>Список для построения первоначального списка колонок</returns>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{

			IFDJournalParameterColumn col = null;
			// The system columns come first; the record's own columns are appended after them in
			// field order.
			var ret = RowViewHelper.DefaultSystemRowViewColumns(culture);
			System.Resources.ResourceManager rm = Resources.UNIQUECONSTRAINT_DefView.ResourceManager;

			col = new FDJournalParameterColumn(Name, rm.GetString(Name, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			ret.Add(col);

			// PerParent is shown through the Boolean enumerator, which is named in the EnumName
			// attribute; its column type is String.
			col = new FDJournalParameterColumn(PerParent, rm.GetString(PerParent, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			col.CustomAttributeSet("EnumName", "Boolean");
			ret.Add(col);

			col = new FDJournalParameterColumn(TheComment, rm.GetString(TheComment, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			ret.Add(col);

			return ret;
		}
	}
	
}
