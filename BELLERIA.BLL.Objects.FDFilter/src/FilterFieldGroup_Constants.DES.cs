using System;
using System.Data;
using System.Collections.Generic;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using System.Resources;
using BELLERIA.BLL.Objects.FDFilter.Resources;

namespace BELLERIA.BLL.Objects.FDFilter
{
	/// <summary>
	/// Константы схемы группы полей фильтра
	/// </summary>
	public static class FilterFieldGroup_Constants
	{
		/// <summary>
		/// Название типа схемы группы полей фильтра
		/// </summary>
		public const string FilterFieldGroup_TypeName = "FilterFieldGroup"; //MLS_IGNORE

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

		#region Поле Название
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

		#region Поле Можно игнорировать
		/// <summary>
		/// Название (псевдоним) поля AllowIgnore
		/// AllowIgnore
		/// </summary>
		public const string AllowIgnore = "AllowIgnore"; //MLS_IGNORE

		/// <summary>
		/// Имя поля в запросах для построения фильтров
		/// </summary>
		public const string AllowIgnore_Filter = "AllowIgnore_ID"; //MLS_IGNORE

		#endregion

		/// <summary>
		/// Получает заголовок журнала
		/// </summary>
		/// <param name="Culture">Информация о региональных параметрах</param>
		/// <returns>Вернет заголовок журнала</returns>
		public static string FilterFieldGroup_Caption(System.Globalization.CultureInfo Culture)
		{
			/*MLSTART*/
			ResourceManager rm = Resources.Document.ResourceManager;
			// Looks up the caption in the shared Document resources, not in the view-column
			// resources below.
			return rm.GetString("Caption", Culture);

			/*MLEND*/
		}

		/// <summary>
		/// Получет стандартных журнала документов схемы группы полей фильтра
		/// </summary>
		/// <param name="culture">Объект CultureInfo</param>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			// это стандартный вывод колонок журнала документов данного типа схемы документов
			IFDJournalParameterColumn col = null;
			// Unlike the filter field variant, the second argument is false here, so the system
			// columns returned differ between the two row types.
			List<IFDJournalParameterColumn> viewColumns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			/*MLSTART*/
			ResourceManager rm = FilterFieldGroup_DefView.ResourceManager;

			// Sequence sorts descending and the text columns ascending; the column order here is
			// the default display order.
			col = new FDJournalParameterColumn(Sequence, rm.GetString("Sequence", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(FieldInt));
			viewColumns.Add(col);

			col = new FDJournalParameterColumn(Name, rm.GetString("Name", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
			viewColumns.Add(col);

			col = new FDJournalParameterColumn(Caption, rm.GetString("Caption", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldStringLocalized));
			viewColumns.Add(col);

			// AllowIgnore is shown as text through the Boolean enumerator, matching the int the
			// row stores.
			col = new FDJournalParameterColumn(AllowIgnore, rm.GetString("AllowIgnore", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet("EnumName", "Boolean");
			viewColumns.Add(col);

			/*MLEND*/
			return viewColumns;
		}
	}
}
