/*
 * Typed collection of IXRIFEN_EXPORT_ROWS rows. Every constructor hands its arguments to
 * RowCollection and then subscribes the collection to its document once. New rows come from
 * NewRow(Guid), which refuses templates, virtual collections, missing documents and read-only
 * documents outside loading, lets OnBeforeNewRow listeners cancel, then adds the row and raises
 * the new-row events. The indexers cast base lookups to the row type and return null on a template
 * collection.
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

namespace BELLERIA.BLL.Objects.GALNEVO
{
	/// <summary>
	/// Collection of IXRIFEN_EXPORT_ROWS rows. Every constructor subscribes the collection to its document once.
	/// </summary>
	public class IXRIFEN_EXPORT_ROWSCollection : RowCollection, IRowCollection
	{
		/// <summary>
		/// Keeps the document subscription to at most one per collection instance.
		/// </summary>
		private bool registered = false;

		public IXRIFEN_EXPORT_ROWSCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		public IXRIFEN_EXPORT_ROWSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		public IXRIFEN_EXPORT_ROWSCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		public IXRIFEN_EXPORT_ROWSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }
		public IXRIFEN_EXPORT_ROWSCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		public IXRIFEN_EXPORT_ROWSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		public IXRIFEN_EXPORT_ROWSCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		public IXRIFEN_EXPORT_ROWSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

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
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutC4INCy0YvQs9GA0YPQt9C60Lg=");
		}

		/// <summary>
		/// Explicit interface members send IRowCollection callers to the typed NewRow overloads.
		/// </summary>
		IRow IRowCollection.NewRow() { return NewRow(); }
		IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

		public IXRIFEN_EXPORT_ROWS NewRow()
		{
			if (isTemplate_) return null;
			// Each call gets a fresh Guid; a template collection returns null before one is made.
			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Rows created while the document loads bypass the read-only check and raise no events.
		/// </summary>
		public IXRIFEN_EXPORT_ROWS NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			if (virtual_) return null;
			if (document == null) return null;
			// During loading ReadOnly is not consulted, so a read-only document can still be
			// filled; outside loading it makes this return null.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
			bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;
			// The row is built before any event so listeners can inspect it; if one cancels, the
			// reason is reported as a warning, the row is disposed and never added.
			IXRIFEN_EXPORT_ROWS row = new IXRIFEN_EXPORT_ROWS(this, ParentRow, rowID);
			if (raiseEvents)
			{
				RowCancelArgs e = new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					row.Dispose();
					return null;
				}
			}
			row.IsNew = true;
			// The row is added before OnNewRow fires, so both the collection and row handlers
			// already find it in the collection.
			Add(row);
			if (raiseEvents)
			{
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			return row;
		}

		/// <summary>
		/// Builds a new row on every call with the constructor that neither marks it new nor sets
		/// an ID.
		/// </summary>
		public override IRow getTemplateRow { get { return new IXRIFEN_EXPORT_ROWS(this, ParentRow, ParentTreeRow); } }

		public new IXRIFEN_EXPORT_ROWS this[Guid id] { get { return isTemplate_ ? null : (IXRIFEN_EXPORT_ROWS)base[id]; } }
		public new IXRIFEN_EXPORT_ROWS this[Guid id, bool unfiltered] { get { return isTemplate_ ? null : (IXRIFEN_EXPORT_ROWS)base[id, unfiltered]; } }
		public new IXRIFEN_EXPORT_ROWS this[int index] { get { return isTemplate_ ? null : (IXRIFEN_EXPORT_ROWS)base[index]; } }
		public new IXRIFEN_EXPORT_ROWS this[int index, bool unfiltered] { get { return isTemplate_ ? null : (IXRIFEN_EXPORT_ROWS)base[index, unfiltered]; } }
		public new IXRIFEN_EXPORT_ROWS this[string key] { get { return isTemplate_ ? null : (IXRIFEN_EXPORT_ROWS)base[key]; } }

		/// <summary>
		/// The collection holds any number of rows but no nested child rows.
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }
		public override bool AllowChildRows { get { return false; } }

		public IQueryable<IXRIFEN_EXPORT_ROWS> RowsQueryable { get { return Rows.Cast<IXRIFEN_EXPORT_ROWS>().AsQueryable(); } }
	}
}
