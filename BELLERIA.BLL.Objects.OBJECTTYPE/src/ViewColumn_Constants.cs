using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Статический класс "ViewColumn"
	/// </summary>
	public static class ViewColumn_Constants
	{
		/// <summary>
		/// Имя типа строки документа "OBJECTTYPE"
		/// </summary>
		public const string ViewColumn_TypeName = "ViewColumn";
				
		/// <summary>
		/// Имя поля "sequence".
		/// </summary>
		public const string sequence = "sequence";

		/// <summary>
		/// Имя поля "sequence" для использования в запросах.
		/// </summary>
		public const string sequence_Filter = "sequence";
		/// <summary>
		/// Название на языке документа;Document language name
		/// </summary>
		public const string Name = "Name";

		/// <summary>
		/// Имя поля "Name" для использования в запросах.
		/// </summary>
		public const string Name_Filter = "Name";
		/// <summary>
		/// Псевдоним
		/// </summary>
		public const string the_Alias = "the_Alias";

		/// <summary>
		/// Имя поля "the_Alias" для использования в запросах.
		/// </summary>
		public const string the_Alias_Filter = "the_Alias";
		/// <summary>
		/// Соединение
		/// </summary>
		public const string FromPart = "FromPart";

		/// <summary>
		/// Имя поля "FromPart" для использования в запросах.
		/// </summary>
		public const string FromPart_Filter = "FromPart_ID";
		/// <summary>
		/// Поле
		/// </summary>
		public const string Field = "Field";

		/// <summary>
		/// Имя поля "Field" для использования в запросах.
		/// </summary>
		public const string Field_Filter = "Field_ID";
		/// <summary>
		/// Аггрегация
		/// </summary>
		public const string Aggregation = "Aggregation";

		/// <summary>
		/// Имя поля "Aggregation" для использования в запросах.
		/// </summary>
		public const string Aggregation_Filter = "Aggregation_ID";
		/// <summary>
		/// Формула
		/// </summary>
		public const string Expression = "Expression";

		/// <summary>
		/// Имя поля "Expression" для использования в запросах.
		/// </summary>
		public const string Expression_Filter = "Expression";
		/// <summary>
		/// В комбо
		/// </summary>
		public const string ForCombo = "ForCombo";

		/// <summary>
		/// Имя поля "ForCombo" для использования в запросах.
		/// </summary>
		public const string ForCombo_Filter = "ForCombo_ID";

		
		/// <summary>
		/// Описание псевдонима таблицы строки "Колонка".
		/// </summary>
		/// <param name="Culture">Лингвокультурная среда.</param>
		public static string ViewColumn_Caption(CultureInfo Culture)
		{
			// The table caption comes from the "Caption" key of the shared Document resources, not
			// from ViewColumn_DefView.
			System.Resources.ResourceManager resources = Resources.Document.ResourceManager;
			return resources.GetString("Caption", Culture);
		}
				
		/// <summary>
		/// Описание полей представления строки "Колонка".
		/// </summary>
		/// <param name="culture">Лингвокультурная среда.</param>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn FD_ColumnInfo = null;			
			// The system columns come first; the row's own columns are appended after them in
			// field order.
			List<IFDJournalParameterColumn> systemColumns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			System.Resources.ResourceManager resources = Resources.ViewColumn_DefView.ResourceManager;
			// The column is declared Int64 although the field holds an int; culture may be null,
			// in which case no culture name is passed.
			FD_ColumnInfo = new FDJournalParameterColumn(sequence, resources.GetString("sequence",culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(FieldInt));
			systemColumns.Add(FD_ColumnInfo);
			FD_ColumnInfo = new FDJournalParameterColumn(Name, resources.GetString("Name",culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldStringLocalized));
			systemColumns.Add(FD_ColumnInfo);
			FD_ColumnInfo = new FDJournalParameterColumn(the_Alias, resources.GetString("the_Alias",culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
			systemColumns.Add(FD_ColumnInfo);

			// Reference and enum columns are described as strings and carry custom attributes
			// naming the target row type or enum, which must match the values used in
			// ViewColumn.initRow.
			FD_ColumnInfo = new FDJournalParameterColumn(FromPart, resources.GetString(FromPart,culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldRow));
			FD_ColumnInfo.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			FD_ColumnInfo.CustomAttributeSet("RowTypeName", "PART");
			systemColumns.Add(FD_ColumnInfo);
			FD_ColumnInfo = new FDJournalParameterColumn(Field, resources.GetString(Field,culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldRow));
			FD_ColumnInfo.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			FD_ColumnInfo.CustomAttributeSet("RowTypeName", "FIELD");
			systemColumns.Add(FD_ColumnInfo);
			FD_ColumnInfo = new FDJournalParameterColumn(Aggregation, resources.GetString(Aggregation,culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
			FD_ColumnInfo.CustomAttributeSet("EnumName", "AggregationType");
			systemColumns.Add(FD_ColumnInfo);
			FD_ColumnInfo = new FDJournalParameterColumn(Expression, resources.GetString("Expression",culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldMemo));
			systemColumns.Add(FD_ColumnInfo);
			FD_ColumnInfo = new FDJournalParameterColumn(ForCombo, resources.GetString(ForCombo,culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
			FD_ColumnInfo.CustomAttributeSet("EnumName", "Boolean");
			systemColumns.Add(FD_ColumnInfo);
			return systemColumns;
		}
	}
}
