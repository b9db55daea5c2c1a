/*
 * Static lookups keyed by part name for this document type: part captions, the document caption,
 * statuses, default row columns, named views and part views. They mirror the Document overrides,
 * except that an unknown name returns null here instead of falling back to a base class. Captions
 * and columns are passed on to the per-part constants classes with the requested culture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;

using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.STDAccountGroup.Resources;



namespace BELLERIA.BLL.Objects.STDAccountGroup
{
    public static class Document_Constants
    {
        /// <summary>
        /// The name must match exactly; an unknown part returns null.
        /// </summary>
        public static string PartCaption(string part, CultureInfo culture)
        {
            switch (part)
            {
                case "STDAccountGroup":
                    return STDAccountGroup_Constants.STDAccountGroup_Caption(culture);
                case "STDAccountGroupItems":
                    return STDAccountGroupItems_Constants.STDAccountGroupItems_Caption(culture);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The text is read from the "Caption" resource through ResourceManager, which falls back
        /// along the culture chain and returns null when no resource of that name exists.
        /// </summary>
        public static string Caption(CultureInfo Culture)
        {
            ResourceManager resource = Resources.Document.ResourceManager;
            return resource.GetString("Caption", Culture);
        }

        /// <summary>
        /// This returns an empty dictionary for every culture, as Document.GetStatusesList does.
        /// </summary>
        public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
        {
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();
            ResourceManager resource = BELLERIA.BLL.Objects.STDAccountGroup.Resources.Document.ResourceManager;


            return result;
        }



        /// <summary>
        /// This is the same mapping as Document.GetDefaultRowViewColumns, but an unknown part gives
        /// null here.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            switch (part)
            {
                case "STDAccountGroup":
                    return STDAccountGroup_Constants.GetDefaultViewColumns(culture);
                case "STDAccountGroupItems":
                    return STDAccountGroupItems_Constants.GetDefaultViewColumns(culture);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Every view name falls to default and returns null.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            switch (view_name)
            {

                default:
                    return null;
            }

        }





        /// <summary>
        /// Every branch, including unknown parts, returns null.
        /// </summary>
        public static string GetPartView(string part)
        {
            switch (part)
            {
                case "STDAccountGroup":
                    return null;
                case "STDAccountGroupItems":
                    return null;
                default:
                    return null;
            }
        }
    }
}
