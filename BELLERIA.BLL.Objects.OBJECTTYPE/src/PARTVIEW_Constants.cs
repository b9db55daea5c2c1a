/*
 * Supplies string keys for the PARTVIEW row type and each of its fields, each paired with the name
 * used when filtering on that field. It also builds a culture-specific caption and the default
 * list of view columns for this row type. Text comes from two resource managers, one for the
 * document caption and one for column headers, both looked up with the given culture.
 */
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    public static class PARTVIEW_Constants
    {
        public const System.String PARTVIEW_TypeName = "PARTVIEW";
        public const System.String Name = "Name";
        public const System.String Name_Filter = "Name";
        public const System.String the_Alias = "the_Alias";
        public const System.String the_Alias_Filter = "the_Alias";
        public const System.String ForChoose = "ForChoose";
        /// <summary>
        /// Only ForChoose filters under a different name, with an _ID suffix; every other filter
        /// key equals its field key.
        /// </summary>
        public const System.String ForChoose_Filter = "ForChoose_ID";
        public const System.String FilterField0 = "FilterField0";
        public const System.String FilterField0_Filter = "FilterField0";
        public const System.String FilterField1 = "FilterField1";
        public const System.String FilterField1_Filter = "FilterField1";
        public const System.String FilterField2 = "FilterField2";
        public const System.String FilterField2_Filter = "FilterField2";
        public const System.String FilterField3 = "FilterField3";
        public const System.String FilterField3_Filter = "FilterField3";
        /// <summary>
        /// Reads the "Caption" resource for the given culture; ResourceManager falls back to the
        /// current UI culture when Culture is null.
        /// </summary>
        public static System.String PARTVIEW_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager ResourceManager = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
            return ResourceManager.GetString("Caption", Culture);
        }
        /// <summary>
        /// Starts from RowViewHelper's system columns and appends one column per field in
        /// declaration order. Each column gets a header from the PARTVIEW_DefView resources, string
        /// sorting, string DbType, the culture name (null when culture is null) and the field class
        /// the row uses for that field.
        /// </summary>
        public static System.Collections.Generic.List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            BELLERIA.BLL.IFDJournalParameterColumn column = null;
            System.Collections.Generic.List<BELLERIA.BLL.IFDJournalParameterColumn> list = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            System.Resources.ResourceManager ResourceManager = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.PARTVIEW_DefView.ResourceManager;
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("Name", ResourceManager.GetString("Name", culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldStringLocalized));

            list.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("the_Alias", ResourceManager.GetString("the_Alias", culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

            list.Add(column);
            // The enum column takes its key and header from the ForChoose constant rather than a
            // literal.
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn(ForChoose, ResourceManager.GetString(ForChoose, culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			// The column names its enumeration, Boolean, through a custom attribute; the row loads
			// the ForChoose choices from the manager by the same enum name.
			column.CustomAttributeSet("EnumName","Boolean");

            list.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("FilterField0", ResourceManager.GetString("FilterField0", culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

            list.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("FilterField1", ResourceManager.GetString("FilterField1", culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

            list.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("FilterField2", ResourceManager.GetString("FilterField2", culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

            list.Add(column);
            column = new BELLERIA.BLL.Common.FDJournalParameterColumn("FilterField3", ResourceManager.GetString("FilterField3", culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));

            list.Add(column);
            return list;
        }
    }
}
