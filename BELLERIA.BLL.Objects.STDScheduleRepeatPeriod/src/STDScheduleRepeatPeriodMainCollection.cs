/*
 * A typed collection of STDScheduleRepeatPeriodMain rows built on RowCollection. Every constructor
 * passes its arguments to the base and then registers the collection with its document, at most
 * once per instance. NewRow is the creation path. It refuses template, virtual, document-less and
 * read-only cases by returning null, and it raises before-new and new-row events unless the
 * document is loading. The indexers and RowsQueryable cast the base rows to
 * STDScheduleRepeatPeriodMain, and the indexers return null for a template collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDScheduleRepeatPeriod
{
    public class STDScheduleRepeatPeriodMainCollection : RowCollection, IRowCollection
    {
        #region Инициализация коллекции и реализация интерфейса IRowCollection

        /// <summary>
        /// Guards registerRowCollection so SubScribe_RowCollection runs at most once for this
        /// instance, even if initialisation is reached again.
        /// </summary>
        private bool registered = false;

        public STDScheduleRepeatPeriodMainCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }
        
        public STDScheduleRepeatPeriodMainCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        
        public STDScheduleRepeatPeriodMainCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }
        
        public STDScheduleRepeatPeriodMainCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        
        public STDScheduleRepeatPeriodMainCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }
        
        public STDScheduleRepeatPeriodMainCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        
        public STDScheduleRepeatPeriodMainCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }
        
        public STDScheduleRepeatPeriodMainCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
            if(registered)
                return;

            // The document is notified only when it implements IObjectSubscriber. The flag below
            // is set either way, so a document that does not implement it is never asked again.
            if (this.document is IObjectSubscriber)
            {
                ((IObjectSubscriber)this.document).SubScribe_RowCollection(this);
            }

            registered = true;
        }

        public override int Version
        {
            get {return 1; }
        }

        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QtdGA0LjQvtC0INC/0L7QstGC0L7RgNCw");
        }


        /// <summary>
        /// A removal is refused, returning false, for a virtual collection, a missing document or a
        /// read-only document. Only otherwise does the call reach base.Remove.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_)
                return false;
            if (document == null)
                return false;
            if (document.ReadOnly)
                return false;

            if (row.IsNew)
            {
            }
            return base.Remove(row);
        }
        
    #endregion

        #region Новые методы
        /// <summary>
        /// The explicit interface members forward to the typed NewRow overloads, so callers using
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

        public STDScheduleRepeatPeriodMain NewRow()
        {
            // A template collection returns null before any Guid is generated. Otherwise a fresh
            // Guid goes to NewRow(Guid).
            if (isTemplate_)
                return null;
            return NewRow(Guid.NewGuid());
        }
        
        public STDScheduleRepeatPeriodMain NewRow(Guid rowID)
        {
            // Refusals are checked in order: template, virtual, no document, then read-only. Each
            // one returns null instead of throwing, so callers must check for null.
            if (isTemplate_)
                return null;

            if (virtual_)
                return null;

            if (document == null)
                return null;

            // While loading, the read-only flag is not checked, so rows can still be added while
            // loading.
            if (document.DocumentStateMode != BELLERIA.BLL.DocumentStateModeResult.loading)
                if (Document.ReadOnly)
                {
                    return null;
                }

            // Loading suppresses the before-new and new-row events, so handlers never see rows
            // created while loading.
            bool raiseevents = true;
            if (document.DocumentStateMode == BELLERIA.BLL.DocumentStateModeResult.loading)
            {
                raiseevents = false;
            }

            // The row is built before the before-new event so handlers get the real row inside
            // RowCancelArgs.
            STDScheduleRepeatPeriodMain row = new STDScheduleRepeatPeriodMain(this, ParentRow, rowID);

            if (raiseevents)
            {
                RowCancelArgs ce = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, ce);
                // On cancel, ce.Reason is reported as an info event and the row is disposed and
                // never added. For example, a handler that sets Cancel makes NewRow return null.
                if (ce.Cancel)
                {
                    Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(ce.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.info));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }

            // IsNew is set before Add, so the row is already marked new when the collection
            // receives it.
            row.IsNew = true;

            this.Add(row);

            if (raiseevents)
            {
                // Both events fire after Add, so handlers find the row in the collection. The
                // collection event is raised first, then the row's own event.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }

        public override IRow getTemplateRow
        {
            get
            {
                // A new, unattached row is built on every access, using ParentTreeRow instead of a
                // row Guid. It is not added to the collection.
                IRow NewRow = new STDScheduleRepeatPeriodMain(this, ParentRow, ParentTreeRow);
                return NewRow;
            }
        }
        
        public STDScheduleRepeatPeriodMain this[Guid id]
        {
            // A template collection yields null without touching the base. Otherwise the cast
            // throws InvalidCastException if the base returns a row of another type.
            get { if (isTemplate_)
                return null;
            return (STDScheduleRepeatPeriodMain)base[id];
            }
        }
        
        /// <summary>
        /// The unfiltered flag is passed through to the base indexer unchanged.
        /// </summary>
        public STDScheduleRepeatPeriodMain this[Guid id, bool unfiltered]
        {
            get { if (isTemplate_)
                return null;
            return (STDScheduleRepeatPeriodMain)base[id, unfiltered];
            }
        }
        
        public STDScheduleRepeatPeriodMain this[int index]
        {
            get { if (isTemplate_)
                return null;
            return (STDScheduleRepeatPeriodMain)base[index];
            }
        }
        
        public STDScheduleRepeatPeriodMain this[int index, bool unfiltered]
        {
            get { if (isTemplate_)
                return null;
            return (STDScheduleRepeatPeriodMain)base[index, unfiltered];
            }
        }
        
        public STDScheduleRepeatPeriodMain this[string key]
        {
            get { if (isTemplate_)
                return null;
            return (STDScheduleRepeatPeriodMain)base[key];
            }
        }

        /// <summary>
        /// The collection can hold any number of rows, and AllowChildRows below forbids nested
        /// rows.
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

        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
            }

            return true;
        }

        public IQueryable<STDScheduleRepeatPeriodMain> RowsQueryable
        {
            get
            {
                // Cast is lazy, so each row is cast only as the sequence is enumerated, and a row
                // of another type throws at that point. AsQueryable then wraps this in-memory
                // sequence, so queries run as LINQ to Objects.
                IEnumerable<STDScheduleRepeatPeriodMain> rows = base.Rows.Cast<STDScheduleRepeatPeriodMain>();
                return rows == null ? null : rows.AsQueryable();
            }
        }

        #endregion

    }
}
