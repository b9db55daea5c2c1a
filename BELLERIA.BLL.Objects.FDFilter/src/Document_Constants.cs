/*
 * Static lookups that mirror Document's part and view methods, usable without a document instance.
 * They match exact-case literal part names and return null for anything unknown instead of
 * deferring to a base class. Captions and columns come from each part's constants class for the
 * given culture.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Constants;
using BELLERIA.BLL.Objects.FDFilter.Resources;
using System.Linq.Expressions;

namespace BELLERIA.BLL.Objects.FDFilter
{
    /// <summary>Статические константы для документа</summary>
    public static class Document_Constants
    {
        /// <summary>
        /// "Filters", "FilterFieldGroup" and "FilterField" map to their part's caption; other
        /// names, including lower-case forms, give null.
        /// </summary>
        public static string PartCaption(string part, System.Globalization.CultureInfo culture)
        {
            switch (part)
            {
                case "Filters":
                    return Filters_Constants.Filters_Caption(culture);
                case "FilterFieldGroup":
                    return FilterFieldGroup_Constants.FilterFieldGroup_Caption(culture);
                case "FilterField":
                    return FilterField_Constants.FilterField_Caption(culture);
                default:
                    return null;
            }
        }
        
        /// <summary>Название документа</summary>
        public static string Caption(System.Globalization.CultureInfo Culture)
        {
            // Reads the "Caption" entry from the document resources for the given culture.
            var rm = Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }
        
        /// <summary>Возвращает список статусов документа</summary>
        public static Dictionary<Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture)
        {
            // No statuses are defined, so this returns a new empty dictionary.
            var statuses = new Dictionary<Guid, string>();
            var rm = Resources.Document.ResourceManager;
            return statuses;
        }
        
        /// <summary>
        /// Mirrors Document.GetDefaultRowViewColumns, except that unknown parts give null.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            switch (part)
            {
                case "Filters":
                    return Filters_Constants.GetDefaultViewColumns(culture);
                case "FilterFieldGroup":
                    return FilterFieldGroup_Constants.GetDefaultViewColumns(culture);
                case "FilterField":
                    return FilterField_Constants.GetDefaultViewColumns(culture);
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Only "viewFilters" has columns; other names give null.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            switch (view_name)
            {
                case "viewFilters":
                    return Filters_Constants.GetViewColumns_viewFilters(culture);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only "Filters" has a view; every other part, known or not, gives null.
        /// </summary>
        public static string GetPartView(string part)
        {
            switch (part)
            {
                case "Filters":
                    return "viewFilters";
                case "FilterFieldGroup":
                    return null;
                case "FilterField":
                    return null;
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Same view name that Document.GetDocumentView returns.
        /// </summary>
        public static string GetDocumentView()
        {
            return "viewFilters";
        }
    }
}
