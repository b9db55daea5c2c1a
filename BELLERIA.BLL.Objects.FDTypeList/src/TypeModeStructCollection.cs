/*
 * Holds the TypeModeStruct rows under one parent row and controls how they are created, removed
 * and looked up. Both constructors register the collection with the document when the document is
 * an IObjectSubscriber. NewRow runs its guards, builds the row, lets a before-new-row handler veto
 * it, adds it, and then raises the new-row events on the collection and on the row. The typed
 * indexers and RowsQueryable expose the rows as TypeModeStruct, and a template collection yields
 * null from the indexers and from NewRow.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System;
using System.Linq;

namespace BELLERIA.BLL.Objects.FDTypeList
{
    /// <summary>
    /// Collection of the TypeModeStruct rows (part restrictions) of a TypeMode row.
    /// </summary>
    public class TypeModeStructCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Set after the first attempt whether or not the document took the subscription, so later
        /// calls return at once.
        /// </summary>
        private bool registered = false;

        public TypeModeStructCollection(string name, IDocument document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public TypeModeStructCollection(string name, IDocument document, IRow parentRow, bool template)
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
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qs9GA0LDQvdC40YfQtdC90LjRjyDRgNCw0LfQtNC10LvQsA==");
        }

        /// <summary>
        /// Returns false for a virtual collection, a missing document or a read-only document; only
        /// otherwise does the base class decide.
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

        /// <summary>
        /// Generates a fresh Guid and hands it to NewRow(Guid), so every guard and event lives in
        /// one place.
        /// </summary>
        public TypeModeStruct NewRow()
        {
            if (isTemplate_)
                return null;
            return NewRow(Guid.NewGuid());
        }

        public TypeModeStruct NewRow(Guid rowID)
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

            // Events are suppressed only in the loading state; in every other state both the
            // before and after events fire.
            bool raiseEvents = document.DocumentStateMode != DocumentStateModeResult.loading;

            // The ID-taking constructor marks the row new and writes rowID into its ID field; the
            // row is not in the collection yet.
            TypeModeStruct row = new TypeModeStruct(this, ParentRow, rowID);

            if (raiseEvents)
            {
                RowCancelArgs cancelArgs = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, cancelArgs);
                // A handler can veto through cancelArgs: its Reason goes out as a warning, the
                // unadded row is disposed and the caller gets null, leaving the collection
                // unchanged.
                if (cancelArgs.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(cancelArgs.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    return null;
                }
            }

            row.IsNew = true;
            // Adding before the after-events lets OnNewRow handlers already find the row in the
            // collection.
            Add(row);

            if (raiseEvents)
            {
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }

        /// <summary>
        /// Builds a new row on every read, with the ParentTreeRow constructor, and never adds it.
        /// </summary>
        public override IRow getTemplateRow
        {
            get { return new TypeModeStruct(this, ParentRow, ParentTreeRow); }
        }

        /// <summary>
        /// Both indexers cast the base result to TypeModeStruct and give null on a template
        /// collection.
        /// </summary>
        public new TypeModeStruct this[Guid id]
        {
            get { if (isTemplate_) return null; return (TypeModeStruct)base[id]; }
        }

        public new TypeModeStruct this[int index]
        {
            get { if (isTemplate_) return null; return (TypeModeStruct)base[index]; }
        }

        public override bool AllowMultiRows
        {
            get { return true; }
        }

        public override bool AllowChildRows
        {
            get { return false; }
        }

        public IQueryable<TypeModeStruct> RowsQueryable { get { return Rows.Cast<TypeModeStruct>().AsQueryable(); } }
    }
}
