/*
 * Gives the FDApplicationWorkplaces type name and reads its caption and default view columns from
 * the part's resources.
 */
using System;

namespace BELLERIA.BLL.Objects.FDApplication
{
    public static class FDApplicationWorkplaces_Constants
    {
        public const string FDApplicationWorkplaces_TypeName = "FDApplicationWorkplaces";


        /// <summary>
        /// The caption comes from the key Caption in the Document resources, in the given culture.
        /// </summary>
        public static string FDApplicationWorkplaces_Caption(global::System.Globalization.CultureInfo Culture)
        {
            global::System.Resources.ResourceManager cm = Resources.Document.ResourceManager;
            return cm.GetString("Caption", Culture);
        }

        public static global::System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(global::System.Globalization.CultureInfo culture)
        {
            global::BELLERIA.BLL.Common.FDJournalParameterColumn column = null;
            // The returned list is exactly the default system columns for the culture; nothing is
            // added to it.
            global::System.Collections.Generic.List<IFDJournalParameterColumn> res = global::BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture);
            global::System.Resources.ResourceManager cm = global::BELLERIA.BLL.Objects.FDApplication.Resources.FDApplicationWorkplaces_DefView.ResourceManager;

            return res;
        }
    }
}
