using System;
using System.Collections.Generic;
using BELLERIA.BLL.Objects.FDPartJournal;
using BELLERIA.BLL.Objects.FDPartJournal.Resources;

namespace BELLERIA.BLL.Objects.FDPartJournal {
		/// <summary>
		/// Document
		/// </summary>
		public static class Document_Constants {
		
			/// <summary>
			/// Part caption
			/// </summary>
			public static string PartCaption(string part, System.Globalization.CultureInfo culture) {
				// Case-sensitive copy of the part keys used by Document; any change to a key has
				// to be made in both files.
				switch (part) {
					case "FDPartJournal": return FDPartJournal_Constants.FDPartJournal_Caption(culture);
					case "FDPJFilterGroup": return FDPJFilterGroup_Constants.FDPJFilterGroup_Caption(culture);
					case "FDPJFilterItem": return FDPJFilterItem_Constants.FDPJFilterItem_Caption(culture);
					case "FDPJBackRef": return FDPJBackRef_Constants.FDPJBackRef_Caption(culture);
					default: return null;
				}
			}
		
			/// <summary>
			/// Документ с функциями журнала
			/// </summary>
			public  static string Caption(System.Globalization.CultureInfo Culture) {
				// The lookup uses the given culture and falls back through normal resource
				// fallback when the culture is null or missing.
				System.Resources.ResourceManager resources_ = global::BELLERIA.BLL.Objects.FDPartJournal.Resources.Document.ResourceManager;
				return resources_.GetString("Caption", Culture);
			}
			
			/// <summary>
			/// Получение списка статусов для данного документа, без перевода
			/// </summary>
			/// <returns>Возвращает список статусов для данного документа</returns>
			public static Dictionary<Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture) {
				// Returns an empty dictionary; the resource manager is fetched but never used for
				// a lookup.
				Dictionary<Guid, string> result_ = new Dictionary<Guid, string>();
				System.Resources.ResourceManager resources_ = global::BELLERIA.BLL.Objects.FDPartJournal.Resources.Document.ResourceManager;
				return result_;
			} //GetStatusesList
			
			/// <summary>
			/// Получить тип представления по имени части
			/// </summary>
			/// <param name="part">Часть</param>
			/// <param name="culture">Культура</param>
			public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture) {
				// Unlike the Document override, unknown parts return null here instead of
				// deferring to a base class.
				switch (part) {
					case "FDPartJournal": return FDPartJournal_Constants.GetDefaultViewColumns(culture);
					case "FDPJFilterGroup": return FDPJFilterGroup_Constants.GetDefaultViewColumns(culture);
					case "FDPJFilterItem": return FDPJFilterItem_Constants.GetDefaultViewColumns(culture);
					case "FDPJBackRef": return FDPJBackRef_Constants.GetDefaultViewColumns(culture);
					default: return null;
				}
			} //GetDefaultRowViewColumns
			
			/// <summary>
			/// Получить типы колонок Представления
			/// </summary>
			/// <param name="view_name">Имя представления</param>
			/// <param name="culture">Культура</param>
			public static List<IFDJournalParameterColumn>  GetViewColumns(string view_name, System.Globalization.CultureInfo culture) {
				switch(view_name) {
					case "viewFDPartJournal": return FDPartJournal_Constants.GetViewColumns_viewFDPartJournal(culture);
					default: return null;
				}
			}
			
			/// <summary>
			/// Получить название представления по имени части
			/// </summary>
			/// <param name="part">Часть</param>
			public static string  GetPartView(string part) {
				// The mapping must agree with Document.GetPartView; only the journal part has a
				// view.
				switch (part) {
					case "FDPartJournal": return "viewFDPartJournal";
					case "FDPJFilterGroup": return null;
					case "FDPJFilterItem": return null;
					case "FDPJBackRef": return null;
					default: return null;
				}
			}
			
			/// <summary>
			/// Получить название представления для документа
			/// </summary>
			public static string  GetDocumentView() {
				// Must equal Document.GetDocumentView and the view name handled in GetViewColumns.
				return "viewFDPartJournal";
			}
		
		}
		
} // BELLERIA.BLL.Objects.FDPartJournal
