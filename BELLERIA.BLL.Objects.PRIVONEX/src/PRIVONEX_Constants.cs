/*
 * Supplies the string keys for one report document type and turns them into localized list-view
 * column definitions. The constants pair each field name with the key used to filter on it. Each
 * builder takes a culture, starts from the shared system columns returned by RowViewHelper, and
 * appends one FDJournalParameterColumn per field, with headers read from a ResourceManager. The
 * builders spell field names as literals rather than using the constants, so each constant, the
 * matching literal in each builder and its resource key have to be kept in step by hand. The class
 * holds no mutable state, and each call creates new column objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Text;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
	/// <summary>
	/// Field names and filter keys for the PRIVONEX statistical report document, plus builders for
	/// its localized caption and list-view columns.
	/// </summary>
	public static class PRIVONEX_Constants
	{
		/// <summary>
		/// Type name string for this document; it matches the name of the resource set that
		/// GetDefaultViewColumns reads its headers from.
		/// </summary>
		public const string PRIVONEX_TypeName = "PRIVONEX";
		/// <summary>
		/// Each field below is a pair: the field name, which the builders also use as column name
		/// and resource key, and a _Filter key. For plain string, memo, number, date, file and JSON
		/// fields the filter key equals the field name, e.g. Name filters on "Name".
		/// </summary>
		public const string Name = "Name";
		public const string Name_Filter = "Name";
		public const string Note = "Note";
		public const string Note_Filter = "Note";
		/// <summary>
		/// For enum, row-reference and document-reference fields the filter key adds an _ID suffix,
		/// e.g. IsActive filters on "IsActive_ID" while its column is named "IsActive", so for
		/// these fields the two strings are not interchangeable.
		/// </summary>
		public const string IsActive = "IsActive";
		public const string IsActive_Filter = "IsActive_ID";
		public const string ObjectTypeName = "ObjectTypeName";
		public const string ObjectTypeName_Filter = "ObjectTypeName";
		/// <summary>
		/// STDAccOwner is a row reference (FieldRow in the builders) and so filters on an _ID key
		/// like the other references.
		/// </summary>
		public const string STDAccOwner = "STDAccOwner";
		public const string STDAccOwner_Filter = "STDAccOwner_ID";
		/// <summary>
		/// TheIntervalStyle and DayOfWeek are enum fields (RaldeVikInterval and DayInWeek in the
		/// builders) and so also filter on _ID keys.
		/// </summary>
		public const string TheIntervalStyle = "TheIntervalStyle";
		public const string TheIntervalStyle_Filter = "TheIntervalStyle_ID";
		public const string DayOfWeek = "DayOfWeek";
		public const string DayOfWeek_Filter = "DayOfWeek_ID";
		public const string AutoCreate = "AutoCreate";
		public const string AutoCreate_Filter = "AutoCreate_ID";
		public const string ReportTypeRef = "ReportTypeRef";
		public const string ReportTypeRef_Filter = "ReportTypeRef_ID";
		public const string IsYearSummary = "IsYearSummary";
		public const string IsYearSummary_Filter = "IsYearSummary_ID";
		public const string IsAllowSubReports = "IsAllowSubReports";
		public const string IsAllowSubReports_Filter = "IsAllowSubReports_ID";
		public const string IsForceSubReports = "IsForceSubReports";
		public const string IsForceSubReports_Filter = "IsForceSubReports_ID";
		/// <summary>
		/// The Excel position fields form five page/col/row triples: a base triple plus one each
		/// for year, quarter, month and date; all of them filter on their plain names.
		/// </summary>
		public const string ExcelPage = "ExcelPage";
		public const string ExcelPage_Filter = "ExcelPage";
		public const string ExcelCol = "ExcelCol";
		public const string ExcelCol_Filter = "ExcelCol";
		public const string ExcelRow = "ExcelRow";
		public const string ExcelRow_Filter = "ExcelRow";
		/// <summary>
		/// ExcelFile keeps its plain name as its filter key even though it is a file field.
		/// </summary>
		public const string ExcelFile = "ExcelFile";
		public const string ExcelFile_Filter = "ExcelFile";
		/// <summary>
		/// The JSON payload fields and PreparedDT filter on their plain names, with no _ID suffix.
		/// </summary>
		public const string PreparedJSONReport = "PreparedJSONReport";
		public const string PreparedJSONReport_Filter = "PreparedJSONReport";
		public const string PreparedDT = "PreparedDT";
		public const string PreparedDT_Filter = "PreparedDT";
		public const string PreparedJSONStruct = "PreparedJSONStruct";
		public const string PreparedJSONStruct_Filter = "PreparedJSONStruct";
		public const string ExcelPageYear = "ExcelPageYear";
		public const string ExcelPageYear_Filter = "ExcelPageYear";
		public const string ExcelColYear = "ExcelColYear";
		public const string ExcelColYear_Filter = "ExcelColYear";
		public const string ExcelRowYear = "ExcelRowYear";
		public const string ExcelRowYear_Filter = "ExcelRowYear";
		/// <summary>
		/// The key strings here are ExcelPageQarter and ExcelColQarter, while the row key is
		/// ExcelRowQuarter; filters and resource lookups have to use each spelling exactly as
		/// written.
		/// </summary>
		public const string ExcelPageQarter = "ExcelPageQarter";
		public const string ExcelPageQarter_Filter = "ExcelPageQarter";
		public const string ExcelColQarter = "ExcelColQarter";
		public const string ExcelColQarter_Filter = "ExcelColQarter";
		public const string ExcelRowQuarter = "ExcelRowQuarter";
		public const string ExcelRowQuarter_Filter = "ExcelRowQuarter";
		public const string ExcelPageMonth = "ExcelPageMonth";
		public const string ExcelPageMonth_Filter = "ExcelPageMonth";
		public const string ExcelColMonth = "ExcelColMonth";
		public const string ExcelColMonth_Filter = "ExcelColMonth";
		public const string ExcelRowMonth = "ExcelRowMonth";
		public const string ExcelRowMonth_Filter = "ExcelRowMonth";
		public const string ExcelPageDate = "ExcelPageDate";
		public const string ExcelPageDate_Filter = "ExcelPageDate";
		public const string ExcelColDate = "ExcelColDate";
		public const string ExcelColDate_Filter = "ExcelColDate";
		public const string ExcelRowDate = "ExcelRowDate";
		public const string ExcelRowDate_Filter = "ExcelRowDate";
		public const string IsCalculated = "IsCalculated";
		public const string IsCalculated_Filter = "IsCalculated_ID";
		/// <summary>
		/// DateProceedFrom and LastParsed are timestamps; ControlCode is a plain string and
		/// JSystemSettings a memo, so all four filter on their plain names.
		/// </summary>
		public const string DateProceedFrom = "DateProceedFrom";
		public const string DateProceedFrom_Filter = "DateProceedFrom";
		public const string LastParsed = "LastParsed";
		public const string LastParsed_Filter = "LastParsed";
		public const string ControlCode = "ControlCode";
		public const string ControlCode_Filter = "ControlCode";
		public const string JSystemSettings = "JSystemSettings";
		public const string JSystemSettings_Filter = "JSystemSettings";
		/// <summary>
		/// ActiveFrom and ActiveTo are date-only fields and, like the other dates, filter on their
		/// plain names.
		/// </summary>
		public const string ActiveFrom = "ActiveFrom";
		public const string ActiveFrom_Filter = "ActiveFrom";
		public const string ActiveTo = "ActiveTo";
		public const string ActiveTo_Filter = "ActiveTo";
		/// <summary>
		/// PreviouseStatReport and NextStatReport link to other reports and filter on _ID keys,
		/// like the other reference fields.
		/// </summary>
		public const string PreviouseStatReport = "PreviouseStatReport";
		public const string PreviouseStatReport_Filter = "PreviouseStatReport_ID";
		public const string NextStatReport = "NextStatReport";
		public const string NextStatReport_Filter = "NextStatReport_ID";

		/// <summary>
		/// Returns the localized caption for the report type. It reads the "Caption" key from the
		/// Document resource set, not from the PRIVONEX resources used for the columns.
		/// </summary>
		public static string PRIVONEX_Caption(CultureInfo Culture)
		{
			// The Document resource set is separate from the PRIVONEX and viewPRIVONEX sets used
			// for column headers.
			ResourceManager rm = Resources.Document.ResourceManager;
			// With a null Culture, ResourceManager.GetString uses the current UI culture, and a
			// missing key yields null. For a culture such as "fr-CA" the lookup falls back to "fr"
			// and then to the neutral resources.
			return rm.GetString("Caption", Culture);
		}
		/// <summary>
		/// Builds the full default list view: the shared system columns first, then every PRIVONEX
		/// field in declaration order.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			// col is reused for every column: it is assigned, optionally given custom attributes,
			// then added. Attributes therefore have to be set before the next assignment replaces
			// it.
			IFDJournalParameterColumn col;

			// The system columns come first because this list is appended to. Their number and
			// content come from RowViewHelper, and both builders pass false for both flags.
			List<IFDJournalParameterColumn> l = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

			// Headers come from the PRIVONEX resource set, looked up by the field name. A field
			// with no resource entry gets a null header.
			ResourceManager rm = Resources.PRIVONEX.ResourceManager;

			// Argument pattern for every column: field name, header, sort type, culture name, two
			// flags fixed at false and true throughout this file, the DbType and the field kind
			// type. culture?.Name gives a null culture name for a null culture instead of
			// throwing, while the header lookup then falls back to the current UI culture.
			col = new FDJournalParameterColumn("Name", rm.GetString("Name", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldString));
			l.Add(col);

			col = new FDJournalParameterColumn("Note", rm.GetString("Note", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldMemo));
			l.Add(col);

			// Enum columns are stored as DbType.String and sort as strings. The EnumName attribute
			// names the enum for the column, and every yes-or-no field in this file, IsActive
			// among them, uses "Boolean".
			col = new FDJournalParameterColumn("IsActive", rm.GetString("IsActive", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","Boolean");
			l.Add(col);

			col = new FDJournalParameterColumn("ObjectTypeName", rm.GetString("ObjectTypeName", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldString));
			l.Add(col);

			// Row-reference columns (FieldRow) get two attributes, DocumentTypeName and
			// RowTypeName. STDAccOwner points at document type STDAccount with row type
			// STDAcc_Account.
			col = new FDJournalParameterColumn("STDAccOwner", rm.GetString("STDAccOwner", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName","STDAccount");
			col.CustomAttributeSet("RowTypeName","STDAcc_Account");
			l.Add(col);

			// TheIntervalStyle's enum name is RaldeVikInterval, which differs from the field name,
			// so the attribute cannot be derived from the field.
			col = new FDJournalParameterColumn("TheIntervalStyle", rm.GetString("TheIntervalStyle", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","RaldeVikInterval");
			l.Add(col);

			// DayOfWeek uses the enum name DayInWeek, not its own field name.
			col = new FDJournalParameterColumn("DayOfWeek", rm.GetString("DayOfWeek", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","DayInWeek");
			l.Add(col);

			col = new FDJournalParameterColumn("AutoCreate", rm.GetString("AutoCreate", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","Boolean");
			l.Add(col);

			// ReportTypeRef uses SELTARA for both the document type name and the row type name.
			col = new FDJournalParameterColumn("ReportTypeRef", rm.GetString("ReportTypeRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName","SELTARA");
			col.CustomAttributeSet("RowTypeName","SELTARA");
			l.Add(col);

			col = new FDJournalParameterColumn("IsYearSummary", rm.GetString("IsYearSummary", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","Boolean");
			l.Add(col);

			col = new FDJournalParameterColumn("IsAllowSubReports", rm.GetString("IsAllowSubReports", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","Boolean");
			l.Add(col);

			col = new FDJournalParameterColumn("IsForceSubReports", rm.GetString("IsForceSubReports", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","Boolean");
			l.Add(col);

			// Excel page, column and row positions are Int64 integer fields and sort as numbers.
			col = new FDJournalParameterColumn("ExcelPage", rm.GetString("ExcelPage", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelCol", rm.GetString("ExcelCol", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelRow", rm.GetString("ExcelRow", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			// The stored file uses DbType.Byte with a file field kind.
			col = new FDJournalParameterColumn("ExcelFile", rm.GetString("ExcelFile", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.Byte,typeof(FieldFile));
			l.Add(col);

			// JSON payloads are memo fields.
			col = new FDJournalParameterColumn("PreparedJSONReport", rm.GetString("PreparedJSONReport", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldMemo));
			l.Add(col);

			// Timestamps sort as dates.
			col = new FDJournalParameterColumn("PreparedDT", rm.GetString("PreparedDT", culture), ColumnSortType.AsDate, culture?.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
			l.Add(col);

			// PreparedJSONStruct is a memo like PreparedJSONReport but is added after PreparedDT,
			// which keeps this view in declaration order.
			col = new FDJournalParameterColumn("PreparedJSONStruct", rm.GetString("PreparedJSONStruct", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldMemo));
			l.Add(col);

			// The year, quarter, month and date groups each repeat the page, column and row triple
			// with numeric sort.
			col = new FDJournalParameterColumn("ExcelPageYear", rm.GetString("ExcelPageYear", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelColYear", rm.GetString("ExcelColYear", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelRowYear", rm.GetString("ExcelRowYear", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelPageQarter", rm.GetString("ExcelPageQarter", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelColQarter", rm.GetString("ExcelColQarter", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			// In this group the row column is keyed ExcelRowQuarter and the page and column keys
			// use "Qarter"; the resource file needs each exact spelling, or that header is null.
			col = new FDJournalParameterColumn("ExcelRowQuarter", rm.GetString("ExcelRowQuarter", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelPageMonth", rm.GetString("ExcelPageMonth", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelColMonth", rm.GetString("ExcelColMonth", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelRowMonth", rm.GetString("ExcelRowMonth", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelPageDate", rm.GetString("ExcelPageDate", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelColDate", rm.GetString("ExcelColDate", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelRowDate", rm.GetString("ExcelRowDate", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			// IsCalculated follows the position groups and is a Boolean enum like the earlier
			// flags.
			col = new FDJournalParameterColumn("IsCalculated", rm.GetString("IsCalculated", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","Boolean");
			l.Add(col);

			// DateProceedFrom and LastParsed use FieldDateTime with DbType.DateTime and date sort,
			// the same as PreparedDT.
			col = new FDJournalParameterColumn("DateProceedFrom", rm.GetString("DateProceedFrom", culture), ColumnSortType.AsDate, culture?.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
			l.Add(col);

			col = new FDJournalParameterColumn("LastParsed", rm.GetString("LastParsed", culture), ColumnSortType.AsDate, culture?.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
			l.Add(col);

			// ControlCode is a plain string column, while JSystemSettings is a memo.
			col = new FDJournalParameterColumn("ControlCode", rm.GetString("ControlCode", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldString));
			l.Add(col);

			col = new FDJournalParameterColumn("JSystemSettings", rm.GetString("JSystemSettings", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldMemo));
			l.Add(col);

			// ActiveFrom and ActiveTo are date-only fields (FieldDate), while the other timestamps
			// are FieldDateTime. Both sort as dates.
			col = new FDJournalParameterColumn("ActiveFrom", rm.GetString("ActiveFrom", culture), ColumnSortType.AsDate, culture?.Name, false, true, DbType.DateTime, typeof(FieldDate));
			l.Add(col);

			col = new FDJournalParameterColumn("ActiveTo", rm.GetString("ActiveTo", culture), ColumnSortType.AsDate, culture?.Name, false, true, DbType.DateTime, typeof(FieldDate));
			l.Add(col);

			// Links to the previous and next report are whole-document references (GalbeTec).
			// Unlike the FieldRow columns, they need no type attributes.
			col = new FDJournalParameterColumn("PreviouseStatReport", rm.GetString("PreviouseStatReport", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(GalbeTec));
			l.Add(col);

			col = new FDJournalParameterColumn("NextStatReport", rm.GetString("NextStatReport", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(GalbeTec));
			l.Add(col);

			// The returned list holds the system columns followed by 40 field columns, one per
			// field name constant.
			return l;
		}
		/// <summary>
		/// Builds the columns for the "viewPRIVONEX" report view. It uses its own resource set, so
		/// headers may differ from the default view.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetViewColumns_viewPRIVONEX(CultureInfo culture)
		{
			IFDJournalParameterColumn col;

			// This builder starts from the same system-column call with the same arguments as the
			// default view, so both views begin with that same prefix.
			List<IFDJournalParameterColumn> l = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

			// Headers are looked up in the viewPRIVONEX resources. Every field added below needs a
			// key there, or its header is null.
			ResourceManager rm = Resources.viewPRIVONEX.ResourceManager;

			// This view adds 30 of the 40 fields, in an order unlike declaration order. It leaves
			// out Note, ExcelFile, PreparedJSONReport, PreparedDT, PreparedJSONStruct,
			// JSystemSettings, ActiveFrom, ActiveTo, PreviouseStatReport and NextStatReport. Each
			// column it does add has the same sort type, DbType, field kind and attributes as in
			// GetDefaultViewColumns, so a change to a field's definition has to be made in both
			// methods.
			col = new FDJournalParameterColumn("Name", rm.GetString("Name", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldString));
			l.Add(col);

			// STDAccOwner comes second here, before IsActive. Its position in the list is the only
			// difference from the default definition.
			col = new FDJournalParameterColumn("STDAccOwner", rm.GetString("STDAccOwner", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName","STDAccount");
			col.CustomAttributeSet("RowTypeName","STDAcc_Account");
			l.Add(col);

			col = new FDJournalParameterColumn("IsActive", rm.GetString("IsActive", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","Boolean");
			l.Add(col);

			col = new FDJournalParameterColumn("ObjectTypeName", rm.GetString("ObjectTypeName", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldString));
			l.Add(col);

			// Excel positions are interleaved with other fields rather than grouped by year,
			// quarter, month and date. For example, ExcelCol follows TheIntervalStyle, and
			// ExcelColYear follows ExcelCol.
			col = new FDJournalParameterColumn("ExcelPage", rm.GetString("ExcelPage", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelRow", rm.GetString("ExcelRow", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("TheIntervalStyle", rm.GetString("TheIntervalStyle", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","RaldeVikInterval");
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelCol", rm.GetString("ExcelCol", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelColYear", rm.GetString("ExcelColYear", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("AutoCreate", rm.GetString("AutoCreate", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","Boolean");
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelPageDate", rm.GetString("ExcelPageDate", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			// ReportTypeRef keeps the same SELTARA document and row type attributes as in the
			// default view.
			col = new FDJournalParameterColumn("ReportTypeRef", rm.GetString("ReportTypeRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName","SELTARA");
			col.CustomAttributeSet("RowTypeName","SELTARA");
			l.Add(col);

			col = new FDJournalParameterColumn("LastParsed", rm.GetString("LastParsed", culture), ColumnSortType.AsDate, culture?.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
			l.Add(col);

			col = new FDJournalParameterColumn("ControlCode", rm.GetString("ControlCode", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldString));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelColDate", rm.GetString("ExcelColDate", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelPageQarter", rm.GetString("ExcelPageQarter", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelPageYear", rm.GetString("ExcelPageYear", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelColQarter", rm.GetString("ExcelColQarter", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelRowQuarter", rm.GetString("ExcelRowQuarter", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelRowDate", rm.GetString("ExcelRowDate", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			// DayOfWeek keeps the DayInWeek enum attribute; only its position changes.
			col = new FDJournalParameterColumn("DayOfWeek", rm.GetString("DayOfWeek", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","DayInWeek");
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelRowYear", rm.GetString("ExcelRowYear", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("DateProceedFrom", rm.GetString("DateProceedFrom", culture), ColumnSortType.AsDate, culture?.Name, false, true, DbType.DateTime, typeof(FieldDateTime));
			l.Add(col);

			col = new FDJournalParameterColumn("IsYearSummary", rm.GetString("IsYearSummary", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","Boolean");
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelRowMonth", rm.GetString("ExcelRowMonth", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelColMonth", rm.GetString("ExcelColMonth", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("ExcelPageMonth", rm.GetString("ExcelPageMonth", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			l.Add(col);

			col = new FDJournalParameterColumn("IsAllowSubReports", rm.GetString("IsAllowSubReports", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","Boolean");
			l.Add(col);

			col = new FDJournalParameterColumn("IsForceSubReports", rm.GetString("IsForceSubReports", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","Boolean");
			l.Add(col);

			// IsCalculated is the last column added to this view.
			col = new FDJournalParameterColumn("IsCalculated", rm.GetString("IsCalculated", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String,typeof(FieldEnum));
			col.CustomAttributeSet("EnumName","Boolean");
			l.Add(col);

			// Returns the system columns plus 30 field columns, in the order they were added.
			return l;
		}
	}
}
