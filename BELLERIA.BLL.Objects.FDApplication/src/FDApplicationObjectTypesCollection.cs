/*
 * Manages the collection of FDApplicationObjectTypes rows that belongs to a parent row of a
 * document. Every constructor forwards to the matching RowCollection constructor and then calls
 * initRowCollection. That call marks the collection virtual and subscribes it once to the
 * document, if the document is an IObjectSubscriber. While virtual_ stays true, NewRow and Remove
 * refuse to act. When rows can be created, NewRow(Guid) decides from the document's state mode
 * whether to raise before-new and new-row events around adding the row. The typed indexers and
 * RowsQueryable cast the base collection's rows to FDApplicationObjectTypes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.FDApplication
{
    public class FDApplicationObjectTypesCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Guard that makes registerRowCollection run its subscription at most once per instance.
        /// </summary>
        private bool registered = false;

        /// <summary>
        /// Every constructor follows the same pattern: it passes its arguments to the base
        /// constructor, then runs initRowCollection, so each instance ends up virtual and
        /// registered whichever overload built it.
        /// </summary>
        public FDApplicationObjectTypesCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public FDApplicationObjectTypesCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FDApplicationObjectTypesCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public FDApplicationObjectTypesCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FDApplicationObjectTypesCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public FDApplicationObjectTypesCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public FDApplicationObjectTypesCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public FDApplicationObjectTypesCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Sets virtual_ before registering, so the collection is already in its virtual state when
        /// the document receives it through SubScribe_RowCollection.
        /// </summary>
        private void initRowCollection()
        {
            virtual_ = true;

            registerRowCollection();
        }

        private void registerRowCollection()
        {
            // Repeated calls return at once.
            if (registered) return;

            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }

            // The flag is set even when the document is not a subscriber, so a later call does not
            // retry the subscription.
            registered = true;
        }


        public override Int32 Version
        {
            get { return 1; }
        }

        /// <summary>
        /// The caption comes from a Base64 literal, decoded by SystemUtils.StringFromBase64String
        /// on each call.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7INGC0LjQv9C+0LIg0L7QsdGK0LXQutGC0L7Qsg==");
        }

        /// <summary>
/// Удалить строку по объекту Row
/// </summary>
/// <param name="row">Объект Row для удаления</param>
/// <returns></returns>
        public override bool Remove(IRow row)
        {
            // initRowCollection sets virtual_ to true, so this returns false unless something else
            // clears the flag afterwards.
            if (virtual_) return false;
            // A detached or read-only document also blocks removal. Only past these checks does
            // base.Remove run.
            if (document == null || document.ReadOnly) return false;

            if (row.IsNew)
            {
            }

            return base.Remove(row);
        }

        /// <summary>
        /// Explicit interface implementations that return the typed row as IRow, so callers through
        /// IRowCollection get the same guards.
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
        /// Фабрика для создания строки без учета ее ID. Строка получит ID автоматически. 
/// Новая строка не записана в БД, для записи необходимо вызвать один из методов Save
/// </summary>
        /// <returns>Новая строка</returns>
        public FDApplicationObjectTypes NewRow()
        {
            // Template collections return null before any Guid is generated.
            if (isTemplate_) return null;
            return NewRow(System.Guid.NewGuid());
        }

        /// <summary>
/// Фабрика для создания строки с учетом ее ID. Если ID == null, то строка получит ID автоматически. 
/// Новая строка не записана в БД, для записи необходимо вызвать один из методов Save
/// </summary>
/// <param name="rowID">Id строки</param>
/// <returns>Новая строка</returns>
        public FDApplicationObjectTypes NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_) return null;

            if (document == null) return null;

            // During loading the read-only check is skipped, so rows can still be filled into a
            // read-only document while it loads.
            if (document.DocumentStateMode != DocumentStateModeResult.loading
                && Document.ReadOnly)
            {
                return null;
            }

            // Events fire only outside loading. Rows built during a load are added silently.
            bool triggered = true;

            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                triggered = false;
            }
        // The row is built before the before-new event so that handlers receive the actual row
        // through RowCancelArgs.
        FDApplicationObjectTypes row = new FDApplicationObjectTypes(this, ParentRow, rowID);

        if (triggered)
        {
            RowCancelArgs pvArgs = new RowCancelArgs(row);
            Rise_OnBeforeNewRow(this, pvArgs);

            // A handler can veto creation. Its Reason is raised as a warning, and the unused row
            // is disposed and never added.
            if (pvArgs.Cancel)
            {
                Rise_OnInformation(this,
                    new InfoEventArg(pvArgs.Reason, InfoEventArg.InfoEventType.warning));

                row.Dispose();
                row = null;
                return null;
            }
        }

        // IsNew is set before Add, so the collection sees the row as new when it takes it.
        row.IsNew = true;

        Add(row);

        if (document.DocumentStateMode != DocumentStateModeResult.loading)
        {
        }

        // Both events fire only after the row is in the collection: first on the collection, then
        // on the row itself.
        if (triggered)
        {
            Rise_OnNewRow(this, new RowArgs(row));
            row.Rise_OnNewRow(row, new RowArgs(row));
        }

        return row;
        }

        /// <summary>
        /// Builds a new row on every read, with nothing cached, so two reads return two distinct
        /// objects.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                FDApplicationObjectTypes result = new FDApplicationObjectTypes(this, ParentRow, ParentTreeRow);
                return result;
            }
        }

        /// <summary>
        /// These indexers hide the base indexers and cast their result. Template collections always
        /// return null. The explicit cast requires the stored row to be an
        /// FDApplicationObjectTypes.
        /// </summary>
        public new FDApplicationObjectTypes this[Guid id]
        {
            get
            {
                if (isTemplate_) return null;
                return (FDApplicationObjectTypes)base[id];
            }
        }

        public new FDApplicationObjectTypes this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (FDApplicationObjectTypes)base[id, unfiltered];
            }
        }

        public new FDApplicationObjectTypes this[int index]
        {
            get
            {
                if (isTemplate_) return null;
                return (FDApplicationObjectTypes)base[index];
            }
        }

        public new FDApplicationObjectTypes this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return (FDApplicationObjectTypes)base[index, unfiltered];
            }
        }

        public new FDApplicationObjectTypes this[string key]
        {
            get
            {
                if (isTemplate_) return null;
                return (FDApplicationObjectTypes)base[key];
            }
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
        /// Always reports success. No per-row resources are released here.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
            }

            return true;
        }

        public IQueryable<FDApplicationObjectTypes> RowsQueryable
        {
            // Cast is lazy, so a row of another type fails only when the sequence is enumerated.
            get { return ((IEnumerable<FDApplicationObjectTypes>)Rows.Cast<FDApplicationObjectTypes>())?.AsQueryable(); }
        }
	}
}
