/*
 * Stores the rows of type STDCryptoProvider for a document, hands them out as typed rows and
 * creates new ones under the document's state rules. Every constructor passes its arguments to the
 * matching RowCollection base constructor and then calls initRowCollection, which subscribes the
 * collection with the document once, if the document implements IObjectSubscriber. NewRow checks
 * the template, virtual, missing-document and read-only states, raises a cancellable before-new
 * event outside loading, adds the row, and then raises new-row events on the collection and on the
 * row. The indexers and RowsQueryable cast base results to STDCryptoProvider, and a template
 * collection returns null from every indexer and from NewRow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDCryptoProvider
{
    public class STDCryptoProviderCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Guards against subscribing the same collection twice; it is only ever set to true.
        /// </summary>
        private bool registered = false;

        /// <summary>
        /// Each overload forwards its arguments unchanged to the matching base constructor and then
        /// registers, so every construction path subscribes the same way.
        /// </summary>
        public STDCryptoProviderCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public STDCryptoProviderCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public STDCryptoProviderCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public STDCryptoProviderCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public STDCryptoProviderCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public STDCryptoProviderCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public STDCryptoProviderCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public STDCryptoProviderCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
            // A repeated call returns here, so the document never receives SubScribe_RowCollection
            // twice for one collection.
            if (registered) return;

            // Subscribe behaviours
            if (document is IObjectSubscriber)
            {
                (document as IObjectSubscriber).SubScribe_RowCollection(this);
            }

            // Set even when the document is not an IObjectSubscriber, so a later call will not try
            // to subscribe again.
            registered = true;
        }

        #region IRowCollection interface
        /// <summary>
        /// The version reported for this collection type is a fixed 1.
        /// </summary>
        public override int Version
        {
            get
            {
                return 1;
            }
        }
        protected override string getTypeNameCaption()
        {
            // The caption text is kept as a Base64 string and decoded at run time by
            // SystemUtils.StringFromBase64String.
            return SystemUtils.StringFromBase64String("0JrRgNC40L/RgtC+LdC/0YDQvtCy0LDQudC00LXRgA==");
        }
        /// <summary>
        /// Returns false without removing anything when the collection is virtual, has no document,
        /// or the document is read-only; otherwise the base Remove decides the result.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_)
                return false;
            if (document == null || document.ReadOnly) return false;
            if (row.IsNew)
            {

            }
            return base.Remove(row);
        }
        /// <summary>
        /// The explicit IRowCollection members forward to the typed NewRow overloads, so callers
        /// through the interface go through the same checks and events.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }
        /// <summary>
        /// A template collection returns null here, before any Guid is generated; otherwise a fresh
        /// random Guid becomes the row ID.
        /// </summary>
        public STDCryptoProvider NewRow()
        {
            if (isTemplate_)
                return null;
            return NewRow(Guid.NewGuid());
        }
        /// <summary>
        /// Returns null for a template or virtual collection, a missing document, or a read-only
        /// document outside loading. For example, during loading on a read-only document a row is
        /// still created and added, but no events are raised.
        /// </summary>
        public STDCryptoProvider NewRow(Guid rowID)
        {
            if (isTemplate_)
                return null;
            if (virtual_)
                return null;
            if (document == null)
                return null;
            // Loading must still be able to build rows, so the ReadOnly check is skipped only in
            // that mode.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
                return null;

            bool DoEvent = true;

            // Rows built while loading are not user edits, so before-new and new-row events are
            // suppressed.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
                DoEvent = false;

            // The row is built before the before-new event so that handlers can inspect it; if a
            // handler cancels, its Reason is sent as an info event and the row is disposed without
            // being added.
            STDCryptoProvider row = new STDCryptoProvider(this, ParentRow, rowID);
            if (DoEvent)
            {
                RowCancelArgs eventArgs = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, eventArgs);
                if (eventArgs.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(eventArgs.Reason, InfoEventArg.InfoEventType.info));
                    row.Dispose(); row = null;
                    return null;
                }
            }
            // The row is marked new before Add, so the collection receives it already flagged.
            row.IsNew = true;
            Add(row);

            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {

            }

            if (DoEvent)
            {
                // The collection-level event fires first, then the row's own new-row event, both
                // only outside loading.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }

        /// <summary>
        /// Each read builds a new row using ParentTreeRow; the row is never added to the
        /// collection.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                STDCryptoProvider row = new STDCryptoProvider(this, ParentRow, ParentTreeRow);

                return row;
            }
        }

        #endregion IRowCollection interface

        #region Helper Methods
        /// <summary>
        /// The "as" cast yields null for a row that is not an STDCryptoProvider, as well as for a
        /// template collection.
        /// </summary>
        public new STDCryptoProvider this[Guid id]
        {
            get
            {
                if (isTemplate_) return null;
                return base[id] as STDCryptoProvider;
            }
        }
        public new STDCryptoProvider this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return base[id, unfiltered] as STDCryptoProvider;
            }
        }
        public new STDCryptoProvider this[int index]
        {
            get
            {
                if (isTemplate_) return null;
                return base[index] as STDCryptoProvider;
            }
        }
        public new STDCryptoProvider this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return base[index, unfiltered] as STDCryptoProvider;
            }
        }

        public new STDCryptoProvider this[string key]
        {
            get
            {
                if (isTemplate_) return null;
                return base[key] as STDCryptoProvider;
            }
        }
        #endregion Helper Methods

        #region IRowCollection options properties

        public override bool AllowMultiRows
        {
            get { return false; }
        }

        public override bool AllowChildRows
        {
            get { return false; }
        }

        #endregion IRowCollection options properties

        #region Helper Methods

        /// <summary>
        /// Reports success for every row, new or not.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
            }
            return true;
        }
        /// <summary>
        /// Cast throws InvalidCastException while enumerating if any row is not an
        /// STDCryptoProvider; queries run in memory over Rows.
        /// </summary>
        public IQueryable<STDCryptoProvider> RowsQueryable
        {
            get
            {
                return Rows.Cast<STDCryptoProvider>().AsQueryable<STDCryptoProvider>();
            }
        }
        #endregion Helper Methods

    }
}
