/*
 * Provides typed row collections for four row types. Each one subscribes itself once to its
 * document, creates rows through a guarded NewRow and casts base lookups to its row type.
 * NewRow(Guid) returns null for template, virtual and document-less collections, and for read-only
 * documents outside loading. Outside loading it also raises a cancellable before-new event, adds
 * the row, and then raises new-row events on the collection and on the row. Template collections
 * return null from NewRow and from every indexer. The classes differ in row type, caption, whether
 * child rows are allowed, and whether new rows get the parent tree row.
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
	/// Collection of IXRIFEN_STATREPORT_MASK rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class IXRIFEN_STATREPORT_MASKCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards initRowCollection so the collection is subscribed at most once.
		/// </summary>
		private bool registered = false;

		/// <summary>
		/// Every overload only forwards to the base and then registers; the first argument set
		/// takes a Document, the second an IRow, and template marks a template collection.
		/// </summary>
		public IXRIFEN_STATREPORT_MASKCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public IXRIFEN_STATREPORT_MASKCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public IXRIFEN_STATREPORT_MASKCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public IXRIFEN_STATREPORT_MASKCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public IXRIFEN_STATREPORT_MASKCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public IXRIFEN_STATREPORT_MASKCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public IXRIFEN_STATREPORT_MASKCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public IXRIFEN_STATREPORT_MASKCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

		private void initRowCollection()
		{
			if (registered) return;
			// document is the base field; when it is null or not an IObjectSubscriber the
			// subscription is skipped, but registered still becomes true, so no later attempt is
			// made.
			if (document is IObjectSubscriber)
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			registered = true;
		}

		public override int Version { get { return 1; } }

		protected override string getTypeNameCaption()
		{
			// The caption is decoded from a Base64 string on every call rather than cached.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQsNGB0LrQuCDQstCy0L7QtNCwINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO");
		}

		/// <summary>
		/// The explicit interface members forward to the typed NewRow, so callers that use
		/// IRowCollection go through the same checks and events.
		/// </summary>
		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public IXRIFEN_STATREPORT_MASK NewRow()
		{
			// Template collections never create rows; any other collection gets a fresh GUID as
			// the row ID.
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public IXRIFEN_STATREPORT_MASK NewRow(Guid rowID)
		{
			// Each guard returns null without raising any event, so callers must check the result;
			// for example, a read-only document still gets the row while loading, but gets null in
			// any other state.
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			// The row is built before the cancel event so that handlers receive the actual row.
			IXRIFEN_STATREPORT_MASK row = new IXRIFEN_STATREPORT_MASK(this, ParentRow, rowID);
			if (raiseEvents)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				// On cancel, the handler's Reason is reported as a warning and the row is disposed
				// before it is added, so the collection stays unchanged.
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					return null;
				}
			}
			// IsNew is set here whichever constructor ran; the row joins the collection before any
			// new-row event, so handlers already find it there.
			row.IsNew = true;
			Add(row);
			if (raiseEvents)
			{
				// Collection-level handlers run before the row's own handlers.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// A new template row is built on every read, with no ID argument.
		/// </summary>
		public override IRow getTemplateRow { get { return new IXRIFEN_STATREPORT_MASK(this, ParentRow, ParentTreeRow); } }

		/// <summary>
		/// In a template collection every indexer returns null; otherwise the base result is cast,
		/// which gives null for a missing row and throws if a stored row has another type.
		/// </summary>
		public new IXRIFEN_STATREPORT_MASK this[Guid id] { get { return isTemplate_ ? null : (IXRIFEN_STATREPORT_MASK)base[id]; } }
		public new IXRIFEN_STATREPORT_MASK this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (IXRIFEN_STATREPORT_MASK)base[id, unfiltered]; } }
		public new IXRIFEN_STATREPORT_MASK this[int index] { get { return isTemplate_ ? null : (IXRIFEN_STATREPORT_MASK)base[index]; } }
		public new IXRIFEN_STATREPORT_MASK this[int index, bool unfiltered] { get { return isTemplate_ ? null : (IXRIFEN_STATREPORT_MASK)base[index, unfiltered]; } }
		public new IXRIFEN_STATREPORT_MASK this[string key] { get { return isTemplate_ ? null : (IXRIFEN_STATREPORT_MASK)base[key]; } }

		public override bool AllowMultiRows { get { return true; } }
		/// <summary>
		/// Many rows are allowed, but child rows are not.
		/// </summary>
		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// Wraps the in-memory Rows through LINQ to Objects, so queries run over the current rows;
		/// Cast throws during enumeration if a row has another type.
		/// </summary>
		public IQueryable<IXRIFEN_STATREPORT_MASK> RowsQueryable { get { return Rows.Cast<IXRIFEN_STATREPORT_MASK>().AsQueryable(); } }
	}

	/// <summary>
	/// Collection of PRIVONEX_DTABLES rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class PRIVONEX_DTABLESCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Ensures this collection is subscribed to its document only once.
		/// </summary>
		private bool registered = false;

		public PRIVONEX_DTABLESCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public PRIVONEX_DTABLESCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public PRIVONEX_DTABLESCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public PRIVONEX_DTABLESCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public PRIVONEX_DTABLESCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public PRIVONEX_DTABLESCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public PRIVONEX_DTABLESCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public PRIVONEX_DTABLESCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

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
			// The caption is decoded from a Base64 string on each call.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y86INCj0LTQsNC70ZHQvdC90YvQtSDRgtCw0LHQu9C40YbRiw==");
		}

		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public PRIVONEX_DTABLES NewRow()
		{
			// The template check is repeated in NewRow(Guid), so callers that pass their own ID
			// get the same refusal.
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public PRIVONEX_DTABLES NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// The read-only check applies only outside loading, so rows can still be added to a
			// read-only document while it loads.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			// The constructor that takes rowID is used here.
			PRIVONEX_DTABLES row = new PRIVONEX_DTABLES(this, ParentRow, rowID);
			if (raiseEvents)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					// A cancelled row is disposed and never added, and the caller gets null.
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					return null;
				}
			}
			row.IsNew = true;
			// During loading the row is only flagged and added; neither event pair fires.
			Add(row);
			if (raiseEvents)
			{
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Returns a new PRIVONEX_DTABLES row built with the collection's parent and tree parent.
		/// </summary>
		public override IRow getTemplateRow { get { return new PRIVONEX_DTABLES(this, ParentRow, ParentTreeRow); } }

		/// <summary>
		/// These indexers hide the base ones to return PRIVONEX_DTABLES; lookups go through the
		/// base, which may filter rows unless unfiltered is true.
		/// </summary>
		public new PRIVONEX_DTABLES this[Guid id] { get { return isTemplate_ ? null : (PRIVONEX_DTABLES)base[id]; } }
		public new PRIVONEX_DTABLES this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (PRIVONEX_DTABLES)base[id, unfiltered]; } }
		public new PRIVONEX_DTABLES this[int index] { get { return isTemplate_ ? null : (PRIVONEX_DTABLES)base[index]; } }
		public new PRIVONEX_DTABLES this[int index, bool unfiltered] { get { return isTemplate_ ? null : (PRIVONEX_DTABLES)base[index, unfiltered]; } }
		public new PRIVONEX_DTABLES this[string key] { get { return isTemplate_ ? null : (PRIVONEX_DTABLES)base[key]; } }

		public override bool AllowMultiRows { get { return true; } }
		/// <summary>
		/// PRIVONEX_DTABLES rows may not have child rows.
		/// </summary>
		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// Each read wraps the current rows anew and does not copy them.
		/// </summary>
		public IQueryable<PRIVONEX_DTABLES> RowsQueryable { get { return Rows.Cast<PRIVONEX_DTABLES>().AsQueryable(); } }
	}

	/// <summary>
	/// Collection of RALDEVIK_TREEHEADER rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class RALDEVIK_TREEHEADERCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Set after the first initRowCollection call so that repeated calls do nothing.
		/// </summary>
		private bool registered = false;

		public RALDEVIK_TREEHEADERCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public RALDEVIK_TREEHEADERCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public RALDEVIK_TREEHEADERCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public RALDEVIK_TREEHEADERCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public RALDEVIK_TREEHEADERCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public RALDEVIK_TREEHEADERCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public RALDEVIK_TREEHEADERCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public RALDEVIK_TREEHEADERCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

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
			// The tree header caption is decoded from a Base64 string on every call.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQtdGA0LXQstC+INCz0YDQsNGE");
		}

		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public RALDEVIK_TREEHEADER NewRow()
		{
			if (isTemplate_) return null;
			// A non-template collection creates the row under a newly generated GUID.
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public RALDEVIK_TREEHEADER NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// Loading bypasses the read-only check; outside loading, a read-only document blocks
			// creation.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			// Unlike the other collections, this one also hands its ParentTreeRow to each new row.
			RALDEVIK_TREEHEADER row = new RALDEVIK_TREEHEADER(this, ParentRow, ParentTreeRow, rowID);
			if (raiseEvents)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					// The veto reason goes out through the collection's information event as a
					// warning.
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					return null;
				}
			}
			row.IsNew = true;
			// The row is added before the new-row events so that handlers can already see it in
			// the collection.
			Add(row);
			if (raiseEvents)
			{
				Rise_OnNewRow(this, new RowArgs(row));
				// The row's own OnNewRow fires after the collection's event, with the row as
				// sender.
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// The template row also receives the parent tree row.
		/// </summary>
		public override IRow getTemplateRow { get { return new RALDEVIK_TREEHEADER(this, ParentRow, ParentTreeRow); } }

		public new RALDEVIK_TREEHEADER this[Guid id] { get { return isTemplate_ ? null : (RALDEVIK_TREEHEADER)base[id]; } }
		public new RALDEVIK_TREEHEADER this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (RALDEVIK_TREEHEADER)base[id, unfiltered]; } }
		public new RALDEVIK_TREEHEADER this[int index] { get { return isTemplate_ ? null : (RALDEVIK_TREEHEADER)base[index]; } }
		public new RALDEVIK_TREEHEADER this[int index, bool unfiltered] { get { return isTemplate_ ? null : (RALDEVIK_TREEHEADER)base[index, unfiltered]; } }
		public new RALDEVIK_TREEHEADER this[string key] { get { return isTemplate_ ? null : (RALDEVIK_TREEHEADER)base[key]; } }

		public override bool AllowMultiRows { get { return true; } }
		/// <summary>
		/// The only collection of the four that allows child rows.
		/// </summary>
		public override bool AllowChildRows { get { return true; } }

		/// <summary>
		/// Enumerating the queryable fails if any row is not a RALDEVIK_TREEHEADER.
		/// </summary>
		public IQueryable<RALDEVIK_TREEHEADER> RowsQueryable { get { return Rows.Cast<RALDEVIK_TREEHEADER>().AsQueryable(); } }
	}

	/// <summary>
	/// Collection of RALDEVIK_TABLE_DEPENDED rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class RALDEVIK_TABLE_DEPENDEDCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Prevents a second subscription when initialization is called again.
		/// </summary>
		private bool registered = false;

		public RALDEVIK_TABLE_DEPENDEDCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public RALDEVIK_TABLE_DEPENDEDCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public RALDEVIK_TABLE_DEPENDEDCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public RALDEVIK_TABLE_DEPENDEDCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public RALDEVIK_TABLE_DEPENDEDCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public RALDEVIK_TABLE_DEPENDEDCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public RALDEVIK_TABLE_DEPENDEDCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public RALDEVIK_TABLE_DEPENDEDCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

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
			// The caption is decoded from a Base64 string on every call.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCy0LjRgdC40LzRi9C1INC+0YLRh9GR0YLRiw==");
		}

		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public RALDEVIK_TABLE_DEPENDED NewRow()
		{
			// Template collections return null here without generating an ID.
			if (isTemplate_) return null;
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public RALDEVIK_TABLE_DEPENDED NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// Outside loading, a read-only document makes NewRow return null.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			RALDEVIK_TABLE_DEPENDED row = new RALDEVIK_TABLE_DEPENDED(this, ParentRow, rowID);
			if (raiseEvents)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					// The cancelled row is disposed before the method returns null.
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					return null;
				}
			}
			row.IsNew = true;
			// The row is marked new and added only after the before-new event has passed.
			Add(row);
			if (raiseEvents)
			{
				Rise_OnNewRow(this, new RowArgs(row));
				// Both new-row events fire only outside loading.
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// A fresh template row is created on every access.
		/// </summary>
		public override IRow getTemplateRow { get { return new RALDEVIK_TABLE_DEPENDED(this, ParentRow, ParentTreeRow); } }

		public new RALDEVIK_TABLE_DEPENDED this[Guid id] { get { return isTemplate_ ? null : (RALDEVIK_TABLE_DEPENDED)base[id]; } }
		public new RALDEVIK_TABLE_DEPENDED this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (RALDEVIK_TABLE_DEPENDED)base[id, unfiltered]; } }
		public new RALDEVIK_TABLE_DEPENDED this[int index] { get { return isTemplate_ ? null : (RALDEVIK_TABLE_DEPENDED)base[index]; } }
		public new RALDEVIK_TABLE_DEPENDED this[int index, bool unfiltered] { get { return isTemplate_ ? null : (RALDEVIK_TABLE_DEPENDED)base[index, unfiltered]; } }
		public new RALDEVIK_TABLE_DEPENDED this[string key] { get { return isTemplate_ ? null : (RALDEVIK_TABLE_DEPENDED)base[key]; } }

		public override bool AllowMultiRows { get { return true; } }
		/// <summary>
		/// RALDEVIK_TABLE_DEPENDED rows may not have child rows.
		/// </summary>
		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// Exposes the current rows typed as RALDEVIK_TABLE_DEPENDED for LINQ queries run in
		/// memory.
		/// </summary>
		public IQueryable<RALDEVIK_TABLE_DEPENDED> RowsQueryable { get { return Rows.Cast<RALDEVIK_TABLE_DEPENDED>().AsQueryable(); } }
	}
}
