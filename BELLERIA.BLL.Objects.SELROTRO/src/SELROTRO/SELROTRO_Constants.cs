/*
 * Collects the SELROTRO type name, its field and filter names, a localized caption and the default
 * journal columns in one static class. GetDefaultViewColumns starts from the system columns
 * supplied by RowViewHelper and appends one column per row field in a fixed order. Each column
 * takes its caption from the SELROTRO resource manager for the given culture.
 */
using System;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace BELLERIA.BLL.Objects.SELROTRO
{
	/// <summary>
	/// Константы типа SELROTRO
	/// </summary>
	public static class SELROTRO_Constants
	{
		#region Частные константы
		public const string SELROTRO_TypeName="SELROTRO";
		#endregion
		#region Константы наименований полей

		/// <summary>
		/// Field names equal the row's F_N_ constants; each filter name is the same as its field
		/// name except IsSummary, which filters on IsSummary_ID.
		/// </summary>
		public const string Sequence="Sequence";
		public const string Sequence_Filter="Sequence";
		public const string Name="Name";
		public const string Name_Filter="Name";
		public const string TheNote="TheNote";
		public const string TheNote_Filter="TheNote";
		public const string LowValue="LowValue";
		public const string LowValue_Filter="LowValue";
		public const string HighValue="HighValue";
		public const string HighValue_Filter="HighValue";
		public const string IsSummary="IsSummary";
		public const string IsSummary_Filter="IsSummary_ID";
		#endregion
		#region Методы получения адаптированных имен и вариантов значений
		#region Методы получения наименований документа
		public static string SELROTRO_Caption(System.Globalization.CultureInfo Culture)
		{
			ResourceManager DocRes = BELLERIA.BLL.Objects.SELROTRO.Resources.Document.ResourceManager;
			// Reads the Caption resource; a null culture makes ResourceManager use the current UI
			// culture.
			return DocRes.GetString("Caption", Culture);
		}
		#endregion
		#endregion

		#region Метод формирования настроек представления документа по умолчанию
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            // The column list begins with the system columns, and the field columns below are
            // appended after them.
            List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture,false,false); 
			ResourceManager DocRes = BELLERIA.BLL.Objects.SELROTRO.Resources.SELROTRO.ResourceManager;
			// Sequence and the low and high bounds sort as numbers.
			column = new FDJournalParameterColumn("Sequence"
					, DocRes.GetString("Sequence", culture)
					, ColumnSortType.AsNumeric
					, culture != null ? culture.Name : null
					, false
					, true
					, DbType.Int64,typeof(FieldInt));
			// Each column stores the culture's name, or null when no culture is given, together
			// with its DbType and field class.
			result.Add(column);
			column = new FDJournalParameterColumn("Name"
					, DocRes.GetString("Name", culture)
					, ColumnSortType.AsString
					, culture != null ? culture.Name : null
					, false
					, true
					, DbType.String,typeof(FieldString));
			result.Add(column);
			column = new FDJournalParameterColumn("TheNote"
					, DocRes.GetString("TheNote", culture)
					, ColumnSortType.AsString
					, culture != null ? culture.Name : null
					, false
					, true
					, DbType.String,typeof(FieldMemo));
			// TheNote is a memo field but is typed as DbType.String and sorts as text, like Name.
			result.Add(column);
			column = new FDJournalParameterColumn("LowValue"
					, DocRes.GetString("LowValue", culture)
					, ColumnSortType.AsNumeric
					, culture != null ? culture.Name : null
					, false
					, true
					, DbType.Decimal,typeof(FieldDecimal));
			result.Add(column);
			column = new FDJournalParameterColumn("HighValue"
					, DocRes.GetString("HighValue", culture)
					, ColumnSortType.AsNumeric
					, culture != null ? culture.Name : null
					, false
					, true
					, DbType.Decimal,typeof(FieldDecimal));
			result.Add(column);
			// IsSummary sorts as text and is typed as String; the EnumName attribute below names
			// Boolean, the same enumeration the row's FieldEnum table is built from.
			column = new FDJournalParameterColumn(IsSummary
					, DocRes.GetString(IsSummary, culture)
					, ColumnSortType.AsString
					, culture != null ? culture.Name : null
					, false
					, true
					, DbType.String,typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			result.Add(column);
			// The list holds the system columns first, then the six field columns in the order
			// they were added.
			return result;
		}
		#endregion
	}
}
