/*
 * Holds the FD_Inst_Common rows of a document as a typed collection. Each constructor passes its
 * arguments to the matching base constructor and then registers the collection with its document
 * once, if that document implements IObjectSubscriber. NewRow builds rows under a fresh or given
 * Guid and refuses template, virtual, document-less or read-only cases. Before and after events
 * are raised only when the document is not loading. The indexers cast base lookups to
 * FD_Inst_Common and return null for template collections.
 */
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDInstall
{
    public class FD_Inst_CommonCollection : RowCollection, IRowCollection
    {

        /// <summary>
        /// Set after the first registerRowCollection call, so the collection subscribes to its
        /// document at most once per instance.
        /// </summary>
        private bool registered = false;

        public FD_Inst_CommonCollection(string name, Document document, IRow parentRow)
          : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public FD_Inst_CommonCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
          : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FD_Inst_CommonCollection(string name, IRow row, IRow parentRow)
          : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public FD_Inst_CommonCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
          : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FD_Inst_CommonCollection(string name, Document document, IRow parentRow, bool template)
          : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public FD_Inst_CommonCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
          : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public FD_Inst_CommonCollection(string name, IRow row, IRow parentRow, bool template)
          : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public FD_Inst_CommonCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
            if (registered)
                return;
            // A document that is not an IObjectSubscriber is skipped, yet registered still becomes
            // true, so no later call retries.
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        /// <summary>
        /// Fixed at 1 for this collection type.
        /// </summary>
        public override int Version
        {
            get { return 1; }
        }
        protected override System.String getTypeNameCaption()
        {
            return SystemUtils.StringFromBase64String("0KHQtdC60YbQuNC4");
        }

        /// <summary>
        /// Returns false without reaching the base for a virtual collection, a missing document or
        /// a read-only document.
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
        /// Both explicit interface members forward to the typed NewRow, so callers through
        /// IRowCollection pass the same checks and events.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }
        IRow IRowCollection.NewRow(System.Guid rowID)
        {
            return NewRow(rowID);
        }

        /// <summary>
        /// Template collections yield null; otherwise the row gets a newly generated Guid.
        /// </summary>
        public FD_Inst_Common NewRow()
        {
            if (isTemplate_)
                return null;
            return NewRow(System.Guid.NewGuid());
        }

        public FD_Inst_Common NewRow(System.Guid rowID)
        {
            if (isTemplate_)
                return null;
            if (virtual_)
                return null;
            if (document == null)
                return null;
            // Read-only blocks creation only outside loading, so rows can still be rebuilt while
            // the document loads.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }
            // While loading, fireEvent is false, so neither the cancelable before-event nor the
            // new-row events are raised.
            bool fireEvent = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                fireEvent = false;
            }
            FD_Inst_Common result = new FD_Inst_Common(this, ParentRow, rowID);

            if (fireEvent)
            {
                BELLERIA.BLL.Document.Events.RowCancelArgs cancelEventArgs = new BELLERIA.BLL.Document.Events.RowCancelArgs((IRow)result);
                Rise_OnBeforeNewRow(this, cancelEventArgs);
                // A handler that sets Cancel stops creation: its Reason is raised as a warning,
                // the row is disposed before it was ever added, and null is returned.
                if (cancelEventArgs.Cancel)
                {
                    Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(cancelEventArgs.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
                    result.Dispose();
                    result = null;
                    return null;
                }
            }
            // IsNew is marked before Add, then the collection's OnNewRow is raised first and the
            // row's own OnNewRow second.
            result.IsNew = true;
            Add(result);

            if (fireEvent)
            {
                Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(result));
                result.Rise_OnNewRow(result, new BELLERIA.BLL.Document.Events.RowArgs(result));
            }
            return result;
        }


        /// <summary>
        /// Each read builds a new FD_Inst_Common bound to ParentRow and ParentTreeRow and does not
        /// add it to the collection.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                return new FD_Inst_Common(this, ParentRow, ParentTreeRow);
            }
        }

        /// <summary>
        /// Lookup by id; template collections return null instead of querying the base.
        /// </summary>
        public FD_Inst_Common this[System.Guid id]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FD_Inst_Common)base[id];
            }
        }

        /// <summary>
        /// The unfiltered flag is passed through to the base lookup unchanged.
        /// </summary>
        public FD_Inst_Common this[System.Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FD_Inst_Common)base[id, unfiltered];

            }
        }

        public FD_Inst_Common this[System.Int32 index]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FD_Inst_Common)base[index];
            }
        }

        /// <summary>
        /// Same as the index lookup, with the unfiltered flag passed to the base.
        /// </summary>
        public FD_Inst_Common this[System.Int32 index, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FD_Inst_Common)base[index, unfiltered];

            }
        }

        public FD_Inst_Common this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FD_Inst_Common)base[key];
            }
        }

        /// <summary>
        /// Several rows may coexist, but rows may not have children.
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                return true;
            }
        }

        public override bool AllowChildRows
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Reports success for every row without freeing anything here.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            return true;
        }

        /// <summary>
        /// The Cast is lazy, so the queryable runs in memory over Rows as they stand when it is
        /// enumerated.
        /// </summary>
        public global::System.Linq.IQueryable<BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common> RowsQueryable
        {
            get
            {
                return Rows.Cast<BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common>()?.AsQueryable<BELLERIA.BLL.Objects.FDInstall.FD_Inst_Common>();
            }
        }
    }
}
