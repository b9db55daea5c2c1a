/*
 * Holds the UCCHECK_INTERVALS rows that belong to one parent row and creates new ones. Each
 * constructor passes its arguments to the RowCollection base and then registers the collection
 * with the document once, if the document implements IObjectSubscriber. NewRow runs a chain of
 * state checks, lets subscribers cancel through the before-new-row event, adds the row, and then
 * raises the collection's and the row's new-row events. While the document is loading, these
 * events are skipped. The typed indexers and RowsQueryable cast the base's rows to
 * UCCHECK_INTERVALS, and the indexers return null for a template collection.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	#region UCCHECK_INTERVALSCollection
	/// <summary>
	/// Коллекция записей документа.<br/>
	/// Интервалы огранчений
	/// </summary>
	public class UCCHECK_INTERVALSCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
		/// <summary>
		/// Set once registration has run, so repeated initialization cannot subscribe the same
		/// collection twice.
		/// </summary>
		private bool registered = false;

		public UCCHECK_INTERVALSCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}

		public UCCHECK_INTERVALSCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public UCCHECK_INTERVALSCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}

		public UCCHECK_INTERVALSCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public UCCHECK_INTERVALSCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}

		public UCCHECK_INTERVALSCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public UCCHECK_INTERVALSCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}

		public UCCHECK_INTERVALSCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		private	void	initRowCollection()
		{
			registerRowCollection();
		}

		private void registerRowCollection()
		{
			if (registered) return;
			// A document that is not an IObjectSubscriber is skipped, but the flag is still set,
			// so registration is never retried.
			if (document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}

		public override int Version
		{
			get
			{
				return 1;
			}
		}

		protected override string getTypeNameCaption()
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNCy0LDQu9GLINC+0LPRgNCw0L3QuNGH0LXQvdC40Y8=");
		}

		/// <summary>
		/// Returns false without calling the base for a virtual collection, a missing document or a
		/// read-only document; only otherwise does the base decide.
		/// </summary>
		public override bool Remove(BELLERIA.BLL.Document.IRow row)
		{
			if (virtual_)	return false;
			if (document == null || document.ReadOnly) return false;
			if(row.IsNew)
			{
			}
			return base.Remove(row);
		}

		/// <summary>
		/// The untyped IRowCollection entry points forward to the typed overloads, so both paths
		/// get the same checks and events.
		/// </summary>
		BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow()
		{
			return this.NewRow();
		}

		BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(Guid rowID)
		{
			return this.NewRow(rowID);
		}

		public UCCHECK_INTERVALS NewRow()
		{
			if (isTemplate_) return null;
			return NewRow(System.Guid.NewGuid());
		}

		public UCCHECK_INTERVALS NewRow(System.Guid rowID)
		{
			// Template, virtual or document-less collections return null. The read-only check
			// below applies only outside loading, so rows can still be filled into a read-only
			// document while it loads.
			if(isTemplate_) return null;
			if (virtual_)	return null;
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
			{
				return null;
			}

			bool rise = true;
			// During loading, rise is false: there is no cancel check and no events, and the row
			// is simply added.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				rise = false;
			}

			UCCHECK_INTERVALS newrow = new UCCHECK_INTERVALS(this, base.ParentRow, rowID);

			if (rise)
			{
				RowCancelArgs cancelEvent = new RowCancelArgs(newrow);
				base.Rise_OnBeforeNewRow(this, cancelEvent);
				// On a veto the reason is reported as a warning, the row is disposed before it
				// enters the collection, and the caller gets null.
				if (cancelEvent.Cancel)
				{
					base.Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(cancelEvent.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
					newrow.Dispose();
					newrow = null;
					return null;
				}
			}
			newrow.IsNew = true;
			this.Add(newrow);

			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
			}
 
			if (rise)
			{
				// Both events fire after Add, the collection's first and the row's second, so
				// handlers already find the row in the collection.
				base.Rise_OnNewRow(this, new RowArgs(newrow));
				newrow.Rise_OnNewRow(newrow, new RowArgs(newrow));
			}
 
			return newrow;
		}

		public override BELLERIA.BLL.Document.IRow getTemplateRow
		{
			get
			{
				// A new row is built on every access and is not added to the collection.
				UCCHECK_INTERVALS ret = new UCCHECK_INTERVALS(this, base.ParentRow, base.ParentTreeRow);
				return ret;
			}
		}

		public new UCCHECK_INTERVALS this[System.Guid id]
		{
			get
			{
				// Each typed indexer returns null on a template collection; otherwise it casts the
				// base result, which throws InvalidCastException if the base returns a row of
				// another type.
				if (isTemplate_) return null;
				return (UCCHECK_INTERVALS)base[id];
			}
		}

		public new UCCHECK_INTERVALS this[System.Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (UCCHECK_INTERVALS)base[id, unfiltered];
			}
		}

		public new UCCHECK_INTERVALS this[int index]
		{
			get
			{
				if (isTemplate_) return null;
				return (UCCHECK_INTERVALS)base[index];
			}
		}

		public new UCCHECK_INTERVALS this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (UCCHECK_INTERVALS)base[index, unfiltered];
			}
		}

		public new UCCHECK_INTERVALS this[string key]
		{
			get
			{
				if (isTemplate_) return null;
				return (UCCHECK_INTERVALS)base[key];
			}
		}

		public override bool AllowMultiRows
		{
			get
			{
				return true;
			}
		}

		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}

		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
		{
			if (row.IsNew)
			{
			}
			return true;
		}

		/// <summary>
		/// Запись документа в строку таблицы гридового вида
		/// </summary>
		public IQueryable<UCCHECK_INTERVALS> RowsQueryable
		{
			get
			{
				// Cast is lazy, so a row of another type fails only when the query is enumerated.
				return Rows.Cast<UCCHECK_INTERVALS>()?.AsQueryable();
			}
		}
	}
	#endregion UCCHECK_INTERVALSCollection
}
