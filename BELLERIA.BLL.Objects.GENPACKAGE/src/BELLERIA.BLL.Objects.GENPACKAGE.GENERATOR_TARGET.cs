/*
 * Wraps the document's RowCollection so that callers get GENERATOR_TARGET rows back. Every
 * constructor registers the collection once with a document that implements IObjectSubscriber.
 * NewRow(Guid) is the one path that builds, announces and adds rows. It returns null for template
 * or virtual collections, for a missing document, and for a read-only document outside loading.
 * The typed indexers and RowsQueryable cast whatever the base collection stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.GENPACKAGE
{
    public class GENERATOR_TARGETCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Set after the first registration, so a repeated registerRowCollection call cannot
        /// subscribe this collection to the document twice.
        /// </summary>
        private bool registered = false;
        public GENERATOR_TARGETCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public GENERATOR_TARGETCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public GENERATOR_TARGETCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public GENERATOR_TARGETCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public GENERATOR_TARGETCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public GENERATOR_TARGETCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public GENERATOR_TARGETCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public GENERATOR_TARGETCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        private void initRowCollection()
        {
            registerRowCollection();
        }

        private void registerRowCollection()
        {
            if (registered) return;

            // A document that does not implement IObjectSubscriber is skipped, but the flag below
            // is still set, so registration is not tried again.
            if (document is IObjectSubscriber)
            {
                (document as IObjectSubscriber).SubScribe_RowCollection(this);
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

        /// <summary>
        /// Decodes the Base64 caption through SystemUtils on every call; the text is not cached.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return SystemUtils.StringFromBase64String("0JPQtdC90LXRgNCw0YLQvtGA0Ys=");
        }

        /// <summary>
        /// Returns false without touching the base list when the collection is virtual, has no
        /// document, or belongs to a read-only document.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_) return false;
            if (document == null) return false;
            if (document.ReadOnly) return false;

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

        public GENERATOR_TARGET NewRow()
        {
            if (isTemplate_) return null;
            // Each call gets its own new Guid; template collections return null before one is
            // drawn.
            return NewRow(Guid.NewGuid());
        }

        public GENERATOR_TARGET NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;
            // While loading, a read-only document still accepts new rows, so bulk loads
            // are not blocked.
            if ((document.DocumentStateMode != DocumentStateModeResult.loading) && Document.ReadOnly)
            {
                return null;
            }

            bool withEvents = true;
            // Loading suppresses both the cancelable before-event and the after-events.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                withEvents = false;
            }
            // The row is built before the cancelable event so that handlers receive the real row;
            // on cancel it is disposed rather than left half-created.
            GENERATOR_TARGET row = new GENERATOR_TARGET(this, ParentRow, rowID);            
            if (withEvents)
            {

                RowCancelArgs args = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, args);

                if(args.Cancel)
                {
                    // The cancel reason goes out as an error-type information event, because the
                    // caller only receives null.
                    Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose();
                    return null;
                }
            }
            // IsNew is set only after the row survives cancellation, and before Add, so the
            // collection receives it already flagged.
            row.IsNew = true;
            Add(row);

            if (withEvents)
            {
                // Collection-level handlers run first and the row's own OnNewRow second, both
                // after Add, so each sees the row already in the collection.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            
            return row;
        }

        /// <summary>
        /// Builds a new row on every access and does not add it to this collection; it passes
        /// ParentTreeRow instead of an ID.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                GENERATOR_TARGET row = new GENERATOR_TARGET(this, ParentRow, ParentTreeRow);
                return row;
            }
        }

        /// <summary>
        /// Each typed indexer returns null for a template collection, and also when the stored row
        /// is not a GENERATOR_TARGET, because of the as cast.
        /// </summary>
        public GENERATOR_TARGET this[Guid id]
        {
            get 
            {
                if (isTemplate_) return null;
                return base[id] as GENERATOR_TARGET; 
            }
        }

        public GENERATOR_TARGET this[Guid id, bool unfiltered]
        {
            get 
            {
                if (isTemplate_) return null;
                return base[id, unfiltered] as GENERATOR_TARGET;  
            }
        }

        public GENERATOR_TARGET this[int index]
        {
            get 
            {
                if (isTemplate_) return null;
                return base[index] as GENERATOR_TARGET; 
            }
        }

        public GENERATOR_TARGET this[int index, bool unfiltered]
        {
            get 
            {
                if (isTemplate_) return null;
                return base[index, unfiltered] as GENERATOR_TARGET; 
            }
        }

        public GENERATOR_TARGET this[string key]
        {
            get 
            {
                if (isTemplate_) return null;
                return base[key] as GENERATOR_TARGET;
            }
        }

        public override bool AllowMultiRows
        {
            get { return true; }
        }

        /// <summary>
        /// Rows in this collection cannot have child rows, while any number of rows may sit side by
        /// side.
        /// </summary>
        public override bool AllowChildRows
        {
            get { return false; }
        }

        /// <summary>
        /// Reports success without releasing anything for the row.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            return true;
        }

        /// <summary>
        /// Cast throws once enumeration meets a row of another type; the query runs in memory over
        /// Rows.
        /// </summary>
        public IQueryable<GENERATOR_TARGET> RowsQueryable
        {
            get { return Rows.Cast<GENERATOR_TARGET>()?.AsQueryable(); }
        }
    }
}
