/*
 * Defines the hosted-types row's type name and its field and filter names, and reads its caption
 * and default journal view columns from resources for a culture. The field names match the row's
 * own field names, and each filter name equals its field name.
 */
using System.Collections.Generic;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDDataBaseConfig
{
    public static class FDDBCHostedTypes_Constants
    {

        public const string FDDBCHostedTypes_TypeName = "FDDBCHostedTypes";
        /// <summary>
        /// A null culture is passed to GetString as is, and ResourceManager then uses the current
        /// UI culture.
        /// </summary>
        public static string FDDBCHostedTypes_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager RM = Resources.Document.ResourceManager;
            return RM.GetString("Caption", Culture);
        }

        public const string Name = "Name";
        public const string Name_Filter = "Name";

        public const string Code = "Code";
        public const string Code_Filter = "Code";

        public const string OTID = "OTID";
        public const string OTID_Filter = "OTID";

        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            // System columns come first; the name, code and type-ID columns are appended in that
            // order, with captions read from resources for the given culture.
            List<IFDJournalParameterColumn> result = (List<IFDJournalParameterColumn>)RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

            // Column captions come from this view's own resources, not the document's, and each
            // one is looked up under its field name.
            System.Resources.ResourceManager RM = Resources.FDDBCHostedTypes_DefView.ResourceManager;
            // Each column sorts as a string, even the Guid one; culture?.Name passes null when no
            // culture is given.
            column = new FDJournalParameterColumn(@"Name", RM.GetString("Name", culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
            result.Add(column);
            column = new FDJournalParameterColumn(@"Code", RM.GetString("Code", culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            result.Add(column);
            column = new FDJournalParameterColumn(@"OTID", RM.GetString("OTID", culture), ColumnSortType.AsString, culture?.Name, false, true, System.Data.DbType.Guid, typeof(BELLERIA.BLL.Fields.FieldGuid));
            result.Add(column);

            return result;
        }

    }

}
