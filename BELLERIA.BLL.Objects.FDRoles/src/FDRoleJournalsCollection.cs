/*
 * Defines the child collection that holds FDRoleJournals rows under a parent row. Every
 * constructor registers the collection once with its document when that document is an
 * IObjectSubscriber. Rows are created only through NewRow, which checks the template, virtual,
 * document and read-only state, then raises the before-new event (which may cancel), adds the row
 * and raises the new-row events on the collection and then on the row. Typed indexers and
 * RowsQueryable wrap the base lookups and cast the results to FDRoleJournals.
 */
using System;
using System.Linq;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.FDRoles
{
    public class FDRoleJournalsCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Guards registerRowCollection so that the document subscription happens at most once per
        /// instance, whichever constructor runs.
        /// </summary>
        private bool registered = false;

        /// <summary>
        /// All eight constructors only forward to the matching base constructor and then register,
        /// so the base must have set document before registerRowCollection reads it.
        /// </summary>
        public FDRoleJournalsCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow) : base(name, document, parentRow)
        {
            registerRowCollection();
        }

        public FDRoleJournalsCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
        {
            registerRowCollection();
        }

        public FDRoleJournalsCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
        {
            registerRowCollection();
        }

        public FDRoleJournalsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
        {
            registerRowCollection();
        }

        public FDRoleJournalsCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
        {
            registerRowCollection();
        }

        public FDRoleJournalsCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
        {
            registerRowCollection();
        }

        public FDRoleJournalsCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
        {
            registerRowCollection();
        }

        public FDRoleJournalsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
        {
            registerRowCollection();
        }

        private void registerRowCollection()
        {
            if (registered) return;
            // Documents that do not implement IObjectSubscriber are skipped silently, but the flag
            // is still set, so a later call will not retry.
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
            // Virtual collections, collections without a document and read-only documents refuse
            // removal and return false without calling the base.
            if (virtual_) return false;
            if (document is null || document.ReadOnly) return false;
            return base.Remove(row);
        }

        /// <summary>
        /// Explicit interface members route untyped callers through the typed NewRow overloads, so
        /// the same checks and events apply.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(System.Guid rowID)
        {
            return NewRow(rowID);
        }

        public FDRoleJournals NewRow()
        {
            // Template collections return null here before a Guid is generated, and NewRow(Guid)
            // repeats the same check for direct callers.
            if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }

        public FDRoleJournals NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document is null) return null;
            // While the document is loading, the read-only check is skipped and no events are
            // raised, so stored rows can be rebuilt into a read-only document.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }
            bool raise_event = document.DocumentStateMode != DocumentStateModeResult.loading;
            FDRoleJournals row = new FDRoleJournals(this, ParentRow, rowID);
            if (raise_event)
            {
                BELLERIA.BLL.Document.Events.RowCancelArgs rca = new BELLERIA.BLL.Document.Events.RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, rca);
                // A handler that cancels has its Reason sent as a warning information event, and
                // the half-built row is disposed and never added.
                if (rca.Cancel)
                {
                    Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(rca.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    return null;
                }
            }
            // IsNew is set before Add, so anything reacting to the add already sees a new row. The
            // collection event is raised before the row's own event.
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
            // Builds a fresh FDRoleJournals each time it is read, passing ParentTreeRow as the
            // third argument. No instance is cached.
            get { return new FDRoleJournals(this, ParentRow, ParentTreeRow); }
        }

        public new FDRoleJournals this[Guid id]
        {
            // A null from the base lookup passes through the cast unchanged, and a template
            // collection always yields null.
            get { if (isTemplate_) return null; return (FDRoleJournals)base[id]; }
        }

        public new FDRoleJournals this[Guid id, bool unfiltered]
        {
            get { if (isTemplate_) return null; return (FDRoleJournals)base[id, unfiltered]; }
        }

        public new FDRoleJournals this[int index]
        {
            get { if (isTemplate_) return null; return (FDRoleJournals)base[index]; }
        }

        public new FDRoleJournals this[int index, bool unfiltered]
        {
            get { if (isTemplate_) return null; return (FDRoleJournals)base[index, unfiltered]; }
        }

        public new FDRoleJournals this[string key]
        {
            get { if (isTemplate_) return null; return (FDRoleJournals)base[key]; }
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
        /// Always reports success and does nothing, so removing rows frees no extra resources here.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            return true;
        }

        /// <summary>
        /// The cast is lazy, so a stored row of another type fails only when the query is
        /// enumerated.
        /// </summary>
        public System.Linq.IQueryable<FDRoleJournals> RowsQueryable => Rows.Cast<FDRoleJournals>()?.AsQueryable();
    }
}
