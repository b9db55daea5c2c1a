/*
 * Holds FldExtenders rows and creates them. Every constructor passes its arguments to
 * RowCollection and then subscribes the collection once to an IObjectSubscriber document. NewRow
 * checks that the collection can accept rows and builds one with a fresh or given ID. Before-new
 * handlers may cancel the new row; otherwise it is added, and new-row events are raised on the
 * collection and the row. Template collections return null from NewRow and from the typed
 * indexers, which otherwise cast base lookups to FldExtenders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;

using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    public class FldExtendersCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Keeps registerRowCollection from subscribing the collection to the document more than
        /// once.
        /// </summary>
        private bool registered = false;
        #region constructor
        public FldExtendersCollection(string name, Document document, IRow parentRow):
            base(name, document, parentRow)
        {
            initRowCollection();
        }
        public FldExtendersCollection(string name, Document document, IRow parentRow, IRow parentTreeRow):
            base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        public FldExtendersCollection(string name, IRow row, IRow parentRow):
            base(name, row, parentRow)
        {
            initRowCollection();
        }
        public FldExtendersCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow):
            base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        public FldExtendersCollection(string name, Document document, IRow parentRow, bool template):
            base(name, document, parentRow, template)
        {
            initRowCollection();
        }
        public FldExtendersCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template):
            base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        public FldExtendersCollection(string name, IRow row, IRow parentRow, bool template):
            base(name, row, parentRow, template)
        {
            initRowCollection();
        }
        public FldExtendersCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template):
            base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        #endregion
        private void initRowCollection()
        {
            registerRowCollection();
        }
        private void registerRowCollection()
        {
            if (registered)
              return;
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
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
            // Same encoded caption that FldExtenders.initRow gives its rows.
            return SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNGE0LXQudGB0Ysg0YDQsNGB0YjQuNGA0LXQvdC40Y8=");
        }
        /// <summary>
        /// Returns false without removing anything for virtual collections, collections with no
        /// document, and read-only documents; otherwise base.Remove decides.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_) return false;
            if (document == null) return false;
            if (document.ReadOnly) return false;
            if (row.IsNew)
            {
                // log disable
            }
            return base.Remove(row);
        }
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }
        /// <summary>
        /// Generates a Guid and defers to NewRow(Guid), so both overloads share the same checks.
        /// </summary>
        public FldExtenders NewRow()
        {
            if (isTemplate_)
              return null;
            return NewRow(Guid.NewGuid());
        }            
        public FldExtenders NewRow(Guid rowID)
        {
            if (isTemplate_)
              return null;
            if (virtual_)
              return null;
            if (document == null)
              return null;

            // Read-only documents reject new rows except while loading, so a read-only document
            // can still be filled as it loads.
            if (document.DocumentStateMode!=DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }
            bool raise_events = true;
            
            // While loading, no before-new or new-row events fire, so handlers can neither cancel
            // nor react to rows being read in.
            if (document.DocumentStateMode==DocumentStateModeResult.loading)
            {
                raise_events = false;
            }

            // The row is built before handlers are asked, so they see the real row; its
            // constructor already marks it new and may subscribe it to the document.
            FldExtenders nnew = new FldExtenders(this, ParentRow, rowID);

            if (raise_events)
            {
                // onBeforeNew
                RowCancelArgs beforenew = new RowCancelArgs(nnew);
                Rise_OnBeforeNewRow(this, beforenew);
                // A cancel becomes a warning information event carrying the reason; the unused row
                // is disposed and null is returned without adding it.
                if (beforenew.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(beforenew.Reason, InfoEventArg.InfoEventType.warning));
                    nnew.Dispose(); nnew = null;
                    return null;
                }
            }

            nnew.IsNew = true;
            // Adding comes before the new-row events, so handlers find the row already in the
            // collection.
            Add(nnew);

            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
                
            }


            if (raise_events)
            {
                // The collection's event fires first, then the row's own OnNewRow.
                Rise_OnNewRow(this, new RowArgs(nnew));
                nnew.Rise_OnNewRow(nnew, new RowArgs(nnew));
            }
            return nnew;
        }
 
        /// <summary>
        /// Each read creates a fresh row through the tree-parent constructor, with no ID assigned
        /// and without adding it to the collection.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                FldExtenders nnew = new FldExtenders(this, ParentRow, ParentTreeRow);
                return nnew;
            }
        }
        /// <summary>
        /// The typed indexers hide the base ones with new, so they apply only through an
        /// FldExtendersCollection reference; the cast throws if the base returns another row type.
        /// </summary>
        public new FldExtenders this[Guid id]
        {
            get 
            {
                if (isTemplate_)
                  return null;
                return (FldExtenders)base[id];
            }
        }
        public new FldExtenders this[Guid id, bool unfiltered]
        {
            get 
            {
                if (isTemplate_)
                  return null;
                return (FldExtenders)base[id, unfiltered];
            }
        }
        public new FldExtenders this[int index]
        {
            get 
            {
                if (isTemplate_)
                  return null;
                return (FldExtenders)base[index];
            }
        }
        public new FldExtenders this[int index, bool unfiltered]
        {
            get 
            {
                if (isTemplate_)
                  return null;
                return (FldExtenders)base[index, unfiltered];
            }
        }
        public new FldExtenders this[string key]
        {
            get 
            {
                if (isTemplate_)
                  return null;
                return (FldExtenders)base[key];
            }
        }
        /// <summary>
        /// Any number of rows is allowed, but rows may not have child rows.
        /// </summary>
        public override bool AllowMultiRows
        {
            get {
                return true;
            }
        }
        public override bool AllowChildRows
        {
            get {
                return false;
            }
        }
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
                // log disable
                return true;
            }
            return true;
        }
        /// <summary>
        /// Exposes the current rows as an in-memory IQueryable; Cast is lazy, so the rows are read
        /// when the query is enumerated.
        /// </summary>
        public IQueryable<FldExtenders> RowsQueryable
        {
            get
            {
                return Rows.Cast<FldExtenders>()?.AsQueryable();
            }
        }
    }
}
