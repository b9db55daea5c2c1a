using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDGenerationPack
{
    /// <summary>
    /// Класс, содержащий константы и статические методы, описывающие документ "FDGenerationPack" и его части.
    /// </summary>
    public static class Document_Constants
    {
        /// <summary>
        /// Выдает заглавие части документа на языке культуры culture
        /// </summary>
        /// <param name="part">Кодовое имя части документа</param>
        /// <param name="culture">культура, для вывода локализованных данных</param>
        /// <returns>Заглавие части или NULL, если часть неизвестна</returns>
        public static string PartCaption(string part, CultureInfo culture)
        {
            // Part names are matched case-sensitively. A null or unknown name returns null instead
            // of throwing.
            switch (part)
            {
                case "FDGenPackSettings":
                    return FDGenPackSettings_Constants.FDGenPackSettings_Caption(culture);
                case "FDGenGenerators":
                    return FDGenGenerators_Constants.FDGenGenerators_Caption(culture);
                case "FDGenPackWP":
                    return FDGenPackWP_Constants.FDGenPackWP_Caption(culture);
                case "FDGenPackDoc":
                    return FDGenPackDoc_Constants.FDGenPackDoc_Caption(culture);
                case "FDGen_FDApp":
                    return FDGen_FDApp_Constants.FDGen_FDApp_Caption(culture);
                case "FDGenInstallers":
                    return FDGenInstallers_Constants.FDGenInstallers_Caption(culture);
                case "FDGPARMList":
                    return FDGPARMList_Constants.FDGPARMList_Caption(culture);
                case "FDGenPackLibs":
                    return FDGenPackLibs_Constants.FDGenPackLibs_Caption(culture);
                case "FDGenDocToDB":
                    // This entry must stay in step with
                    // FDGenDocToDB_Constants.FDGenDocToDB_TypeName.
                    return FDGenDocToDB_Constants.FDGenDocToDB_Caption(culture);
                case "FDGenPackAPP":
                    return FDGenPackAPP_Constants.FDGenPackAPP_Caption(culture);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Выдает заглавие документа из ресурсов на языке культуры Culture
        /// </summary>
        /// <param name="Culture">Культура, на языке которой требуется заглавие</param>
        /// <returns>Текст заглавия</returns>
        public static string Caption(CultureInfo Culture)
        {
            // This reads the same resource key as FDGenDocToDB_Caption, so that part's caption
            // equals the document caption.
            ResourceManager rm = BELLERIA.BLL.Objects.FDGenerationPack.Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }

        /// <summary>
        /// Выдает список статусов документа
        /// </summary>
        /// <param name="Culture">культура, для вывода локализованных данных</param>
        /// <returns>Словарь статусов (идентификатор - заглавие)</returns>
        public static Dictionary<System.Guid, string> GetStatusesList(CultureInfo Culture)
        {
            // A new empty dictionary is returned on each call, so callers get no statuses and may
            // modify the result freely.
            Dictionary<System.Guid, string> statuses = new Dictionary<System.Guid, string>();
            return statuses;
        }

        /// <summary>
        /// Выдает список колонок вида по умолчанию для журнала части документа
        /// </summary>
        /// <param name="part">Кодовое имя части документа</param>
        /// <param name="culture">культура, для вывода локализованных данных</param>
        /// <returns>Список колонок или NULL, если часть неизвестна</returns>
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            // The cases mirror PartCaption. A part added to one switch needs a matching case in
            // the other.
            switch (part)
            {
                case "FDGenPackSettings":
                    return FDGenPackSettings_Constants.GetDefaultViewColumns(culture);
                case "FDGenGenerators":
                    return FDGenGenerators_Constants.GetDefaultViewColumns(culture);
                case "FDGenPackWP":
                    return FDGenPackWP_Constants.GetDefaultViewColumns(culture);
                case "FDGenPackDoc":
                    return FDGenPackDoc_Constants.GetDefaultViewColumns(culture);
                case "FDGen_FDApp":
                    return FDGen_FDApp_Constants.GetDefaultViewColumns(culture);
                case "FDGenInstallers":
                    return FDGenInstallers_Constants.GetDefaultViewColumns(culture);
                case "FDGPARMList":
                    return FDGPARMList_Constants.GetDefaultViewColumns(culture);
                case "FDGenPackLibs":
                    return FDGenPackLibs_Constants.GetDefaultViewColumns(culture);
                case "FDGenDocToDB":
                    return FDGenDocToDB_Constants.GetDefaultViewColumns(culture);
                case "FDGenPackAPP":
                    return FDGenPackAPP_Constants.GetDefaultViewColumns(culture);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Выдает список колонок именованного вида журнала
        /// </summary>
        /// <param name="view_name">Имя вида</param>
        /// <param name="culture">культура, для вывода локализованных данных</param>
        /// <returns>Список колонок или NULL, если вид неизвестен</returns>
        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            // Only viewFDGenPackSettings is known. Every other name, including null, returns null.
            switch (view_name)
            {
                case "viewFDGenPackSettings":
                    return FDGenPackSettings_Constants.GetViewColumns_viewFDGenPackSettings(culture);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Выдает имя вида, назначенного части документа
        /// </summary>
        /// <param name="part">Кодовое имя части документа</param>
        /// <returns>Имя вида или NULL, если вид не назначен</returns>
        public static string GetPartView(string part)
        {
            // Only FDGenPackSettings has a view assigned. Each other known part and any unknown
            // part returns null.
            switch (part)
            {
                case "FDGenPackSettings":
                    return "viewFDGenPackSettings";
                case "FDGenGenerators":
                    return null;
                case "FDGenPackWP":
                    return null;
                case "FDGenPackDoc":
                    return null;
                case "FDGen_FDApp":
                    return null;
                case "FDGenInstallers":
                    return null;
                case "FDGPARMList":
                    return null;
                case "FDGenPackLibs":
                    return null;
                case "FDGenDocToDB":
                    return null;
                case "FDGenPackAPP":
                    return null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Выдает имя вида документа
        /// </summary>
        /// <returns>Имя вида документа</returns>
        public static string GetDocumentView()
        {
            // This is the same view name that GetPartView returns for FDGenPackSettings.
            return "viewFDGenPackSettings";
        }
    }
}
