/*
 * Provides the DSSTEPOUT type and field names, plus filter names formed by appending _ID. It also
 * builds the default journal columns. GetDefaultViewColumns starts from the system row columns and
 * appends one column per field. Each column takes its caption from the DSSTEPOUT_DefView resources
 * for the given culture, a sort type and DbType that match the field kind, and attributes naming
 * the referenced document type, row type or enum.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Name constants and the default journal layout of DSSTEPOUT rows.
	/// </summary>
	public static class DSSTEPOUT_Constants
	{
		public const string DSSTEPOUT_TypeName = "DSSTEPOUT";
		public const string InStatus = "InStatus";
		public const string InStatus_Filter = "InStatus_ID";
		public const string StatusToRef = "StatusToRef";
		public const string StatusToRef_Filter = "StatusToRef_ID";
		public const string IsOnlyIt = "IsOnlyIt";
		public const string IsOnlyIt_Filter = "IsOnlyIt_ID";

		public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			BELLERIA.BLL.IFDJournalParameterColumn column = null;
			// The system columns come first, so the three field columns always follow them, in
			// field order.
			List<BELLERIA.BLL.IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, true);
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.DSSTEPOUT_DefView.ResourceManager;
			// With a null culture the column gets a null culture name, and
			// ResourceManager.GetString looks the caption up in the current UI culture.
			column = new FDJournalParameterColumn(InStatus, rm.GetString(InStatus, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			column.CustomAttributeSet("RowTypeName", "DOCSTATUS");
			result.Add(column);
			column = new FDJournalParameterColumn(StatusToRef, rm.GetString(StatusToRef, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(GalbeTec));
			column.CustomAttributeSet("DocumentTypeName", "FDSTATUS");
			result.Add(column);
			// The enum column sorts numerically as Int32, while both reference columns sort as
			// strings.
			column = new FDJournalParameterColumn(IsOnlyIt, rm.GetString(IsOnlyIt, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			result.Add(column);
			return result;
		}
	}
}
