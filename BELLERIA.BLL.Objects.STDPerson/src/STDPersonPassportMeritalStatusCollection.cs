/*
 * Defines the typed collection of STDPersonPassportMeritalStatus rows that hang under one parent
 * row of an STDPerson document. Every constructor hands its arguments to RowCollection and then
 * subscribes the collection to its document once. NewRow is how rows are created: it refuses
 * template, virtual, document-less and read-only cases, raises a cancellable before-event, adds
 * the row and then raises the new-row events. While the document is loading, rows are added
 * without any events so that stored data can be rebuilt quietly.
 */
using System;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDPerson
{
    /// <summary>
    /// The marital status entries of a passport.
    /// </summary>
    public class STDPersonPassportMeritalStatusCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Set after the first registerRowCollection call, so that call is a no-op if it is ever
        /// repeated.
        /// </summary>
        private bool registered = false;

        /// <summary>
        /// All eight constructors differ only in the base overload they call, and each registers
        /// once the base has stored the document and parents.
        /// </summary>
        public STDPersonPassportMeritalStatusCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { registerRowCollection(); }
        public STDPersonPassportMeritalStatusCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { registerRowCollection(); }
        public STDPersonPassportMeritalStatusCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { registerRowCollection(); }
        public STDPersonPassportMeritalStatusCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { registerRowCollection(); }
        public STDPersonPassportMeritalStatusCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { registerRowCollection(); }
        public STDPersonPassportMeritalStatusCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { registerRowCollection(); }
        public STDPersonPassportMeritalStatusCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { registerRowCollection(); }
        public STDPersonPassportMeritalStatusCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { registerRowCollection(); }

        /// <summary>
        /// Subscribes only when the document implements IObjectSubscriber, but marks the collection
        /// as registered either way, so a document without that interface is never asked again.
        /// </summary>
        private void registerRowCollection()
        {
            if (registered) return;
            if (document is IObjectSubscriber)
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            registered = true;
        }

        public override int Version { get { return 1; } }

        /// <summary>
        /// The explicit IRowCollection members forward to the typed NewRow overloads, so callers
        /// through the interface get the same checks and events.
        /// </summary>
        IRow IRowCollection.NewRow() { return NewRow(); }
        IRow IRowCollection.NewRow(Guid rowID) { return NewRow(rowID); }

        public STDPersonPassportMeritalStatus NewRow()
        {
            // A template collection only describes its row type and never holds rows, so it gives
            // null instead of a row.
            if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }

        public STDPersonPassportMeritalStatus NewRow(Guid rowID)
        {
            // Gives null when no row may be made: a template or virtual collection, no document,
            // or a read-only document outside loading; a null from this call means refused, not
            // failed.
            if (isTemplate_ || virtual_ || document == null) return null;
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly) return null;
            // Events are raised only outside loading, so rows rebuilt from storage do not trigger
            // handlers.
            bool rise = document.DocumentStateMode != DocumentStateModeResult.loading;
            STDPersonPassportMeritalStatus row = new STDPersonPassportMeritalStatus(this, ParentRow, rowID);
            if (rise)
            {
                RowCancelArgs e = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, e);
                // A handler vetoed the row: its reason is reported as an error message, the unused
                // row is disposed and null is returned, so nothing is added.
                if (e.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose();
                    return null;
                }
            }
            // The row is flagged as new before Add, so anything reacting to the addition already
            // sees it as unsaved.
            row.IsNew = true;
            Add(row);
            if (rise)
            {
                // The collection-level event comes first, then the row's own event, both after the
                // row is in the collection.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }

        /// <summary>
        /// Builds a fresh row each time it is read, so callers must not rely on getting the same
        /// instance back.
        /// </summary>
        public override IRow getTemplateRow { get { return new STDPersonPassportMeritalStatus(this, ParentRow, ParentTreeRow); } }

        /// <summary>
        /// Both indexers give null on a template collection and otherwise cast the base row to the
        /// typed row.
        /// </summary>
        public new STDPersonPassportMeritalStatus this[Guid id] { get { if (isTemplate_) return null; return (STDPersonPassportMeritalStatus)base[id]; } }
        public new STDPersonPassportMeritalStatus this[int index] { get { if (isTemplate_) return null; return (STDPersonPassportMeritalStatus)base[index]; } }

        /// <summary>
        /// Many rows are allowed per parent, but rows cannot have child rows.
        /// </summary>
        public override bool AllowMultiRows { get { return true; } }
        public override bool AllowChildRows { get { return false; } }

        /// <summary>
        /// Wraps the rows currently in memory, so queries run in process against the collection as
        /// it is at that moment.
        /// </summary>
        public IQueryable<STDPersonPassportMeritalStatus> RowsQueryable { get { return Rows.Cast<STDPersonPassportMeritalStatus>().AsQueryable(); } }
    }
}
