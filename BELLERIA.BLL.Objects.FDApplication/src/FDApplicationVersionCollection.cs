/*
 * Typed row collection for FDApplicationVersion rows. Every constructor hands its arguments to
 * RowCollection and then subscribes the collection to its document, at most once. NewRow(Guid) is
 * the single path for creating rows: it refuses templates, virtual collections, a missing document
 * and read-only documents outside loading, then builds the row, lets handlers cancel it, adds it
 * and raises the new-row events. Remove and the typed indexers apply similar guards, and the
 * collection reports that both many rows and child rows are allowed.
 */
using System;
using System.Linq;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.FDApplication
{
    public class FDApplicationVersionCollection : RowCollection, IRowCollection
    {
        private bool registered = false;

        public FDApplicationVersionCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow) : base(name, document, parentRow)
        {
            registerRowCollection();
        }

        public FDApplicationVersionCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
        {
            registerRowCollection();
        }

        public FDApplicationVersionCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
        {
            registerRowCollection();
        }

        public FDApplicationVersionCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
        {
            registerRowCollection();
        }

        public FDApplicationVersionCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
        {
            registerRowCollection();
        }

        public FDApplicationVersionCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
        {
            registerRowCollection();
        }

        public FDApplicationVersionCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
        {
            registerRowCollection();
        }

        public FDApplicationVersionCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
        {
            registerRowCollection();
        }

        private void registerRowCollection()
        {
            // registered is set even when the document does not subscribe, so later calls return
            // at once and no second subscription happens.
            if (registered) return;
            if (document is IObjectSubscriber subscribingdocument)
            {
                subscribingdocument.SubScribe_RowCollection(this);
            }
            registered = true;
        }

        public override int Version
        {
            get { return 1; }
        }

        public override bool Remove(IRow row)
        {
            // Virtual collections, a missing document and a read-only document all refuse removal
            // with false before the base is asked.
            if (virtual_) return false;
            if (document is null || document.ReadOnly) return false;
            return base.Remove(row);
        }

        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(System.Guid rowID)
        {
            return NewRow(rowID);
        }

        public FDApplicationVersion NewRow()
        {
            if (isTemplate_) return null;
            // A fresh GUID is generated here, and all remaining checks happen in NewRow(Guid).
            return NewRow(Guid.NewGuid());
        }

        public FDApplicationVersion NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document is null) return null;
            // While the document is loading, rows are created even if it is read-only. The flag
            // below also turns off every event for such rows.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }
            bool raise_event = document.DocumentStateMode != DocumentStateModeResult.loading;
            // The row is built before the cancel event so handlers can inspect it. On cancel, the
            // reason is raised as a warning and the row is disposed without being added.
            FDApplicationVersion row = new FDApplicationVersion(this, ParentRow, rowID);
            if (raise_event)
            {
                BELLERIA.BLL.Document.Events.RowCancelArgs rca = new BELLERIA.BLL.Document.Events.RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, rca);
                if (rca.Cancel)
                {
                    Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(rca.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    return null;
                }
            }
            // IsNew is set and the row is added before any event, and the collection's event fires
            // before the row's own.
            row.IsNew = true;
            Add(row);
            if (raise_event)
            {
                Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(row));
                row.Rise_OnNewRow(row, new BELLERIA.BLL.Document.Events.RowArgs(row));
            }
            return row;
        }

        public override IRow getTemplateRow
        {
            // Each read returns a new template row, built by a constructor that assigns no ID.
            get { return new FDApplicationVersion(this, ParentRow, ParentTreeRow); }
        }

        public new FDApplicationVersion this[Guid id]
        {
            // The indexers return null on templates and otherwise cast the base result. A row of
            // another type raises InvalidCastException.
            get { if (isTemplate_) return null; return (FDApplicationVersion)base[id]; }
        }

        public new FDApplicationVersion this[Guid id, bool unfiltered]
        {
            get { if (isTemplate_) return null; return (FDApplicationVersion)base[id, unfiltered]; }
        }

        public new FDApplicationVersion this[int index]
        {
            get { if (isTemplate_) return null; return (FDApplicationVersion)base[index]; }
        }

        public new FDApplicationVersion this[int index, bool unfiltered]
        {
            get { if (isTemplate_) return null; return (FDApplicationVersion)base[index, unfiltered]; }
        }

        public new FDApplicationVersion this[string key]
        {
            get { if (isTemplate_) return null; return (FDApplicationVersion)base[key]; }
        }

        public override bool AllowMultiRows
        {
            get { return true; }
        }

        public override bool AllowChildRows
        {
            get { return true; }
        }

        /// <summary>
        /// Returns true without doing any work for the given row.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            return true;
        }

        /// <summary>
        /// Cast is lazy, so a row of another type throws only when the query is enumerated.
        /// </summary>
        public System.Linq.IQueryable<FDApplicationVersion> RowsQueryable => Rows.Cast<FDApplicationVersion>()?.AsQueryable();
    }
}
