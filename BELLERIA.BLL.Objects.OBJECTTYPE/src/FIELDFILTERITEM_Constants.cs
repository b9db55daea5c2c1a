/*
 * Declares the field-name constants of FIELDFILTERITEM rows and builds their default journal
 * layout. GetDefaultViewColumns starts from the system columns RowViewHelper supplies for the
 * culture. It then appends one column per field in a fixed order, each captioned from the
 * FIELDFILTERITEM_DefView resources. Enum-backed fields become Int32 columns sorted numerically
 * and tagged with an EnumName attribute. Row references become String columns tagged with the
 * DocumentTypeName and RowTypeName of the rows they point to. Text and memo fields carry no extra
 * attributes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Name constants and the default journal layout of FIELDFILTERITEM rows.
	/// </summary>
	public static class FIELDFILTERITEM_Constants
	{
		public const string FIELDFILTERITEM_TypeName = "FIELDFILTERITEM";
		public const string Sequence = "Sequence";
		public const string StdLinkFields = "StdLinkFields";
		/// <summary>
		/// Each _Filter constant is the reference or enum field name plus an _ID suffix. Sequence,
		/// TXTValue, OtherXML and Comment have no such pair.
		/// </summary>
		public const string StdLinkFields_Filter = "StdLinkFields_ID";
		public const string ViewColumn = "ViewColumn";
		public const string ViewColumn_Filter = "ViewColumn_ID";
		public const string DestinationField = "DestinationField";
		public const string DestinationField_Filter = "DestinationField_ID";
		public const string Condition = "Condition";
		public const string Condition_Filter = "Condition_ID";
		public const string PartRef = "PartRef";
		public const string PartRef_Filter = "PartRef_ID";
		public const string FieldRef = "FieldRef";
		public const string FieldRef_Filter = "FieldRef_ID";
		public const string STDPartFieldRef = "STDPartFieldRef";
		public const string STDPartFieldRef_Filter = "STDPartFieldRef_ID";
		public const string STDDocumentField = "STDDocumentField";
		public const string STDDocumentField_Filter = "STDDocumentField_ID";
		public const string EnvVariable = "EnvVariable";
		public const string EnvVariable_Filter = "EnvVariable_ID";
		public const string TheStatus = "TheStatus";
		public const string TheStatus_Filter = "TheStatus_ID";
		public const string TXTValue = "TXTValue";
		public const string IsByDocument = "IsByDocument";
		public const string IsByDocument_Filter = "IsByDocument_ID";
		public const string IsByParent = "IsByParent";
		public const string IsByParent_Filter = "IsByParent_ID";
		public const string IsByParentTree = "IsByParentTree";
		public const string IsByParentTree_Filter = "IsByParentTree_ID";
		public const string OtherXML = "OtherXML";
		public const string Comment = "Comment";

		public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			BELLERIA.BLL.IFDJournalParameterColumn column = null;
			// The order of the Add calls below is the order of the columns in the returned list,
			// after the system columns. Every column stores the culture name, which is null when
			// no culture is given.
			List<BELLERIA.BLL.IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, true);
			System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.FIELDFILTERITEM_DefView.ResourceManager;
			column = new FDJournalParameterColumn(Sequence, rm.GetString(Sequence, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldInt));
			result.Add(column);
			// StdLinkFields holds an Int32 code from the StandardViewFields enumeration. It
			// therefore sorts as a number, not by its displayed text.
			column = new FDJournalParameterColumn(StdLinkFields, rm.GetString(StdLinkFields, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "StandardViewFields");
			result.Add(column);
			// Row-reference columns use the String db type and sort as strings, unlike the numeric
			// enum columns. The two attributes that follow select the document type and row type
			// the reference points into.
			column = new FDJournalParameterColumn(ViewColumn, rm.GetString(ViewColumn, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			column.CustomAttributeSet("RowTypeName", "ViewColumn");
			result.Add(column);
			// DestinationField and FieldRef both point at FIELD rows of OBJECTTYPE. ViewColumn and
			// PartRef point at ViewColumn and PART rows of the same document type.
			column = new FDJournalParameterColumn(DestinationField, rm.GetString(DestinationField, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			column.CustomAttributeSet("RowTypeName", "FIELD");
			result.Add(column);
			// Condition takes its values from the FilterOperator enumeration. STDPartFieldRef,
			// STDDocumentField and EnvVariable below follow the same Int32 enum pattern with their
			// own enumerations.
			column = new FDJournalParameterColumn(Condition, rm.GetString(Condition, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "FilterOperator");
			result.Add(column);
			column = new FDJournalParameterColumn(PartRef, rm.GetString(PartRef, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			column.CustomAttributeSet("RowTypeName", "PART");
			result.Add(column);
			column = new FDJournalParameterColumn(FieldRef, rm.GetString(FieldRef, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			column.CustomAttributeSet("RowTypeName", "FIELD");
			result.Add(column);
			column = new FDJournalParameterColumn(STDPartFieldRef, rm.GetString(STDPartFieldRef, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "StandardRowFields");
			result.Add(column);
			column = new FDJournalParameterColumn(STDDocumentField, rm.GetString(STDDocumentField, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "StandardDocumentFields");
			result.Add(column);
			column = new FDJournalParameterColumn(EnvVariable, rm.GetString(EnvVariable, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "EnvironmentVariables");
			result.Add(column);
			// TheStatus is the only reference outside OBJECTTYPE: both its document type and its
			// row type are FDSTATUS.
			column = new FDJournalParameterColumn(TheStatus, rm.GetString(TheStatus, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "FDSTATUS");
			column.CustomAttributeSet("RowTypeName", "FDSTATUS");
			result.Add(column);
			column = new FDJournalParameterColumn(TXTValue, rm.GetString(TXTValue, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldString));
			result.Add(column);
			// The three IsBy flags are enum columns over the Boolean enumeration rather than bool
			// columns. Each flag is therefore stored as an Int32 and sorted numerically.
			column = new FDJournalParameterColumn(IsByDocument, rm.GetString(IsByDocument, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			result.Add(column);
			column = new FDJournalParameterColumn(IsByParent, rm.GetString(IsByParent, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			result.Add(column);
			column = new FDJournalParameterColumn(IsByParentTree, rm.GetString(IsByParentTree, culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int32, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			result.Add(column);
			// OtherXML and Comment use FieldMemo, while TXTValue above uses FieldString. All three
			// use the String db type, sort as strings and get no custom attributes.
			column = new FDJournalParameterColumn(OtherXML, rm.GetString(OtherXML, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldMemo));
			result.Add(column);
			column = new FDJournalParameterColumn(Comment, rm.GetString(Comment, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldMemo));
			result.Add(column);
			return result;
		}
	}
}
