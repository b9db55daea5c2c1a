/*
 * Typed row collection for FDUserSettings rows. Every constructor funnels into a one-time
 * registration with the document. NewRow applies guards and raises cancelable before-events and
 * new-row events, except while the document is loading. The indexers cast base lookups to
 * FDUserSettings and return null on template collections. Remove refuses changes on virtual or
 * read-only collections, and RowsQueryable exposes the rows for LINQ queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Document;
using System.ComponentModel;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using BELLERIA.BLL.Fields;
using System.Data;


namespace BELLERIA.BLL.Objects.FDUserSettings
{
    public class FDUserSettingsCollection : RowCollection, IRowCollection
    {
        #region Collection events
        /// <summary>
        /// Guards registerRowCollection so that each instance subscribes with its document at most
        /// once.
        /// </summary>
        bool registered = false;

        public FDUserSettingsCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }
        public FDUserSettingsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FDUserSettingsCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }
        public FDUserSettingsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FDUserSettingsCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }
        public FDUserSettingsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public FDUserSettingsCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }
        public FDUserSettingsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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

            // Subscribes only when the document implements IObjectSubscriber; either way, the
            // collection is then marked as registered.
            if (document is IObjectSubscriber)
            {
                (document as IObjectSubscriber).SubScribe_RowCollection(this);
            }

            registered = true;
        }

        #endregion

        #region collection version
        public override int Version
        {
            get { return 1; } // change it after every configuration changes that affected on this collection
        }
        #endregion

        #region TypeName caption

        protected override string getTypeNameCaption()
        {
            // The caption is decoded from Base64 each time it is requested.
            return SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutC4INC/0L7Qu9GM0LfQvtCy0LDRgtC10LvRjw==");
        }

        #endregion

        #region Remove row

        /// <summary>
        /// Returns false without removing anything when the collection is virtual, has no document
        /// or its document is read-only; otherwise the base decides.
        /// </summary>
        public override bool Remove(IRow row)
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

        #endregion

        #region TIPED MEMBERS

        #region NewRow
        IRow IRowCollection.NewRow()
        {
            return this.NewRow();
        }
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return this.NewRow(rowID);
        }

        /// <summary>
        /// Создает новую запись в коллекции записей типа FDUserSettings
        /// </summary>
        public FDUserSettings NewRow()
        {
            // Delegates with a freshly generated GUID, so the other guards apply as well.
            if (isTemplate_)
                return null;

            return this.NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// Создает новую запись в коллекции записей типа FDUserSettings с идентификатором
        /// </summary>
        /// <param name="rowID">Идентификатор новой записи.</param>
        public FDUserSettings NewRow(Guid rowID)
        {
            // Returns null for template or virtual collections and when there is no document.
            if (isTemplate_)
                return null;

            if (virtual_)
                return null;

            if (document == null)
                return null;

            // The read-only check is skipped during loading, so rows can still be filled into a
            // read-only document while it loads.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }

            bool logical = true;
            // While loading, logical is false: no before-event is raised, nothing can cancel the
            // row, and no new-row events fire.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                logical = false;
            }

            // Uses the ID constructor, which marks the row new and assigns rowID.
            FDUserSettings row = new FDUserSettings(this, ParentRow, rowID);

            if (logical)
            {
                RowCancelArgs rcae = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, rcae);
                // A handler can veto the row through Cancel; its Reason is reported as a warning,
                // and the row is disposed before it is ever added.
                if (rcae.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(rcae.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }

            // The row joins the collection only after the veto check, so cancelled rows never
            // appear in it.
            row.IsNew = true;
            this.Add(row);

            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
            }

            if (logical)
            {
                // Collection-level and then row-level events fire after the row is in the
                // collection, so handlers can find it there.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }

            return row;
        }
        #endregion

        #region getTemplateRow
        public override IRow getTemplateRow
        {
            get
            {
                // Each access builds a new row through the tree-row constructor and does not add
                // it to the collection.
                FDUserSettings row_template = new FDUserSettings(this, ParentRow, ParentTreeRow);
                return row_template;
            }
        }
        #endregion

        #endregion

        #region Collection Members
        #region this
        /// <summary>
        /// Индексатор для записей в коллекции по ключу.
        /// </summary>
        /// <param name="id">Идентификатор записи.</param>
        public new FDUserSettings this[Guid id]
        {
            // The explicit cast throws if the base returns a row of another type.
            get { if (isTemplate_) return null; return (FDUserSettings)base[id]; }
        }
        public new FDUserSettings this[Guid id, bool unfiltered]
        {
            get { if (isTemplate_) return null; return (FDUserSettings)base[id, unfiltered]; }
        }

        /// <summary>
        /// Индексатор для записей в коллекции по порядковому номеру в порядке вставки записей в коллекцию.
        /// </summary>
        /// <param name="index">Порядковый номер записи в порядке вставки записей в коллекцию.</param>
        public new FDUserSettings this[int index]
        {
            get { if (isTemplate_) return null; return (FDUserSettings)base[index]; }
        }
        public new FDUserSettings this[int index, bool unfiltered]
        {
            get { if (isTemplate_) return null; return (FDUserSettings)base[index, unfiltered]; }
        }

        /// <summary>
        /// индексатор  для записей в коллекции по строковому ключу (например DocumentID).
        /// </summary>
        /// <param name="key">Строковый ключ записи.</param>
        public new FDUserSettings this[string key]
        {
            get { if (isTemplate_) return null; return (FDUserSettings)base[key]; }
        }
        #endregion

        #region AllowMultiRows
        public override bool AllowMultiRows
        {
            // This collection always reports false for both multi-row and child-row support.
            get { return false; }
        }

        public override bool AllowChildRows
        {
            get { return false; }
        }

        #endregion
        #endregion

        #region FreeRowResources
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
            }
            // Reports success for every row.
            return true;
        }
        #endregion

        #region RowsQueryable

        public IQueryable<FDUserSettings> RowsQueryable
        {
            // Cast is lazy, so the underlying Rows are enumerated only when the query runs, and a
            // row that is not an FDUserSettings throws at that point.
            get { return this.Rows.Cast<FDUserSettings>()?.AsQueryable(); }
        }

        #endregion
    }
}
