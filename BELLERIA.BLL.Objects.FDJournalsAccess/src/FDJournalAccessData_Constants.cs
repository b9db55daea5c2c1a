/*
 * Supplies name constants and journal column definitions for the access data rows. The _Filter
 * constants give the name to filter on for each field; for the account reference, that name adds
 * an _ID suffix to the field name. GetDefaultViewColumns starts from the system default columns
 * and appends one column per field. Column captions come from the FDJournalAccessData_DefView
 * resources for the requested culture.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDJournalsAccess
{
	#region class FDJournalAccessData_Constants
	#region Константы для строки в статическом виде, для использования в запросах

	public static class FDJournalAccessData_Constants
	{
		/// <summary>
		/// Название класса в соответствии со спецификацией
		/// </summary>
		public const string FDJournalAccessData_TypeName = "FDJournalAccessData";
		public const string AccessDT = "AccessDT";
		public const string AccessDT_Filter = "AccessDT";
		public const string AccessRowID = "AccessRowID";
		public const string AccessRowID_Filter = "AccessRowID";
		public const string AccessAccount = "AccessAccount";
		/// <summary>
		/// Unlike the date and Guid filters, the account filter targets the _ID column rather than
		/// the field name itself.
		/// </summary>
		public const string AccessAccount_Filter = "AccessAccount_ID";
		/// <summary>
		/// Возвращает название класса на указанной культуре
		/// </summary>
		/// <param name="Culture">Культура на которой нужно вернуть название</param>
		/// <returns>Название класса для указанной культуры</returns>
		public static string FDJournalAccessData_Caption(CultureInfo Culture)
		{
			// Reads the Caption entry from the document-level resources rather than row-specific
			// ones, so it returns the same text as Document_Constants.Caption.
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDJournalsAccess.Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}

		/// <summary>
		/// Возвращает колонки отображения для журнала для указанной культуры
		/// </summary>
		/// <returns>Коллекция колонок отображения для журнала</returns>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			// The field columns are appended after the standard system columns from the helper, so
			// their positions always follow those.
			List<IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
						System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDJournalsAccess.Resources.FDJournalAccessData_DefView.ResourceManager;
			// Every column sorts as a string and records the culture name, or null when no culture
			// is given. ResourceManager.GetString with a null culture uses the current UI culture.
			column = new FDJournalParameterColumn("AccessDT", rm.GetString("AccessDT", culture), ColumnSortType.AsString, (culture != null ? culture.Name : null), false, true, DbType.DateTime, typeof(FieldDateTime));
			columns.Add(column);
			column = new FDJournalParameterColumn("AccessRowID", rm.GetString("AccessRowID", culture), ColumnSortType.AsString, (culture != null ? culture.Name : null), false, true, DbType.Guid, typeof(FieldGuid));
			columns.Add(column);
			// The reference column declares a string DbType and carries custom attributes naming
			// the target document and row types. These match the arguments given to the FieldRow
			// in FDJournalAccessData.initRow.
			column = new FDJournalParameterColumn(AccessAccount, rm.GetString(AccessAccount, culture), ColumnSortType.AsString, (culture != null ? culture.Name : null), false, true, DbType.String, typeof(FieldRow));
            column.CustomAttributeSet("DocumentTypeName", "STDAccount");
            column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
						columns.Add(column);
			return columns;
		}	}
	#endregion
#endregion
}
