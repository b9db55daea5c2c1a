/*
 * Builds the journal column lists for FDSTATUS state rows without needing a document instance.
 * Both public column methods go through StateColumns, which lays out the same five fields after
 * the system columns. The two methods differ only in the resource set that supplies the captions,
 * so a field added in StateColumns appears in both views.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDSTATUS
{
	/// <summary>
	/// Names, caption and journal columns of the FDSTATUS part (the state rows), usable without a
	/// document instance.
	/// </summary>
	public static class FDSTATUS_Constants
	{
		public const string FDSTATUS_TypeName = "FDSTATUS";
		public const string Sequence = "Sequence";
		public const string StatusName = "StatusName";
		public const string IsStartup = "IsStartup";
		public const string IsEnd = "IsEnd";
		public const string CodeName = "CodeName";

		public static string FDSTATUS_Caption(CultureInfo Culture)
		{
			ResourceManager rm = BELLERIA.BLL.Objects.FDSTATUS.Resources.Document.ResourceManager;
			// Reads the "Caption" key from the FDSTATUS Document resources; GetString gives null
			// if that key is absent.
			return rm.GetString("Caption", Culture);
		}

		/// <summary>
		/// System columns first, then the state fields in field order.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			return StateColumns(culture, BELLERIA.BLL.Objects.FDSTATUS.Resources.FDSTATUS_DefView.ResourceManager);
		}

		public static List<IFDJournalParameterColumn> GetViewColumns_viewFDSTATUS(CultureInfo culture)
		{
			return StateColumns(culture, BELLERIA.BLL.Objects.FDSTATUS.Resources.viewFDSTATUS.ResourceManager);
		}

		private static List<IFDJournalParameterColumn> StateColumns(CultureInfo culture, ResourceManager rm)
		{
			IFDJournalParameterColumn column = null;
			// A null culture gives a null culture name in every column and makes GetString use the
			// current UI culture.
			string cultureName = culture != null ? culture.Name : null;
			List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

			// Each caption is looked up under the field's own name, so the resource keys must
			// match these constants. The order number is sorted numerically and typed Int64.
			column = new FDJournalParameterColumn(Sequence, rm.GetString(Sequence, culture), ColumnSortType.AsNumeric, cultureName, false, true, DbType.Int64, typeof(FieldInt));
			columns.Add(column);
			column = new FDJournalParameterColumn(StatusName, rm.GetString(StatusName, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(FieldStringLocalized));
			columns.Add(column);
			// The start and end flags are enum columns bound to the Boolean enumerator through the
			// EnumName attribute, and are sorted as strings.
			column = new FDJournalParameterColumn(IsStartup, rm.GetString(IsStartup, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			columns.Add(column);
			column = new FDJournalParameterColumn(IsEnd, rm.GetString(IsEnd, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			columns.Add(column);
			column = new FDJournalParameterColumn(CodeName, rm.GetString(CodeName, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(FieldString));
			columns.Add(column);
			return columns;
		}
	}
}
