/*
 * Supplies the phone row's type name, the field names used on its rows and the names used when
 * filtering on them, plus a localized caption and the default journal columns. The two Boolean
 * fields filter on a name ending in "_ID", while the other fields filter on the field name itself.
 */
using System;
using System.Resources;
using System.Globalization;

using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.Constants;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.STDPerson
{
	public static class STDPersonPhones_Constants
	{
		public const string STDPersonPhones_TypeName = "STDPersonPhones";

		public const string Sequence = "Sequence";
		public const string Sequence_Filter = "Sequence";

		public const string PersonPhoneNumber = "PersonPhoneNumber";
		public const string PersonPhoneNumber_Filter = "PersonPhoneNumber";

		public const string IsActual = "IsActual";
		public const string IsActual_Filter = "IsActual_ID";

		public const string IsPrimary = "IsPrimary";
		public const string IsPrimary_Filter = "IsPrimary_ID";

		public const string Note = "Note";
		public const string Note_Filter = "Note";

		public static string STDPersonPhones_Caption(CultureInfo Culture)
		{
			// Reads the "Caption" entry from the Document resources; GetString returns null if
			// neither the culture nor its fallbacks define it.
			var rm = Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}

		/// <summary>
		/// Starts from the system columns returned by RowViewHelper and appends the five phone
		/// columns in a fixed order. Each column is titled from the STDPersonPhones_DefView
		/// resources under its field name. Only Sequence is sorted, descending. A null culture
		/// passes null as the culture name through the ?. operator.
		/// </summary>
		public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn jc = null;
			var columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

			var rmSTDPersonPhonesDefView = Resources.STDPersonPhones_DefView.ResourceManager;

			jc = new FDJournalParameterColumn( Sequence,
				rmSTDPersonPhonesDefView.GetString("Sequence", culture), ColumnSortType.Desc, culture?.Name, false, true, 
				System.Data.DbType.Int64,
				typeof(FieldInt));
			columns.Add(jc);

			jc = new FDJournalParameterColumn( PersonPhoneNumber,
				rmSTDPersonPhonesDefView.GetString("PersonPhoneNumber", culture), ColumnSortType.None, culture?.Name, false, true, 
				System.Data.DbType.String,
				typeof(FieldString));
			columns.Add(jc);

			jc = new FDJournalParameterColumn( IsActual,
				rmSTDPersonPhonesDefView.GetString("IsActual", culture), ColumnSortType.None, culture?.Name, false, true, 
				System.Data.DbType.String,
				typeof(FieldEnum));
			// Tags the column with the "Boolean" enum name; IsPrimary below gets the same tag.
			jc.CustomAttributeSet("EnumName", "Boolean");
			columns.Add(jc);

			jc = new FDJournalParameterColumn( IsPrimary,
				rmSTDPersonPhonesDefView.GetString("IsPrimary", culture), ColumnSortType.None, culture?.Name, false, true, 
				System.Data.DbType.String,
				typeof(FieldEnum));
			jc.CustomAttributeSet("EnumName", "Boolean");
			columns.Add(jc);

			jc = new FDJournalParameterColumn( Note,
				rmSTDPersonPhonesDefView.GetString("Note", culture), ColumnSortType.None, culture?.Name, false, true, 
				System.Data.DbType.String,
				typeof(FieldMemoLocalized));
			columns.Add(jc);
			return columns;
		}

	}
}
