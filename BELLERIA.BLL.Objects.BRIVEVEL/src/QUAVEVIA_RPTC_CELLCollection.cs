/*
 * Holds QUAVEVIA_RPTC_CELL rows and creates new ones. Each constructor passes its arguments to
 * RowCollection and then subscribes the collection to a subscribing document, at most once per
 * instance. NewRow refuses to create rows for template, virtual or document-less collections and
 * for read-only documents outside loading, and it raises its before and after events only when the
 * document is not loading. The typed indexers and RowsQueryable cast base rows to this row type,
 * and the indexers return null on a template collection.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Constants;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.BRIVEVEL
{
	/// <summary>
	/// Collection of QUAVEVIA_RPTC_CELL rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class QUAVEVIA_RPTC_CELLCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Guards initRowCollection so the document gets only one subscription from this instance.
		/// </summary>
		private bool registered = false;

		public QUAVEVIA_RPTC_CELLCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public QUAVEVIA_RPTC_CELLCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public QUAVEVIA_RPTC_CELLCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public QUAVEVIA_RPTC_CELLCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public QUAVEVIA_RPTC_CELLCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public QUAVEVIA_RPTC_CELLCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public QUAVEVIA_RPTC_CELLCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public QUAVEVIA_RPTC_CELLCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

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
			// Decodes the same Base64 caption that the row stores in initRow.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0K/Rh9C10LnQutCwINC+0YLRh9GR0YLQsA==");
		}

		/// <summary>
		/// The interface members forward to the typed NewRow overloads, so both paths apply the
		/// same checks.
		/// </summary>
		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public QUAVEVIA_RPTC_CELL NewRow()
		{
			if (isTemplate_) return null;
			// A fresh Guid becomes the new row's ID.
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public QUAVEVIA_RPTC_CELL NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// While the document is loading, rows are added even if the document is read-only.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			// The ID-taking constructor marks the row new and sets its ID before any handler sees
			// it.
			QUAVEVIA_RPTC_CELL row = new QUAVEVIA_RPTC_CELL(this, ParentRow, rowID);
			if (raiseEvents)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				// On cancel, the reason is reported as a warning and the row is disposed without
				// ever being added, so the caller gets null.
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					return null;
				}
			}
			row.IsNew = true;
			// The row is added before the after-events, so handlers find it already in the
			// collection; the collection's event fires before the row's own.
			Add(row);
			if (raiseEvents)
			{
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Each read builds a new template instance rather than returning a stored one.
		/// </summary>
		public override IRow getTemplateRow { get { return new QUAVEVIA_RPTC_CELL(this, ParentRow, ParentTreeRow); } }

		/// <summary>
		/// A stored row of another type would make these casts throw an InvalidCastException.
		/// </summary>
		public new QUAVEVIA_RPTC_CELL this[Guid id] { get { return isTemplate_ ? null : (QUAVEVIA_RPTC_CELL)base[id]; } }
		public new QUAVEVIA_RPTC_CELL this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (QUAVEVIA_RPTC_CELL)base[id, unfiltered]; } }
		public new QUAVEVIA_RPTC_CELL this[int index] { get { return isTemplate_ ? null : (QUAVEVIA_RPTC_CELL)base[index]; } }
		public new QUAVEVIA_RPTC_CELL this[int index, bool unfiltered] { get { return isTemplate_ ? null : (QUAVEVIA_RPTC_CELL)base[index, unfiltered]; } }
		public new QUAVEVIA_RPTC_CELL this[string key] { get { return isTemplate_ ? null : (QUAVEVIA_RPTC_CELL)base[key]; } }

		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// Cast throws if any row in Rows is not a QUAVEVIA_RPTC_CELL; the query runs in memory
		/// over the current rows.
		/// </summary>
		public IQueryable<QUAVEVIA_RPTC_CELL> RowsQueryable { get { return Rows.Cast<QUAVEVIA_RPTC_CELL>().AsQueryable(); } }
	}
}
