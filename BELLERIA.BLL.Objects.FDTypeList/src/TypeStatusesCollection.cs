/*
 * Manages the TypeStatuses rows of one parent row: creating them with vetoable events, removing
 * them, and reading them back as typed rows. Each constructor registers the collection with the
 * document when the document is an IObjectSubscriber. NewRow(Guid) is the single path for new
 * rows, and the parameterless overload only supplies a new Guid. A template collection creates
 * nothing and its indexers return null.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System;
using System.Linq;

namespace BELLERIA.BLL.Objects.FDTypeList
{
    /// <summary>
    /// Collection of the TypeStatuses rows (possible statuses) of a TypeList row.
    /// </summary>
    public class TypeStatusesCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Becomes true after the first registration attempt, whether or not the document
        /// subscribed, so the attempt is never repeated for this instance.
        /// </summary>
        private bool registered = false;

        public TypeStatusesCollection(string name, IDocument document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public TypeStatusesCollection(string name, IDocument document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        private void initRowCollection()
        {
            registerRowCollection();
        }

        // Регистрация коллекции строк для перехвата событий (один раз)
        private void registerRowCollection()
        {
            if (registered)
                return;
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        public override int Version
        {
            get { return 1; }
        }

        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YLRg9GB0Ysg0YLQuNC/0LA=");
        }

        /// <summary>
        /// A virtual collection, a missing document or a read-only document makes removal return
        /// false before the base class is reached.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_)
                return false;
            if (document == null || document.ReadOnly)
                return false;
            return base.Remove(row);
        }

        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        public TypeStatuses NewRow()
        {
            if (isTemplate_)
                return null;
            return NewRow(Guid.NewGuid());
        }

        public TypeStatuses NewRow(Guid rowID)
        {
            if (isTemplate_)
                return null;
            if (virtual_)
                return null;
            if (document == null)
                return null;
            // While the document loads, rows are created even in a read-only document, without events.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
                return null;

            // False only while the document is loading, so loading creates rows silently and every
            // other state raises the events.
            bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;

            // The ID-taking constructor flags the row new and stores rowID in its ID field before
            // any handler sees it.
            TypeStatuses row = new TypeStatuses(this, ParentRow, rowID);

            if (raiseEvents)
            {
                RowCancelArgs cancelArgs = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, cancelArgs);
                // On a veto, the Reason is raised as a warning, the row is disposed without ever
                // being added, and null is returned.
                if (cancelArgs.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(cancelArgs.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    return null;
                }
            }

            row.IsNew = true;
            // The row joins the collection before the after-events, so handlers already find it
            // there.
            Add(row);

            if (raiseEvents)
            {
                Rise_OnNewRow(this, new RowArgs(row));
                // The collection's OnNewRow fires first, then the row's own.
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }

        public override IRow getTemplateRow
        {
            // Each read builds a fresh row with the ParentTreeRow constructor and never adds it.
            get { return new TypeStatuses(this, ParentRow, ParentTreeRow); }
        }

        /// <summary>
        /// Casts the base lookup to TypeStatuses; a template collection gives null.
        /// </summary>
        public new TypeStatuses this[Guid id]
        {
            get { if (isTemplate_) return null; return (TypeStatuses)base[id]; }
        }

        public new TypeStatuses this[int index]
        {
            get { if (isTemplate_) return null; return (TypeStatuses)base[index]; }
        }

        public override bool AllowMultiRows
        {
            get { return true; }
        }

        public override bool AllowChildRows
        {
            get { return false; }
        }

        public IQueryable<TypeStatuses> RowsQueryable { get { return Rows.Cast<TypeStatuses>().AsQueryable(); } }
    }
}
