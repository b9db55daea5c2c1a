using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.RALDEVIK 
{
    	/// <summary>
    	/// Field-name constants here duplicate the F_N_ names on the row class and must stay equal
    	/// to them.
    	/// </summary>
    	public static class RALDEVIK_COLORS_Constants
	{
		#region Типы строк

		/// <summary>
		/// Тип с кодом
		/// </summary>
		public const string RALDEVIK_COLORS_TypeName = "RALDEVIK_COLORS";
		#endregion

		#region Константы полей
		/// <summary>
		/// Код раздела
		/// </summary>
		public const string PieceCode = "PieceCode";
		/// <summary>
		/// Код раздела
		/// </summary>
		public const string PieceCode_Filter = "PieceCode";
		/// <summary>
		/// Код таблицы
		/// </summary>
		public const string TableCode = "TableCode";
		/// <summary>
		/// Код таблицы
		/// </summary>
		public const string TableCode_Filter = "TableCode";
		/// <summary>
		/// Код заголовка строки или колонки
		/// </summary>
		public const string HeaderCode = "HeaderCode";
		/// <summary>
		/// Код заголовка строки или колонки
		/// </summary>
		public const string HeaderCode_Filter = "HeaderCode";
		/// <summary>
		/// Код строки
		/// </summary>
		public const string RowCode = "RowCode";
		/// <summary>
		/// Код строки
		/// </summary>
		public const string RowCode_Filter = "RowCode";
		/// <summary>
		/// Код цвета строки ("#" + 6 hex-цифр)
		/// </summary>
		public const string ColorCode = "ColorCode";
		/// <summary>
		/// Код цвета строки ("#" + 6 hex-цифр)
		/// </summary>
		public const string ColorCode_Filter = "ColorCode";
		#endregion
		#region Заголовки строк
		/// <summary>
		/// Заголовок для строк (Подсветка цветом)
		/// </summary>
		public static string RALDEVIK_COLORS_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_COLORS.ResourceManager;
			// The caption comes from the RALDEVIK_COLORS resources; a null culture falls back
			// to the current UI culture.
			return resourceManager.GetString("Caption", Culture);
		}

				#endregion

		#region Журнал

			/// <summary>
		/// Вернуть описание столбцов по умолчанию в журнале
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn viewColumn = null;
						// The system columns come first, and the five code columns are added after
						// them in field order.
						List<IFDJournalParameterColumn> viewCols = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			
			System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_COLORS.ResourceManager;
			
			//Код раздела
			viewColumn = new FDJournalParameterColumn("PieceCode", 
				resourceManager.GetString("PieceCode", culture)
				, ColumnSortType.AsString, (culture != null)?culture.Name:null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			viewCols.Add(viewColumn);
			//Код таблицы
			viewColumn = new FDJournalParameterColumn("TableCode", 
				resourceManager.GetString("TableCode", culture)
				, ColumnSortType.AsString, (culture != null)?culture.Name:null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			viewCols.Add(viewColumn);
			//Код заголовка строки или колонки
			viewColumn = new FDJournalParameterColumn("HeaderCode", 
				resourceManager.GetString("HeaderCode", culture)
				, ColumnSortType.AsString, (culture != null)?culture.Name:null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			viewCols.Add(viewColumn);
			//Код строки
			viewColumn = new FDJournalParameterColumn("RowCode", 
				resourceManager.GetString("RowCode", culture)
				, ColumnSortType.AsString, (culture != null)?culture.Name:null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			viewCols.Add(viewColumn);
			//Код цвета строки ("#" + 6 hex-цифр)
			viewColumn = new FDJournalParameterColumn("ColorCode", 
				resourceManager.GetString("ColorCode", culture)
				, ColumnSortType.AsString, (culture != null)?culture.Name:null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			viewCols.Add(viewColumn);
			
				
			// A new list is returned on each call, so callers may change it freely.
			return viewCols;
		}
		#endregion
	}
}
