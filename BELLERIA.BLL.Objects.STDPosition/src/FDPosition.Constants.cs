/*
 * Holds the field-name constants of the FDPosition row and builds its caption and journal column
 * lists from resource sets. Both column builders start from the system columns given by
 * RowViewHelper.DefaultSystemRowViewColumns and then append the row's own columns, so system
 * columns come first. Document and Document_Constants reach these builders through their part and
 * view switches.
 */
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
namespace BELLERIA.BLL.Objects.STDPosition
{
    /// <summary>Константы для типа строки &lt;FDPosition&gt;</summary>
    public static class FDPosition_Constants
    {
        #region Константы типа строки
        /// <summary>Тип документа для строки:"FDPosition"</summary>
        public const string FDPosition_TypeName = "FDPosition";
        /// <summary>Константа для поля "Name". Название.</summary>
        public const string Name = "Name";
        /// <summary>Константа фильтра для поля "Name".</summary>
        public const string Name_Filter = "Name";
        /// <summary>Константа для поля "Note". Описание.</summary>
        public const string Note = "Note";
        /// <summary>Константа фильтра для поля "Note".</summary>
        public const string Note_Filter = "Note";
        /// <summary>Константа для поля "PositionCode". Код должности.</summary>
        public const string PositionCode = "PositionCode";
        /// <summary>Константа фильтра для поля "PositionCode".</summary>
        public const string PositionCode_Filter = "PositionCode";
        #endregion Константы типа строки
        #region Статические данные описания класса объектов данного типа
        /// <summary>
        /// Reads "Caption" from the Document resource set, the same entry
        /// Document_Constants.Caption reads, so both return the same text for a given culture.
        /// </summary>
        public static string FDPosition_Caption(System.Globalization.CultureInfo Culture)
        {
            var manager = Resources.Document.ResourceManager;
            return manager.GetString("Caption", Culture as System.Globalization.CultureInfo);
        }
        /// <summary>
        /// Appends three string-sorted columns in the order Name, Note, PositionCode after the
        /// system columns. Headers come from the FDPosition_DefView resources. Each column records
        /// the culture name, or null when no culture is given, and its field type.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            System.Collections.Generic.List<IFDJournalParameterColumn> res = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            var manager = Resources.FDPosition_DefView.ResourceManager;
            {
                column = new
                FDJournalParameterColumn("Name", manager.GetString("Name", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldStringLocalized));
                res.Add(column);
                column = new
                FDJournalParameterColumn("Note", manager.GetString("Note", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldMemoLocalized));
                res.Add(column);
                column = new
                FDJournalParameterColumn("PositionCode", manager.GetString("PositionCode", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldString));
                res.Add(column);
            }
            return res;
        }
        /// <summary>
        /// This view adds only the Name column, with its header from the viewFDPosition resource
        /// set.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetViewColumns_viewFDPosition(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            System.Collections.Generic.List<IFDJournalParameterColumn> res = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            var manager = Resources.viewFDPosition.ResourceManager;
            {
                column = new
                FDJournalParameterColumn("Name", manager.GetString("Name", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldStringLocalized));
                res.Add(column);
            }
            return res;
        }
        #endregion Статические данные описания класса объектов данного типа
    }
}
