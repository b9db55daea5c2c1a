/*
 * Supplies localized captions and journal column lists for the document and its parts, keyed by
 * part name, view name or culture. Part-keyed methods switch on the exact part name and hand
 * "Country" to Country_Constants, while any other name gives null. The document caption is read
 * from the Document resource manager using the given culture.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System.Data.Common;

using BELLERIA.BLL.Objects.STDCountry;
using BELLERIA.BLL.Document;


namespace BELLERIA.BLL.Objects.STDCountry
{
    /// <summary>
    /// Constants of Document
    /// </summary>
    public static class Document_Constants
    {
        /// <summary>
        /// Caption of part by name and culture
        /// </summary>
        public static string PartCaption(string part, CultureInfo culture)
        {
            // The match is exact and case-sensitive, so "country" or null falls to default and
            // returns null, and callers must handle a null caption.
            switch (part)
            {
                case "Country":
                    return Country_Constants.Country_Caption(culture);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Caption of document by culture
        /// </summary>
        public static string Caption(CultureInfo Culture)
        {
            System.Resources.ResourceManager resources = BELLERIA.BLL.Objects.STDCountry.Resources.Document.ResourceManager;
            // ResourceManager.GetString falls back through parent cultures to the neutral
            // resources and returns null if the "Caption" key is absent; a null culture means the
            // current UI culture.
            return resources.GetString("Caption", Culture);
        }

        /// <summary>
        /// Caption of Statuses by culture
        /// </summary>
        public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
        {
            // Each call builds a new dictionary, so a caller can change it without affecting other
            // callers.
            Dictionary<Guid, string> ret = new Dictionary<Guid, string>();
            
            System.Resources.ResourceManager resources = BELLERIA.BLL.Objects.STDCountry.Resources.Document.ResourceManager;
            
            return ret;
        }

        /// <summary>
        /// Default Row View
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            // This uses the same exact-match dispatch as PartCaption, and only "Country" yields a
            // column list.
            switch (part)
            {
                case "Country":
                    return Country_Constants.GetDefaultViewColumns(culture);
                default:
                    return null;
            }
        }

        /// <summary>
        /// View Columns
        /// </summary>
        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            string v = view_name;

            // Every view name, including null, reaches the default branch and gives null.
            switch (v)
            {
                default:
                    return null;
            }
        }

        /// <summary>
        /// Part view
        /// </summary>
        public static string GetPartView(string part)
        {
            // Both branches return null, so the result is null for any part name.
            switch (part)
            {
                case "Country":
                    return null;
                default:
                    return null;
            }
        }
        
    }
}
