/*
 * Supplies the string names used for Num_Values rows and their fields, and builds the default list
 * of journal columns used to show those rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.STDNumerator
{
    public static class Num_Values_Constants
    {
        public const string Num_Values_TypeName = "Num_Values";
        public const string the_Value    = "the_Value";
        /// <summary>
        /// Each _Filter name is the same string as its field name, so a filter addresses the column
        /// the field is stored under.
        /// </summary>
        public const string the_Value_Filter = the_Value;
        public const string OwnerPartName    = "OwnerPartName";
        public const string OwnerPartName_Filter = OwnerPartName;
        public const string OwnerRowID = "OwnerRowID";
        public const string OwnerRowID_Filter = OwnerRowID;

        public static string Num_Values_Caption(CultureInfo Culture)
        {
            // The caption is read from the document resource set under the key "Caption", with the
            // given culture passed straight to the lookup.
            ResourceManager rm = Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }

        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            // The three field columns are appended after the system columns, so the system columns
            // always come first.
            List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture);

            ResourceManager rm = Resources.Num_Values_DefView.ResourceManager;
            // the_Value is the only column given a sort, descending, so the highest values come
            // first by default. A null culture gives a null culture name on every column.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(the_Value, rm.GetString(the_Value, culture), ColumnSortType.Desc, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            result.Add(column);

            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(OwnerPartName, rm.GetString(OwnerPartName, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            result.Add(column);

            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(OwnerRowID, rm.GetString(OwnerRowID, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.Guid, typeof(BELLERIA.BLL.Fields.FieldGuid));
            result.Add(column);
            return result;
        }
    }
}
