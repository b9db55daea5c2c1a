/*
 * Holds the STDMessageDictType rows of a document and creates new ones. Both constructors register
 * the collection with the document when it is an IObjectSubscriber. NewRow builds the row first
 * and, outside loading, lets before-new handlers veto it. It then adds the row and raises the
 * collection's and the row's new-row events.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDMessageDict
{
    /// <summary>
    /// The rows of the message types (STDMessageDictType); the document is told of the collection
    /// when it is built.
    /// </summary>
    public class STDMessageDictTypeCollection : RowCollection, IRowCollection
    {
        public STDMessageDictTypeCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            registerRowCollection();
        }

        public STDMessageDictTypeCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            registerRowCollection();
        }

        private void registerRowCollection()
        {
            if (document is IObjectSubscriber)
            {
                (document as IObjectSubscriber).SubScribe_RowCollection(this);
            }
        }

        /// <summary>
        /// The interface members forward to the typed NewRow, so callers through IRowCollection get
        /// the same checks and events.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }
        public new STDMessageDictType NewRow()
        {
            // A template collection makes no rows; otherwise a fresh Guid is drawn for the new
            // row.
            if (isTemplate_)
                return null;
            return NewRow(Guid.NewGuid());
        }
        /// <summary>
        /// As the other typed collections: a row built while loading raises
        /// no events; otherwise a handler of the before-new event may cancel it.
        /// </summary>
        public new STDMessageDictType NewRow(Guid rowID)
        {
            // Returns null for a template or virtual_ collection, and when no document is
            // attached.
            if (isTemplate_ || virtual_ || document == null)
                return null;
            // Read-only blocks new rows only outside loading, so a read-only document can still be
            // filled while it loads.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
                return null;

            bool DoEvent = document.DocumentStateMode != DocumentStateModeResult.loading;

            // The row is built before the event so that handlers can inspect it through
            // RowCancelArgs.
            STDMessageDictType row = new STDMessageDictType(this, ParentRow, rowID);
            if (DoEvent)
            {
                RowCancelArgs eventArgs = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, eventArgs);
                if (eventArgs.Cancel)
                {
                    // The handler's Reason is passed on as an information message before the row
                    // is disposed and null is returned.
                    Rise_OnInformation(this, new InfoEventArg(eventArgs.Reason, InfoEventArg.InfoEventType.info));
                    row.Dispose(); row = null;
                    return null;
                }
            }
            // IsNew is set again here before Add, although the Guid constructor already marks the
            // row new.
            row.IsNew = true;
            Add(row);

            if (DoEvent)
            {
                // The collection's event fires first, then the row's own.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }

        public override IRow getTemplateRow
        {
            // Each read builds a new row rather than returning a cached one.
            get { return new STDMessageDictType(this, ParentRow, ParentTreeRow); }
        }

        public override bool AllowMultiRows
        {
            get
            {
                // Always true: this collection may hold any number of rows.
                return true;
            }
        }
    }
}
