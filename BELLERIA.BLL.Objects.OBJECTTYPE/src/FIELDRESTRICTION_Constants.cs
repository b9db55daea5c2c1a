/*
 * Declares the field-name constants of FIELDRESTRICTION rows and builds their default journal
 * columns. The list starts with the system columns from RowViewHelper. It then adds Sequence, the
 * TheField reference to FIELD rows of OBJECTTYPE, and the AllowRead and AllowModify flags as
 * Boolean enum columns. All captions come from the FIELDRESTRICTION_DefView resources for the
 * given culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Name constants and the default journal layout of FIELDRESTRICTION rows.
	/// </summary>
	public static class FIELDRESTRICTION_Constants
	{
		/// <summary>
		/// These names equal the F_N_ constants of the FIELDRESTRICTION row, so each journal column
		/// lines up with one of its fields.
		/// </summary>
		public const string FIELDRESTRICTION_TypeName = "FIELDRESTRICTION";
		public const string Sequence = "Sequence";
		public const string TheField = "TheField";
		public const string TheField_Filter = "TheField_ID";
		public const string AllowRead = "AllowRead";
		public const string AllowRead_Filter = "AllowRead_ID";
		public const string AllowModify = "AllowModify";
		public const string AllowModify_Filter = "AllowModify_ID";

		public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			BELLERIA.BLL.IFDJournalParameterColumn column = null;
			List<BELLERIA.BLL.IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, true);
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.FIELDRESTRICTION_DefView.ResourceManager;
			column = new FDJournalParameterColumn(Sequence, rm.GetString(Sequence, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldInt));
			result.Add(column);
			// TheField is a String column sorted as text. Its DocumentTypeName and RowTypeName
			// match the FIELD and OBJECTTYPE target used by the row's own FieldRow.
			column = new FDJournalParameterColumn(TheField, rm.GetString(TheField, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			column.CustomAttributeSet("RowTypeName", "FIELD");
			result.Add(column);
			// AllowRead and AllowModify are Int32 columns sorted numerically. This matches the int
			// the row stores for each enumBoolean value.
			column = new FDJournalParameterColumn(AllowRead, rm.GetString(AllowRead, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			result.Add(column);
			column = new FDJournalParameterColumn(AllowModify, rm.GetString(AllowModify, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			result.Add(column);
			return result;
		}
	}
}
