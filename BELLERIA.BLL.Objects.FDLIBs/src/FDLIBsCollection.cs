/*
 * Holds the FDLIBs rows of one parent row, and each constructor subscribes the collection to its
 * document once. NewRow refuses template, virtual, document-less and read-only cases, and skips
 * events while the document loads. Otherwise a before-new-row listener can cancel the row before
 * it is added and announced.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.FDLIBs
{
    /// <summary>
    /// Collection of the FDLIBs part: the libraries.
    /// </summary>
    public class FDLIBsCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Becomes true after the first attempt, even when the document does not subscribe.
        /// </summary>
        private bool registered = false;

        public FDLIBsCollection(string name, IDocument document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public FDLIBsCollection(string name, IDocument document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        private void initRowCollection()
        {
            registerRowCollection();
        }

        // The collection is subscribed to the document once.
        private void registerRowCollection()
        {
            if (registered) return;
            if (document is IObjectSubscriber)
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            registered = true;
        }

        public override int Version
        {
            get { return 1; }
        }

        /// <summary>
        /// The caption comes from the document's FDLIBsCaption, and is null when the document is
        /// not a Document.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return (document as Document)?.FDLIBsCaption;
        }

        /// <summary>
        /// Returns false without removing anything for a virtual collection or a missing or
        /// read-only document.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_) return false;
            if (document == null || document.ReadOnly) return false;
            return base.Remove(row);
        }

        /// <summary>
        /// Interface calls go through the typed overloads and their checks.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        public FDLIBs NewRow()
        {
            if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }

        public FDLIBs NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;
            // While the document loads, rows are created even in a read-only document, without events.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly) return null;

            bool useEvents = document.DocumentStateMode != DocumentStateModeResult.loading;

            FDLIBs newRow = new FDLIBs(this, ParentRow, rowID);
            // Listeners see the row before Add; a cancel is reported at info level with its
            // Reason, and the row is then disposed and null returned.
            if (useEvents)
            {
                RowCancelArgs args = new RowCancelArgs(newRow);
                Rise_OnBeforeNewRow(this, args);
                if (args.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.info));
                    newRow.Dispose();
                    return null;
                }
            }
            // The row is marked new before Add, and then the collection's event fires before the
            // row's own.
            newRow.IsNew = true;
            Add(newRow);
            if (useEvents)
            {
                Rise_OnNewRow(this, new RowArgs(newRow));
                newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
            }
            return newRow;
        }

        /// <summary>
        /// Each read builds a new row with the tree parent attached.
        /// </summary>
        public override IRow getTemplateRow
        {
            get { return new FDLIBs(this, ParentRow, ParentTreeRow); }
        }

        /// <summary>
        /// The typed lookups return null on a template collection and otherwise cast the base
        /// result to FDLIBs.
        /// </summary>
        public new FDLIBs this[Guid id]
        {
            get { if (isTemplate_) return null; return (FDLIBs)base[id]; }
        }

        public new FDLIBs this[int index]
        {
            get { if (isTemplate_) return null; return (FDLIBs)base[index]; }
        }

        /// <summary>
        /// Many rows are allowed, but no child rows.
        /// </summary>
        public override bool AllowMultiRows { get { return true; } }
        public override bool AllowChildRows { get { return false; } }
    }
}
