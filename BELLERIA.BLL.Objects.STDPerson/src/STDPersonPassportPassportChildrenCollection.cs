/*
 * Holds the child rows of a passport and creates them. Each constructor forwards to RowCollection
 * and then registers the collection with the document, if that document is an IObjectSubscriber.
 * NewRow builds a STDPersonPassportPassportChildren row and lets before-new-row handlers cancel
 * it. It then adds the row and raises the new-row notifications on the collection and on the row.
 * Template and virtual collections create no rows, and on a template the typed indexers return
 * null.
 */
using System;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDPerson
{
    /// <summary>
    /// The children entered in a passport.
    /// </summary>
    public class STDPersonPassportPassportChildrenCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Set after the first registration, so registerRowCollection subscribes this collection
        /// with the document at most once per instance.
        /// </summary>
        private bool registered = false;

        public STDPersonPassportPassportChildrenCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { registerRowCollection(); }
        public STDPersonPassportPassportChildrenCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { registerRowCollection(); }
        public STDPersonPassportPassportChildrenCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { registerRowCollection(); }
        public STDPersonPassportPassportChildrenCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { registerRowCollection(); }
        public STDPersonPassportPassportChildrenCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { registerRowCollection(); }
        public STDPersonPassportPassportChildrenCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { registerRowCollection(); }
        public STDPersonPassportPassportChildrenCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { registerRowCollection(); }
        public STDPersonPassportPassportChildrenCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { registerRowCollection(); }

        private void registerRowCollection()
        {
            if (registered) return;
            if (document is IObjectSubscriber)
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            registered = true;
        }

        public override int Version { get { return 1; } }

        IRow IRowCollection.NewRow() { return NewRow(); }
        IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

        public STDPersonPassportPassportChildren NewRow()
        {
            if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }

        public STDPersonPassportPassportChildren NewRow(Guid rowID)
        {
            // Rows are built only for a non-template, non-virtual collection that has a document.
            // The read-only check on the next line applies only outside loading, so rows can still
            // be created while the document loads.
            if (isTemplate_ || virtual_ || document == null) return null;
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly) return null;
            // While the document is loading, no events are raised and no handler gets a chance to
            // cancel, so the row is added silently.
            bool rise = document.DocumentStateMode != DocumentStateModeResult.loading;
            STDPersonPassportPassportChildren row = new STDPersonPassportPassportChildren(this, ParentRow, rowID);
            if (rise)
            {
                RowCancelArgs e = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, e);
                // When a handler cancels, its Reason is reported as an error information event.
                // The row, which was never added, is disposed, and the caller receives null.
                if (e.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose();
                    return null;
                }
            }
            // The row is flagged new before it is added, and the new-row events fire only after
            // Add, so handlers run once the row is already in the collection.
            row.IsNew = true;
            Add(row);
            if (rise)
            {
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }

        /// <summary>
        /// Each read builds a fresh template row bound to this collection's parent rows; the getter
        /// never adds it to the collection.
        /// </summary>
        public override IRow getTemplateRow { get { return new STDPersonPassportPassportChildren(this, ParentRow, ParentTreeRow); } }

        public new STDPersonPassportPassportChildren this[Guid id] { get { if (isTemplate_) return null; return (STDPersonPassportPassportChildren)base[id]; } }
        public new STDPersonPassportPassportChildren this[int index] { get { if (isTemplate_) return null; return (STDPersonPassportPassportChildren)base[index]; } }

        public override bool AllowMultiRows { get { return true; } }
        public override bool AllowChildRows { get { return false; } }

        /// <summary>
        /// Exposes the rows as a typed queryable; because of Cast, enumerating it throws if any row
        /// is not a STDPersonPassportPassportChildren.
        /// </summary>
        public IQueryable<STDPersonPassportPassportChildren> RowsQueryable { get { return Rows.Cast<STDPersonPassportPassportChildren>().AsQueryable(); } }
    }
}
