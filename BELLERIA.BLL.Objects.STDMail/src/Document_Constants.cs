using System;
using System.Data;
using System.Resources;
using System.Globalization;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

using BELLERIA.Constants;

using BELLERIA.BLL.Objects.STDMail.Resources;

namespace BELLERIA.BLL.Objects.STDMail
{
	/// <summary>
	/// Содержит константы для работы с документом	
	/// </summary>
	public static class Document_Constants
	{
		#region Методы

		/// <summary>
		/// Название части документа
		/// </summary>
		/// <param name="part">Часть документа</param>
		/// <param name='culture'>Культура</param>
		/// <returns>Название части документа</returns>
		public static string PartCaption(string part, CultureInfo culture)
		{
			// Part names are matched case-sensitively here; unknown parts return null.
			switch (part)
			{
				case "STDMail_Info":
					return STDMail_Info_Constants.STDMail_Info_Caption(culture);
				case "STDMail_Attach":
					return STDMail_Attach_Constants.STDMail_Attach_Caption(culture);
				case "STDMail_To":
					return STDMail_To_Constants.STDMail_To_Caption(culture);
			}
			return null;
		}

		/// <summary>
		///  Название документа
		/// </summary>
		/// <param name="Culture">Текущая культура интерфейса</param>
		/// <returns></returns>
		public static string Caption(CultureInfo Culture)
		{
			// The document caption and the STDMail_Attach caption come from the same resource key.
			ResourceManager RM = BELLERIA.BLL.Objects.STDMail.Resources.Document.ResourceManager;
			return RM.GetString("Caption", Culture);
		}

		/// <summary>
		/// Получить список статусов документа
		/// </summary>
		/// <param name="Culture">Культура интерфейса</param>
		/// <returns>Список статусов</returns>
		public static System.Collections.Generic.Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
		{
			// No statuses are defined for this document, so the list is always empty.
			System.Collections.Generic.Dictionary<Guid, string> Result = new System.Collections.Generic.Dictionary<Guid, string>();
			//Resources
			ResourceManager RM = BELLERIA.BLL.Objects.STDMail.Resources.Document.ResourceManager;
			return Result;
		}

		/// <summary>
		/// Получить коллекцию колонок для строки журнала по умолчанию
		/// </summary>
		/// <param name="part">Часть</param>
		/// <param name="culture">Текущая культура</param>
		/// <returns></returns>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			switch (part)
			{
				case "STDMail_Info":
					return STDMail_Info_Constants.GetDefaultViewColumns(culture);
				case "STDMail_Attach":
					return STDMail_Attach_Constants.GetDefaultViewColumns(culture);
				case "STDMail_To":
					return STDMail_To_Constants.GetDefaultViewColumns(culture);
			}
			return null;
		}

		/// <summary>
		/// Получить коллекцию колонок для строки журнала по умолчанию
		/// </summary>
		/// <param name="view_name">Имя серверного объекта представления</param>
		/// <param name="culture">Текущая культура</param>
		/// <returns></returns>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			// Only viewSTDMail_Info has a column set; any other view name returns null.
			switch (view_name)
			{
				case "viewSTDMail_Info":
					return STDMail_Info_Constants.GetViewColumns_viewSTDMail_Info(culture);
			}
			return null;
		}

		/// <summary>
		/// Получить имя вида документа по умолчанию для части документа 
		/// </summary>
		/// <param name="part">Часть</param>
		/// <returns></returns>
		public static string GetPartView(string part)
		{
			// Only STDMail_Info has its own view; the attachment and recipient parts have none and
			// return null, as do unknown parts.
			switch (part)
			{
				case "STDMail_Info":
					return "viewSTDMail_Info";
				case "STDMail_Attach":
					return null;
				case "STDMail_To":
					return null;
			}
			return null;
		}

		/// <summary>
		/// Получить имя вида документа по умолчанию для документа целиком
		/// </summary>
		/// <returns></returns>
		public static string GetDocumentView()
		{
			return "viewSTDMail_Info";
		}

		#endregion
	}
}
