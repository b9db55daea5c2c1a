/*
 * Provides the typed collection of RALDEVIK_HEADER_PREV rows on top of RowCollection. Every
 * constructor ends in initRowCollection, which subscribes the collection to its document once, and
 * only if the document implements IObjectSubscriber. NewRow is the only path here that creates and
 * adds rows: it checks the template, virtual, document and read-only state, then raises the before
 * and after events. Indexers and RowsQueryable cast the base results to the row type, and template
 * collections return null from every indexer.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using BELLERIA.BLL;
using System.Data.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.Common;


namespace BELLERIA.BLL.Objects.PRIVONEX
{
	public class RALDEVIK_HEADER_PREVCollection : BELLERIA.BLL.Document.RowCollection
										, BELLERIA.BLL.Document.IRowCollection
								{

		/// <summary>
		/// Guards registerRowCollection so the collection subscribes at most once per instance.
		/// </summary>
		private bool registered = false;
		public RALDEVIK_HEADER_PREVCollection(String name, Document document, BELLERIA.BLL.Document.IRow parentRow) 
			: base(name, document, parentRow)
		{  
			initRowCollection();
		}
		public RALDEVIK_HEADER_PREVCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			 : base(name, document, parentRow, parentTreeRow)
		{

			initRowCollection();
		}


		public RALDEVIK_HEADER_PREVCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
			: base(name, row, parentRow)
		{

			initRowCollection();
		}
		public RALDEVIK_HEADER_PREVCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			 : base(name, row, parentRow, parentTreeRow)
		{

			initRowCollection();
		}
		public RALDEVIK_HEADER_PREVCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
			 : base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		public RALDEVIK_HEADER_PREVCollection(string name, BELLERIA.BLL.Document.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			 : base(name, document, parentRow, parentTreeRow, template)
		{

			initRowCollection();
		}
		public RALDEVIK_HEADER_PREVCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
			 : base(name, row, parentRow, template)
		{

			initRowCollection();
		}
		public RALDEVIK_HEADER_PREVCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			 : base(name, row, parentRow, parentTreeRow, template)
		{

			initRowCollection();
		}

		private void initRowCollection()
		{

			registerRowCollection();

		}
		/// <summary>
		/// When the document is not an IObjectSubscriber nothing is subscribed, but registered
		/// still becomes true, so the subscription is never tried again.
		/// </summary>
		private void registerRowCollection()
		{
			if(registered) return;
			
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}
			registered = true;
		}
		
		public override int Version { get{ return 1; } }
		/// <summary>
		/// The caption is decoded by SystemUtils on every call and is not cached.
		/// </summary>
		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y8g0LfQsNCz0L7Qu9C+0LLQutC+0LI=");
		}
		/// <summary>
		/// Returns false without calling the base for virtual collections, a missing document or a
		/// read-only document, so those collections keep every row. row must not be null, because
		/// its IsNew is read before the base call.
		/// </summary>
		public  override bool Remove(IRow row)
		{

			if (virtual_)return false;
			if (document == null)return false;
			if (document.ReadOnly)return false;
			if (row.IsNew)
			{
			}
			return base.Remove(row);
		}
		/// <summary>
		/// Explicit interface members forward to the typed NewRow overloads, so IRowCollection
		/// callers pass through the same checks.
		/// </summary>
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}
		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}
		
		/// <summary>
		/// A template collection gives null; otherwise the row gets a fresh Guid.
		/// </summary>
		public  RALDEVIK_HEADER_PREV NewRow()
		{
			if(isTemplate_)return null;
			return NewRow(Guid.NewGuid());
		}
		
		
		public  RALDEVIK_HEADER_PREV NewRow(Guid rowID)
		{
			if(isTemplate_)return null;
			if (virtual_)return null;
			if (document == null)return null;
			// A read-only document still accepts new rows while it is loading, which lets rows
			// be filled in during a load.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
			{
				return null;
			}
			
			// Outside loading the before and after new-row events are raised; while loading they
			// are skipped, so a load cannot be cancelled by handlers.
			bool batch = true;
			if(document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				batch = false;
			}
			
			// The row is built before the before-event so handlers can inspect it. On cancel the
			// reason is reported as a warning, and the row is disposed without ever being added.
			RALDEVIK_HEADER_PREV r = new RALDEVIK_HEADER_PREV(this, base.ParentRow, rowID);
			if(batch)
			{
				RowCancelArgs b = new RowCancelArgs(r);
				base.Rise_OnBeforeNewRow(this, b);
				if (b.Cancel)
				{
					base.Rise_OnInformation(this, new InfoEventArg(b.Reason, InfoEventArg.InfoEventType.warning));
					r.Dispose();
					r = null;
					return null;		//отмена в событии
				}
			}
			// IsNew is set only after the cancel check, and the after-events fire only once the
			// row is in the collection.
			r.IsNew = true;

			base.Add(r);

			if(batch)
			{
				// The collection-level event fires first, then the row's own event.
				base.Rise_OnNewRow(this, new RowArgs(r));
				r.Rise_OnNewRow(r, new RowArgs(r));
			}
			return r;
		}

		/// <summary>
		/// Builds a new, unattached row on every get, using the constructor that takes the parent
		/// tree row.
		/// </summary>
		public override IRow getTemplateRow {
			get { 
			   RALDEVIK_HEADER_PREV r = new RALDEVIK_HEADER_PREV(this, base.ParentRow, base.ParentTreeRow);
			   return r;
			}
		}
		
		/// <summary>
		/// Every indexer returns null for a template collection; otherwise it casts the base
		/// lookup, and a null base result stays null.
		/// </summary>
		public  new RALDEVIK_HEADER_PREV this[Guid id]
		{
			get 
			{ 
				if(isTemplate_ )return null;
				return (RALDEVIK_HEADER_PREV)base[id]; 
			}
		
		}
		public new RALDEVIK_HEADER_PREV this[Guid id, bool unfiltered]
		{
			get 
			{ 
				if(isTemplate_)return null;
				return (RALDEVIK_HEADER_PREV)base[id, unfiltered]; 
			}
		
		}
		public new RALDEVIK_HEADER_PREV this[int index]
		{
			get 
			{ 
				if(isTemplate_)return null;
				return (RALDEVIK_HEADER_PREV)base[index]; 
			}
		
		}
		public new RALDEVIK_HEADER_PREV this[int index, bool unfiltered]
		{
			get 
			{ 
				if(isTemplate_)return null;
				return (RALDEVIK_HEADER_PREV)base[index, unfiltered]; 
			}
		
		}
		public new RALDEVIK_HEADER_PREV this[string key]
		{
			get 
			{ 
				if(isTemplate_)return null;
				return (RALDEVIK_HEADER_PREV)base[key]; 
			}
		
		}
		/// <summary>
		/// Rows may repeat, but they may not have child rows.
		/// </summary>
		public override bool AllowMultiRows
		{
			get { return true; }
		}
		public override bool AllowChildRows
		{
			get { return false; }
		}
		/// <summary>
		/// Always reports success, whether or not the row is new.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if(row.IsNew)
			{
			}
			return true;
		}
		
		public IQueryable<RALDEVIK_HEADER_PREV> RowsQueryable
		{
			get
			{
				// The query runs in memory and is deferred, so Rows is read when it is enumerated;
				// any element that is not a RALDEVIK_HEADER_PREV throws at that point.
				return this.Rows.Cast<RALDEVIK_HEADER_PREV>().AsQueryable();
			}
		}
	}
}
