/*
 * Keeps the RALDEVIK_ROW_PREV rows of a document as a typed row collection. Each constructor
 * passes its arguments to the base RowCollection and then subscribes the collection to the
 * document if the document implements IObjectSubscriber. New rows are made only through
 * NewRow(Guid). It refuses template, virtual, document-less and read-only cases, lets
 * before-new-row handlers cancel, adds the row, and then raises new-row events. The indexers and
 * RowsQueryable cast base lookups to the row type, and the indexers return null for template
 * collections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Data.SqlTypes;
using BELLERIA.BLL.Document;
using System.Linq;
using System.Linq.Expressions;
using BELLERIA.Common;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
    /// <summary>
    /// Typed collection of RALDEVIK_ROW_PREV rows; every constructor funnels into
    /// initRowCollection so the document subscription happens once per instance.
    /// </summary>
    public class RALDEVIK_ROW_PREVCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Guards registerRowCollection so SubScribe_RowCollection runs at most once per instance,
        /// even if initRowCollection is called again.
        /// </summary>
        private bool registered = false;

        public RALDEVIK_ROW_PREVCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
        {
        	initRowCollection();
        }
        public RALDEVIK_ROW_PREVCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
        {
        	initRowCollection();
        }
        public RALDEVIK_ROW_PREVCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
        {
        	initRowCollection();
        }
        public RALDEVIK_ROW_PREVCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
        {
        	initRowCollection();
        }

        public RALDEVIK_ROW_PREVCollection(string name, Document document, IRow parentRow, bool template)
     		:base(name, document, parentRow, template)

        {
        	initRowCollection();
        }

        public RALDEVIK_ROW_PREVCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
     		:base(name, document, parentRow, parentTreeRow, template)

        {
        	initRowCollection();
        }
        public RALDEVIK_ROW_PREVCollection(string name, IRow row, IRow parentRow, bool template)
     		:base(name, row, parentRow, template)

        {
        	initRowCollection();
        }

        public RALDEVIK_ROW_PREVCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
     		:base(name, row, parentRow, parentTreeRow, template)

        {
        	initRowCollection();
        }

        private void initRowCollection()
        {
        	registerRowCollection();
        }

        private void registerRowCollection()
        {
        	if(registered) return;
        	if(document is IObjectSubscriber)
        	{
        		((IObjectSubscriber)document).SubScribe_RowCollection((IRowCollection)this);
        	}
        	// Set even when the document is not an IObjectSubscriber, so a later call will not try
        	// to subscribe either.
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
            // The caption is kept Base64-encoded and decoded by SystemUtils on every call.
            return SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y8g0YHRgtGA0L7Qug==");
        }

        /// <summary>
        /// Returns false without calling the base for a virtual collection, a missing document or a
        /// read-only document. Unlike NewRow, there is no exception here for the loading state.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_)
                return false;
            if (document == null || document.ReadOnly)
                return false;

            // Всё ОК...
            return base.Remove(row);
        }

        /// <summary>
        /// The explicit interface members forward to the typed NewRow, so callers using
        /// IRowCollection get the same checks and events.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        public RALDEVIK_ROW_PREV NewRow()
        {
            // Returns null before a Guid is generated; NewRow(Guid) repeats this check for direct
            // callers.
            if (isTemplate_) return null;
            
            return NewRow(Guid.NewGuid());
        }
        public RALDEVIK_ROW_PREV NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            
            if (virtual_)
                return null;
            
            if (document == null)
                return null;

            // While loading rows must be recreated even in a read-only document, so the
            // read-only check is skipped then.
            if (document.DocumentStateMode != DocumentStateModeResult.loading &&
                (Document.ReadOnly))
                return null;
			
            bool RiseEvents = true;

            // Events are suppressed while loading so rebuilding stored rows does not fire
            // new-row handlers.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
                RiseEvents = false;
            
            // The row is built before the before-new-row event so handlers can inspect it, but it
            // is not yet in the collection.
            RALDEVIK_ROW_PREV temp = new RALDEVIK_ROW_PREV(
                this, ParentRow, rowID);

            if (RiseEvents)
            {
                RowCancelArgs rowc_args = new RowCancelArgs(temp);
                base.Rise_OnBeforeNewRow(this, rowc_args);

                // On cancel, the handler's Reason is reported as a warning information event. The
                // unadded row is disposed and null is returned, so callers must check for null.
                if (rowc_args.Cancel)
                {
                    base.Rise_OnInformation(this, new InfoEventArg(rowc_args.Reason,
                        InfoEventArg.InfoEventType.warning));
                    temp.Dispose();
                    temp = null;
                    return null;
                }
            }


            // Set on every created row, including rows rebuilt while loading.
            temp.IsNew = true;

            // The row is added before the new-row events so handlers already find it in the
            // collection.
            Add(temp);

            if (RiseEvents)
            {
                base.Rise_OnNewRow(this, new RowArgs(temp));
                // The collection-level event fires first, then the row's own event.
                temp.Rise_OnNewRow(temp, new RowArgs(temp));
            }

            return temp;
        }

        public override IRow getTemplateRow
        {
            get
            {
                // Each access builds a fresh row from the ParentTreeRow overload. It is never
                // added to the collection.
                RALDEVIK_ROW_PREV result = 
                    new RALDEVIK_ROW_PREV( this, this.ParentRow, this.ParentTreeRow);

                return result;
            }
        }

        public new RALDEVIK_ROW_PREV this[Guid id]
        {
            get
            {
                // Template collections hold no real rows, so every indexer returns null for them.
                // Otherwise the base result is cast, and a row of another type would throw
                // InvalidCastException.
                if (isTemplate_) return null;
                
                return (RALDEVIK_ROW_PREV)base[id];
            }
        }

        public new RALDEVIK_ROW_PREV this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                
                return (RALDEVIK_ROW_PREV)base[id, unfiltered];
            }
        }

        public new RALDEVIK_ROW_PREV this[int index]
        {
            get
            {
                if (isTemplate_) return null;
                
                return (RALDEVIK_ROW_PREV)base[index];
            }
        }

        public new RALDEVIK_ROW_PREV this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                
                return (RALDEVIK_ROW_PREV)base[index, unfiltered];
            }
        }

        public new RALDEVIK_ROW_PREV this[string key]
        {
            get
            {
                if (isTemplate_) return null;
                return (RALDEVIK_ROW_PREV)base[key];
            }
        }

        public override bool AllowMultiRows
        {
            get
            {
                // More than one row may exist in this collection.
                return true;
            }
        }

        public override bool AllowChildRows
        {
            get
            {
                // Rows of this collection may not have child rows.
                return false;
            }
        }

        protected override bool FreeRowResources(IRow row)
        {
            // Reports success without releasing anything for the row.
            return true;
        }


        public IQueryable<RALDEVIK_ROW_PREV> RowsQueryable
        {
        	get
        	{
        		// Wraps the in-memory Rows on each access. Cast throws during enumeration if a row
        		// is not RALDEVIK_ROW_PREV, and no template check is applied here.
        		return this.Rows.Cast<RALDEVIK_ROW_PREV>().AsQueryable();
        	}
        }

    }
}
