/*
 * Keeps a piece of a document's rows and caches the rows' column schema, which comes from the
 * first loaded DataView or from a query to document.Manager. Each new row is created through
 * NewRow, which can raise a cancellable before-event and then after-events on the collection and
 * the row. The RowStyle given to a constructor decides whether the collection holds many rows and
 * whether they can have children.
 */
using System;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;

namespace BELLERIA.BLL.UniObject
{
    /// <summary>
    /// A piece of the universal document. It knows its rows only by the columns &lt;Part&gt;_GetRows
    /// returns: they are taken from the first result the collection loads, or asked for once when a
    /// row is needed before that (a new row of a collection not yet read).
    /// </summary>
    public class UniRowCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Both constructors overwrite this default with their style argument.
        /// </summary>
        protected RowStyle style_ = RowStyle.Collection;
        protected DataTable columns_ = null;

        public UniRowCollection(string name, IDocument document, IRow parentRow, RowStyle style)
            : base(name, document, parentRow)
        {
            style_ = style;
            // Registration runs after the base constructor, so a subscriber receives a collection
            // that the base class has already set up.
            if (document is IObjectSubscriber) ((IObjectSubscriber)document).SubScribe_RowCollection(this);
        }

        public UniRowCollection(string name, IDocument document, IRow parentRow, RowStyle style, bool template)
            : base(name, document, parentRow, template)
        {
            style_ = style;
            if (document is IObjectSubscriber) ((IObjectSubscriber)document).SubScribe_RowCollection(this);
        }

        public RowStyle Style
        {
            get { return style_; }
        }

        /// <summary>
        /// Empty table with the columns of the part's rows; null when they cannot be read.
        /// </summary>
        public DataTable Columns
        {
            get
            {
                // If the query returns null, columns_ stays null and the next read queries the
                // manager again.
                if (columns_ == null && document != null && document.Manager != null)
                {
                    ExecutionResult exec;
                    DataView rows = document.Manager.RowCollectionByDocument(TypeName, document, ParentRow, ParentTreeRow, AllowChildRows, out exec);
                    // Clone copies only the table's structure, so the cached table has the columns
                    // but no rows.
                    if (rows != null) columns_ = rows.Table.Clone();
                }
                return columns_;
            }
        }

        protected override bool LoadFrom2(DataView dv, bool preserve)
        {
            // Only the first non-null view fills the cache, and later loads never replace it. The
            // cache is filled before the base load runs.
            if (columns_ == null && dv != null) columns_ = dv.Table.Clone();
            return base.LoadFrom2(dv, preserve);
        }

        public override bool Remove(IRow row)
        {
            // Virtual collections and read-only or missing documents refuse removal with false,
            // and the base class is never called.
            if (virtual_) return false;
            if (document == null || document.ReadOnly) return false;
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

        public override IRow NewRow()
        {
            // Templates never create rows. Otherwise a fresh Guid is passed to the overload, which
            // does all the checks.
            if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }

        public override IRow NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;
            // While the document loads, rows are created even in a read-only document, without events.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly) return null;

            // During loading, rows are added silently and no handler can cancel them.
            bool useEvents = document.DocumentStateMode != DocumentStateModeResult.loading;

            UniRow newRow = new UniRow(this, ParentRow, rowID);
            if (useEvents)
            {
                RowCancelArgs args = new RowCancelArgs(newRow);
                Rise_OnBeforeNewRow(this, args);
                // A cancelled row is disposed before Add, so the collection is left as it was, and
                // the reason is reported as an info event.
                if (args.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.info));
                    newRow.Dispose();
                    return null;
                }
            }
            // IsNew is set before Add. The collection's event is raised before the row's own
            // event.
            newRow.IsNew = true;
            Add(newRow);
            if (useEvents)
            {
                Rise_OnNewRow(this, new RowArgs(newRow));
                newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
            }
            return newRow;
        }

        public override IRow getTemplateRow
        {
            // Each read builds a new row with the parent tree row, and that row is not added to
            // the collection.
            get { return new UniRow(this, ParentRow, ParentTreeRow); }
        }

        public override bool AllowMultiRows
        {
            // Tree allows many rows with children, Collection allows many rows without children,
            // and any other style allows neither.
            get { return style_ == RowStyle.Collection || style_ == RowStyle.Tree; }
        }

        public override bool AllowChildRows
        {
            get { return style_ == RowStyle.Tree; }
        }
    }
}
