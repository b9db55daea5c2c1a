/*
 * Defines one status row of a document type, with a Guid identifier, a localized name and a code,
 * together with the constant names and default journal columns of that part. Every constructor
 * sets the type names and calls initRow, which creates the three fields with their defaults,
 * captions and length limits and subscribes the row to the document when it is an
 * IObjectSubscriber. The typed properties read and write the field values and trim over-long
 * strings, while the *_Summary properties feed the Summary text. TypeStatuses_Constants supplies
 * the same field names to the row and builds the journal column list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDTypeList
{
	/// <summary>
	/// One possible status of a document type (part "TypeStatuses" of a TypeList row): the status
	/// identifier, its name and code.
	/// </summary>
	public class TypeStatuses : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Holds the document's template row for this type; it is fetched only for a non-template
		/// row that has a document and stays null otherwise.
		/// </summary>
		protected IRow rowtemplate;
		public const string F_N_StatusID = TypeStatuses_Constants.StatusID;
		public const string F_N_Name = TypeStatuses_Constants.Name;
		public const string F_N_Code = TypeStatuses_Constants.Code;

		private FieldGuid StatusID_ = null;
		private FieldStringLocalized Name_ = null;
		private FieldString Code_ = null;

		public FieldGuid FIELD_StatusID { get { return StatusID_; } }
		public FieldStringLocalized FIELD_Name { get { return Name_; } }
		public FieldString FIELD_Code { get { return Code_; } }

		/// <summary>
		/// Each *_Summary turns the field's ViewValue into text, giving an empty string when
		/// ViewValue is null.
		/// </summary>
		public string StatusID_Summary { get { return FIELD_StatusID.ViewValue == null ? string.Empty : FIELD_StatusID.ViewValue.ToString(); } }
		public string Name_Summary { get { return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); } }
		public string Code_Summary { get { return FIELD_Code.ViewValue == null ? string.Empty : FIELD_Code.ViewValue.ToString(); } }

		public Guid StatusID
		{
			get { return StatusID_.Value; }
			set { StatusID_.Value = value; }
		}

		public string Name
		{
			get { return Name_.Value; }
			// Cuts the value to the field's MaxLength of 255 before storing it: a 300-character
			// name keeps its first 255 characters, while null and shorter values pass through
			// unchanged.
			set { Name_.Value = (value != null && value.Length > 255) ? value.Substring(0, 255) : value; }
		}

		public string Code
		{
			get { return Code_.Value; }
			// Same trimming against the Code field's limit of 250, so 260 characters become 250.
			set { Code_.Value = (value != null && value.Length > 250) ? value.Substring(0, 250) : value; }
		}

		/// <summary>
		/// Used by TypeStatusesCollection.NewRow: the row is flagged new, its fields are built, and
		/// only then is IDnew written to the ID field.
		/// </summary>
		public TypeStatuses(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = TypeStatuses_Constants.TypeStatuses_TypeName;
			documentTypeName_ = "FDTypeList";
			isNew = true;
			initRow(parent, parentRow);

			// The ID is written with onload raised, the same way initRow builds its fields, and
			// onload is lowered again afterwards.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		public TypeStatuses(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = TypeStatuses_Constants.TypeStatuses_TypeName;
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
		}

		public TypeStatuses(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = TypeStatuses_Constants.TypeStatuses_TypeName;
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Passes manager, document, template flag and type name to the base; Copy calls it with
		/// template false.
		/// </summary>
		public TypeStatuses(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = TypeStatuses_Constants.TypeStatuses_TypeName;
			documentTypeName_ = "FDTypeList";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Fields are created with onload set, so their defaults are not taken for user edits.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YLRg9GB0Ysg0YLQuNC/0LA=");
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate(TypeStatuses_Constants.TypeStatuses_TypeName);

			onload = true;
			summary_template_ = "";
			ResourceManager captions = Resources.TypeStatuses_DefView.ResourceManager;

			// StatusID starts as Guid.Empty and may not be null, while Name and Code start empty
			// and allow null.
			StatusID_ = new FieldGuid(F_N_StatusID, new object[] { Guid.Empty });
			StatusID_.CodeName = "Guid";
			StatusID_.AllowDBNull = false;
			StatusID_.Caption = captions.GetString(F_N_StatusID);
			StatusID_.ParentRow = this;
			fieldAdd(F_N_StatusID, StatusID_);

			Name_ = new FieldStringLocalized(F_N_Name, new object[] { "" });
			Name_.MaxLength = 255;
			Name_.CodeName = "MultiLanguageString";
			Name_.AllowDBNull = true;
			Name_.Caption = captions.GetString(F_N_Name);
			Name_.ParentRow = this;
			fieldAdd(F_N_Name, Name_);

			Code_ = new FieldString(F_N_Code, new object[] { "" });
			Code_.MaxLength = 250;
			Code_.CodeName = "String";
			Code_.AllowDBNull = true;
			Code_.Caption = captions.GetString(F_N_Code);
			Code_.ParentRow = this;
			fieldAdd(F_N_Code, Code_);

			// When the base row has a ParentTreeRowID field, it takes the tree parent's ID, or
			// Guid.Empty without a tree parent.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}
			// Subscribing comes last, while onload is still set, so the document receives a row
			// whose fields are all in place.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}
			onload = false;
		}

		/// <summary>
		/// Template rows are never saved.
		/// </summary>
		public override bool Save(bool recursive)
		{
			// A template returns true without reaching the base save, so callers treat it as
			// saved.
			if (isTemplate_) return true;
			return base.Save(recursive);
		}

		public override bool Save()
		{
			if (isTemplate_) return true;
			return base.Save();
		}

		public override IRowCollection PieceByKey(string Key)
		{
			// This row has no parts, so every key gives null.
			return null;
		}

		string IRow.Summary
		{
			get { return Summary; }
		}

		/// <summary>
		/// The name and the code, each followed by a space; a template gives its type name.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_) return TypeName;
				string result = (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ") + (FIELD_Code.IsEmpty ? string.Empty : Code_Summary + " ");
				// If name and code together give only whitespace, the summary falls back to the
				// StatusID text.
				if (string.IsNullOrWhiteSpace(result)) result = StatusID_Summary;
				// A 600-character result is cut to its first 511 characters; a result of exactly
				// 512 is cut to 511 as well.
				if (result.Length >= 512) result = result.Substring(0, 511);
				return result;
			}
		}

		public override IRow Copy()
		{
			// The copy shares this row's manager, document, collection and parents, is built as a
			// non-template row and is marked as a copy before CopyTo runs.
			IRow result = new TypeStatuses(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((TypeStatuses)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		protected override void loadFieldsBack()
		{
			// Re-reads the typed references from fieldcollection by name so the properties use the
			// field objects it now holds; an entry of another type makes the cast throw.
			StatusID_ = (FieldGuid)fieldcollection[F_N_StatusID];
			Name_ = (FieldStringLocalized)fieldcollection[F_N_Name];
			Code_ = (FieldString)fieldcollection[F_N_Code];
			base.loadFieldsBack();
		}

		/// <summary>
		/// Reports multilanguage data, in line with the FieldStringLocalized Name field.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get { return true; }
		}
	}

	/// <summary>
	/// Names, caption and default journal columns of the TypeStatuses part.
	/// </summary>
	public static class TypeStatuses_Constants
	{
		public const string TypeStatuses_TypeName = "TypeStatuses";
		public const string StatusID = "StatusID";
		public const string StatusID_Filter = "StatusID";
		public const string Name = "Name";
		public const string Name_Filter = "Name";
		public const string Code = "Code";
		public const string Code_Filter = "Code";

		/// <summary>
		/// Reads the Caption string from the Document resources for the given culture.
		/// </summary>
		public static string TypeStatuses_Caption(CultureInfo Culture)
		{
			ResourceManager rm = Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}

		/// <summary>
		/// Starts from the system columns of RowViewHelper, then appends StatusID, Name and Code in
		/// that order with captions from TypeStatuses_DefView; a null culture leaves every column's
		/// culture name null.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			string cultureName = culture != null ? culture.Name : null;
			List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			ResourceManager rm = Resources.TypeStatuses_DefView.ResourceManager;
			columns.Add(new FDJournalParameterColumn(StatusID, rm.GetString(StatusID, culture), ColumnSortType.AsString, cultureName, false, true, DbType.Guid, typeof(FieldGuid)));
			columns.Add(new FDJournalParameterColumn(Name, rm.GetString(Name, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(FieldStringLocalized)));
			columns.Add(new FDJournalParameterColumn(Code, rm.GetString(Code, culture), ColumnSortType.AsString, cultureName, false, true, DbType.String, typeof(FieldString)));
			return columns;
		}
	}
}
