/*
 * Supplies the type name and field names of a passport's child rows, along with the default list
 * of view columns for them, whose captions are read from resources for a given culture.
 */
using System.Collections.Generic;
using System.Data;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.STDPerson
{
    /// <summary>
    /// Names and default view columns of part STDPersonPassportPassportChildren.
    /// </summary>
    public static class STDPersonPassportPassportChildren_Constants
    {
        public const string STDPersonPassportPassportChildren_TypeName = "STDPersonPassportPassportChildren";
        public const string Sequence = "Sequence";
        public const string ChildrenName = "ChildrenName";
        public const string ChildrenGender = "ChildrenGender";
        public const string ChildrenBirthDay = "ChildrenBirthDay";

        /// <summary>
        /// Reads the string under the key Caption from the document's resources; a null culture
        /// makes ResourceManager use the current UI culture.
        /// </summary>
        public static string STDPersonPassportPassportChildren_Caption(System.Globalization.CultureInfo Culture)
        {
            return BELLERIA.BLL.Objects.STDPerson.Resources.Document.ResourceManager.GetString("Caption", Culture);
        }

        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            // The standard system columns come first, and the four part columns are appended after
            // them in this order: Sequence, ChildrenName, ChildrenGender, ChildrenBirthDay.
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            ResourceManager manager = BELLERIA.BLL.Objects.STDPerson.Resources.STDPersonPassportPassportChildren_DefView.ResourceManager;
            // Each caption is looked up in the default-view resources by the column's own name,
            // and the culture name passed on is null when no culture is given. Each storage type
            // is paired with a field class, here Int64 with FieldInt. Gender is stored as String
            // but held in a FieldEnum.
            columns.Add(new FDJournalParameterColumn(Sequence, manager.GetString(Sequence, culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(FieldInt)));
            columns.Add(new FDJournalParameterColumn(ChildrenName, manager.GetString(ChildrenName, culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldString)));
            columns.Add(new FDJournalParameterColumn(ChildrenGender, manager.GetString(ChildrenGender, culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum)));
            columns.Add(new FDJournalParameterColumn(ChildrenBirthDay, manager.GetString(ChildrenBirthDay, culture), BELLERIA.BLL.ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.DateTime, typeof(FieldDate)));
            return columns;
        }
    }
}
