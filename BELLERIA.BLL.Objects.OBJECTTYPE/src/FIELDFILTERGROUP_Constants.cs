/*
 * Declares the field-name constants of FIELDFILTERGROUP rows and builds their default journal
 * columns. The list starts with the system columns that RowViewHelper returns for the culture.
 * Sequence, GroupConcat and Comment follow in that order, each captioned from the
 * FIELDFILTERGROUP_DefView resources in the requested culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Name constants and the default journal layout of FIELDFILTERGROUP rows.
	/// </summary>
	public static class FIELDFILTERGROUP_Constants
	{
		public const string FIELDFILTERGROUP_TypeName = "FIELDFILTERGROUP";
		public const string Sequence = "Sequence";
		public const string GroupConcat = "GroupConcat";
		/// <summary>
		/// GetDefaultViewColumns below uses only GroupConcat, never this name with the _ID suffix.
		/// </summary>
		public const string GroupConcat_Filter = "GroupConcat_ID";
		public const string Comment = "Comment";

		public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			BELLERIA.BLL.IFDJournalParameterColumn column = null;
			List<BELLERIA.BLL.IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, true);
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.FIELDFILTERGROUP_DefView.ResourceManager;
			// A null culture gives the column a null culture name. ResourceManager.GetString with
			// a null culture looks the caption up in the current UI culture.
			column = new FDJournalParameterColumn(Sequence, rm.GetString(Sequence, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldInt));
			result.Add(column);
			// GroupConcat is stored as an Int32 enum value, so it sorts numerically. The EnumName
			// attribute set on the next line names the enumeration that maps the number to text.
			column = new FDJournalParameterColumn(GroupConcat, rm.GetString(GroupConcat, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "FilterLogicOperator");
			result.Add(column);
			column = new FDJournalParameterColumn(Comment, rm.GetString(Comment, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldMemo));
			result.Add(column);
			return result;
		}
	}
}
