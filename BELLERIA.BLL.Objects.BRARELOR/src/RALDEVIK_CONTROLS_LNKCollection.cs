/*
 * Holds the RALDEVIK_CONTROLS_LNK rows that belong to one parent row of a document, and adds typed
 * indexers and a typed way to create rows on top of the base RowCollection. When it is
 * constructed, the collection subscribes itself to the document if the document implements
 * IObjectSubscriber. A new row gets a fresh Guid unless the caller supplies one. Outside loading,
 * the row must first pass a cancellable before-new-row event; it is then marked new and added, and
 * after that the collection and the row each raise a new-row event. Template and virtual
 * collections refuse to create rows, and template collections return null from every typed
 * indexer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using BELLERIA.Constants;
using BELLERIA.BLL.Fields;


namespace BELLERIA.BLL.Objects.BRARELOR
{
    /// <summary>
    /// Typed row collection for RALDEVIK_CONTROLS_LNK rows; every constructor funnels into
    /// initRowCollection so subscription happens once whichever base overload is used.
    /// </summary>
    public class RALDEVIK_CONTROLS_LNKCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Makes registerRowCollection run only once, so repeated calls never subscribe the same
        /// collection twice.
        /// </summary>
        private bool registered = false;

        public RALDEVIK_CONTROLS_LNKCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow) : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public RALDEVIK_CONTROLS_LNKCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public RALDEVIK_CONTROLS_LNKCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public RALDEVIK_CONTROLS_LNKCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public RALDEVIK_CONTROLS_LNKCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public RALDEVIK_CONTROLS_LNKCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public RALDEVIK_CONTROLS_LNKCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public RALDEVIK_CONTROLS_LNKCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Called at the end of every constructor; it only delegates to registerRowCollection.
        /// </summary>
        private void initRowCollection()
        {
            registerRowCollection();
        }

        private void registerRowCollection()
        {
            if (registered)
                return;

            // If document is null or does not implement IObjectSubscriber, nothing is subscribed,
            // but registered is still set to true, so no later call tries again.
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }

            registered = true;
        }

        /// <summary>
        /// The version is fixed at 1 for this collection type.
        /// </summary>
        public override int Version
        {
            get
            {
                return 1;
            }
        }

        protected override string getTypeNameCaption()
        {
            return SystemUtils.StringFromBase64String("0KHQstGP0LfQsNC90L3Ri9C1INC+0YLRh9GR0YLRiw==");
        }

        /// <summary>
        /// Returns false without reaching base.Remove when the collection is virtual, has no
        /// document, or its document is read-only; otherwise it returns the base result.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_)
                return false;

            if ((document == null) || (document.ReadOnly))
                return false;

            return base.Remove(row);
        }

        #region New row

        /// <summary>
        /// Both explicit interface members forward to the typed overloads, so callers using
        /// IRowCollection go through the same guards.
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
        /// Template collections return null here. Otherwise a new Guid is generated and passed to
        /// NewRow(Guid), which repeats the template check and applies the remaining guards.
        /// </summary>
        public RALDEVIK_CONTROLS_LNK NewRow()
        {
            if (isTemplate_)
                return null;

            return NewRow(Guid.NewGuid());
        }
        /// <summary>
        /// The guards run in this order: template, virtual, missing document, then read-only
        /// outside loading. Each returns null before any row object is built.
        /// </summary>
        public RALDEVIK_CONTROLS_LNK NewRow(Guid rowID)
        {
            if (isTemplate_)
                return null;

            if (virtual_)
                return null;

            if (document == null)
                return null;

            // While the document loads, rows may be created even if it is read-only; outside
            // loading a read-only document yields null.
            if ((document.DocumentStateMode != DocumentStateModeResult.loading) && (Document.ReadOnly))
            {
                return null;
            }
            
            bool internalUse = true;
            // While loading, creation is treated as external: the before-new-row check and
            // new-row events are skipped.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                internalUse = false;
            }

            // The row is built before the cancel check so before-new-row handlers can inspect it;
            // a cancelled row is disposed and never added.
            RALDEVIK_CONTROLS_LNK newRow = new RALDEVIK_CONTROLS_LNK(this, ParentRow, rowID);

            if (internalUse)
            {
                RowCancelArgs args = new RowCancelArgs(newRow);
                Rise_OnBeforeNewRow(this, args);

                if (args.Cancel)
                {
                    // The cancel reason only reaches listeners as an error information event; the
                    // caller receives nothing but null.
                    Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.error));

                    newRow.Dispose();
                    newRow = null;

                    return null;
                }
            }

            // IsNew is set even while loading. The new-row events are raised only after Add.
            newRow.IsNew = true;
            Add(newRow);

            if (internalUse)
            {
                // The collection-level event is raised first, then the row's own event, and both
                // carry the same row.
                Rise_OnNewRow(this, new RowArgs(newRow));
                newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
            }
            return newRow;
        }
        #endregion


        /// <summary>
        /// Each read builds a new row from ParentTreeRow without a Guid and does not add it to the
        /// collection; isTemplate_ is not checked here.
        /// </summary>
        public override IRow getTemplateRow
        {
            get 
            {
                RALDEVIK_CONTROLS_LNK newRow = new RALDEVIK_CONTROLS_LNK(this, ParentRow, ParentTreeRow);
              
                return newRow;
            }
        }


        #region GetRow
        /// <summary>
        /// Every typed indexer returns null for template collections; otherwise it casts the base
        /// result directly, so a null result stays null.
        /// </summary>
        public RALDEVIK_CONTROLS_LNK this[Guid id]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return ((RALDEVIK_CONTROLS_LNK)(base[id]));
            }
        }

        public RALDEVIK_CONTROLS_LNK this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return ((RALDEVIK_CONTROLS_LNK)(base[id, unfiltered]));
            }
        }

        public RALDEVIK_CONTROLS_LNK this[int index]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return ((RALDEVIK_CONTROLS_LNK)(base[index]));
            }
        }

        public RALDEVIK_CONTROLS_LNK this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return ((RALDEVIK_CONTROLS_LNK)(base[index, unfiltered]));
            }
        }

        public RALDEVIK_CONTROLS_LNK this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;

                return ((RALDEVIK_CONTROLS_LNK)(base[key]));
            }
        }

        #endregion

        /// <summary>
        /// Any number of rows is allowed, but rows in this collection cannot have child rows.
        /// </summary>
        public override bool AllowMultiRows { get { return true; } }
        public override bool AllowChildRows { get { return false; } }



        /// <summary>
        /// Reports success without releasing anything for the row.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            return true;
        }


        /// <summary>
        /// Wraps the in-memory Rows with Cast and AsQueryable, so queries run as LINQ to Objects,
        /// and a row of another type throws InvalidCastException when the query is enumerated.
        /// </summary>
        public IQueryable<RALDEVIK_CONTROLS_LNK> RowsQueryable
        {
           get { return Rows.Cast<RALDEVIK_CONTROLS_LNK>().AsQueryable(); }
        }
    }

}
