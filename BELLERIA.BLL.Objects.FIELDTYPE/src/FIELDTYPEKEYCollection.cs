/*
 * Holds the FIELDTYPEKEY rows that belong to one parent row of a document. Every constructor
 * passes its arguments to the base class and then subscribes the collection to the document once,
 * if the document implements IObjectSubscriber. NewRow creates rows only when the collection is
 * not a template or virtual, has a document, and that document is loading or not read-only. While
 * the document is loading, rows are added without raising events. Outside loading, a handler can
 * cancel the new row before it is added. The indexers cast base lookups to FIELDTYPEKEY, and on a
 * template collection they return null.
 */
namespace BELLERIA.BLL.Objects.FIELDTYPE
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    using IDocument = BELLERIA.BLL.Document.IDocument;
    using Row = BELLERIA.BLL.Document.Row;

    public class FIELDTYPEKEYCollection : RowCollection, IRowCollection
    {
        public FIELDTYPEKEYCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public FIELDTYPEKEYCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FIELDTYPEKEYCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public FIELDTYPEKEYCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FIELDTYPEKEYCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public FIELDTYPEKEYCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public FIELDTYPEKEYCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public FIELDTYPEKEYCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        private void initRowCollection()
        {
            registerRowCollection();
        }

        /// <summary>
        /// Guards against subscribing twice. It is set even when the document is not a subscriber,
        /// so no later call retries the subscription.
        /// </summary>
        private bool registered = false;

        private void registerRowCollection()
        {
            if (registered)
                return;
            if (document is IObjectSubscriber)
            {
                (document as IObjectSubscriber).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        public override int Version => 1;

        protected override string getTypeNameCaption()
        {
            // The caption is decoded from Base64 on every call rather than cached.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LXQvdC40Y8=");
        }

        /// <summary>
        /// Virtual collections and collections with no document or a read-only document refuse
        /// removal and return false without calling the base class.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_)
                return false;

            if (document == null || document.ReadOnly)
                return false;

            return base.Remove(row);
        }

        /// <summary>
        /// These explicit interface members forward to the typed overloads, so callers through
        /// IRowCollection run the same checks and events.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        public FIELDTYPEKEY NewRow()
        {
            if (isTemplate_)
                return null;
            return NewRow(Guid.NewGuid());
        }

        public FIELDTYPEKEY NewRow(Guid rowID)
        {
            if (isTemplate_)
                return null;
            if (virtual_)
                return null;
            if (document == null)
                return null;

            // A read-only document blocks new rows except while it is loading, so stored rows can
            // still be filled in.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }

            var riseEvents = true;
            // During loading no before or after events are raised, so handlers never see rows
            // being rebuilt from storage.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                riseEvents = false;
            }

            var row = new FIELDTYPEKEY(this, ParentRow, rowID);

            if (riseEvents)
            {
                // If a handler sets Cancel, its Reason is reported as an error, and the row is
                // disposed before it is ever added to the collection.
                RowCancelArgs cancelargs = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, cancelargs);
                if (cancelargs.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(cancelargs.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }

            // IsNew is set before Add, so the row is already marked new by the time it is added.
            row.IsNew = true;
            Add(row);

            if (riseEvents)
            {
                // The collection event fires first, then the row's own event, and both fire only
                // after the row is in the collection.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }

        public override IRow getTemplateRow
        {
            get
            {
                // Each read builds a new row from ParentTreeRow and never adds it to the
                // collection.
                var row = new FIELDTYPEKEY(this, ParentRow, ParentTreeRow);
                return row;
            }
        }

        public new FIELDTYPEKEY this[Guid id]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FIELDTYPEKEY)base[id];
            }
        }

        public new FIELDTYPEKEY this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FIELDTYPEKEY)base[id, unfiltered];
            }
        }

        public new FIELDTYPEKEY this[int index]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FIELDTYPEKEY)base[index];
            }
        }

        public new FIELDTYPEKEY this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FIELDTYPEKEY)base[index, unfiltered];
            }
        }

        public new FIELDTYPEKEY this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FIELDTYPEKEY)base[key];
            }
        }

        public override bool AllowMultiRows => true;

        public override bool AllowChildRows => false;

        /// <summary>
        /// Returns true without releasing anything.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            return true;
        }

        /// <summary>
        /// Cast is lazy, so a row that is not a FIELDTYPEKEY throws InvalidCastException only when
        /// the query is enumerated.
        /// </summary>
        public IQueryable<FIELDTYPEKEY> RowsQueryable => base.Rows.Cast<FIELDTYPEKEY>()?.AsQueryable();
    }
}
