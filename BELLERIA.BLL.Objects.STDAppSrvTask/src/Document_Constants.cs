using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Text;

using BELLERIA.BLL.Objects.STDAppSrvTask.Resources;


using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.STDAppSrvTask
{
	#region Constants
	public static class Document_Constants
	{
		#region Доп. функции
		
		/// <summary>
		/// Названия таблиц
		/// </summary>
		public static string PartCaption(string part, CultureInfo culture)
		{
			switch (part) {
				case "STDAppSrvTaskMain":
					return BELLERIA.BLL.Objects.STDAppSrvTask.STDAppSrvTaskMain_Constants.STDAppSrvTaskMain_Caption(culture);
				case "STDAppSrvTaskLOG":
					return BELLERIA.BLL.Objects.STDAppSrvTask.STDAppSrvTaskLOG_Constants.STDAppSrvTaskLOG_Caption(culture);
			}
			return null;
		}
		
		/// <summary>
		/// Получение Caption для документа
		/// </summary>
		/// <param name="Culture"></param>
		/// <returns></returns>
		public static string Caption(CultureInfo Culture)
		{
			// Reads "Caption" from the type's resources for the given culture, with normal
			// ResourceManager fallback to parent cultures.
			ResourceManager manager = global::BELLERIA.BLL.Objects.STDAppSrvTask.Resources.Document.ResourceManager;
			return manager.GetString("Caption", Culture);
		}
	
		/// <summary>
		/// Получение списка статусов для документа с привязкой к SID
		/// </summary>
		/// <param name="Culture"></param>
		/// <returns></returns>
		public static  Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
		{
			Dictionary<Guid, string> result = new Dictionary<Guid, string> ();
			ResourceManager manager = global::BELLERIA.BLL.Objects.STDAppSrvTask.Resources.Document.ResourceManager;
			
			return result;
		}
		/// <summary>
		/// Получение списка параметров колонок Journal для колонок по умолчанию для строки с заданным именем для указанного типа
		/// </summary>
		/// <param name="part"></param>
		/// <param name="culture"></param>
		/// <returns></returns>
		public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			// Returns null for unknown parts, where the Document override defers to its base class
			// instead.
			switch (part)
			{
				case "STDAppSrvTaskMain":
					return BELLERIA.BLL.Objects.STDAppSrvTask.STDAppSrvTaskMain_Constants.GetDefaultViewColumns(culture);
				case "STDAppSrvTaskLOG":
					return BELLERIA.BLL.Objects.STDAppSrvTask.STDAppSrvTaskLOG_Constants.GetDefaultViewColumns(culture);
			}
			return null;
		}

		/// <summary>
		/// Получение списка параметров колонок Journal для заданного view
		/// </summary>
		/// <param name="view_name"></param>
		/// <param name="culture"></param>
		/// <returns></returns>
		public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			switch (view_name)
			{
				case "viewSTDAppSrvTaskMain":
					return BELLERIA.BLL.Objects.STDAppSrvTask.STDAppSrvTaskMain_Constants.GetViewColumns_viewSTDAppSrvTaskMain(culture);
			}
			return null;
		}
		
		/// <summary>
		/// Метод получения имени представления, описывающего колонки для part
		/// </summary>
		/// <param name="part"></param>
		/// <returns></returns>
		public static string GetPartView(string part)
		{
			// Only the main part has a list view; the log part and unknown names both give null.
			switch (part)
			{
				case "STDAppSrvTaskMain":
					return "viewSTDAppSrvTaskMain";
				case "STDAppSrvTaskLOG":
					return null;
			}
			return null;
		}
		
		/// <summary>
		/// Метод получения имени представления, описывающего заголовок документа
		/// </summary>
		/// <returns></returns>
		public static string GetDocumentView()
		{
			return "viewSTDAppSrvTaskMain";
		}
		
		#endregion
	}
	#endregion
}
