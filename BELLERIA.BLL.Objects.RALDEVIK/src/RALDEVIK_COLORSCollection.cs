/*
 * Holds the RALDEVIK_COLORS rows of a document and guards how they are created and removed. Every
 * constructor hands its arguments to RowCollection and then subscribes the instance to the
 * document through initRowCollection. NewRow returns null instead of a row on template, virtual or
 * document-less collections, and on read-only ones outside loading. Otherwise it builds the row,
 * lets subscribers veto it through a before-event, adds it, and raises new-row events on both the
 * collection and the row. Remove applies the virtual and read-only guards before delegating, and
 * the typed indexers and RowsQueryable return base rows cast to RALDEVIK_COLORS.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
#pragma warning disable CA1707 // Удалите символы подчеркивания из имен элементов
    /// <summary>
    /// Row collection of RALDEVIK_COLORS entries. Every constructor ends in initRowCollection, so
    /// each instance subscribes itself to its document whatever overload built it.
    /// </summary>
    public class RALDEVIK_COLORSCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Set once registerRowCollection has run, so a second call on the same instance does not
        /// subscribe it again.
        /// </summary>
        private bool registered = false;

        public RALDEVIK_COLORSCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
		}

        public RALDEVIK_COLORSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
		}

		public RALDEVIK_COLORSCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
        {
            initRowCollection();
		}

        public RALDEVIK_COLORSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
		}

        public RALDEVIK_COLORSCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
		}

        public RALDEVIK_COLORSCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
		}

		public RALDEVIK_COLORSCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
        {
            initRowCollection();
		}

        public RALDEVIK_COLORSCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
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
            if (registered) return;
            // Subscription is attempted only when the document implements IObjectSubscriber; a
            // null document fails the is check too. registered is set afterwards either way, so a
            // document that cannot subscribe is not asked again.
            if (document is IObjectSubscriber) ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            registered = true;
        }

        public override int Version { get { return 1; } }
        protected override string getTypeNameCaption()
        {
            // The caption is kept as a Base64 string and decoded by SystemUtils on every call.
            return SystemUtils.StringFromBase64String(@"0J/QvtC00YHQstC10YLQutCw");
        }

        public override bool Remove(IRow row)
        {
            // Returns false without touching the collection when it is virtual, has no document or
            // the document is read-only; unlike NewRow there is no exemption while the document is
            // loading.
            if (virtual_) return false;
            if (document == null || document.ReadOnly) return false;
            if (row.IsNew) { }
            return base.Remove(row);
        }
        /// <summary>
        /// Both explicit IRowCollection.NewRow overloads forward to the typed methods, so callers
        /// going through the interface hit the same guards and events.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }
#pragma warning disable CA1822 // Пометить члены как static
        public RALDEVIK_COLORS NewRow()
#pragma warning restore CA1822 // Пометить члены как static
        {
            // On a template this returns null before any Guid is generated; otherwise it picks a
            // fresh Guid and the overload below does the rest.
            if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }
        public RALDEVIK_COLORS NewRow(Guid rowID)
        {
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;
            // The read-only check is skipped while the document is loading, so rows can be
            // loaded into a document that will be read-only afterwards.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly) return null;
            // While loading, neither the cancellable before-event nor the new-row events are
            // raised, so subscribers only see rows created outside loading.
            bool raise_on_new_enable = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
                raise_on_new_enable = false;
            // The row is built before the veto so subscribers receive the candidate in
            // RowCancelArgs; it is not yet in the collection at that point.
            RALDEVIK_COLORS row = new RALDEVIK_COLORS(this, this.ParentRow, rowID );
            if (raise_on_new_enable)
            {
                BELLERIA.BLL.Document.Events.RowCancelArgs e = new BELLERIA.BLL.Document.Events.RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, e);
                // A cancelled row is reported through an info event carrying the subscriber's
                // reason, then disposed and never added, and the caller gets null.
                if (e.Cancel)
                {
                    Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(e.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.info));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }
            // IsNew is marked before Add, so the row is already flagged new when it joins the
            // collection.
            row.IsNew = true;
            Add(row);
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
            }
            if (raise_on_new_enable)
            {
                // The collection's event fires first, then the row's own, and both come after the
                // row is in the collection.
                Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(row));
                row.Rise_OnNewRow(row, new BELLERIA.BLL.Document.Events.RowArgs(row));
            }
            return row;
        }
        /// <summary>
        /// Builds a fresh row on each read from this collection's parent and parent tree rows;
        /// nothing here adds it to the collection.
        /// </summary>
        public override IRow getTemplateRow { get { return new RALDEVIK_COLORS(this, this.ParentRow, this.ParentTreeRow); } }
        /// <summary>
        /// All typed indexers return null on a template collection. Otherwise they cast the base
        /// lookup result to RALDEVIK_COLORS.
        /// </summary>
        public new RALDEVIK_COLORS this[Guid id] { get { if (isTemplate_) return null; return (RALDEVIK_COLORS)base[id]; } }
        public new RALDEVIK_COLORS this[Guid id, bool unfiltered] { get { if (isTemplate_) return null; return (RALDEVIK_COLORS)base[id, unfiltered]; } }
        public new RALDEVIK_COLORS this[int index] { get { if (isTemplate_) return null; return (RALDEVIK_COLORS)base[index]; } }
        public new RALDEVIK_COLORS this[int index, bool unfiltered] { get { if (isTemplate_) return null; return (RALDEVIK_COLORS)base[index, unfiltered]; } }
        public new RALDEVIK_COLORS this[string key] { get { if (isTemplate_) return null; return (RALDEVIK_COLORS)base[key]; } }
        /// <summary>
        /// Many rows may be held, but rows of this collection may not have child rows.
        /// </summary>
        public override bool AllowMultiRows{ get { return true; } }
        public override bool AllowChildRows{ get { return false; } }
#pragma warning disable CA1822 // Пометить члены как static
        /// <summary>
        /// Always reports success; no per-row resources are released here.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
#pragma warning restore CA1822 // Пометить члены как static
        {
            if (row.IsNew) { }
            return true;
        }

        public System.Linq.IQueryable<RALDEVIK_COLORS> RowsQueryable
        {
            get
            {
                // Cast throws if any row in Rows is not a RALDEVIK_COLORS.
                return this.Rows.Cast<RALDEVIK_COLORS>().AsQueryable();
            }
        }
    }
}
