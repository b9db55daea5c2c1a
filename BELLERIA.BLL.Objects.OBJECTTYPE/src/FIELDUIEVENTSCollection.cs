/*
 * Holds FIELDUIEVENTS rows for a document or parent row. Every constructor funnels into
 * initRowCollection, which subscribes the collection to a subscribing document at most once.
 * NewRow checks the collection state, builds the row and lets before-handlers cancel it. It then
 * marks the row new, adds it and raises the collection event and then the row event. Events are
 * skipped while the document is loading. Typed indexers and RowsQueryable cast what the base
 * collection stores, and template collections return null from the row accessors.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    public class FIELDUIEVENTSCollection : RowCollection, IRowCollection
    {

        /// <summary>
        /// Guards against subscribing the same collection twice if registration is called again.
        /// </summary>
        bool registered = false;

        #region Constructors

        public FIELDUIEVENTSCollection(string name, Document document, IRow parentRow)
          : base(name, (IDocument)document, parentRow)
        {
            initRowCollection();
        }

        public FIELDUIEVENTSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
          : base(name, (IDocument)document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FIELDUIEVENTSCollection(string name, IRow row, IRow parentRow)
          : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public FIELDUIEVENTSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
          : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }



        /// <summary>
        /// Template variants pass the flag to the base; isTemplate_ then makes NewRow and every
        /// indexer return null.
        /// </summary>
        public FIELDUIEVENTSCollection(string name, Document document, IRow parentRow, bool template)
          : base(name, (IDocument)document, parentRow, template)
        {
            initRowCollection();
        }

        public FIELDUIEVENTSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
          : base(name, (IDocument)document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public FIELDUIEVENTSCollection(string name, IRow row, IRow parentRow, bool template)
          : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public FIELDUIEVENTSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
          : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        #endregion

      
       #region Members

        void initRowCollection()
        {
            registerRowCollection();

        }

        void registerRowCollection()
        {
            if (registered) return;
            // Collections in documents that do not implement IObjectSubscriber are still marked
            // registered, so no later attempt is made.
            if (document is IObjectSubscriber)
            {
                (document as IObjectSubscriber).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        #endregion



        #region Props

 
        public override int Version { get { return 1; } }

        
        /// <summary>
        /// The caption comes from a Base64-encoded string decoded on each call.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40Y8gVUk=");
        }

 

      
        /// <summary>
        /// Removal is refused for virtual collections, for collections without a document and for
        /// read-only documents; only then does the base remove run.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_) return false;

            if (document == null || document.ReadOnly)
                return false;

            return base.Remove(row);
        }


       #endregion



        #region IRowCollection members

        /// <summary>
        /// Explicit interface versions forward to the typed methods, so callers through
        /// IRowCollection get the same checks.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return this.NewRow();
        }
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return this.NewRow(rowID);
        }
        
        public FIELDUIEVENTS NewRow()
        {
            if (isTemplate_) return null;
            // A fresh Guid is made for each call, so rows never share an ID.
            return NewRow(Guid.NewGuid());
        }

        public FIELDUIEVENTS NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;
            // The read-only check is skipped while loading, so a read-only document can still be
            // filled during load.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }

            // While loading, rows are added silently with no before or after events, so handlers
            // cannot cancel them.
            bool riseevents = true;
            if (this.document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                riseevents = false;
            }

            FIELDUIEVENTS row = new FIELDUIEVENTS(this, ParentRow, rowID);
            if (riseevents)
            {
                // The row already exists when handlers see it, so they can inspect it before
                // deciding on Cancel.
                var in_ = new RowCancelArgs(row);
                base.Rise_OnBeforeNewRow(this, in_);
                if (in_.Cancel)
                {
                    // On cancel, the handler's reason is reported as a warning, the row is
                    // disposed and never added, and the caller gets null.
                    base.Rise_OnInformation(this, new InfoEventArg(in_.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }      
            }
            // Marked new before Add, so the collection receives it already flagged.
            row.IsNew = true;
            this.Add(row);

            if (riseevents)
            {
                // The collection's event is raised before the row's own event.
                base.Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }

        public override IRow getTemplateRow
        {
            get
            {
                // Each read builds a new row that is not added to the collection.
                FIELDUIEVENTS row = new FIELDUIEVENTS(this, ParentRow, ParentTreeRow);
                return row;
            }
        }
        #endregion
        


      
        #region Row accessors

        public new FIELDUIEVENTS this[Guid id]
        {
            // Each typed accessor returns null for template collections and casts the base result,
            // which throws if a stored row has another type.
            get { if (isTemplate_) return null; return (FIELDUIEVENTS)base[id]; }
        }

        public new FIELDUIEVENTS this[Guid id, bool unfiltered]
        {
            get { if (isTemplate_) return null; return (FIELDUIEVENTS)base[id, unfiltered]; }
        }

        public new FIELDUIEVENTS this[int index]
        {
            get { if (isTemplate_) return null; return (FIELDUIEVENTS)base[index]; }
        }

        public new FIELDUIEVENTS this[int index, bool unfiltered]
        {
            get { if (isTemplate_) return null; return (FIELDUIEVENTS)base[index, unfiltered]; }
        }

        public new FIELDUIEVENTS this[string key]
        {
            get { if (isTemplate_) return null; return (FIELDUIEVENTS)base[key]; }
        }

        #endregion
        #region Row management

        public override bool AllowMultiRows
        {
            get { return true; }
        }

        public override bool AllowChildRows
        {
            get { return false; }
        }

        /// <summary>
        /// Nothing extra is released when a row is freed; it always reports success.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            return true;
        }

        #endregion

        #region Queryable

        public IQueryable<FIELDUIEVENTS> RowsQueryable
        {
            // An in-memory query over Rows, not a database query. The cast runs lazily and throws
            // on enumeration if a row is not FIELDUIEVENTS.
            get { return this.Rows.Cast<FIELDUIEVENTS>()?.AsQueryable(); }
        }
        #endregion

    }
}
