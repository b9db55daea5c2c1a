/*
 * Holds the state rows of a workflow document and creates new ones. NewRow runs the template,
 * virtual, document and read-only guards, raises the cancelable before-new event, adds the row and
 * then raises the new-row events on the collection and on the row. While the document is loading,
 * the events are skipped and the read-only check is bypassed, so stored rows are rebuilt silently.
 * On construction the collection subscribes itself once to its document when the document is an
 * IObjectSubscriber. Removal is refused for virtual collections, missing documents and read-only
 * documents, and template collections answer both indexers with null.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System;
using System.Linq;

namespace BELLERIA.BLL.Objects.FDSTATUS
{
    /// <summary>
    /// Collection of the FDSTATUS part: the state rows of a workflow, each with its own FDSTATUS_STEP transitions.
    /// </summary>
    public class FDSTATUSCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Guards registerRowCollection so that the document subscription happens at most once per
        /// collection instance.
        /// </summary>
        private bool registered = false;

        public FDSTATUSCollection(string name, IDocument document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public FDSTATUSCollection(string name, IDocument document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        private void initRowCollection()
        {
            registerRowCollection();
        }

        // Регистрация коллекции строк для перехвата событий (один раз)
        private void registerRowCollection()
        {
            if (registered)
                return;
            // A document that is not an IObjectSubscriber gets no subscription, but the flag is
            // still set, so later calls do not retry.
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        public override int Version
        {
            get { return 1; }
        }

        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNC1INC00L7QutGD0LzQtdC90YLQsA==");
        }

        public override bool Remove(IRow row)
        {
            // Returns false instead of removing: nothing is taken from a virtual collection, from
            // one without a document, or while the document is read-only.
            if (virtual_)
                return false;
            if (document == null || document.ReadOnly)
                return false;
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

        public FDSTATUS NewRow()
        {
            // A template collection creates no rows; otherwise a fresh Guid is generated and the
            // Guid overload does the work.
            if (isTemplate_)
                return null;
            return NewRow(Guid.NewGuid());
        }

        public FDSTATUS NewRow(Guid rowID)
        {
            // Every guard returns null rather than throwing, so callers must check the result for
            // null.
            if (isTemplate_)
                return null;
            if (virtual_)
                return null;
            if (document == null)
                return null;
            // While the document loads, rows are created even in a read-only document, without events.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
                return null;

            // Example: while a read-only document is loading, the read-only guard above is skipped
            // and raiseEvents is false, so the row is added with no before-new or new-row events.
            bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;

            FDSTATUS row = new FDSTATUS(this, ParentRow, rowID);

            if (raiseEvents)
            {
                RowCancelArgs cancelArgs = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, cancelArgs);
                // A handler that sets Cancel stops creation: its Reason is reported as a warning,
                // the row (never added) is disposed, and null is returned.
                if (cancelArgs.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(cancelArgs.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    return null;
                }
            }

            // IsNew is set before Add, so the collection receives the row already marked as new.
            row.IsNew = true;
            Add(row);

            if (raiseEvents)
            {
                // The collection's event fires before the row's own event, and both fire only
                // after the row is in the collection.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }

        public override IRow getTemplateRow
        {
            // Builds a new FDSTATUS, with this collection's parent and tree parent, on every read.
            get { return new FDSTATUS(this, ParentRow, ParentTreeRow); }
        }

        public new FDSTATUS this[Guid id]
        {
            // Template collections hold no rows, so both indexers return null; the cast throws
            // InvalidCastException if a stored row is not an FDSTATUS.
            get { if (isTemplate_) return null; return (FDSTATUS)base[id]; }
        }

        public new FDSTATUS this[int index]
        {
            get { if (isTemplate_) return null; return (FDSTATUS)base[index]; }
        }

        public override bool AllowMultiRows
        {
            get { return true; }
        }

        public override bool AllowChildRows
        {
            get { return false; }
        }

        /// <summary>
        /// Cast and AsQueryable are lazy, so each query enumerates Rows afresh at the time it runs.
        /// </summary>
        public IQueryable<FDSTATUS> RowsQueryable { get { return Rows.Cast<FDSTATUS>().AsQueryable(); } }
    }
}
