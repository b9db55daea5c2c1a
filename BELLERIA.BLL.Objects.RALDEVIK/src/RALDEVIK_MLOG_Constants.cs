/*
 * Holds the names used for this row type and builds its default journal view columns. The field
 * constants match the row's field names, and the filter constants give the column name to filter
 * on, which for the account reference is its ID column. GetDefaultViewColumns starts from the
 * system columns and appends the date, account and log columns in that order, taking their headers
 * from the row's resources for the given culture. The caption comes from the document's resources
 * instead.
 */
using System.Collections.Generic;
using System.Globalization;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

using BELLERIA.BLL.Objects.RALDEVIK;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
    public static class RALDEVIK_MLOG_Constants
    {
        /// <summary>
        /// Matches the type name each RALDEVIK_MLOG constructor sets.
        /// </summary>
        public const string RALDEVIK_MLOG_TypeName = "RALDEVIK_MLOG";
        public const string FLDCreatedDT = "FLDCreatedDT";
        public const string FLDCreatedDT_Filter = "FLDCreatedDT";
        public const string CreatedByRefAcc = "CreatedByRefAcc";
        /// <summary>
        /// Filters on the reference go by the stored ID column, unlike the date and log filters,
        /// which use the field name itself.
        /// </summary>
        public const string CreatedByRefAcc_Filter = "CreatedByRefAcc_ID";
        public const string Log = "Log";
        public const string Log_Filter = "Log";


        /// <summary>
        /// Reads the "Caption" resource of the RALDEVIK document, not of this row type.
        /// </summary>
        public static string RALDEVIK_MLOG_Caption(CultureInfo Culture)
        {
            var resources = BELLERIA.BLL.Objects.RALDEVIK.Resources.Document.ResourceManager;
            return resources.GetString("Caption", Culture);
        }



        /// <summary>
        /// A null culture passes null as the column's culture name, while the resource lookups
        /// still receive it.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {

            IFDJournalParameterColumn column = null;


            var cv = BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            var resources = BELLERIA.BLL.Objects.RALDEVIK.Resources.RALDEVIK_MLOG.ResourceManager;


            // Entries sort by creation time as a date.
            column = new FDJournalParameterColumn(FLDCreatedDT,
                          resources.GetString("FLDCreatedDT", culture),  ColumnSortType.AsDate
                          , culture != null ? culture.Name : null
                          , false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));

            cv.Add(column);






            // The account column sorts as a string with DbType String, though it is backed by a
            // FieldRow.
            column = new FDJournalParameterColumn(CreatedByRefAcc,
                          resources.GetString("CreatedByRefAcc", culture),  ColumnSortType.AsString
                          , culture != null ? culture.Name : null
                          , false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));


            // These attributes name the referenced document and row type and must match the ones
            // used when the field is built in RALDEVIK_MLOG.initRow.
            column.CustomAttributeSet("DocumentTypeName", "STDAccount");
            column.CustomAttributeSet("RowTypeName", "STDAcc_Account");

            cv.Add(column);






            // The log column is a plain string column backed by FieldString.
            column = new FDJournalParameterColumn(Log,
                          resources.GetString("Log", culture),  ColumnSortType.AsString
                          , culture != null ? culture.Name : null
                          , false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

            cv.Add(column);






            // The list holds the system columns followed by the three row columns.
            return cv;
        }

    }
}
