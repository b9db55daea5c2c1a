using System;
using System.Collections.Generic;
using System.Text;
using BELLERIA.BLL.Common;
using System.Globalization;
using System.Data;


namespace BELLERIA.BLL.Objects.FDJournalsAccess
{
    #region static class Document_Constants
    /// <summary>
    /// Static counterparts of the document's lookups, for callers without a document instance;
    /// unknown parts return null here, whereas the document falls back to its base.
    /// </summary>
    public static class Document_Constants
    {
        /// <summary>
        /// Возвращает название части документа на указанной культуре
        /// </summary>
        /// <param name="part">Часть документа (Название коллекции строк для которых предназначен этот метод)</param>
        /// <param name="culture">Культура</param>
        /// <returns>Название коллекции для указанной культуры</returns>
        public static string PartCaption(string part, CultureInfo culture)
        {
            switch (part)
            {
                // Matching is exact and case-sensitive; these literals must equal the document's
                // key constants.
                case "FDJournalAccessMain": return FDJournalAccessMain_Constants.FDJournalAccessMain_Caption(culture);
                case "FDJournalAccessData": return FDJournalAccessData_Constants.FDJournalAccessData_Caption(culture);
                default: return null;
            }
        }

      
        /// <summary>
        /// Возвращает название класса на указанной культуре
        /// </summary>
        /// <param name="Culture">Культура на которой нужно вернуть название</param>
        /// <returns>Название класса для указанной культуры</returns>
        public static string Caption(CultureInfo Culture)
        {
            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDJournalsAccess.Resources.Document.ResourceManager;
            // Returns null when the resource has no "Caption" entry; a null culture means the
            // current UI culture.
            return rm.GetString("Caption", Culture);
        }

        /// <summary>
        /// Возвращает набор конечных состояний на указанной культуре
        /// </summary>
        /// <param name="Culture">Культура на которой нужно вернуть конечные состояния</param>
        /// <returns>Набор конечных состояний</returns>
        public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
        {
            Dictionary<Guid, string> result = new Dictionary<Guid,string>();
            // The resource manager is fetched but not read; the result is always empty, matching
            // the document's status list.
            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDJournalsAccess.Resources.Document.ResourceManager;
            return result;
        }

        /// <summary>
        /// Возвращает колонки отображения для журнала для указанной part и культуры
        /// </summary>
        /// <param name="part">Часть документа</param>
        /// <param name="culture">Культура</param>
        /// <returns></returns>
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            switch (part)
            {
                case "FDJournalAccessMain": return FDJournalAccessMain_Constants.GetDefaultViewColumns(culture);
                case "FDJournalAccessData": return FDJournalAccessData_Constants.GetDefaultViewColumns(culture);
                default: return null;
            }
        }

        /// <summary>
        /// Возвращает колонки отображения для журнала для указанного представления и культуры
        /// </summary>
        /// <param name="view_name">Название представления</param>
        /// <param name="culture">Культура</param>
        /// <returns></returns>
        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            switch (view_name)
            {
                case "viewFDJournalAccessMain": return FDJournalAccessMain_Constants.GetViewColumns_viewFDJournalAccessMain(culture);
                default: return null;
            }
        }
               /// <summary>
        /// Возвращает представление из комментариев к part (часстям документа). Part - название коллекции строк в документе
        /// </summary>
        /// <param name="part">Часть документа</param>
        /// <returns></returns>
        public static string GetPartView(string part)
        {
            switch (part)
            {
                case "FDJournalAccessMain": return "viewFDJournalAccessMain";
                case "FDJournalAccessData": return null;
                default: return null;
            }
        }

        /// <summary>
        /// Возвращает представление из комментариев к классу сгенерированному для документа (как в GetViewColumns)
        /// </summary>
        /// <returns></returns>
        public static string GetDocumentView()
        {
            return "viewFDJournalAccessMain";
        }

    }
    #endregion
}
