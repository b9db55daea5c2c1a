/*
 * Holds FIELDVALIDATOR rows for a document or parent row. Every constructor subscribes the
 * collection to a subscribing document, and a flag prevents it from being subscribed twice. NewRow
 * refuses template, virtual, document-less and read-only cases (read-only only outside loading).
 * It builds the row through the ID constructor, which marks it new and sets its ID, and lets
 * before-handlers cancel it. It then adds the row and raises events unless the document is
 * loading. Typed indexers and RowsQueryable cast base results, and template collections yield
 * null.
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
    public class FIELDVALIDATORCollection : RowCollection, IRowCollection
    {

        /// <summary>
        /// Set once registration has been attempted, whether or not the document subscribes.
        /// </summary>
        bool registered = false;

        #region Constructors

        public FIELDVALIDATORCollection(string name, Document document, IRow parentRow)
          : base(name, (IDocument)document, parentRow)
        {
            initRowCollection();
        }

        public FIELDVALIDATORCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
          : base(name, (IDocument)document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FIELDVALIDATORCollection(string name, IRow row, IRow parentRow)
          : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public FIELDVALIDATORCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
          : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }



        /// <summary>
        /// With the template flag set, isTemplate_ makes NewRow and the indexers return null.
        /// </summary>
        public FIELDVALIDATORCollection(string name, Document document, IRow parentRow, bool template)
          : base(name, (IDocument)document, parentRow, template)
        {
            initRowCollection();
        }

        public FIELDVALIDATORCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
          : base(name, (IDocument)document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public FIELDVALIDATORCollection(string name, IRow row, IRow parentRow, bool template)
          : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public FIELDVALIDATORCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
            // The subscription only happens for documents implementing IObjectSubscriber.
            if (document is IObjectSubscriber)
            {
                (document as IObjectSubscriber).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        #endregion



        #region Props

 
        public override int Version { get { return 1; } }

        
        protected override string getTypeNameCaption()
        {
            // Caption decoded from the same Base64 string that FIELDVALIDATOR.initRow uses for
            // each row's caption.
            return SystemUtils.StringFromBase64String("0JvQvtCz0LjQutCwINC/0L7Qu9GPINC90LAg0YTQvtGA0LzQtQ==");
        }

 

      
        /// <summary>
        /// Refused for virtual collections, a missing document or a read-only document; otherwise
        /// the base decides.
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
        /// Interface calls go through the typed NewRow, so the same guards and events apply.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return this.NewRow();
        }
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return this.NewRow(rowID);
        }
        
        public FIELDVALIDATOR NewRow()
        {
            if (isTemplate_) return null;
            // Each call makes a new Guid, which the ID constructor writes into the row's ID field.
            return NewRow(Guid.NewGuid());
        }

        public FIELDVALIDATOR NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;
            // Outside loading a read-only document blocks new rows; during loading the check is
            // skipped.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }

            bool riseevents = true;
            // Loading adds rows without before or after events, so no handler can veto them.
            if (this.document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                riseevents = false;
            }

            // The row is built, and its initRow has subscribed it to the document, before handlers
            // get a chance to cancel.
            FIELDVALIDATOR row = new FIELDVALIDATOR(this, ParentRow, rowID);
            if (riseevents)
            {
                var in_ = new RowCancelArgs(row);
                base.Rise_OnBeforeNewRow(this, in_);
                if (in_.Cancel)
                {
                    // A cancelled row produces a warning with the handler's reason, is disposed
                    // and not added, and null is returned.
                    base.Rise_OnInformation(this, new InfoEventArg(in_.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }      
            }
            // IsNew is set again here, after the constructor has already set it.
            row.IsNew = true;
            this.Add(row);

            if (riseevents)
            {
                // The collection is notified first, then the row itself.
                base.Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }

        public override IRow getTemplateRow
        {
            get
            {
                // Built through the tree-parent constructor on every read and never added. Its
                // initRow still runs, so the new row subscribes to the document each time.
                FIELDVALIDATOR row = new FIELDVALIDATOR(this, ParentRow, ParentTreeRow);
                return row;
            }
        }
        #endregion
        


      
        #region Row accessors

        public new FIELDVALIDATOR this[Guid id]
        {
            // Typed accessors return null for template collections and cast the base lookup, which
            // throws if another row type is stored.
            get { if (isTemplate_) return null; return (FIELDVALIDATOR)base[id]; }
        }

        public new FIELDVALIDATOR this[Guid id, bool unfiltered]
        {
            get { if (isTemplate_) return null; return (FIELDVALIDATOR)base[id, unfiltered]; }
        }

        public new FIELDVALIDATOR this[int index]
        {
            get { if (isTemplate_) return null; return (FIELDVALIDATOR)base[index]; }
        }

        public new FIELDVALIDATOR this[int index, bool unfiltered]
        {
            get { if (isTemplate_) return null; return (FIELDVALIDATOR)base[index, unfiltered]; }
        }

        public new FIELDVALIDATOR this[string key]
        {
            get { if (isTemplate_) return null; return (FIELDVALIDATOR)base[key]; }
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
        /// No per-row cleanup; it always returns true.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            return true;
        }

        #endregion

        #region Queryable

        public IQueryable<FIELDVALIDATOR> RowsQueryable
        {
            // An in-memory query over Rows whose cast is checked lazily when the query is
            // enumerated.
            get { return this.Rows.Cast<FIELDVALIDATOR>()?.AsQueryable(); }
        }
        #endregion

    }
}
