/*
 * Static lookups that map the STDPosition document's part key and view name to captions, column
 * lists and view names, passing the per-row work to FDPosition_Constants. Each switch knows one
 * key, Document.FDPositionKey or "viewFDPosition", and returns null for any other value, so
 * callers must handle null. Document has matching overrides that fall back to its base class
 * instead of returning null.
 */
using BELLERIA.BLL.Common;
using BllLocReources = BELLERIA.BLL.Objects.STDPosition.Resources;
namespace BELLERIA.BLL.Objects.STDPosition
{
    public static class Document_Constants
    {
        #region IFDObject_Constants methods
        /// <summary>
        /// Matching is exact and case-sensitive: "FDPosition" matches, but "fdposition" gives null.
        /// </summary>
        public static string PartCaption(string part, System.Globalization.CultureInfo culture)
        {
            switch (part)
            {
                case Document.FDPositionKey:
                    return FDPosition_Constants.FDPosition_Caption(culture);
                default:
                    return null;
            }
        }
        #endregion IFDObject_Constants methods
        #region Статические данные описания класса объектов данного типа
        /// <summary>
        /// Reads the "Caption" entry of the document resource set. A null culture lets
        /// ResourceManager use the current UI culture.
        /// </summary>
        public static string Caption(System.Globalization.CultureInfo Culture)
        {
            var manager = BllLocReources.Document.ResourceManager;
            return manager.GetString("Caption", Culture as System.Globalization.CultureInfo);
        }
        /// <summary>
        /// Each call returns a new dictionary that is still empty when returned, so this type lists
        /// no statuses here.
        /// </summary>
        public static System.Collections.Generic.Dictionary<System.Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture)
        {
            var Res = new System.Collections.Generic.Dictionary<System.Guid, string>();
            var manager = BllLocReources.Document.ResourceManager;

            return Res;
        }
        #endregion Статические данные описания класса объектов данного типа

        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
        {
            switch (part)
            {
                case Document.FDPositionKey:
                    return FDPosition_Constants.GetDefaultViewColumns(culture);
                default:
                    return null;
            }
        }
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
        {
            switch (view_name)
            {
                case "viewFDPosition":
                    return FDPosition_Constants.GetViewColumns_viewFDPosition(culture);
                default:
                    return null;
            }
        }
        /// <summary>
        /// Gives the view name that GetViewColumns accepts, so the two chain:
        /// GetPartView("FDPosition") returns "viewFDPosition", and GetViewColumns turns that into
        /// the Name column list.
        /// </summary>
        public static string GetPartView(string part)
        {
            switch (part)
            {
                case Document.FDPositionKey:
                    return "viewFDPosition";
                default:
                    return null;
            }
        }
    }
}
