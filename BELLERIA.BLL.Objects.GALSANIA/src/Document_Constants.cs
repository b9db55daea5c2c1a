using System;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using System.Data;
using System.Globalization;
namespace BELLERIA.BLL.Objects.GALSANIA
{
	#region DocumentConstants
	/// <summary>
	/// Класс Document_Constants.
	/// </summary>
	public static class Document_Constants
	{

		/// <summary>
		/// Документ: Упрощенный классификатор подчиненностей
		/// Получить название части документа в контексте указанной (или текущей) культуры.
		/// </summary>
		/// <param name="culture">Культура</param>
		/// <returns>Название части документа в контексте указанной (или текущей) культуры</returns>
		public static string PartCaption(string part, CultureInfo culture)
		{
			// An unknown part yields null, so callers must handle a missing caption.
			switch (part)
			{
			
				case "GALSANIA":
					return GALSANIA_Constants.GALSANIA_Caption(culture);
			
				default:
					return null;
			}
		}
		/// <summary>
		/// Документ: Упрощенный классификатор подчиненностей
		/// Получить заголовок документа в контексте указанной (или текущей) культуры.
		/// </summary>
		/// <param name="culture">Культура</param>
		/// <returns>заголовок документа в контексте указанной (или текущей) культуры</returns>
		public static string Caption(CultureInfo Culture)
		{
			System.Resources.ResourceManager resource = Resources.Document.ResourceManager;
			
			// The "Caption" entry is read from the document resources. A null culture makes
			// ResourceManager use the current UI culture.
			return resource.GetString("Caption", Culture);
		}

		/// <summary>
		/// Документ: Упрощенный классификатор подчиненностей
		/// Получить список статусов документа для указанной  культуры, если не указана то текущей.
		/// </summary>
		/// <param name="culture">Культура</param>
		/// <returns>Список статусов в контексте указанной (или текущей) культуры</returns>
		public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
		{
			// The result is always an empty dictionary. This matches Document.GetStatusesList, so
			// no status is ever offered for this document.
			Dictionary<Guid, string> result = new Dictionary<Guid, string>();
			System.Resources.ResourceManager resource = Resources.Document.ResourceManager;
			

			return result;
		}

		 public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            switch (part)
            {
            
                // GALSANIA_TypeName equals "GALSANIA", so this matches the same part key that
                // Document uses.
                case GALSANIA_Constants.GALSANIA_TypeName:
                    return GALSANIA_Constants.GetDefaultViewColumns(culture);
            
                default:
                    return null;
            }
        }
        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            switch (view_name)
            {
            
                case "viewGALSANIA":
                    return GALSANIA_Constants.GetViewColumns_viewGALSANIA(culture);
            
                default:
                    return null;
            }
        }
        public static string GetPartView(string part)
        {
            switch (part)
            {
            
                // The part-to-view mapping here must stay in step with Document.GetPartView and
                // GetDocumentView.
                case "GALSANIA":
                    return "viewGALSANIA";
            
                default:
                    return null;
            }
        }
        public static string GetDocumentView()
        {
            return "viewGALSANIA";
        }

	}
	#endregion
}
