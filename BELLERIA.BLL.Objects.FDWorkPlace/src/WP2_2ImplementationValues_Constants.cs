/*
 * Provides the row's type name and field names as constants that can be used without an instance,
 * each paired with a _Filter twin that holds the same string. Two helpers read localized text from
 * resources: the type caption, stored under the key Caption, and the default journal view. That
 * view starts from the system columns supplied by RowViewHelper and appends one column per field.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    public static class WP2_2ImplementationValues_Constants
    {
        public const string WP2_2ImplementationValues_TypeName = @"WP2_2ImplementationValues";
        public const string Sequence = "Sequence";
        public const string Sequence_Filter = "Sequence";
        public const string TheKey = "TheKey";
        public const string TheKey_Filter = "TheKey";
        public const string TheValue = "TheValue";
        public const string TheValue_Filter = "TheValue";
        public const string TheImage = "TheImage";
        public const string TheImage_Filter = "TheImage";
        public const string TheComment = "TheComment";
        public const string TheComment_Filter = "TheComment";
		public static string WP2_2ImplementationValues_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDWorkPlace.Resources.Document.ResourceManager;
			return rm.GetString(@"Caption", Culture);
		}
		     /// <summary>
		     /// Column captions come from the default-view resources, keyed by each field's own
		     /// name. A null culture passes a null culture name, and Sequence is the only column
		     /// with a sort order, descending.
		     /// </summary>
		     public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn colParam = null;
            List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            
            System.Resources.ResourceManager rmDefView = BELLERIA.BLL.Objects.FDWorkPlace.Resources.WP2_2ImplementationValues_DefView.ResourceManager;
            

            colParam = new FDJournalParameterColumn(@"Sequence", rmDefView.GetString(@"Sequence", culture), ColumnSortType.Desc, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            result.Add(colParam);

            colParam = new FDJournalParameterColumn(@"TheKey", rmDefView.GetString(@"TheKey", culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            result.Add(colParam);

            colParam = new FDJournalParameterColumn(@"TheValue", rmDefView.GetString(@"TheValue", culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemoLocalized));
            result.Add(colParam);

            // Each column pairs a DbType with the field class behind it: Int64 for Sequence,
            // String for the text fields and Byte for the image.
            colParam = new FDJournalParameterColumn(@"TheImage", rmDefView.GetString(@"TheImage", culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.Byte, typeof(BELLERIA.BLL.Fields.FieldImageLocalized));
            result.Add(colParam);

            colParam = new FDJournalParameterColumn(@"TheComment", rmDefView.GetString(@"TheComment", culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemoLocalized));
            result.Add(colParam);

            return result;
        }
    }

}
