using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;
using System.Runtime.CompilerServices;
using BELLERIA.BLL.Fields;
using System.Resources;
using BELLERIA.BLL.Objects.FDFilter.Resources;

namespace BELLERIA.BLL.Objects.FDFilter
{
	/// <summary>
	/// Константы схемы фильтрующего поля
	/// </summary>
	public static class FilterField_Constants
	{
		/// <summary>
		/// Название типа схемы фильтрующего поля
		/// </summary>
		public const string FilterField_TypeName = "FilterField"; //MLS_IGNORE

		#region Поле Последовательность
		/// <summary>
		/// Название (псевдоним) поля последовательности
		/// Number
		/// </summary>
		public const string Sequence = "Sequence"; //MLS_IGNORE

		/// <summary>
		/// Имя поля в запросах для построения фильтров
		/// </summary>
		public const string Sequence_Filter = "Sequence"; //MLS_IGNORE

		#endregion

		#region Поле Название поля
		/// <summary>
		/// Название (псевдоним) поля названия
		/// Name
		/// </summary>
		public const string Name = "Name"; //MLS_IGNORE

		/// <summary>
		/// Имя поля в запросах для построения фильтров
		/// </summary>
		public const string Name_Filter = "Name"; //MLS_IGNORE

		#endregion

		#region Поле Заголовок
		/// <summary>
		/// Caption
		/// </summary>
		public const string Caption = "Caption"; //MLS_IGNORE

		/// <summary>
		/// Caption
		/// </summary>
		public const string Caption_Filter = "Caption"; //MLS_IGNORE

		#endregion

		#region Поле Тип поля
		/// <summary>
		/// Название (псевдоним) поля типа
		/// FieldType
		/// </summary>
		public const string FieldType = "FieldType"; //MLS_IGNORE

		/// <summary>
		/// Имя поля в запросах для построения фильтров
		/// </summary>
		public const string FieldType_Filter = "FieldType_ID"; //MLS_IGNORE

		#endregion

		#region Поле Размер поля
		/// <summary>
		/// Название (псевдоним) поля размера поля
		/// FieldSize
		/// </summary>
		public const string FieldSize = "FieldSize"; //MLS_IGNORE

		/// <summary>
		/// Имя поля в запросах для построения фильтров
		/// </summary>
		public const string FieldSize_Filter = "FieldSize"; //MLS_IGNORE

		#endregion

		#region Поле Тип ссылки
		/// <summary>
		/// Название (псевдоним) поля типа ссылки
		/// RefType
		/// </summary>
		public const string RefType = "RefType"; //MLS_IGNORE

		/// <summary>
		/// Имя поля в запросах для построения фильтров
		/// </summary>
		public const string RefType_Filter = "RefType_ID"; //MLS_IGNORE

		#endregion

		#region Поле Тип строки ссылки
		/// <summary>
		/// Название (псевдоним) поля типа строки ссылки
		/// RefToType
		/// </summary>
		public const string RefToType = "RefToType"; //MLS_IGNORE

		/// <summary>
		/// Имя поля в запросах для построения фильтров
		/// </summary>
		public const string RefToType_Filter = "RefToType_ID"; //MLS_IGNORE

		#endregion

		#region Поле Часть строки ссылки
		/// <summary>
		/// Название (псевдоним) поля части меткодной строки
		/// RefToPart
		/// </summary>
		public const string RefToPart = "RefToPart"; //MLS_IGNORE

		/// <summary>
		/// Имя поля в запросах для построения фильтров
		/// </summary>
		public const string RefToPart_Filter = "RefToPart_ID"; //MLS_IGNORE

		#endregion

		#region Поле Интервальный стиль
		/// <summary>
		/// Название (псевдоним) поля интервального стиля
		/// TheIntervalStyle
		/// </summary>
		public const string TheIntervalStyle = "TheIntervalStyle"; //MLS_IGNORE

		/// <summary>
		/// Имя поля в запросах для построения фильтров
		/// </summary>
		public const string TheIntervalStyle_Filter = "TheIntervalStyle_ID"; //MLS_IGNORE

		#endregion

		#region Поле Множественный выбор
		/// <summary>
		/// Название (псевдоним) поля
		/// ValueArray
		/// </summary>
		public const string ValueArray = "ValueArray"; //MLS_IGNORE

		/// <summary>
		/// Имя поля в запросах для построения фильтров
		/// </summary>
		public const string ValueArray_Filter = "ValueArray_ID"; //MLS_IGNORE

		#endregion

		#region Списки стандартного вывода полей
		/// <summary>
		/// Название (псевдоним) поля StandardViewFields
		/// Списки стандартного вывода полей
		/// </summary>
		public const string StandardViewFields = "StandardViewFields"; //MLS_IGNORE

		/// <summary>
		/// Имя поля в запросах для построения фильтров
		/// </summary>
		public const string StandardViewFields_Filter = "StandardViewFields_ID"; //MLS_IGNORE

		#endregion

		/// <summary>
		/// Получает заголовок журнала
		/// </summary>
		/// <param name="Culture">Информация о региональных параметрах</param>
		/// <returns>Вернет заголовок журнала</returns>
		public static string FilterField_Caption(System.Globalization.CultureInfo Culture)
		{
			/*MLSTART*/
			ResourceManager rm = Resources.Document.ResourceManager;
			// The caption key is looked up in the shared Document resource set, not in the
			// view-column resources used below; GetString falls back to the neutral resources when
			// Culture is null.
			return rm.GetString("Caption", Culture);

			/*MLEND*/
		}

		/// <summary>
		/// Получет стандартных журнала документов схемы фильтрующего поля
		/// </summary>
		/// <param name="culture">Объект CultureInfo</param>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			// это стандартный вывод колонок журнала документов данного типа схемы документов
			IFDJournalParameterColumn col = null;
			// The system columns come first, so the schema columns below always follow them in
			// display order; the true argument differs from the group variant, which passes false
			// here.
			List<IFDJournalParameterColumn> viewColumns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			/*MLSTART*/
			ResourceManager rm = FilterField_DefView.ResourceManager;

			// Culture name is passed as null when no culture is given, so column captions and the
			// culture tag stay consistent with the resource fallback.
			col = new FDJournalParameterColumn(Sequence, rm.GetString("Sequence", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(FieldInt));
			viewColumns.Add(col);

			col = new FDJournalParameterColumn(Name, rm.GetString("Name", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
			viewColumns.Add(col);

			col = new FDJournalParameterColumn(Caption, rm.GetString("Caption", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldStringLocalized));
			viewColumns.Add(col);

			// A document-reference column needs both DocumentTypeName and RowTypeName attributes
			// set, otherwise the journal cannot resolve what the stored value points to.
			col = new FDJournalParameterColumn(FieldType, rm.GetString("FieldType", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(GalbeTec));
			col.CustomAttributeSet("DocumentTypeName", "FIELDTYPE");
			col.CustomAttributeSet("RowTypeName", "FIELDTYPE");
			viewColumns.Add(col);

			col = new FDJournalParameterColumn(FieldSize, rm.GetString("FieldSize", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(FieldInt));
			viewColumns.Add(col);

			// Enum columns store the value as a string and need EnumName to map it to a caption;
			// changing the enum name here breaks that mapping.
			col = new FDJournalParameterColumn(RefType, rm.GetString("RefType", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet("EnumName", "ReferenceType");
			viewColumns.Add(col);

			// RefToType and RefToPart share the same document type and differ only in RowTypeName,
			// which selects which row kind the reference resolves to.
			col = new FDJournalParameterColumn(RefToType, rm.GetString("RefToType", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			col.CustomAttributeSet("RowTypeName", "OBJECTTYPE");
			viewColumns.Add(col);

			col = new FDJournalParameterColumn(RefToPart, rm.GetString("RefToPart", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			col.CustomAttributeSet("RowTypeName", "PART");
			viewColumns.Add(col);

			// TheIntervalStyle and ValueArray are yes/no flags shown through the Boolean
			// enumerator rather than as plain booleans.
			col = new FDJournalParameterColumn(TheIntervalStyle, rm.GetString("TheIntervalStyle", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet("EnumName", "Boolean");
			viewColumns.Add(col);

			col = new FDJournalParameterColumn(ValueArray, rm.GetString("ValueArray", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet("EnumName", "Boolean");
			viewColumns.Add(col);

			// Unlike the other enum columns, this one maps through its own StandardViewFields
			// enumerator.
			col = new FDJournalParameterColumn(StandardViewFields, rm.GetString("StandardViewFields", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet("EnumName", "StandardViewFields");
			viewColumns.Add(col);

			/*MLEND*/
			return viewColumns;
		}
	}
}
