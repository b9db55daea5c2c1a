/*
 * Field names and a localized caption for the WP2_2DTImplementation row, used as monikers, filter
 * names and journal view columns. GetDefaultViewColumns starts from the list of system columns and
 * appends Sequence, ImplementationDoc and TheComment in that order, each header read from
 * culture-specific resources.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Globalization;
using System.Resources;


namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    # region BLL object Constants class WP2_2DTImplementation
    public static class WP2_2DTImplementation_Constants
     {

        // Constants: Moniker
        public const string Sequence = "Sequence";

        // Constants: .NET Type Name
        public const string WP2_2DTImplementation_TypeName = "WP2_2DTImplementation";

        // Constants: Filter
        public const string Sequence_Filter = "Sequence";
        /// <summary>
        /// Unlike the other two filters, the reference field's filter name carries an _ID suffix
        /// instead of the bare field name.
        /// </summary>
        public const string ImplementationDoc_Filter = "ImplementationDoc_ID";
        public const string TheComment_Filter = "TheComment";

        public static string WP2_2DTImplementation_Caption(CultureInfo Culture)
        {
            // The caption comes from the shared Document resources under the key "Caption", not
            // from the row's own DefView resources.
            var resources = Resources.Document.ResourceManager;
            return resources.GetString("Caption", Culture);
        }

        public const string ImplementationDoc = "ImplementationDoc";
        public const string TheComment = "TheComment";

        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn Col = null;

            // The `true` argument is passed on to RowViewHelper; the three field columns are added
            // after whatever system columns it returns.
            List<IFDJournalParameterColumn> DefaultViewColumns = Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true);

            var resources_DefView = Resources.WP2_2DTImplementation_DefView.ResourceManager;

            // Each header is looked up with the moniker constant as its resource key, so renaming
            // a constant also requires renaming the resource entry. Only Sequence sorts ascending
            // by default.
            Col = new Common.FDJournalParameterColumn(Sequence, resources_DefView.GetString(Sequence, culture), ColumnSortType.Asc, culture?.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            DefaultViewColumns.Add(Col);
            Col = new Common.FDJournalParameterColumn(ImplementationDoc, resources_DefView.GetString(ImplementationDoc, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.GalbeTec));
            DefaultViewColumns.Add(Col);
            Col = new Common.FDJournalParameterColumn(TheComment, resources_DefView.GetString(TheComment, culture), ColumnSortType.None, culture?.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemoLocalized));
            DefaultViewColumns.Add(Col);

            return DefaultViewColumns;
        }

       }
    #endregion  BLL object Constants class WP2_2DTImplementation
}
