/*
 * Defines the SELROTRO_PERIOD row type, its collection, and the journal column setup for that row.
 * A row holds five typed fields (Sequence, TheInterval, LowValue, HighValue, TheNote). initRow
 * creates each field and registers it by name, and the typed properties read and write through
 * those field objects. The collection creates rows through NewRow: it checks template, virtual,
 * document and read-only state, lets before-new handlers cancel, then adds the row and raises the
 * new-row events. Row and collection each subscribe themselves to the document when it implements
 * IObjectSubscriber. loadFieldsBack must list the same fields as initRow so the typed references
 * follow a replaced field collection.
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

namespace BELLERIA.BLL.Objects.SELROTRO
{
	/// <summary>
	/// Names, caption and default journal columns of the SELROTRO_PERIOD part.
	/// </summary>
	public static class SELROTRO_PERIOD_Constants
	{
		/// <summary>
		/// Matches the typeName_ literal that every row constructor assigns and the key that
		/// initRow passes to GetRowTemplate.
		/// </summary>
		public const string SELROTRO_PERIOD_TypeName = "SELROTRO_PERIOD";

		/// <summary>
		/// Reads the "Caption" entry of the document resource set; with a null culture the
		/// ResourceManager falls back to the current UI culture.
		/// </summary>
		public static string SELROTRO_PERIOD_Caption(CultureInfo Culture)
		{
			return Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		/// <summary>
		/// Starts from the system columns returned by RowViewHelper and appends the five field
		/// columns in declaration order; each column name equals an F_N_ constant of the row, and
		/// its caption is looked up in the resource set under that same name.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			ResourceManager rm = Resources.Document.ResourceManager;
			FDJournalParameterColumn col;
			// culture?.Name passes null instead of throwing when no culture is given.
			col = new FDJournalParameterColumn("Sequence", rm.GetString("Sequence", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			result.Add(col);
			// TheInterval is stored as a string column but shown as FieldEnum; the EnumName
			// attribute ties it to the same Quarter enumerator that initRow loads into the field's
			// data table.
			col = new FDJournalParameterColumn("TheInterval", rm.GetString("TheInterval", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet("EnumName", "Quarter");
			result.Add(col);
			col = new FDJournalParameterColumn("LowValue", rm.GetString("LowValue", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Decimal, typeof(FieldDecimal));
			result.Add(col);
			col = new FDJournalParameterColumn("HighValue", rm.GetString("HighValue", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Decimal, typeof(FieldDecimal));
			result.Add(col);
			// TheNote is the only memo column; like the others it is added after the system
			// columns, so it comes last in the default view.
			col = new FDJournalParameterColumn("TheNote", rm.GetString("TheNote", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldMemo));
			result.Add(col);
			return result;
		}
	}

	/// <summary>
	/// The limits of the norm for one quarter (TheInterval) of the year, with a note.
	/// </summary>
	public class SELROTRO_PERIOD : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only for a non-template row that belongs to a document.
		/// </summary>
		protected IRow rowtemplate;

		/// <summary>
		/// Each field follows the same pattern: a name constant, a private field object created in
		/// initRow, a FIELD_ accessor, a _Summary string that is empty when ViewValue is null, and
		/// a typed property that passes through to Value.
		/// </summary>
		public const string F_N_Sequence = "Sequence";
		private FieldInt Sequence_ = null;
		public FieldInt FIELD_Sequence { get { return Sequence_; } }
		public string Sequence_Summary { get { return Sequence_.ViewValue == null ? string.Empty : Sequence_.ViewValue.ToString(); } }
		public int Sequence { get { return Sequence_.Value; } set { Sequence_.Value = value; } }

		public const string F_N_TheInterval = "TheInterval";
		private FieldEnum TheInterval_ = null;
		public FieldEnum FIELD_TheInterval { get { return TheInterval_; } }
		public string TheInterval_Summary { get { return TheInterval_.ViewValue == null ? string.Empty : TheInterval_.ViewValue.ToString(); } }
		/// <summary>
		/// The int code of the Quarter enumerator; initRow starts it at -1.
		/// </summary>
		public int TheInterval { get { return TheInterval_.Value; } set { TheInterval_.Value = value; } }

		public const string F_N_LowValue = "LowValue";
		private FieldDecimal LowValue_ = null;
		public FieldDecimal FIELD_LowValue { get { return LowValue_; } }
		public string LowValue_Summary { get { return LowValue_.ViewValue == null ? string.Empty : LowValue_.ViewValue.ToString(); } }
		public decimal LowValue { get { return LowValue_.Value; } set { LowValue_.Value = value; } }

		public const string F_N_HighValue = "HighValue";
		private FieldDecimal HighValue_ = null;
		public FieldDecimal FIELD_HighValue { get { return HighValue_; } }
		public string HighValue_Summary { get { return HighValue_.ViewValue == null ? string.Empty : HighValue_.ViewValue.ToString(); } }
		public decimal HighValue { get { return HighValue_.Value; } set { HighValue_.Value = value; } }

		public const string F_N_TheNote = "TheNote";
		private FieldMemo TheNote_ = null;
		public FieldMemo FIELD_TheNote { get { return TheNote_; } }
		public string TheNote_Summary { get { return TheNote_.ViewValue == null ? string.Empty : TheNote_.ViewValue.ToString(); } }
		public string TheNote { get { return TheNote_.Value; } set { TheNote_.Value = value; } }

		/// <summary>
		/// A new row: only the constructors taking IDnew mark the row as new and set its ID.
		/// </summary>
		public SELROTRO_PERIOD(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			typeName_ = "SELROTRO_PERIOD";
			documentTypeName_ = "SELROTRO";
			// isNew is set before initRow, so the row already counts as new while its fields are
			// created and it is subscribed.
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			// onload is raised again because initRow resets it to false at its end; this lets the
			// ID assignment count as loaded state, just like the field defaults.
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		/// <summary>
		/// Leaves isNew and the ID as the base constructor set them.
		/// </summary>
		public SELROTRO_PERIOD(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "SELROTRO_PERIOD";
			documentTypeName_ = "SELROTRO";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Used by the collection's getTemplateRow to build a row for the same parent and tree
		/// parent.
		/// </summary>
		public SELROTRO_PERIOD(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "SELROTRO_PERIOD";
			documentTypeName_ = "SELROTRO";
			initRow(parent, parentRow);
		}

		public SELROTRO_PERIOD(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "SELROTRO_PERIOD";
			documentTypeName_ = "SELROTRO";
			initRow(parent, parentRow);
		}

		public SELROTRO_PERIOD(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "SELROTRO_PERIOD";
			documentTypeName_ = "SELROTRO";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Used by Copy. The typeName argument goes to the base, but typeName_ is then set to
		/// SELROTRO_PERIOD whatever was passed.
		/// </summary>
		public SELROTRO_PERIOD(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "SELROTRO_PERIOD";
			documentTypeName_ = "SELROTRO";
			initRow(parent, parentRow);
		}

		public SELROTRO_PERIOD(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "SELROTRO_PERIOD";
			documentTypeName_ = "SELROTRO";
			initRow(parent, parentRow);
		}

		/// <summary>
		/// Shared by all constructors. It reads document_, isTemplate_, Manager and ParentTreeRow
		/// as the base constructor left them, so it must run after base construction.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			// The collection's getTypeNameCaption returns the same Base64 string, so the row
			// caption and the type caption stay equal.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjRjyDQv9C10YDQuNC+0LTQvtCy");
			// Only a non-template row that belongs to a document fetches the row template;
			// template rows and detached rows keep rowtemplate null.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("SELROTRO_PERIOD");
			// Field defaults set while onload is true count as loaded state, not as edits.
			onload = true;
			summary_template_ = "";

			// Sequence is the only field that rejects DBNull, and it starts at 0.
			Sequence_ = new FieldInt(F_N_Sequence, 0);
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = false;
			Sequence_.Caption = "Sequence";
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);

			TheInterval_ = new FieldEnum(F_N_TheInterval, -1);
			// Without a manager the enum field gets no data table of Quarter values.
			if (Manager != null) TheInterval_.DataTable = Manager.EnumeratorToDataTable("Quarter", true);
			TheInterval_.CodeName = "Quarter";
			TheInterval_.AllowDBNull = true;
			TheInterval_.Caption = "TheInterval";
			TheInterval_.ParentRow = this;
			fieldAdd(F_N_TheInterval, TheInterval_);

			// FieldDecimal takes its default as an object array, here holding a single 0m;
			// HighValue is set up the same way.
			LowValue_ = new FieldDecimal(F_N_LowValue, new object[] { 0m });
			LowValue_.CodeName = "Decimal";
			LowValue_.AllowDBNull = true;
			LowValue_.Caption = "LowValue";
			LowValue_.ParentRow = this;
			fieldAdd(F_N_LowValue, LowValue_);

			HighValue_ = new FieldDecimal(F_N_HighValue, new object[] { 0m });
			HighValue_.CodeName = "Decimal";
			HighValue_.AllowDBNull = true;
			HighValue_.Caption = "HighValue";
			HighValue_.ParentRow = this;
			fieldAdd(F_N_HighValue, HighValue_);

			TheNote_ = new FieldMemo(F_N_TheNote, string.Empty);
			TheNote_.CodeName = "Memo";
			TheNote_.AllowDBNull = true;
			TheNote_.Caption = "TheNote";
			TheNote_.ParentRow = this;
			fieldAdd(F_N_TheNote, TheNote_);

			// Fills ParentTreeRowID only if the base registered that field; a row without a tree
			// parent gets Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			// The row subscribes after all fields are added and while onload is still true, so the
			// subscriber receives a row with its full field set.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

		/// <summary>
		/// The summary template first, then the non-empty TheInterval, then the base summary.
		/// </summary>
		public override string Summary
		{
			// Example: with summary_template_ blank, as initRow sets it, and TheInterval empty,
			// both steps yield nothing and base.Summary is returned; with TheInterval set to a
			// quarter, its trimmed view value is returned.
			get
			{
				// Template rows show their type name instead of any field value.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_)) result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result)) return result;
				// IsEmpty is checked first, so an unset enum gives no text even if ViewValue has
				// one.
				result = ((FIELD_TheInterval.IsEmpty ? string.Empty : TheInterval_Summary)).Trim();
				return string.IsNullOrWhiteSpace(result) ? base.Summary : result;
			}
		}

		public override IRow Copy()
		{
			// Builds a non-template row with the same manager, document, parent collection, parent
			// row and tree parent; it is then flagged as a copy and handed to CopyTo to receive
			// the values.
			IRow result = new SELROTRO_PERIOD(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((SELROTRO_PERIOD)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Restores the typed field references after the field collection is replaced.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// Each cast throws InvalidCastException if the replaced collection holds a different
			// field type under that name.
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			TheInterval_ = (FieldEnum)fieldcollection[F_N_TheInterval];
			LowValue_ = (FieldDecimal)fieldcollection[F_N_LowValue];
			HighValue_ = (FieldDecimal)fieldcollection[F_N_HighValue];
			TheNote_ = (FieldMemo)fieldcollection[F_N_TheNote];
			base.loadFieldsBack();
		}
	}

	/// <summary>
	/// Collection of SELROTRO_PERIOD rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class SELROTRO_PERIODCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Stays true for the life of the instance; nothing in this class resets it.
		/// </summary>
		private bool registered = false;

		/// <summary>
		/// All eight constructors differ only in the base overload they call, and each ends in
		/// initRowCollection.
		/// </summary>
		public SELROTRO_PERIODCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public SELROTRO_PERIODCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public SELROTRO_PERIODCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public SELROTRO_PERIODCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public SELROTRO_PERIODCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public SELROTRO_PERIODCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public SELROTRO_PERIODCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public SELROTRO_PERIODCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

		private void initRowCollection()
		{
			if (registered) return;
			if (document is IObjectSubscriber)
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			registered = true;
		}

		public override int Version { get { return 1; } }

		protected override string getTypeNameCaption()
		{
			// Same Base64 string as the row's current_caption_.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjRjyDQv9C10YDQuNC+0LTQvtCy");
		}

		/// <summary>
		/// The explicit interface members forward to the typed NewRow overloads, so callers through
		/// IRowCollection go through the same checks and events.
		/// </summary>
		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public SELROTRO_PERIOD NewRow()
		{
			// A template collection returns null before any Guid is generated.
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public SELROTRO_PERIOD NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			// Example: in a read-only document that is still loading, the read-only check above is
			// skipped and raiseEvents is false, so the row is built, marked new and added without
			// any handler being able to cancel it.
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			// Uses the IDnew constructor, so the row already carries rowID and isNew before any
			// handler sees it.
			SELROTRO_PERIOD row = new SELROTRO_PERIOD(this, ParentRow, rowID);
			if (raiseEvents)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				// A cancelled row is reported as a warning with the handler's Reason, then
				// disposed, and never added.
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					return null;
				}
			}
			row.IsNew = true;
			Add(row);
			if (raiseEvents)
			{
				// The collection event fires before the row's own event, and both fire after Add,
				// so handlers find the row already in the collection.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		public override IRow getTemplateRow { get { return new SELROTRO_PERIOD(this, ParentRow, ParentTreeRow); } }

		/// <summary>
		/// Every indexer returns null on a template collection; otherwise the cast throws if the
		/// base returns a row of another type.
		/// </summary>
		public new SELROTRO_PERIOD this[Guid id] { get { return isTemplate_ ? null : (SELROTRO_PERIOD)base[id]; } }
		public new SELROTRO_PERIOD this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (SELROTRO_PERIOD)base[id, unfiltered]; } }
		public new SELROTRO_PERIOD this[int index] { get { return isTemplate_ ? null : (SELROTRO_PERIOD)base[index]; } }
		public new SELROTRO_PERIOD this[int index, bool unfiltered] { get { return isTemplate_ ? null : (SELROTRO_PERIOD)base[index, unfiltered]; } }
		public new SELROTRO_PERIOD this[string key] { get { return isTemplate_ ? null : (SELROTRO_PERIOD)base[key]; } }

		/// <summary>
		/// The collection allows any number of rows but no child rows.
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// The cast is lazy, so a row of another type in Rows throws only when the query is
		/// enumerated.
		/// </summary>
		public IQueryable<SELROTRO_PERIOD> RowsQueryable { get { return Rows.Cast<SELROTRO_PERIOD>().AsQueryable(); } }
	}
}
