#region Using directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Text;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.SOLMERA;
#endregion
namespace BELLERIA.BLL.Objects.SOLMERA
{
    /// <summary>
    /// User Document Constants
    /// </summary>
    public static class Document_Constants
        {
        /// <summary>
        /// Returns null for any part other than the SOLMERA type name, so callers must handle a
        /// missing caption.
        /// </summary>
        public static string PartCaption(string part, CultureInfo culture)
        {
            switch (part)
            {
                case SOLMERA_Constants.SOLMERA_TypeName:
                    return SOLMERA_Constants.SOLMERA_Caption(culture);
                default:
                    return null;
            }
        }
        /// <summary>
        /// Looks up the "Caption" resource for the given culture. ResourceManager falls back to the
        /// neutral resources if the culture has no entry.
        /// </summary>
        public static string Caption(CultureInfo Culture)
        {
            ResourceManager resxManager = BELLERIA.BLL.Objects.SOLMERA.Resources.Document.ResourceManager;
            return resxManager.GetString("Caption", Culture);
        }
       
            
        
        /// <summary>
        /// Использовать Фрейм. Сериализатор состояний документов
        /// </summary>
        /// <param name="Culture"></param>
        /// <returns></returns>
        public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
        {
            // No statuses are defined, so the result is always empty. The resource manager is
            // fetched but never read.
            Dictionary<Guid, string> statuses_list = new Dictionary<Guid, string>();
            ResourceManager resxManager = BELLERIA.BLL.Objects.SOLMERA.Resources.Document.ResourceManager;

            return statuses_list;
        }



        /// <summary>
        /// Получить дефолтные колонки не из RowTemplate
        /// </summary>
        /// <param name="part"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            // Unknown parts give null here, whereas Document.GetDefaultRowViewColumns defers to
            // its base class.
            switch (part)
            {
                case SOLMERA_Constants.SOLMERA_TypeName:
                    return BELLERIA.BLL.Objects.SOLMERA.SOLMERA_Constants.GetDefaultViewColumns(culture);
                default:
                    return null;
            }
        }
        /// <summary>
        /// Получить колонки для вьюшки
        /// </summary>
        /// <param name="view_name"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            // Only "viewSOLMERA" is known. Any other name returns null.
            switch (view_name)
            {
                case "viewSOLMERA":
                    return SOLMERA_Constants.GetViewColumns_viewSOLMERA(culture);

                default:
                    return null;
            }
        }
        /// <summary>
        /// The part name is compared exactly and case-sensitively against SOLMERA_TypeName.
        /// </summary>
        public static string GetPartView(string part)
        {
            switch (part)
            {

                case SOLMERA_Constants.SOLMERA_TypeName:
                    return "viewSOLMERA";

                default:
                    return null;
            }
        }
        public static string GetDocumentView()
        {
            return "viewSOLMERA";
        }

    }
}
