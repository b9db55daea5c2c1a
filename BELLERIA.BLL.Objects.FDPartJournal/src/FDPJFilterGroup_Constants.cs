/*
 * Holds static name constants for the filter-group fields and a builder for the default journal
 * columns. GetDefaultViewColumns starts from the system columns and appends sequence, GroupConcat
 * and Comment columns, with captions taken from a resource manager for the given culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDPartJournal
{
	/// <summary>
	/// Name constants and the default journal layout of FDPJFilterGroup rows.
	/// </summary>
	public static class FDPJFilterGroup_Constants
	{
		public const string FDPJFilterGroup_TypeName = "FDPJFilterGroup";
		public const string sequence = "sequence";
		public const string GroupConcat = "GroupConcat";
		/// <summary>
		/// Filter name for GroupConcat; unlike the other constants, it carries an _ID suffix.
		/// </summary>
		public const string GroupConcat_Filter = "GroupConcat_ID";
		public const string Comment = "Comment";

		public static string FDPJFilterGroup_Caption(CultureInfo Culture)
		{
			// Reads the Caption resource of the document resources, using the given culture.
			return BELLERIA.BLL.Objects.FDPartJournal.Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			BELLERIA.BLL.IFDJournalParameterColumn column = null;
			// System columns come first, so the three field columns always follow them in this
			// order.
			List<BELLERIA.BLL.IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false);
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPJFilterGroup_DefView.ResourceManager;
			// A null culture passes a null culture name. The int and enum columns sort numerically
			// and the memo column sorts as a string.
			column = new FDJournalParameterColumn(sequence, rm.GetString(sequence, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldInt));
			result.Add(column);
			column = new FDJournalParameterColumn(GroupConcat, rm.GetString(GroupConcat, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			// The enum column records its enumerator name, the same one the row's GroupConcat
			// field uses for its lookup table.
			column.CustomAttributeSet("EnumName", "FilterLogicOperator");
			result.Add(column);
			column = new FDJournalParameterColumn(Comment, rm.GetString(Comment, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldMemo));
			result.Add(column);
			return result;
		}
	}
}
