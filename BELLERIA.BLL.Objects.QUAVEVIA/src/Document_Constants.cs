using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
	/// <summary>
	/// Static counterpart of the document's lookups, usable without an instance. Unknown parts
	/// return null here, with no fallback to a base class.
	/// </summary>
	public static class Document_Constants
	{
		/// <summary>
		/// Получение названия конструкции документа
		/// </summary>
		public static string PartCaption(string part, CultureInfo culture)
		{
			// Section names are literal strings matched case-sensitively. They must equal the
			// Document key constants.
			switch (part)
			{
				case "QUAVEVIA": return QUAVEVIA_Constants.QUAVEVIA_Caption(culture);
				case "QUAVEVIA_Accounts": return QUAVEVIA_Accounts_Constants.QUAVEVIA_Accounts_Caption(culture);
				case "QUAVEVIA_DEPARTMENTS": return QUAVEVIA_DEPARTMENTS_Constants.QUAVEVIA_DEPARTMENTS_Caption(culture);
				case "IXRIFEN_THERAP_DISTRICT": return IXRIFEN_THERAP_DISTRICT_Constants.IXRIFEN_THERAP_DISTRICT_Caption(culture);
				case "IXRIFEN_WORK_DISTRICT": return IXRIFEN_WORK_DISTRICT_Constants.IXRIFEN_WORK_DISTRICT_Caption(culture);
				case "QUAVEVIA_TREE": return QUAVEVIA_TREE_Constants.QUAVEVIA_TREE_Caption(culture);
				default: return null;
			}
		}
		/// <summary>
		/// Получение названия типа документа
		/// </summary>
		public static string Caption(System.Globalization.CultureInfo Culture)
		{
			// The type caption comes from the resource file for the requested culture, with normal
			// fallback to the neutral resources.
			ResourceManager resource = BELLERIA.BLL.Objects.QUAVEVIA.Resources.Document.ResourceManager;
			return resource.GetString("Caption", Culture);
		}

		/// <summary>
		/// Получение перечня статусов документа
		/// </summary>
		/// <param name="Culture">Культура, определяющая язык, на котором выводятся результаты</param>
		public static Dictionary<Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture)
		{
			// Always empty, because this type defines no statuses. The resource manager is fetched
			// but not used.
			Dictionary<Guid, string> result = new Dictionary<Guid, string>();
			ResourceManager resourcemanager = BELLERIA.BLL.Objects.QUAVEVIA.Resources.Document.ResourceManager;
			return result;
		}

		/// <summary>
		/// Список колонок для информационного представления
		/// </summary>
		/// <param name="part">Раздел</param>
		/// <param name="Culture">Культура, определяющая язык, на котором выводятся результаты</param>
		public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
		{
			switch (part)
			{
				case "QUAVEVIA": return QUAVEVIA_Constants.GetDefaultViewColumns(culture);
				case "QUAVEVIA_Accounts": return QUAVEVIA_Accounts_Constants.GetDefaultViewColumns(culture);
				case "QUAVEVIA_DEPARTMENTS": return QUAVEVIA_DEPARTMENTS_Constants.GetDefaultViewColumns(culture);
				case "IXRIFEN_THERAP_DISTRICT": return IXRIFEN_THERAP_DISTRICT_Constants.GetDefaultViewColumns(culture);
				case "IXRIFEN_WORK_DISTRICT": return IXRIFEN_WORK_DISTRICT_Constants.GetDefaultViewColumns(culture);
				case "QUAVEVIA_TREE": return QUAVEVIA_TREE_Constants.GetDefaultViewColumns(culture);
				default: return null;
			}
		}

		/// <summary>
		/// Список колонок для информационного представления по порядку по представлению (document_view)
		/// </summary>
		/// <param name="view_name">Название представления</param>
		/// <param name="Culture">Культура, определяющая язык, на котором выводятся результаты</param>
		public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
		{
			switch (view_name)
			{
				case "viewQUAVEVIA": return QUAVEVIA_Constants.GetViewColumns_viewQUAVEVIA(culture);
				case "viewIXRIFEN_WORK_DISTRICT": return IXRIFEN_WORK_DISTRICT_Constants.GetViewColumns_viewIXRIFEN_WORK_DISTRICT(culture);
				default: return null;
			}
		}

		/// <summary>
		/// Узнать Представление документа для раздела
		/// </summary>
		/// <param name="part">Раздел</param>
		public static string GetPartView(string part)
		{
			// Must give the same result as Document.GetPartView, except that unknown parts return
			// null here instead of going to a base lookup.
			switch (part)
			{
				case "QUAVEVIA": return "viewQUAVEVIA";
				case "QUAVEVIA_Accounts": return null;
				case "QUAVEVIA_DEPARTMENTS": return null;
				case "IXRIFEN_THERAP_DISTRICT": return null;
				case "IXRIFEN_WORK_DISTRICT": return "viewIXRIFEN_WORK_DISTRICT";
				case "QUAVEVIA_TREE": return null;
				default: return null;
			}
		}

		/// <summary>
		/// Узнать Представление документа
		/// </summary>
		public static string GetDocumentView() { return "viewQUAVEVIA"; }
	}
}
