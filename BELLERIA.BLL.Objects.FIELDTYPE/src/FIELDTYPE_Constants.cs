/*
 * Holds the FIELDTYPE field names as constants and builds journal column lists from them.
 * GetDefaultViewColumns starts from the system columns and appends one column per field in a fixed
 * order, taking each header from the FIELDTYPE_DefView resources under the field's name.
 * GetViewColumns_viewFIELDTYPE does the same for three fields, using the viewFIELDTYPE resources.
 * Enum and reference columns carry an extra attribute naming their enumerator or target document
 * type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FIELDTYPE
{
	/// <summary>
	/// Name constants and the default journal layout of FIELDTYPE rows.
	/// </summary>
	public static class FIELDTYPE_Constants
	{
		public const string FIELDTYPE_TypeName = "FIELDTYPE";
		/// <summary>
		/// Each name is both the column key and the resource key for its header, so renaming a
		/// constant needs matching resource entries.
		/// </summary>
		public const string Code = "Code";
		public const string Name = "Name";
		public const string TypeStyle = "TypeStyle";
		/// <summary>
		/// The _Filter names add "_ID" to the field name and exist only for the enum and reference
		/// fields: TypeStyle, AllowSize, AllowLikeSearch, GridSortType, BasedOnField, FDAppRef and
		/// IsCommon.
		/// </summary>
		public const string TypeStyle_Filter = "TypeStyle_ID";
		public const string the_Comment = "the_Comment";
		public const string AllowSize = "AllowSize";
		public const string AllowSize_Filter = "AllowSize_ID";
		public const string Minimum = "Minimum";
		public const string Maximum = "Maximum";
		public const string AllowLikeSearch = "AllowLikeSearch";
		public const string AllowLikeSearch_Filter = "AllowLikeSearch_ID";
		public const string GridSortType = "GridSortType";
		public const string GridSortType_Filter = "GridSortType_ID";
		public const string BasedOnField = "BasedOnField";
		public const string BasedOnField_Filter = "BasedOnField_ID";
		public const string RegExp = "RegExp";
		public const string TheMask = "TheMask";
		public const string SampleValue = "SampleValue";
		public const string FieldSize = "FieldSize";
		public const string RegExpNotes = "RegExpNotes";
		public const string FDAppRef = "FDAppRef";
		public const string FDAppRef_Filter = "FDAppRef_ID";
		public const string IsCommon = "IsCommon";
		public const string IsCommon_Filter = "IsCommon_ID";

		/// <summary>
		/// Reads the shared "Caption" entry of the document resources for the given culture;
		/// ResourceManager returns null when the entry is missing.
		/// </summary>
		public static string FIELDTYPE_Caption(CultureInfo Culture)
		{
			return BELLERIA.BLL.Objects.FIELDTYPE.Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		/// <summary>
		/// The result lists the system columns first, then 17 field columns from Code to IsCommon.
		/// A null culture passes a null culture name to every column and lets ResourceManager use
		/// the current UI culture for the headers.
		/// </summary>
		public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			BELLERIA.BLL.IFDJournalParameterColumn column = null;
			List<BELLERIA.BLL.IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false);
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FIELDTYPE.Resources.FIELDTYPE_DefView.ResourceManager;
			column = new FDJournalParameterColumn(Code, rm.GetString(Code, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			result.Add(column);
			column = new FDJournalParameterColumn(Name, rm.GetString(Name, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldStringLocalized));
			result.Add(column);
			// Enum columns sort as numbers over Int32 values and name their enumerator in the
			// EnumName attribute; AllowSize, AllowLikeSearch and IsCommon all use Boolean.
			column = new FDJournalParameterColumn(TypeStyle, rm.GetString(TypeStyle, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "TypeStyle");
			result.Add(column);
			column = new FDJournalParameterColumn(the_Comment, rm.GetString(the_Comment, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldMemoLocalized));
			result.Add(column);
			column = new FDJournalParameterColumn(AllowSize, rm.GetString(AllowSize, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			result.Add(column);
			// Minimum and Maximum are string columns sorted as text, so a value of "10" sorts
			// before "9".
			column = new FDJournalParameterColumn(Minimum, rm.GetString(Minimum, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			result.Add(column);
			column = new FDJournalParameterColumn(Maximum, rm.GetString(Maximum, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			result.Add(column);
			column = new FDJournalParameterColumn(AllowLikeSearch, rm.GetString(AllowLikeSearch, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			result.Add(column);
			column = new FDJournalParameterColumn(GridSortType, rm.GetString(GridSortType, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "ColumnSortType");
			result.Add(column);
			// Reference columns sort as strings and name their target in DocumentTypeName;
			// BasedOnField points back at FIELDTYPE itself, while FDAppRef points at
			// FDApplication.
			column = new FDJournalParameterColumn(BasedOnField, rm.GetString(BasedOnField, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(GalbeTec));
			column.CustomAttributeSet("DocumentTypeName", "FIELDTYPE");
			result.Add(column);
			column = new FDJournalParameterColumn(RegExp, rm.GetString(RegExp, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			result.Add(column);
			column = new FDJournalParameterColumn(TheMask, rm.GetString(TheMask, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			result.Add(column);
			column = new FDJournalParameterColumn(SampleValue, rm.GetString(SampleValue, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldStringLocalized));
			result.Add(column);
			// FieldSize is the only plain integer column, stored as Int32 and sorted numerically.
			column = new FDJournalParameterColumn(FieldSize, rm.GetString(FieldSize, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldInt));
			result.Add(column);
			column = new FDJournalParameterColumn(RegExpNotes, rm.GetString(RegExpNotes, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldMemoLocalized));
			result.Add(column);
			column = new FDJournalParameterColumn(FDAppRef, rm.GetString(FDAppRef, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(GalbeTec));
			column.CustomAttributeSet("DocumentTypeName", "FDApplication");
			result.Add(column);
			column = new FDJournalParameterColumn(IsCommon, rm.GetString(IsCommon, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			result.Add(column);
			return result;
		}

		/// <summary>
		/// Shorter list for the viewFIELDTYPE journal: the system columns plus Code, Name and
		/// TypeStyle, with headers from the viewFIELDTYPE resources and the same column settings as
		/// the default list.
		/// </summary>
		public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetViewColumns_viewFIELDTYPE(CultureInfo culture)
		{
			BELLERIA.BLL.IFDJournalParameterColumn column = null;
			List<BELLERIA.BLL.IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false);
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.FIELDTYPE.Resources.viewFIELDTYPE.ResourceManager;
			column = new FDJournalParameterColumn(Code, rm.GetString(Code, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			result.Add(column);
			column = new FDJournalParameterColumn(Name, rm.GetString(Name, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldStringLocalized));
			result.Add(column);
			column = new FDJournalParameterColumn(TypeStyle, rm.GetString(TypeStyle, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "TypeStyle");
			result.Add(column);
			return result;
		}
	}
}
