//Сформировано автоматически, не рекомендуется вносить изменения!!!
//версия сборки для документа может быть изменена в любой момент.
//Если используется серверная сборка скриптов платформы - обновите документ через менеджер документов.
using System;
using BELLERIA.Common;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Fields;
using System.Globalization;
using BELLERIA.BLL.Common;
using System.Resources;
namespace BELLERIA.BLL.Objects.STDAccount
{
		/// <summary>
		/// Holds field-name constants for the deputy row and builds its default journal column
		/// list. Each field has a name constant and a _Filter constant; only AccRef differs,
		/// filtering on "AccRef_ID" instead of its own name. GetDefaultViewColumns starts from the
		/// platform's system columns and appends one column per field, each captioned from the
		/// STDAccDeputy_DefView resources.
		/// </summary>
		public static class STDAccDeputy_Constants
		{
			public const string STDAccDeputy_TypeName="STDAccDeputy";
			public const string AccRef = "AccRef";
			public const string AccRef_Filter = "AccRef_ID";
			public const string StartAt = "StartAt";
			public const string StartAt_Filter = "StartAt";
			public const string EndsAt = "EndsAt";
			public const string EndsAt_Filter = "EndsAt";
			public const string Note = "Note";
			public const string Note_Filter = "Note";
			public static string STDAccDeputy_Caption(System.Globalization.CultureInfo Culture)
			{
				global::System.Resources.ResourceManager temp_manager = global::BELLERIA.BLL.Objects.STDAccount.Resources.Document.ResourceManager;
			// Reads the "Caption" entry of the document-level resource set, the same entry
			// Document_Constants.Caption reads; a null culture means the current UI culture.
			return temp_manager.GetString("Caption", Culture);
			}

			public static List<IFDJournalParameterColumn> GetDefaultViewColumns(
			System.Globalization.CultureInfo culture
			)
			{
				// Columns come in a fixed order: system columns first, then AccRef, StartAt,
				// EndsAt and Note. Each caption is looked up by field name, and a null culture
				// gives the column a null culture name.
				IFDJournalParameterColumn c = null;
				List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
				global::System.Resources.ResourceManager manager = BELLERIA.BLL.Objects.STDAccount.Resources.STDAccDeputy_DefView.ResourceManager;
				c = new FDJournalParameterColumn(AccRef, manager.GetString(AccRef, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldRow));
				// The reference column sorts as a string and carries attributes naming the
				// referenced document type and row type.
				c.CustomAttributeSet("DocumentTypeName", "STDAccount");
				c.CustomAttributeSet("RowTypeName", "STDAcc_Account");
				result.Add(c);
				// Both date columns sort as dates.
				c = new FDJournalParameterColumn(StartAt, manager.GetString(StartAt, culture), ColumnSortType.AsDate, culture == null ? null : culture.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
				result.Add(c);
				c = new FDJournalParameterColumn(EndsAt, manager.GetString(EndsAt, culture), ColumnSortType.AsDate, culture == null ? null : culture.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
				result.Add(c);
				// The note column sorts as a string, like the reference column.
				c = new FDJournalParameterColumn(Note, manager.GetString(Note, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(FieldMemoLocalized));
				result.Add(c);
				return result;
			}
    }
}
