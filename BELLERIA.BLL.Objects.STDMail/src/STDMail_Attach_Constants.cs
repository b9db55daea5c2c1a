using System;
using System.Collections.Generic;
using System.Data;
using System.Resources;
using System.Globalization;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

using BELLERIA.Common;
using BELLERIA.Constants;


namespace BELLERIA.BLL.Objects.STDMail
{
	/// <summary>
	/// Содержит константы для доступа к колонкам таблицы
	/// </summary>
	public static class STDMail_Attach_Constants
	{
		#region Атрибуты

		/// <summary>
		/// Идентификатор типа строки
		/// </summary>
		public const string STDMail_Attach_TypeName = "STDMail_Attach";

		/// <summary>
		/// Имя колонки (Имя в коде)
		/// </summary>
		public const string TheName = "TheName";
	
		/// <summary>
		/// Имя колонки фильтра (Имя в коде)
		/// </summary>
		public const string TheName_Filter = "TheName";
	
		/// <summary>
		/// Имя колонки (Имя в коде)
		/// </summary>
		public const string TheFile = "TheFile";
	
		/// <summary>
		/// Имя колонки фильтра (Имя в коде)
		/// </summary>
		public const string TheFile_Filter = "TheFile";
		#endregion

		#region Методы

		/// <summary>
		/// Название части
		/// </summary>
		/// <param name="Culture">Текущая культура интерфейса</param>
		/// <returns></returns>
		public static string STDMail_Attach_Caption(CultureInfo Culture)
		{
			// The same "Caption" key in the Document resources is read here and in
			// Document_Constants.Caption, so this part caption equals the document caption.
			ResourceManager RM = BELLERIA.BLL.Objects.STDMail.Resources.Document.ResourceManager;
			return RM.GetString("Caption", Culture);
		}

		/// <summary>
		/// Получить коллекцию колонок для строки журнала по умолчанию
		/// </summary>
		/// <param name="culture">Текущая культура</param>
		/// <returns></returns>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn FDJournalParameterColumn = null;
			// System columns come first; the TheName and TheFile columns are appended after them
			// in this order, which sets their position in the list view.
			List<IFDJournalParameterColumn> Result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			ResourceManager RM =
				BELLERIA.BLL.Objects.STDMail.Resources.STDMail_Attach_DefView.ResourceManager;
			FDJournalParameterColumn = new FDJournalParameterColumn(
				"TheName",
				RM.GetString("TheName", culture), 
				ColumnSortType.AsString, 
				(culture == null ? null : culture.Name), 
				false, 
				true,
				DbType.String, 
				typeof(FieldString));
			Result.Add(FDJournalParameterColumn);
			// TheFile is declared with DbType.Byte while the row property exposes it as byte[].
			FDJournalParameterColumn = new FDJournalParameterColumn(
				"TheFile",
				RM.GetString("TheFile", culture), 
				ColumnSortType.AsString, 
				(culture == null ? null : culture.Name), 
				false, 
				true,
				DbType.Byte, 
				typeof(FieldFile));
			Result.Add(FDJournalParameterColumn);
			return Result;
		}
		#endregion
	}
}
