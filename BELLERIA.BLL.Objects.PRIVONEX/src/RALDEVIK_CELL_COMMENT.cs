/*
 * Defines a comment row for one report-table cell, together with its typed collection and the
 * journal columns used to list it. The row holds a reference to a table header and one to a table
 * row, an active flag, a note and a preset value. Every row constructor sets the type names and
 * then calls initRow. initRow builds and registers the five fields while onload is raised, so
 * their defaults count as loaded state. The collection's NewRow is the path for creating rows
 * while a document is edited: it refuses some cases, raises a cancellable before-event, adds the
 * row and raises the new-row events. loadFieldsBack keeps the typed field references in step with
 * the field collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
	/// <summary>
	/// Names, caption and default journal columns of the RALDEVIK_CELL_COMMENT part.
	/// </summary>
	public static class RALDEVIK_CELL_COMMENT_Constants
	{
		public const string RALDEVIK_CELL_COMMENT_TypeName = "RALDEVIK_CELL_COMMENT";

		public static string RALDEVIK_CELL_COMMENT_Caption(CultureInfo Culture)
		{
			// ResourceManager.GetString returns null when no "Caption" entry is found for the
			// culture or its fallbacks, so callers may receive null.
			return Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		/// <summary>
		/// Starts from the shared system columns and appends one column per field, in declaration
		/// order, all sorted as strings. The reference columns carry DocumentTypeName and
		/// RowTypeName attributes naming the document and row type they point to. The enum column
		/// carries EnumName. A null culture reaches each column as a null culture name through
		/// culture?.Name.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			ResourceManager rm = Resources.Document.ResourceManager;
			FDJournalParameterColumn col;
			col = new FDJournalParameterColumn("HeaderRef", rm.GetString("HeaderRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			col.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_HEADER");
			result.Add(col);
			col = new FDJournalParameterColumn("RowRef", rm.GetString("RowRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
			col.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_ROW");
			result.Add(col);
			col = new FDJournalParameterColumn("IsActive", rm.GetString("IsActive", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet("EnumName", "Boolean");
			result.Add(col);
			col = new FDJournalParameterColumn("Note", rm.GetString("Note", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldMemo));
			result.Add(col);
			col = new FDJournalParameterColumn("PresetValue", rm.GetString("PresetValue", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldString));
			result.Add(col);
			return result;
		}
	}

	/// <summary>
	/// A comment or preset value attached to one cell (row and column) of a report table.
	/// </summary>
	public class RALDEVIK_CELL_COMMENT : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only for a non-template row that belongs to a document.
		/// </summary>
		protected IRow rowtemplate;

		public const string F_N_HeaderRef = "HeaderRef";
		private FieldRow HeaderRef_ = null;
		public FieldRow FIELD_HeaderRef { get { return HeaderRef_; } }
		/// <summary>
		/// The summary accessors turn a null ViewValue into an empty string instead of throwing.
		/// </summary>
		public string HeaderRef_Summary { get { return HeaderRef_.ViewValue == null ? string.Empty : HeaderRef_.ViewValue.ToString(); } }
		public IRow HeaderRef { get { return HeaderRef_.Value; } set { HeaderRef_.Value = value; } }

		public const string F_N_RowRef = "RowRef";
		private FieldRow RowRef_ = null;
		public FieldRow FIELD_RowRef { get { return RowRef_; } }
		public string RowRef_Summary { get { return RowRef_.ViewValue == null ? string.Empty : RowRef_.ViewValue.ToString(); } }
		public IRow RowRef { get { return RowRef_.Value; } set { RowRef_.Value = value; } }

		public const string F_N_IsActive = "IsActive";
		private FieldEnum IsActive_ = null;
		public FieldEnum FIELD_IsActive { get { return IsActive_; } }
		public string IsActive_Summary { get { return IsActive_.ViewValue == null ? string.Empty : IsActive_.ViewValue.ToString(); } }
		/// <summary>
		/// IsActive_ stores an int: the getter casts it to enumBoolean and the setter stores the
		/// enum's int value. initRow builds the field with -1 and then assigns 0.
		/// </summary>
		public enumBoolean IsActive { get { return (enumBoolean)IsActive_.Value; } set { IsActive_.Value = (int)value; } }

		public const string F_N_Note = "Note";
		private FieldMemo Note_ = null;
		public FieldMemo FIELD_Note { get { return Note_; } }
		public string Note_Summary { get { return Note_.ViewValue == null ? string.Empty : Note_.ViewValue.ToString(); } }
		public string Note { get { return Note_.Value; } set { Note_.Value = value; } }

		public const string F_N_PresetValue = "PresetValue";
		private FieldString PresetValue_ = null;
		public FieldString FIELD_PresetValue { get { return PresetValue_; } }
		public string PresetValue_Summary { get { return PresetValue_.ViewValue == null ? string.Empty : PresetValue_.ViewValue.ToString(); } }
		/// <summary>
		/// For example, a 1500-character string is stored as its first 1024 characters. Null, and
		/// strings of up to 1024 characters, are stored as given.
		/// </summary>
		public string PresetValue
		{
			get { return PresetValue_.Value; }
			// Longer text is cut to the field's MaxLength.
			set { PresetValue_.Value = (value != null && value.Length > 1024) ? value.Substring(0, 1024) : value; }
		}

		/// <summary>
		/// A new row: only the constructors taking IDnew mark the row as new and set its ID.
		/// </summary>
		public RALDEVIK_CELL_COMMENT(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "RALDEVIK_CELL_COMMENT";
			documentTypeName_ = "PRIVONEX";
			// isNew is set before initRow, so the flag is already in place while the fields are
			// built and the row subscribes to the document.
			isNew = true;
			initRow(parent, parentRow);
			// initRow clears onload when it ends, so onload is raised again here to make the ID
			// assignment count as loaded state rather than an edit.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		/// <summary>
		/// Constructors without IDnew leave the ID and the new flag to the base class.
		/// getTemplateRow uses the three-argument form.
		/// </summary>
		public RALDEVIK_CELL_COMMENT(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "RALDEVIK_CELL_COMMENT";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public RALDEVIK_CELL_COMMENT(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "RALDEVIK_CELL_COMMENT";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public RALDEVIK_CELL_COMMENT(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "RALDEVIK_CELL_COMMENT";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public RALDEVIK_CELL_COMMENT(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "RALDEVIK_CELL_COMMENT";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public RALDEVIK_CELL_COMMENT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "RALDEVIK_CELL_COMMENT";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public RALDEVIK_CELL_COMMENT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "RALDEVIK_CELL_COMMENT";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = "RALDEVIK_CELL_COMMENT";
			// The template lookup is skipped for template rows and for rows without a document, so
			// rowtemplate stays null in those cases.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("RALDEVIK_CELL_COMMENT");
			// Field defaults set while onload is true count as loaded state, not as edits.
			onload = true;
			summary_template_ = "";

			// Both references start at Guid.Empty and allow DB nulls. The header reference points
			// to LORRANIA_REPORT_TABLE_HEADER rows of PRIVONEX, and RowRef points to
			// LORRANIA_REPORT_TABLE_ROW rows.
			HeaderRef_ = new FieldRow(F_N_HeaderRef, Guid.Empty, Manager, "LORRANIA_REPORT_TABLE_HEADER", "PRIVONEX", this);
			HeaderRef_.CodeName = "RowReference";
			HeaderRef_.AllowDBNull = true;
			HeaderRef_.Caption = "HeaderRef";
			HeaderRef_.ParentRow = this;
			fieldAdd(F_N_HeaderRef, HeaderRef_);

			RowRef_ = new FieldRow(F_N_RowRef, Guid.Empty, Manager, "LORRANIA_REPORT_TABLE_ROW", "PRIVONEX", this);
			RowRef_.CodeName = "RowReference";
			RowRef_.AllowDBNull = true;
			RowRef_.Caption = "RowRef";
			RowRef_.ParentRow = this;
			fieldAdd(F_N_RowRef, RowRef_);

			// The enum field gets its Boolean choice table only when a Manager exists; without one
			// it has no choice table. Its 0 default is assigned after fieldAdd, while onload is
			// still raised.
			IsActive_ = new FieldEnum(F_N_IsActive, -1);
			if (Manager != null) IsActive_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsActive_.CodeName = "Boolean";
			IsActive_.AllowDBNull = false;
			IsActive_.Caption = "IsActive";
			IsActive_.ParentRow = this;
			fieldAdd(F_N_IsActive, IsActive_);
			IsActive_.AssignValue(0);

			Note_ = new FieldMemo(F_N_Note, string.Empty);
			Note_.CodeName = "Memo";
			Note_.AllowDBNull = true;
			Note_.Caption = "Note";
			Note_.ParentRow = this;
			fieldAdd(F_N_Note, Note_);

			PresetValue_ = new FieldString(F_N_PresetValue, string.Empty);
			// This limit matches the 1024-character cut in the PresetValue setter, so the two must
			// change together.
			PresetValue_.MaxLength = 1024;
			PresetValue_.CodeName = "String";
			PresetValue_.AllowDBNull = true;
			PresetValue_.Caption = "PresetValue";
			PresetValue_.ParentRow = this;
			fieldAdd(F_N_PresetValue, PresetValue_);

			// ParentTreeRowID is written only if the base row defines that field. With no parent
			// tree row it receives Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			// The subscription runs on every construction path, including template rows and
			// copies, whenever the document implements IObjectSubscriber.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			// From here on, field assignments count as edits rather than loaded state.
			onload = false;
		}

		/// <summary>
		/// The summary template first, then the non-empty Note, then the base summary.
		/// </summary>
		public override string Summary
		{
			get
			{
				// Template rows always summarise as their type name.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				// initRow sets summary_template_ to an empty string, so this step is skipped
				// unless the template is changed later. Example: a Note of "  cell ok  " gives
				// "cell ok", while a blank Note falls back to base.Summary.
				if (!string.IsNullOrWhiteSpace(summary_template_)) result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result)) return result;
				result = ((FIELD_Note.IsEmpty ? string.Empty : Note_Summary)).Trim();
				return string.IsNullOrWhiteSpace(result) ? base.Summary : result;
			}
		}

		public override IRow Copy()
		{
			// The copy is built with template false and the same parent collection, parent row and
			// tree row, so it runs initRow and subscribes like any row. It is marked as a copy
			// before CopyTo fills it, and this method adds it to no collection.
			IRow result = new RALDEVIK_CELL_COMMENT(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((RALDEVIK_CELL_COMMENT)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Restores the typed field references after the field collection is replaced.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// Each typed reference is re-read by its field name before base.loadFieldsBack runs. A
			// field of another type under one of these names makes its cast throw
			// InvalidCastException.
			HeaderRef_ = (FieldRow)fieldcollection[F_N_HeaderRef];
			RowRef_ = (FieldRow)fieldcollection[F_N_RowRef];
			IsActive_ = (FieldEnum)fieldcollection[F_N_IsActive];
			Note_ = (FieldMemo)fieldcollection[F_N_Note];
			PresetValue_ = (FieldString)fieldcollection[F_N_PresetValue];
			base.loadFieldsBack();
		}
	}

	/// <summary>
	/// Collection of RALDEVIK_CELL_COMMENT rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class RALDEVIK_CELL_COMMENTCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Lets initRowCollection subscribe at most once per collection instance.
		/// </summary>
		private bool registered = false;

		public RALDEVIK_CELL_COMMENTCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public RALDEVIK_CELL_COMMENTCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public RALDEVIK_CELL_COMMENTCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public RALDEVIK_CELL_COMMENTCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public RALDEVIK_CELL_COMMENTCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public RALDEVIK_CELL_COMMENTCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public RALDEVIK_CELL_COMMENTCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public RALDEVIK_CELL_COMMENTCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

		private void initRowCollection()
		{
			if (registered) return;
			// registered becomes true even when the document is not an IObjectSubscriber, so no
			// later call retries the subscription.
			if (document is IObjectSubscriber)
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			registered = true;
		}

		public override int Version { get { return 1; } }

		protected override string getTypeNameCaption()
		{
			return "RALDEVIK_CELL_COMMENT";
		}

		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public RALDEVIK_CELL_COMMENT NewRow()
		{
			// A template collection creates nothing; otherwise the new row gets a fresh random
			// Guid as its ID.
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public RALDEVIK_CELL_COMMENT NewRow(Guid rowID)
		{
			// The checks run in this order: template, virtual, no document, then read-only. While
			// the document is loading, the read-only check is skipped and no events are raised, so
			// a read-only document still accepts rows during loading and gets null afterwards.
			// Duplicate rowID values are not checked here.
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			RALDEVIK_CELL_COMMENT row = new RALDEVIK_CELL_COMMENT(this, ParentRow, rowID);
			if (raiseEvents)
			{
				// A handler can cancel through the RowCancelArgs. The reason is then reported as a
				// warning, the built row is disposed without being added, and null is returned.
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					return null;
				}
			}
			// IsNew is set again here, after any handler has seen the row and before the row joins
			// the collection.
			row.IsNew = true;
			Add(row);
			if (raiseEvents)
			{
				// Both events fire after Add, so handlers find the row in the collection. The
				// collection's event fires first, then the row's own.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Each read builds a fresh row that no collection holds; this getter never adds it.
		/// </summary>
		public override IRow getTemplateRow { get { return new RALDEVIK_CELL_COMMENT(this, ParentRow, ParentTreeRow); } }

		/// <summary>
		/// The indexers return null on a template collection. Otherwise the base result is cast, so
		/// a null stays null and a row of another type throws InvalidCastException.
		/// </summary>
		public new RALDEVIK_CELL_COMMENT this[Guid id] { get { return isTemplate_ ? null : (RALDEVIK_CELL_COMMENT)base[id]; } }
		public new RALDEVIK_CELL_COMMENT this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (RALDEVIK_CELL_COMMENT)base[id, unfiltered]; } }
		public new RALDEVIK_CELL_COMMENT this[int index] { get { return isTemplate_ ? null : (RALDEVIK_CELL_COMMENT)base[index]; } }
		public new RALDEVIK_CELL_COMMENT this[int index, bool unfiltered] { get { return isTemplate_ ? null : (RALDEVIK_CELL_COMMENT)base[index, unfiltered]; } }
		public new RALDEVIK_CELL_COMMENT this[string key] { get { return isTemplate_ ? null : (RALDEVIK_CELL_COMMENT)base[key]; } }

		/// <summary>
		/// The collection may hold many rows, and its rows may not have child rows.
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// Cast and AsQueryable are deferred, so Rows is read only when the query is enumerated,
		/// and a row of another type throws at that point. The query runs in memory.
		/// </summary>
		public IQueryable<RALDEVIK_CELL_COMMENT> RowsQueryable { get { return Rows.Cast<RALDEVIK_CELL_COMMENT>().AsQueryable(); } }
	}
}
