/*
 * Defines the collection that holds DOCSTATUS rows. It creates rows through NewRow, exposes typed
 * indexers and a queryable view, and blocks removal and creation when the collection is virtual or
 * the document is missing or read-only. Every constructor registers the collection once with a
 * subscribing document. NewRow skips the before/after events while the document is loading, so
 * loaded rows are added without any chance to cancel.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Fields;
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	using BELLERIA.BLL.Document;
	using System.Linq;
	#region DOCSTATUS Collection
	public class DOCSTATUSCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
		#region internaldata
		/// <summary>
		/// Guards registerRowCollection so a collection subscribes at most once, even if init runs
		/// again.
		/// </summary>
		bool registered = false;

		#endregion internaldata
		#region ManualRegion - Constructors
		public DOCSTATUSCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection();
		}
		public DOCSTATUSCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		public DOCSTATUSCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection();
		}
		public DOCSTATUSCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public DOCSTATUSCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		public DOCSTATUSCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		public DOCSTATUSCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		public DOCSTATUSCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		#endregion ManualRegion - constructors
		private void initRowCollection() {
			registerRowCollection();
		}
		private void registerRowCollection() {
			if (registered) return;
			if (document is BELLERIA.BLL.Document.IObjectSubscriber) {
				((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection((BELLERIA.BLL.Document.IRowCollection)this);
			}
			registered = true;
		}
		public override int Version{get { return(1); }}
		#region GetTypeNameCaption
		protected override string getTypeNameCaption()
		{
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNGPINC00L7QutGD0LzQtdC90YLQsA==");
		}
		#endregion GetTypeNameCaption
		#region Remove
		/// <summary>
		/// Removal is refused for virtual collections, when there is no document, or when the
		/// document is read-only; only otherwise does the base Remove run.
		/// </summary>
		public override bool Remove( BELLERIA.BLL.Document.IRow row)
		{
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;
			return base.Remove(row);
		}
		#endregion remove
		#region NewRow
		BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow()
		{
			return NewRow();
		}
		BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}
		/// <summary>
		/// Gives the new row a fresh Guid; templates return null before one is generated.
		/// </summary>
		public DOCSTATUS NewRow()
		{
			if ( isTemplate_ ) return(null);
			return NewRow(Guid.NewGuid());
		}
		/// <summary>
		/// Returns null for templates, virtual collections, a missing document, or a read-only
		/// document outside loading. While loading, read-only is ignored and the events are
		/// skipped.
		/// </summary>
		public DOCSTATUS NewRow(Guid rowID)
		{
			if ( isTemplate_ ) return(null);
			if (virtual_) return null;
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
			{
				return null;
			}

			bool process_new_row = true;
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				process_new_row = false;
			}
			// The row is built with its ID before the cancel event, so handlers see a complete row
			// they can reject.
			DOCSTATUS newrow = new DOCSTATUS(this, ParentRow, rowID);
			if (process_new_row)
			{
				BELLERIA.BLL.Document.Events.RowCancelArgs Args = new BELLERIA.BLL.Document.Events.RowCancelArgs(newrow);
				Rise_OnBeforeNewRow(this, Args);
				// On cancel, a warning with the handler's reason is raised, the row is disposed
				// and never added, and the caller gets null.
				if (Args.Cancel)
				{
					// Вызвать сообщение о таком событии
					Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(Args.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
					newrow.Dispose();
					newrow = null;
					return null;
				}
			}
			// The row is flagged new and added before OnNewRow fires, first on the collection and
			// then on the row itself. Handlers therefore find it already in the collection.
			newrow.IsNew=true;
			Add(newrow);
			if (process_new_row)
			{
				Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(newrow));
				newrow.Rise_OnNewRow(newrow, new BELLERIA.BLL.Document.Events.RowArgs(newrow));
			}
			return newrow;
		}
		#endregion NewRow
		#region GetTemplateRow
		/// <summary>
		/// Each read builds a fresh DOCSTATUS with this collection's parent and tree parent; the
		/// row is not added to the collection.
		/// </summary>
		public override BELLERIA.BLL.Document.IRow getTemplateRow { get
			{ 
            	DOCSTATUS row = new DOCSTATUS(this, ParentRow, ParentTreeRow);
            	return row;
			}
		}
		#endregion getTemplateRow
		#region Индексаторы
		/// <summary>
		/// All indexers return null on a template collection and otherwise cast the base row to
		/// DOCSTATUS.
		/// </summary>
		public new DOCSTATUS this[Guid id] { get { if (isTemplate_) return(null); return (DOCSTATUS)base[id]; }}
		public new DOCSTATUS this[Guid id, bool unfiltered] { get { if (isTemplate_) return(null); return (DOCSTATUS)base[id, unfiltered]; }}
		public new DOCSTATUS this[int index] { get { if (isTemplate_) return(null); return (DOCSTATUS)base[index]; }}
		public new DOCSTATUS this[int index, bool unfiltered] { get { if (isTemplate_) return(null); return (DOCSTATUS)base[index, unfiltered]; }}
		public new DOCSTATUS this[string key] { get { if (isTemplate_) return(null); return (DOCSTATUS)base[key]; }}
		#endregion Индексаторы
		public override bool AllowMultiRows{get { return(true); }}
		public override bool AllowChildRows{get { return(false); }}
		/// <summary>
		/// Nothing is released per row; the method reports success for every row.
		/// </summary>
		protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
		{
			bool bRet = true;
			return bRet;
		}
		#region Свойства для получения строк в виде IQueryable
		/// <summary>
		/// Wraps Rows, cast to DOCSTATUS, as an in-memory IQueryable. Cast is deferred, so queries
		/// see Rows as it is when enumerated, and a row of another type throws during enumeration.
		/// </summary>
		public IQueryable<DOCSTATUS> RowsQueryable
		{
			get
			{
				var result = (IEnumerable<DOCSTATUS>)Rows.Cast<DOCSTATUS>();
				return result?.AsQueryable();
			}
		}



		#endregion Свойства для получения строк в виде IQueryable
	}
	#endregion DOCSTATUS Collection
}
