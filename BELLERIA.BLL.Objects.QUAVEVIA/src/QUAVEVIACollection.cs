/*
 * Holds the QUAVEVIA rows that belong to a document or parent row, and controls how rows are added
 * and removed. Every constructor defers to the base and then registers the collection with its
 * document once, if that document subscribes to row collections. NewRow() makes a fresh Guid and
 * hands off to NewRow(Guid), which refuses template, virtual, documentless and read-only cases,
 * builds the row, lets subscribers cancel it, adds it and raises the new-row events. While the
 * document is loading, the events are skipped and the read-only check is waived. Typed indexers
 * and RowsQueryable cast base rows to QUAVEVIA.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.QUAVEVIA.Resources;

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
    /// <summary>
    /// Collection of QUAVEVIA rows bound to a document or a parent row. It allows neither multiple
    /// rows nor child rows, and it refuses changes when it is virtual, a template, or attached to a
    /// read-only document.
    /// </summary>
    public class QUAVEVIACollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Guards registerRowCollection so the document is subscribed to at most once per instance,
        /// however often registration is reached.
        /// </summary>
        private bool registered = false;
        /// <summary>
        /// Each of the eight constructors runs its base constructor first, so registration sees the
        /// document field as the base constructor left it.
        /// </summary>
        public QUAVEVIACollection(string name, Document document, IRow parentRow) : base(name, document, parentRow)
        {
            initRowCollection();
        }
        public QUAVEVIACollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        public QUAVEVIACollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
        {
            initRowCollection();
        }
        public QUAVEVIACollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        public QUAVEVIACollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
        {
            initRowCollection();
        }
        public QUAVEVIACollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        public QUAVEVIACollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
        {
            initRowCollection();
        }
        public QUAVEVIACollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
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
            
            // The is test is false both for a null document and for one that does not implement
            // IObjectSubscriber. In either case nothing subscribes, yet the flag below is still
            // set, so registration is never retried.
            if (document is IObjectSubscriber)
            {
                (document as IObjectSubscriber).SubScribe_RowCollection(this);
            }
            
            registered = true;
        }

        /// <summary>
        /// Fixed at 1 for this collection type.
        /// </summary>
        public override int Version { get { return 1; } }
        /// <summary>
        /// The caption is whatever SystemUtils.StringFromBase64String returns for this fixed
        /// literal. Nothing here caches it, so the call runs on every read.
        /// </summary>
        protected override string getTypeNameCaption() { return BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JzQtdC00LjRhtC40L3RgdC60LDRjyDQvtGA0LPQsNC90LjQt9Cw0YbQuNGP"); }
        /// <summary>
        /// Returns false rather than throwing for a virtual collection, a missing document or a
        /// read-only document, and only then lets the base decide. Unlike NewRow, there is no
        /// exception for loading, so a read-only document refuses removals even while it loads.
        /// </summary>
        public override bool Remove(IRow row) 
        {
            if (virtual_) return false;
            else if ((document == null) || document.ReadOnly) return false;
            else
            {
                return base.Remove(row);
            }
        }
        /// <summary>
        /// The untyped interface methods route to the typed NewRow overloads, so callers going
        /// through IRowCollection get the same checks and events.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }
        public new QUAVEVIA NewRow()
        {
            // A template collection returns null before any Guid is made. NewRow(Guid) repeats the
            // same check for callers who supply their own id.
            if (isTemplate_) return null;
            
            return NewRow(Guid.NewGuid());
        }
        public new QUAVEVIA NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            else if (virtual_) return null;
            else if (document == null) return null;
            else if ((document.DocumentStateMode != DocumentStateModeResult.loading) && base.Document.ReadOnly) { return null; }

            // While loading the before-new-row and new-row events are skipped, so subscribers
            // cannot cancel the row or fill in defaults.
            bool useDefaultValues = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading) useDefaultValues = false;
                
            QUAVEVIA row = new QUAVEVIA(this, base.ParentRow, rowID);
            
            if (useDefaultValues)
            {
                // The row already exists when the cancel event fires, so subscribers can inspect
                // it, but it is not yet in the collection.
                RowCancelArgs cancelArgs = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, cancelArgs);
                if (cancelArgs.Cancel) // Если действие отменено, очищаем ресурсы, выводим информацию
                {
                    Rise_OnInformation(this, new InfoEventArg(cancelArgs.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }

            // IsNew is set before Add, so the row is already flagged when it enters the
            // collection.
            row.IsNew = true;
            
            Add(row);
            
            if (useDefaultValues)
            {
                // The collection's event fires before the row's own. Both fire only after Add, so
                // handlers find the row already in the collection.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            
            return row;
        }
        /// <summary>
        /// Each read builds a new row with the parent tree row and never adds it to the collection.
        /// </summary>
        public override IRow getTemplateRow { get { QUAVEVIA row = new QUAVEVIA(this, base.ParentRow, base.ParentTreeRow); return row; } }
        /// <summary>
        /// Typed indexers return null for template collections. Otherwise they cast the base row,
        /// which is always an QUAVEVIA because NewRow only creates that type.
        /// </summary>
        public new QUAVEVIA this[Guid id] { get { if (isTemplate_) return null; else return (QUAVEVIA)base[id]; } }
        public new QUAVEVIA this[Guid id, bool unfiltered] { get { if (isTemplate_) return null; else return (QUAVEVIA)base[id, unfiltered]; } }
        public new QUAVEVIA this[int index] { get { if (isTemplate_) return null; else return (QUAVEVIA)base[index]; } }
        public new QUAVEVIA this[int index, bool unfiltered] { get { if (isTemplate_) return null; else return (QUAVEVIA)base[index, unfiltered]; } }
        public new QUAVEVIA this[string key] { get { if (isTemplate_) return null; else return (QUAVEVIA)base[key]; } }
        /// <summary>
        /// Both flags are fixed to false for this collection.
        /// </summary>
        public override bool AllowMultiRows { get { return false; } }
        public override bool AllowChildRows { get { return false; } }

        /// <summary>
        /// Reports success without releasing anything.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            return true;
        }
        /// <summary>
        /// Rows in Collection as a IQueryable for linQ
        /// </summary>
        public IQueryable<QUAVEVIA> RowsQueryable { get { return base.Rows.Cast<QUAVEVIA>().AsQueryable(); } }
    }
}
