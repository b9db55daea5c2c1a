/*
 * Holds the FDDataBaseConfig rows of a document or parent row and controls how they are created,
 * removed and looked up. Every constructor forwards to RowCollection and then registers the
 * collection at most once with a document that subscribes to collections. NewRow creates a row,
 * lets listeners cancel it outside loading, then adds it and raises new-row events. The typed
 * indexers and RowsQueryable cast the base rows to FDDataBaseConfig, and AllowMultiRows and
 * AllowChildRows both report false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDDataBaseConfig
{
    public class FDDataBaseConfigCollection : RowCollection, IRowCollection

    {
        /// <summary>
        /// Guards registerRowCollection so this instance subscribes with the document at most once.
        /// </summary>
        private bool registered = false;

        public FDDataBaseConfigCollection(String name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public FDDataBaseConfigCollection(String name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FDDataBaseConfigCollection(String name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public FDDataBaseConfigCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FDDataBaseConfigCollection(String name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public FDDataBaseConfigCollection(String name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public FDDataBaseConfigCollection(String name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public FDDataBaseConfigCollection(String name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
            // A document that does not implement IObjectSubscriber is skipped, but registered is
            // still set, so no later attempt is made.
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

        protected override string getTypeNameCaption()
        {

            // The caption is kept as Base64 text and decoded on each call.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("RkREYXRhQmFzZUNvbmZpZw==");
        }

        /// <summary>
        /// Removal is refused with false for virtual collections and when there is no document or
        /// it is read-only; otherwise base.Remove decides.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_) return false;
            if (document == null || document.ReadOnly) return false;

            if (row.IsNew)
            {

            }

            return base.Remove(row);
        }

        /// <summary>
        /// The explicit interface members route to the typed NewRow overloads, so callers using
        /// IRowCollection get the same checks and events.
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
        /// Draws a fresh Guid for the row ID; template collections get null.
        /// </summary>
        public new FDDataBaseConfig NewRow()
        {
            if (isTemplate_) return null;

            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// Returns null for template or virtual collections, when there is no document, or when the
        /// document is read-only and not loading. While loading, the read-only check and all events
        /// are skipped.
        /// </summary>
        public new FDDataBaseConfig NewRow(Guid rowID)
        {

            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;

            if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
            {
                return null;
            }

            bool raiseEvents = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                raiseEvents = false;
            }


            FDDataBaseConfig row = new FDDataBaseConfig(this, ParentRow,
                rowID);

            
            // If a listener sets Cancel in OnBeforeNewRow, its Reason is reported as a warning,
            // the row, which was never added, is disposed, and null is returned.
            if (raiseEvents)
            {
                RowCancelArgs RowsCancelArgs = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, RowsCancelArgs);
                if (RowsCancelArgs.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(RowsCancelArgs.Reason, InfoEventArg.InfoEventType.warning));

                    row.Dispose();
                    row = null;

                    return null;
                }
            }


            // The row is marked new and added only after the cancel check, so a cancelled row
            // never enters the collection.
            row.IsNew = true;
            Add(row);

            if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
            {
            }

            // The collection-level OnNewRow fires before the row's own OnNewRow.
            if (raiseEvents)
            {
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }

            return row;
        }

        /// <summary>
        /// Builds a new template row on every read; that row is not added to the collection.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                FDDataBaseConfig tmpRow = new FDDataBaseConfig(this, ParentRow, ParentTreeRow);
                return tmpRow;
            }
        }





        /// <summary>
        /// The typed indexers return null on template collections and otherwise cast the base
        /// lookup result to FDDataBaseConfig.
        /// </summary>
        public FDDataBaseConfig this[Guid id]
        {

            get
            {
                if (isTemplate_) return null;
                return (FDDataBaseConfig)base[id];
            }
        }

        public FDDataBaseConfig this[Guid id, bool unfiltered]
        {

            get
            {
                if (isTemplate_) return null;
                return (FDDataBaseConfig)base[id, unfiltered];
            }
        }

        public FDDataBaseConfig this[int index]
        {
            get
            {
                if (isTemplate_) return null;
                return (FDDataBaseConfig)base[index];
            }
        }

        public FDDataBaseConfig this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (FDDataBaseConfig)base[index, unfiltered];
            }
        }

        public FDDataBaseConfig this[string key]
        {
            get
            {
                if (isTemplate_) return null;
                return (FDDataBaseConfig)base[key];
            }
        }

        public override bool AllowMultiRows
        {
            get { return false; }
        }

        public override bool AllowChildRows
        {
            get { return false; }
        }

        /// <summary>
        /// Returns true for every row.
        /// </summary>
        protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
        {
            if (row.IsNew)
            {

            }
            return true;
        }

        // Query
        public IQueryable<FDDataBaseConfig> RowsQueryable
        {
            get
            {
                // Cast is lazy, so an element that is not an FDDataBaseConfig throws
                // InvalidCastException only when the query is enumerated.
                return Rows.Cast<FDDataBaseConfig>()?.AsQueryable();
            }
        }
        // End Query

    }
}
