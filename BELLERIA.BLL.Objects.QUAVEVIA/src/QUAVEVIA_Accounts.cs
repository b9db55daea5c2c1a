/*
 * Defines a row type that holds a reference to an account row and a memo note, the collection that
 * creates and indexes these rows, and static helpers that build the caption and default journal
 * columns from the Document resources. Every row constructor sets the type and document names and
 * then runs initRow. initRow builds both fields under the onload flag and subscribes the row to
 * its document when the document is an IObjectSubscriber; the collection subscribes itself the
 * same way, at most once. New rows come from the collection's NewRow, which assigns an ID, raises
 * events outside loading and adds the row. loadFieldsBack keeps the typed field references in step
 * with the field collection.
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

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
	/// <summary>
	/// Names, caption and default journal columns of the QUAVEVIA_Accounts part.
	/// </summary>
	public static class QUAVEVIA_Accounts_Constants
	{
		public const string QUAVEVIA_Accounts_TypeName = "QUAVEVIA_Accounts";

		public static string QUAVEVIA_Accounts_Caption(CultureInfo Culture)
		{
			// Reads the "Caption" entry of Resources.Document for the given culture; a missing key
			// or a null culture behaves as ResourceManager.GetString defines.
			return Resources.Document.ResourceManager.GetString("Caption", Culture);
		}

		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			// Starts from the system columns that RowViewHelper returns, so AccountRef and TheNote
			// are always appended after them, in field order.
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			ResourceManager rm = Resources.Document.ResourceManager;
			FDJournalParameterColumn col;
			// culture?.Name passes null rather than throwing when no culture is given. The two
			// custom attributes repeat the document and row type pair that initRow gives the
			// AccountRef field.
			col = new FDJournalParameterColumn("AccountRef", rm.GetString("AccountRef", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName", "STDAccount");
			col.CustomAttributeSet("RowTypeName", "STDAcc_Account");
			result.Add(col);
			col = new FDJournalParameterColumn("TheNote", rm.GetString("TheNote", culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldMemo));
			result.Add(col);
			return result;
		}
	}

	/// <summary>
	/// An account (employee) that works for this medical organisation, with a note.
	/// </summary>
	public class QUAVEVIA_Accounts : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set only for a non-template row that belongs to a document.
		/// </summary>
		protected IRow rowtemplate;
		public const string QUAVEVIA_AccountsKey = "QUAVEVIA_Accounts";

		public const string F_N_AccountRef = "AccountRef";
		private FieldRow AccountRef_ = null;
		public FieldRow FIELD_AccountRef { get { return AccountRef_; } }
		/// <summary>
		/// The summary getters return an empty string when ViewValue is null. They dereference the
		/// field, which every constructor creates through initRow.
		/// </summary>
		public string AccountRef_Summary { get { return AccountRef_.ViewValue == null ? string.Empty : AccountRef_.ViewValue.ToString(); } }
		public IRow AccountRef { get { return AccountRef_.Value; } set { AccountRef_.Value = value; } }

		public const string F_N_TheNote = "TheNote";
		private FieldMemo TheNote_ = null;
		public FieldMemo FIELD_TheNote { get { return TheNote_; } }
		public string TheNote_Summary { get { return TheNote_.ViewValue == null ? string.Empty : TheNote_.ViewValue.ToString(); } }
		public string TheNote { get { return TheNote_.Value; } set { TheNote_.Value = value; } }

		/// <summary>
		/// A new row: only the constructors taking IDnew mark the row as new and set its ID.
		/// </summary>
		public QUAVEVIA_Accounts(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			// isNew is set before initRow runs. The ID is written only after initRow, inside its
			// own onload guard, so the write counts as loaded state.
			typeName_ = "QUAVEVIA_Accounts";
			documentTypeName_ = "QUAVEVIA";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		}

		/// <summary>
		/// Constructors without IDnew leave isNew and the ID as the base constructor sets them.
		/// </summary>
		public QUAVEVIA_Accounts(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			typeName_ = "QUAVEVIA_Accounts";
			documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
		}

		public QUAVEVIA_Accounts(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			typeName_ = "QUAVEVIA_Accounts";
			documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
		}

		public QUAVEVIA_Accounts(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			typeName_ = "QUAVEVIA_Accounts";
			documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
		}

		public QUAVEVIA_Accounts(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			typeName_ = "QUAVEVIA_Accounts";
			documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
		}

		public QUAVEVIA_Accounts(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			typeName_ = "QUAVEVIA_Accounts";
			documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
		}

		public QUAVEVIA_Accounts(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			typeName_ = "QUAVEVIA_Accounts";
			documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
		}

		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			// The caption comes from the same fixed string, decoded by SystemUtils, that the
			// collection's getTypeNameCaption uses.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC60Lg=");
			// Only a non-template row that is attached to a document fetches the shared template
			// row by type name; template rows and detached rows keep rowtemplate null.
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("QUAVEVIA_Accounts");
			// Field defaults set while onload is true count as loaded state, not as edits.
			onload = true;
			summary_template_ = "";

			// AccountRef starts at Guid.Empty and allows DB null. The row type and document type
			// names passed here limit which rows it can reference.
			AccountRef_ = new FieldRow(F_N_AccountRef, Guid.Empty, Manager, "STDAcc_Account", "STDAccount", this);
			AccountRef_.CodeName = "RowReference";
			AccountRef_.AllowDBNull = true;
			AccountRef_.Caption = "AccountRef";
			AccountRef_.ParentRow = this;
			fieldAdd(F_N_AccountRef, AccountRef_);

			TheNote_ = new FieldMemo(F_N_TheNote, string.Empty);
			TheNote_.CodeName = "Memo";
			TheNote_.AllowDBNull = true;
			TheNote_.Caption = "TheNote";
			TheNote_.ParentRow = this;
			fieldAdd(F_N_TheNote, TheNote_);

			// ParentTreeRowID is written only when the base class supplies that field; a row with
			// no tree parent gets Guid.Empty.
			if (FieldByName("ParentTreeRowID") != null)
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			// Subscription happens before onload is cleared, so it is still part of loading the
			// row.
			if (Document is IObjectSubscriber)
				((IObjectSubscriber)Document).SubScribe_Row(this);
			onload = false;
		}

		/// <summary>
		/// The summary template first, then the non-empty AccountRef, then the base summary.
		/// </summary>
		public override string Summary
		{
			get
			{
				// Example: initRow leaves summary_template_ empty, so the template step is
				// skipped. An AccountRef whose view value is " A-17 " yields "A-17"; an empty
				// AccountRef falls through to base.Summary.
				if (isTemplate_) return TypeName;
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_)) result = CalculatedSummary(summary_template_);
				if (!string.IsNullOrWhiteSpace(result)) return result;
				result = ((FIELD_AccountRef.IsEmpty ? string.Empty : AccountRef_Summary)).Trim();
				return string.IsNullOrWhiteSpace(result) ? base.Summary : result;
			}
		}

		public override IRow Copy()
		{
			// The copy shares this row's manager, document, parent, parent row and tree parent. It
			// is flagged as a copy before CopyTo fills it, and nothing here adds it to a
			// collection.
			IRow result = new QUAVEVIA_Accounts(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((QUAVEVIA_Accounts)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Restores the typed field references after the field collection is replaced.
		/// </summary>
		protected override void loadFieldsBack()
		{
			// This must run whenever fieldcollection is replaced, or FIELD_AccountRef and
			// FIELD_TheNote keep pointing at the old fields. The casts need a FieldRow and a
			// FieldMemo stored under these names.
			AccountRef_ = (FieldRow)fieldcollection[F_N_AccountRef];
			TheNote_ = (FieldMemo)fieldcollection[F_N_TheNote];
			base.loadFieldsBack();
		}
	}

	/// <summary>
	/// Collection of QUAVEVIA_Accounts rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class QUAVEVIA_AccountsCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards initRowCollection so that each collection instance subscribes to its document at
		/// most once.
		/// </summary>
		private bool registered = false;

		public QUAVEVIA_AccountsCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public QUAVEVIA_AccountsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public QUAVEVIA_AccountsCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public QUAVEVIA_AccountsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public QUAVEVIA_AccountsCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public QUAVEVIA_AccountsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public QUAVEVIA_AccountsCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public QUAVEVIA_AccountsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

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
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC60Lg=");
		}

		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public QUAVEVIA_Accounts NewRow()
		{
			// Template collections never create rows. Otherwise a fresh Guid is drawn and the work
			// goes to NewRow(Guid).
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public QUAVEVIA_Accounts NewRow(Guid rowID)
		{
			// Returns null, with no event, for template, virtual or detached collections. Outside
			// loading it also returns null when the document is read-only.
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			// Example: while the document is loading, raiseEvents is false, so the row is added at
			// once with no cancel check and no notifications.
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			QUAVEVIA_Accounts row = new QUAVEVIA_Accounts(this, ParentRow, rowID);
			if (raiseEvents)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				// A cancelled row is disposed and never added, and the cancel reason is reported
				// as a warning.
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					return null;
				}
			}
			// Add comes before the after-events, so handlers of both OnNewRow calls already find
			// the row in the collection.
			row.IsNew = true;
			Add(row);
			if (raiseEvents)
			{
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Each read builds a new template row from this collection's parents; nothing is cached.
		/// </summary>
		public override IRow getTemplateRow { get { return new QUAVEVIA_Accounts(this, ParentRow, ParentTreeRow); } }

		/// <summary>
		/// The typed indexers return null for template collections and otherwise cast what the base
		/// indexer returns, so a stored row of another type fails the cast.
		/// </summary>
		public new QUAVEVIA_Accounts this[Guid id] { get { return isTemplate_ ? null : (QUAVEVIA_Accounts)base[id]; } }
		public new QUAVEVIA_Accounts this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (QUAVEVIA_Accounts)base[id, unfiltered]; } }
		public new QUAVEVIA_Accounts this[int index] { get { return isTemplate_ ? null : (QUAVEVIA_Accounts)base[index]; } }
		public new QUAVEVIA_Accounts this[int index, bool unfiltered] { get { return isTemplate_ ? null : (QUAVEVIA_Accounts)base[index, unfiltered]; } }
		public new QUAVEVIA_Accounts this[string key] { get { return isTemplate_ ? null : (QUAVEVIA_Accounts)base[key]; } }

		/// <summary>
		/// The collection allows several rows but no child rows under them.
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// Casts every row in Rows, so queries run in memory over the loaded rows.
		/// </summary>
		public IQueryable<QUAVEVIA_Accounts> RowsQueryable { get { return Rows.Cast<QUAVEVIA_Accounts>().AsQueryable(); } }
	}
}
