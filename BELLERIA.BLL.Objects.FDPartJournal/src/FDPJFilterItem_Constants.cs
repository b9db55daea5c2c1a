/*
 * Defines the string names of the "Фильтры" row's fields and builds the default journal view for
 * those rows. Each field has a name constant and a filter constant, and GetDefaultViewColumns uses
 * the name constants both as column identifiers and as resource keys for column headers. Headers
 * come from the FDPJFilterItem_DefView resource set, while the row caption comes from the Document
 * resource set. The view lists the system columns first, then one column per field in a fixed
 * order.
 */
namespace BELLERIA.BLL.Objects.FDPartJournal
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;

	using BELLERIA.BLL.Common;
	using BELLERIA.BLL.Document;

	/// <summary>
	/// Константы строки коллекции "Фильтры"
	/// </summary>
	public static class FDPJFilterItem_Constants
	{
		/// <summary>
		/// The row type name, kept apart from the field constants below.
		/// </summary>
		public const string FDPJFilterItem_TypeName = "FDPJFilterItem";
		/// <summary>
		/// Field names come in pairs with a filter name: reference and enum fields filter on the
		/// name plus "_ID" (JColumnRef filters on "JColumnRef_ID"), while sequence, TXTValue and
		/// Comment filter on the plain name.
		/// </summary>
		public const string sequence = "sequence";
		public const string sequence_Filter = "sequence";
		public const string JColumnRef = "JColumnRef";
		public const string JColumnRef_Filter = "JColumnRef_ID";
		public const string StdLinkFields = "StdLinkFields";
		public const string StdLinkFields_Filter = "StdLinkFields_ID";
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
		public const string TXTValue_Filter = "TXTValue";
		public const string IsByDocument = "IsByDocument";
		public const string IsByDocument_Filter = "IsByDocument_ID";
		public const string IsByParent = "IsByParent";
		public const string IsByParent_Filter = "IsByParent_ID";
		public const string Comment = "Comment";
		public const string Comment_Filter = "Comment";

		/// <summary>
		/// Возвращает наименование строки коллекции "Фильтры"
		/// </summary>
		public static string FDPJFilterItem_Caption(CultureInfo Culture)
		{
			// Reads the key "Caption" from the Document resource set, not the per-field DefView
			// set; if culture is null, ResourceManager falls back to the current UI culture, and a
			// missing key yields null.
			System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.FDPartJournal.Resources.Document.ResourceManager;
			return resourceManager.GetString("Caption", Culture);
		}

		/// <summary>
		/// Возвращает набор колонок вида по умолчанию
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			// The field columns are appended to this list, so they always come after the system
			// columns in the result.
			List<IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.FDPartJournal.Resources.FDPJFilterItem_DefView.ResourceManager;
			// If culture is null, every column gets a null culture name while headers resolve
			// through the current UI culture.
			string cultureName = culture != null ? culture.Name : null;

			// Only sequence is sorted numerically and typed Int64; the other columns use string
			// sorting and DbType.String. For example, values 2 and 10 sort as 2, 10 here, but "10"
			// would come before "2" as strings.
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(sequence, resourceManager.GetString(sequence, culture), ColumnSortType.AsNumeric, cultureName, false, true, System.Data.DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
			columns.Add(column);

			// Columns backed by FieldRow carry DocumentTypeName and RowTypeName attributes naming
			// the referenced document and row type, here JournalColumn rows of FDJournal.
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(JColumnRef, resourceManager.GetString(JColumnRef, culture), ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "FDJournal");
			column.CustomAttributeSet("RowTypeName", "JournalColumn");
			columns.Add(column);

			// Columns backed by FieldEnum carry an EnumName attribute instead, naming the
			// enumeration that supplies their values.
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(StdLinkFields, resourceManager.GetString(StdLinkFields, culture), ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "StandardViewFields");
			columns.Add(column);

			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(Condition, resourceManager.GetString(Condition, culture), ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "FilterOperator");
			columns.Add(column);

			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(PartRef, resourceManager.GetString(PartRef, culture), ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			column.CustomAttributeSet("RowTypeName", "PART");
			columns.Add(column);

			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(FieldRef, resourceManager.GetString(FieldRef, culture), ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "OBJECTTYPE");
			column.CustomAttributeSet("RowTypeName", "FIELD");
			columns.Add(column);

			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDPartFieldRef, resourceManager.GetString(STDPartFieldRef, culture), ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "StandardRowFields");
			columns.Add(column);

			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDDocumentField, resourceManager.GetString(STDDocumentField, culture), ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "StandardDocumentFields");
			columns.Add(column);

			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(EnvVariable, resourceManager.GetString(EnvVariable, culture), ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "EnvironmentVariables");
			columns.Add(column);

			// TheStatus uses the same value, FDSTATUS, for both the document type and the row
			// type.
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(TheStatus, resourceManager.GetString(TheStatus, culture), ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "FDSTATUS");
			column.CustomAttributeSet("RowTypeName", "FDSTATUS");
			columns.Add(column);

			// TXTValue and Comment take no custom attributes, since their field types, FieldString
			// and FieldMemo, reference nothing.
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(TXTValue, resourceManager.GetString(TXTValue, culture), ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
			columns.Add(column);

			// IsByDocument and IsByParent are enum columns over "Boolean", so they are stored and
			// sorted as strings, not as bool.
			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(IsByDocument, resourceManager.GetString(IsByDocument, culture), ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			columns.Add(column);

			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(IsByParent, resourceManager.GetString(IsByParent, culture), ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			columns.Add(column);

			column = new BELLERIA.BLL.Common.FDJournalParameterColumn(Comment, resourceManager.GetString(Comment, culture), ColumnSortType.AsString, cultureName, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
			columns.Add(column);

			// Columns appear in the order of the Add calls; a new field needs its own constant, a
			// header key of the same name in FDPJFilterItem_DefView, and an Add here.
			return columns;
		}
	}
}
