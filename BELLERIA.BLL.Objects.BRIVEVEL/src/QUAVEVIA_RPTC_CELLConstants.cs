/*
 * Supplies the type name, a localized caption and the default journal columns for
 * QUAVEVIA_RPTC_CELL rows. GetDefaultViewColumns starts from the system columns that RowViewHelper
 * returns and appends one column per data field of the row, in field order. Column captions come
 * from the document's resource manager for the given culture.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Text;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Constants;
using BELLERIA.BLL.Common;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace BELLERIA.BLL.Objects.BRIVEVEL
{
	/// <summary>
	/// Names, caption and default journal columns of the QUAVEVIA_RPTC_CELL part.
	/// </summary>
	public static class QUAVEVIA_RPTC_CELL_Constants
	{
		public const string QUAVEVIA_RPTC_CELL_TypeName = "QUAVEVIA_RPTC_CELL";

		public static string QUAVEVIA_RPTC_CELL_Caption(CultureInfo Culture)
		{
			// ResourceManager.GetString returns null when the Caption resource is missing for this
			// culture and its fallbacks.
			return Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			ResourceManager rm = Resources.Document.ResourceManager;
			FDJournalParameterColumn col;
			// culture?.Name passes null when no culture is given. Reference columns sort as
			// strings and carry DocumentTypeName and RowTypeName, which match the FieldRow
			// definitions in the row.
			col = new FDJournalParameterColumn("HeaderRef", rm.GetString("HeaderRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			col.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_HEADER");
			result.Add(col);
			col = new FDJournalParameterColumn("RowRef", rm.GetString("RowRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			col.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_ROW");
			result.Add(col);
			col = new FDJournalParameterColumn("HeaderCode", rm.GetString("HeaderCode", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			result.Add(col);
			col = new FDJournalParameterColumn("RowCode", rm.GetString("RowCode", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			result.Add(col);
			// ControlData is the only numeric column, so it is the only one sorted numerically and
			// typed as decimal.
			col = new FDJournalParameterColumn("ControlData", rm.GetString("ControlData", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Decimal, typeof(FieldDecimal));
			result.Add(col);
			// The enum column is typed as a string and tagged with EnumName, the same name the row
			// uses to load its enum DataTable.
			col = new FDJournalParameterColumn("IXRIFENRound", rm.GetString("IXRIFENRound", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet("EnumName", "IXRIFEN_ROUND_TYPE");
			result.Add(col);
			return result;
		}
	}
}
