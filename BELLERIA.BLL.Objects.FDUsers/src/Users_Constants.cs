/*
 * Supplies the field-name constants used by the Users row and builds lists of journal columns for
 * it. Both column methods start from RowViewHelper's default system columns and append one string
 * column each for Login, Password and DomainName. Each column's caption comes from a
 * culture-specific resource set. The two methods differ only in which resource set they read and
 * in column order: the default view ends with DomainName, while viewUsers ends with Password.
 */
using System;
using System.Data;
using System.Collections.Generic;

using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FDUsers.Resources;
using System.Text;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDUsers
{
    /// <summary >
    /// <para/> Строка: Логины
    /// </summary>
    public static class Users_Constants {

        /// <summary>
        /// Each _Filter constant holds the same text as its matching field-name constant.
        /// </summary>
        public const string Users_TypeName  = "Users";
        public const string Login = "Login";
        public const string Login_Filter = "Login";
        public const string Password = "Password";
        public const string Password_Filter = "Password";
        public const string DomainName = "DomainName";
        public const string DomainName_Filter = "DomainName";
  
    /// <summary>
    /// Reads the "Caption" entry of the document resources. A null culture makes ResourceManager
    /// use the current UI culture, and a missing entry gives null.
    /// </summary>
    public static string Users_Caption( CultureInfo Culture) {
			 ResourceManager _resources = BELLERIA.BLL.Objects.FDUsers.Resources.Document.ResourceManager;
             return _resources.GetString("Caption", Culture);
        }
        /// <summary>
        /// Returns a new list in which field names serve as column keys, and captions come from
        /// resource lookups under those same names.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture) {
            IFDJournalParameterColumn newColumn = null;
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
                    ResourceManager resources = BELLERIA.BLL.Objects.FDUsers.Resources.Users_DefView.ResourceManager;
// culture?.Name passes null when no culture is given. Every appended column is sorted as a string
// and typed as DbType.String.
newColumn = new FDJournalParameterColumn(Login, resources.GetString(Login, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
columns.Add(newColumn);
 
newColumn = new FDJournalParameterColumn(Password, resources.GetString(Password, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldPassword));
columns.Add(newColumn);
 
newColumn = new FDJournalParameterColumn(DomainName, resources.GetString(DomainName, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
columns.Add(newColumn);
 
// Same construction as GetDefaultViewColumns, but the captions come from the viewUsers resources.
return columns; }public static List<IFDJournalParameterColumn> GetViewColumns_viewUsers(System.Globalization.CultureInfo culture) {
            IFDJournalParameterColumn newColumn = null;
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
                    ResourceManager resources = BELLERIA.BLL.Objects.FDUsers.Resources.viewUsers.ResourceManager;
newColumn = new FDJournalParameterColumn(Login, resources.GetString(Login, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
columns.Add(newColumn);
 
newColumn = new FDJournalParameterColumn(DomainName, resources.GetString(DomainName, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
columns.Add(newColumn);
 
// In this view Password is appended after DomainName.
newColumn = new FDJournalParameterColumn(Password, resources.GetString(Password, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldPassword));
columns.Add(newColumn);
 
return columns; }    }
}
