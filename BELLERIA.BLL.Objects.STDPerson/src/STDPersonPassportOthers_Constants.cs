/*
 * Holds the names of part STDPersonPassportOthers and builds its default list view.
 * GetDefaultViewColumns starts from the standard system columns and adds one column each for
 * Sequence and Note, with headers read from resources in the requested culture.
 */
using System.Collections.Generic;
using System.Data;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.STDPerson
{
    /// <summary>
    /// Names and default view columns of part STDPersonPassportOthers.
    /// </summary>
    public static class STDPersonPassportOthers_Constants
    {
        public const string STDPersonPassportOthers_TypeName = "STDPersonPassportOthers";
        public const string Sequence = "Sequence";
        public const string Note = "Note";

        /// <summary>
        /// Reads the "Caption" entry from the document-wide resource set, not from a resource set
        /// of this part.
        /// </summary>
        public static string STDPersonPassportOthers_Caption(System.Globalization.CultureInfo Culture)
        {
            return BELLERIA.BLL.Objects.STDPerson.Resources.Document.ResourceManager.GetString("Caption", Culture);
        }

        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            // Starts from the system columns that RowViewHelper supplies, so the part's own
            // columns always come after them.
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            ResourceManager manager = BELLERIA.BLL.Objects.STDPerson.Resources.STDPersonPassportOthers_DefView.ResourceManager;
            // Headers come from this part's view resources under the field name. A null culture
            // passes a null culture name to the column.
            columns.Add(new FDJournalParameterColumn(Sequence, manager.GetString(Sequence, culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(FieldInt)));
            columns.Add(new FDJournalParameterColumn(Note, manager.GetString(Note, culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldMemoLocalized)));
            return columns;
        }
    }
}
