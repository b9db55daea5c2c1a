/*
 * Typed row collection for STDMessageMain rows that adds guards and events around creating and
 * removing them. Every constructor forwards to RowCollection and then registers the collection
 * once with its document, if that document implements IObjectSubscriber. NewRow refuses template,
 * virtual, document-less or read-only cases, then creates a row under a given or fresh Guid.
 * Outside document loading it raises a cancellable before-new event, adds the row, then raises
 * new-row events on the collection and on the row. The typed indexers and RowsQueryable cast base
 * results to STDMessageMain.
 */
using System;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDMessage
{

    public class STDMessageMainCollection : RowCollection, IRowCollection
    {

        /// <summary>
        /// Guards registerRowCollection so SubScribe_RowCollection is called at most once per
        /// instance.
        /// </summary>
        bool registered = false;
        /// <summary>
        /// The eight constructors differ only in the base overload they call: a document or a row
        /// as owner, with or without a tree parent row, and with or without the template flag. Each
        /// one ends with initRowCollection.
        /// </summary>
        public STDMessageMainCollection(string name, STDMessage.Document document, BELLERIA.BLL.Document.IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public STDMessageMainCollection(string name, STDMessage.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public STDMessageMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public STDMessageMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public STDMessageMainCollection(string name, STDMessage.Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public STDMessageMainCollection(string name, STDMessage.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public STDMessageMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public STDMessageMainCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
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
            // Subscribes only when the owning document implements IObjectSubscriber. The flag is
            // set either way, so a later call never retries.
            if (document is IObjectSubscriber)
            {
                (document as IObjectSubscriber).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        public override int Version
        {
            get { return 1; }
        }

        protected override string getTypeNameCaption()
        {
            // The caption is stored as a Base64 literal and decoded through SystemUtils on every
            // call; it is not cached.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC+0LHRidC10L3QuNC1");
        }

        #region Основные событе ( добавление, удаление)
        /// <summary>
        /// Returns false without removing anything when the collection is virtual, has no document,
        /// or its document is read-only. Only past those checks does the base removal decide the
        /// result.
        /// </summary>
        public override bool Remove(BELLERIA.BLL.Document.IRow row)
        {
            if (virtual_)
                return false;
            if (document == null || document.ReadOnly)
                return false;
            if (row.IsNew)
            {
            }
            return base.Remove(row);
        }
        #region Интерфейс IRowCollection
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }
        #endregion

        /// <summary>
        /// Supplies a fresh Guid and delegates; NewRow(Guid) repeats the template check and applies
        /// the other guards.
        /// </summary>
        public STDMessageMain NewRow()
        {
            if (isTemplate_)
                return null;
            return NewRow(System.Guid.NewGuid());
        }

        public STDMessageMain NewRow(Guid rowID)
        {
            if (isTemplate_)
                return null;

            if (virtual_)
                return null;

            // Нельзя создать строку, пока не создан документ
            if (document == null)
                return null;

            // The read-only check is skipped while the document is loading, so a read-only
            // document can still be filled with rows during load.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
            {
                return null;
            }

            bool need_event = true;

            // Loading also turns off all events. There is no before-new check and therefore no
            // cancellation, and no new-row notification is sent.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                need_event = false;
            }

            // Create row
            STDMessageMain row = new STDMessageMain(this, base.ParentRow, rowID);

            if (need_event)
            {
                // Handlers of the before-new event can set Cancel and a Reason. On cancel, the
                // reason is reported as an error message, the row is disposed and null is
                // returned, and the row is never added to the collection.
                RowCancelArgs ca = new RowCancelArgs(row);
                base.Rise_OnBeforeNewRow(this, ca);
                if (ca.Cancel)
                {
                    base.Rise_OnInformation(this, new InfoEventArg(ca.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }

            // IsNew is set before Add, so the row is already flagged as new when the base
            // collection receives it.
            row.IsNew = true;
            Add(row);

            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
            }
            // Notifies the collection's listeners first and then the row's own listeners, both
            // with the same row.
            if (need_event)
            {
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
             return row;
        }
        #endregion

        #region Интерфейс IFDDocument

        public override BELLERIA.BLL.Document.IRow getTemplateRow
        {
            get
            {
                // Builds a new STDMessageMain on every access, passing ParentTreeRow where NewRow
                // passes a row id. It does not go through NewRow, so none of its guards or events
                // apply.
                STDMessageMain row = new STDMessageMain(this, base.ParentRow, base.ParentTreeRow);
                return row;
            }
        }
        #endregion

        #region Ускорения
        /// <summary>
        /// Each typed indexer returns null for a template collection; otherwise it returns the base
        /// lookup cast with as, so a missing row or a row of another type also gives null.
        /// </summary>
        public new STDMessageMain this[Guid id]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return base[id] as STDMessageMain;
            }
        }

        public new STDMessageMain this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return base[id, unfiltered] as STDMessageMain;
            }
        }

        public new STDMessageMain this[int index]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return base[index] as STDMessageMain;
            }
        }

        public new STDMessageMain this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return base[index, unfiltered] as STDMessageMain;
            }
        }

        public new STDMessageMain this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return base[key] as STDMessageMain;
            }
        }
        #endregion

        /// <summary>
        /// This collection allows several rows; AllowChildRows below forbids child rows under them.
        /// </summary>
        public override bool AllowMultiRows
        {
            get { return true; ; }
        }

        public override bool AllowChildRows
        {
            get { return false; ; }
        }

        /// <summary>
        /// Reports every row as freed, new or not, with no extra work.
        /// </summary>
        protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
        {

            if (row.IsNew)
            {
            }

            return true;
        }

        /// <summary>
        /// Cast is lazy, so rows are converted to STDMessageMain only when the query is enumerated,
        /// and a row of another type would throw InvalidCastException at that point.
        /// </summary>
        public System.Linq.IQueryable<STDMessageMain> RowsQueryable
        {
            get { return Rows.Cast<STDMessageMain>()?.AsQueryable(); }
        }


    }
}
