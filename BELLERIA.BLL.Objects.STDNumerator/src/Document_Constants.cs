/*
 * Static, culture-aware lookups that mirror the STDNumerator document's instance overrides without
 * needing a document instance: part captions, the document caption, statuses and journal column
 * sets. Unlike the Document overrides, an unknown part or view here returns null instead of
 * falling back to a base class. Part names are matched exactly and case-sensitively.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Globalization;
using BELLERIA.BLL.Document;
using System.Text;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.STDNumerator
{
    public static class Document_Constants
    {
        /// <summary>
        /// The Num_head branch reads the "Caption" entry of the Document resource, the same entry
        /// Caption below reads.
        /// </summary>
        public static string PartCaption(string part, System.Globalization.CultureInfo culture)
        {
            switch (part)
            {
                case "Num_head":
                    return Num_head_Constants.Num_head_Caption(culture);
                case "Num_zones":
                    return Num_zones_Constants.Num_zones_Caption(culture);
                case "Num_Values":
                    return Num_Values_Constants.Num_Values_Caption(culture);
                default: return null;
            }
        }
        /// <summary>
        /// Заголовок документа
        /// </summary>
        /// <param name="Culture"></param>
        /// <returns></returns>
        public static string Caption(System.Globalization.CultureInfo Culture)
        {
            // ResourceManager.GetString returns null for a missing key and uses the current UI
            // culture when Culture is null.
            ResourceManager rm = BELLERIA.BLL.Objects.STDNumerator.Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }
        /// <summary>
        /// Always an empty dictionary, like the instance GetStatusesList.
        /// </summary>
        public static System.Collections.Generic.Dictionary<System.Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture)
        {
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();
            return result;
        }

        #region Constants
        /// <summary>
        /// Num_head_TypeName holds "Num_head", the same string as Document.Num_headKey, so both
        /// lookups accept the same part names.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            switch (part)
            {
                case Num_head_Constants.Num_head_TypeName:
                    return Num_head_Constants.GetDefaultViewColumns(culture);
                case "Num_zones":
                    return Num_zones_Constants.GetDefaultViewColumns(culture);
                case "Num_Values":
                    return Num_Values_Constants.GetDefaultViewColumns(culture);
                default: return null;
            }
        }

        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            switch (view_name)
            {
                case "viewNum_head": return Num_head_Constants.GetViewColumns_viewNum_head(culture);
                default: return null;
            }
        }
        /// <summary>
        /// Every branch except Num_head yields null, including the default.
        /// </summary>
        public static string GetPartView(string part)
        {
            switch (part)
            {
                case Num_head_Constants.Num_head_TypeName: return "viewNum_head";
                case "Num_zones": return null;
                case "Num_Values": return null;
                default: return null;
            }
        }
        /// <summary>
        /// Same fixed view name as Document.GetDocumentView.
        /// </summary>
        public static string GetDocumentView()
        {
            return "viewNum_head";
        }
        #endregion Constants
    }
}
