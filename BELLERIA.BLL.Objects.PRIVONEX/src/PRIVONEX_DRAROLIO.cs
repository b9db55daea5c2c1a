/*
 * Defines one row type of the PRIVONEX document, each row holding an integer Sequence and a
 * GalbeTec reference to a QUAVEVIA document, together with its typed row collection and its
 * default journal columns. Every row constructor sets the type names and then runs initRow, which
 * builds and registers both fields while onload is true and subscribes the row to its document
 * when the document implements IObjectSubscriber. Rows are added through
 * PRIVONEX_DRAROLIOCollection.NewRow, which refuses template, virtual, documentless and read-only
 * cases and lets before-new handlers cancel. It then adds the row and raises the new-row events.
 * loadFieldsBack must stay in step with initRow so that the typed field references point at the
 * fields the collection actually holds.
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
	/// Names, caption and default journal columns of the PRIVONEX_DRAROLIO part.
	/// </summary>
	public static class PRIVONEX_DRAROLIO_Constants
	{
		/// <summary>
		/// The same literal is repeated in every constructor and in the GetRowTemplate lookup in
		/// initRow, so a rename has to change all of them.
		/// </summary>
		public const string PRIVONEX_DRAROLIO_TypeName = "PRIVONEX_DRAROLIO";

		/// <summary>
		/// Reads the "Caption" key from the shared Document resources. A null Culture makes
		/// ResourceManager use the current UI culture, and a missing key yields null.
		/// </summary>
		public static string PRIVONEX_DRAROLIO_Caption(CultureInfo Culture)
		{
			return Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			// Starts from the standard system columns, so the two part columns are appended after
			// them in the returned list.
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			ResourceManager rm = Resources.Document.ResourceManager;
			FDJournalParameterColumn col;
			// culture?.Name passes a null name instead of throwing when no culture is given.
			col = new FDJournalParameterColumn("Sequence", rm.GetString("Sequence", culture), ColumnSortType.AsNumeric, culture?.Name, false, true, DbType.Int64, typeof(FieldInt));
			result.Add(col);
			col = new FDJournalParameterColumn("DRAROLIORef", rm.GetString("DRAROLIORef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(GalbeTec));
			// Tags the column with the referenced document type. This is the same "QUAVEVIA" that
			// initRow passes to the GalbeTec field, so the two must change together.
			col.CustomAttributeSet("DocumentTypeName", "QUAVEVIA");
			result.Add(col);
			return result;
		}
	}

	/// <summary>
	/// A medical organisation (QUAVEVIA document) that reports with this template.
	/// </summary>
	public class PRIVONEX_DRAROLIO : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only for a non-template row that belongs to a document.
		/// </summary>
		protected IRow rowtemplate;

		public const string F_N_Sequence = "Sequence";
		/// <summary>
		/// Stays null until initRow runs. Every constructor calls initRow, and loadFieldsBack
		/// reassigns it from the field collection.
		/// </summary>
		private FieldInt Sequence_ = null;
		public FieldInt FIELD_Sequence { get { return Sequence_; } }
		/// <summary>
		/// Returns an empty string when the field has no view value, so callers never get null from
		/// this property.
		/// </summary>
		public string Sequence_Summary { get { return Sequence_.ViewValue == null ? string.Empty : Sequence_.ViewValue.ToString(); } }
		public int Sequence { get { return Sequence_.Value; } set { Sequence_.Value = value; } }

		public const string F_N_DRAROLIORef = "DRAROLIORef";
		private GalbeTec DRAROLIORef_ = null;
		public GalbeTec FIELD_DRAROLIORef { get { return DRAROLIORef_; } }
		public string DRAROLIORef_Summary { get { return DRAROLIORef_.ViewValue == null ? string.Empty : DRAROLIORef_.ViewValue.ToString(); } }
		/// <summary>
		/// Reads and writes the referenced document through the GalbeTec field's Value.
		/// </summary>
		public IDocument DRAROLIORef { get { return DRAROLIORef_.Value; } set { DRAROLIORef_.Value = value; } }

		/// <summary>
		/// A new row: only the constructors taking IDnew mark the row as new and set its ID.
		/// </summary>
		public PRIVONEX_DRAROLIO(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			// The IDnew value goes through the two-argument base constructor, so this row is built
			// with no explicit document or template flag.
			typeName_ = "PRIVONEX_DRAROLIO";
			documentTypeName_ = "PRIVONEX";
			// isNew is set before initRow, so the row is already marked new while its fields are
			// created.
			isNew = true;
			initRow(parent, parentRow);
			// Assigning the ID while onload is true makes it loaded state. FieldByName("ID") finds
			// the ID field that the base row supplies.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		/// <summary>
		/// Does not set isNew. getTemplateRow in the collection builds its rows through the
		/// three-argument form of this constructor group.
		/// </summary>
		public PRIVONEX_DRAROLIO(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "PRIVONEX_DRAROLIO";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_DRAROLIO(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "PRIVONEX_DRAROLIO";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_DRAROLIO(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "PRIVONEX_DRAROLIO";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_DRAROLIO(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "PRIVONEX_DRAROLIO";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_DRAROLIO(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			// The typeName argument is passed to the base constructor but then overwritten here,
			// so rows of this class always report PRIVONEX_DRAROLIO.
			typeName_ = "PRIVONEX_DRAROLIO";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		public PRIVONEX_DRAROLIO(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "PRIVONEX_DRAROLIO";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			// Marks the row as a member of a multi-row collection.
			rowDataType_ = RowDataType.Collection;
			// The caption is stored Base64-encoded. The collection's getTypeNameCaption decodes
			// the same string, so row and collection captions match.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LjQtSDQvtGA0LPQsNC90LjQt9Cw0YbQuNC4");
			// Template rows and rows without a document skip the lookup, leaving rowtemplate null.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("PRIVONEX_DRAROLIO");
			// Field defaults set while onload is true count as loaded state, not as edits.
			onload = true;
			summary_template_ = "";

			// Sequence starts at 0 and is declared non-nullable.
			Sequence_ = new FieldInt(F_N_Sequence, 0);
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = false;
			Sequence_.Caption = "Sequence";
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);

			// The GalbeTec field is created for the QUAVEVIA document type, with this row as owner
			// and Guid.Empty as its initial value.
			DRAROLIORef_ = new GalbeTec(F_N_DRAROLIORef, "QUAVEVIA", this, Guid.Empty);
			DRAROLIORef_.CodeName = "DocumentReference";
			DRAROLIORef_.AllowDBNull = true;
			DRAROLIORef_.Caption = "DRAROLIORef";
			DRAROLIORef_.ParentRow = this;
			fieldAdd(F_N_DRAROLIORef, DRAROLIORef_);

			// Runs only when the base field set contains ParentTreeRowID. Guid.Empty is written
			// when there is no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			// Subscription comes after all fields are registered, so the subscriber receives a
			// complete row.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

		/// <summary>
		/// The summary template first, then the non-empty DRAROLIORef, then the base summary.
		/// </summary>
		public override string Summary
		{
			get
			{
				// Template rows return their type name without reading any field.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_)) result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result)) return result;
				// Example: with no summary template and a reference whose view value is "Org 1",
				// the result is "Org 1". With an empty reference the result trims to "" and
				// base.Summary is used.
				result = ((FIELD_DRAROLIORef.IsEmpty ? string.Empty : DRAROLIORef_Summary)).Trim();
				return string.IsNullOrWhiteSpace(result) ? base.Summary : result;
			}
		}

		public override IRow Copy()
		{
			// The copy is built with template false, so it is never a template even when copied
			// from one. isCopy_ is set before CopyTo runs.
			IRow result = new PRIVONEX_DRAROLIO(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((PRIVONEX_DRAROLIO)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Restores the typed field references after the field collection is replaced.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// Each cast must match the field type created in initRow. A field of another type
			// under the same name throws InvalidCastException.
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			DRAROLIORef_ = (GalbeTec)fieldcollection[F_N_DRAROLIORef];
			base.loadFieldsBack();
		}
	}

	/// <summary>
	/// Collection of PRIVONEX_DRAROLIO rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class PRIVONEX_DRAROLIOCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards initRowCollection so that a repeated call does not subscribe the collection
		/// twice.
		/// </summary>
		private bool registered = false;

		public PRIVONEX_DRAROLIOCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public PRIVONEX_DRAROLIOCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public PRIVONEX_DRAROLIOCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public PRIVONEX_DRAROLIOCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public PRIVONEX_DRAROLIOCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public PRIVONEX_DRAROLIOCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public PRIVONEX_DRAROLIOCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public PRIVONEX_DRAROLIOCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

		private void initRowCollection()
		{
			if (registered) return;
			// registered becomes true even when the document is not an IObjectSubscriber, so a
			// later call never retries.
			if (document is IObjectSubscriber)
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			registered = true;
		}

		/// <summary>
		/// The collection version is fixed at 1.
		/// </summary>
		public override int Version { get { return 1; } }

		protected override string getTypeNameCaption()
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LjQtSDQvtGA0LPQsNC90LjQt9Cw0YbQuNC4");
		}

		/// <summary>
		/// These explicit interface members route to the typed overloads, so callers using
		/// IRowCollection go through the same checks.
		/// </summary>
		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public PRIVONEX_DRAROLIO NewRow()
		{
			if (isTemplate_) return null;
			// Each parameterless call creates a fresh random ID.
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public PRIVONEX_DRAROLIO NewRow(Guid rowID)
		{
			// Each check returns null instead of throwing, so callers must test the result.
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			// The IDnew constructor marks the row new and assigns rowID as its ID before any
			// handler sees it.
			PRIVONEX_DRAROLIO row = new PRIVONEX_DRAROLIO(this, ParentRow, rowID);
			if (raiseEvents)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				// Handlers may set Cancel and a Reason on the args before the row is added.
				Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					// The reason is reported as a warning. The row is disposed before it was ever
					// added, so the collection is unchanged.
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					return null;
				}
			}
			row.IsNew = true;
			// Adding before the new-row events means handlers already find the row in the
			// collection.
			Add(row);
			if (raiseEvents)
			{
				// The collection event is raised first, then the row's own event.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Each access builds a new unattached row with no assigned ID and not marked new.
		/// </summary>
		public override IRow getTemplateRow { get { return new PRIVONEX_DRAROLIO(this, ParentRow, ParentTreeRow); } }

		/// <summary>
		/// Template collections return null for every indexer. Otherwise the base result is cast to
		/// the typed row.
		/// </summary>
		public new PRIVONEX_DRAROLIO this[Guid id] { get { return isTemplate_ ? null : (PRIVONEX_DRAROLIO)base[id]; } }
		public new PRIVONEX_DRAROLIO this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (PRIVONEX_DRAROLIO)base[id, unfiltered]; } }
		public new PRIVONEX_DRAROLIO this[int index] { get { return isTemplate_ ? null : (PRIVONEX_DRAROLIO)base[index]; } }
		public new PRIVONEX_DRAROLIO this[int index, bool unfiltered] { get { return isTemplate_ ? null : (PRIVONEX_DRAROLIO)base[index, unfiltered]; } }
		public new PRIVONEX_DRAROLIO this[string key] { get { return isTemplate_ ? null : (PRIVONEX_DRAROLIO)base[key]; } }

		/// <summary>
		/// Several rows are allowed, but no child rows.
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// Cast runs lazily, so a non-PRIVONEX_DRAROLIO element throws only when the query reaches
		/// it. AsQueryable here runs over the in-memory rows.
		/// </summary>
		public IQueryable<PRIVONEX_DRAROLIO> RowsQueryable { get { return Rows.Cast<PRIVONEX_DRAROLIO>().AsQueryable(); } }
	}
}
