/*
 * Holds the RALDEVIK_MLOG rows of a document or parent row and creates, removes and looks them up.
 * Every constructor calls initRowCollection, which registers the collection with its document at
 * most once. NewRow refuses work on templates, virtual collections, missing documents and
 * read-only documents outside loading, builds the row with an ID, raises a cancellable
 * before-event outside loading, adds the row and then raises the new-row events. The indexers
 * return the base lookups cast to RALDEVIK_MLOG.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;


using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.RALDEVIK;
using fd_raldevik = BELLERIA.BLL.Objects.RALDEVIK;
	
using BELLERIA.BLL.Fields;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
    /// <summary>
    /// The typed collection for RALDEVIK_MLOG rows; AllowMultiRows is true and AllowChildRows is
    /// false.
    /// </summary>
    public class RALDEVIK_MLOGCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
    {
        /// <summary>
        /// Guards registerRowCollection so the document subscription happens only once per
        /// instance.
        /// </summary>
        private bool registered = false;

        #region Factory

        /// <summary>
        /// The constructors differ only in their base arguments (owning document or owning row,
        /// optional tree parent, optional template flag), and each one calls initRowCollection.
        /// </summary>
        public RALDEVIK_MLOGCollection(string name, BELLERIA.BLL.Objects.RALDEVIK.Document document, BELLERIA.BLL.Document.IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public RALDEVIK_MLOGCollection(string name, BELLERIA.BLL.Objects.RALDEVIK.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public RALDEVIK_MLOGCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public RALDEVIK_MLOGCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public RALDEVIK_MLOGCollection(string name, BELLERIA.BLL.Objects.RALDEVIK.Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public RALDEVIK_MLOGCollection(string name, BELLERIA.BLL.Objects.RALDEVIK.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public RALDEVIK_MLOGCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public RALDEVIK_MLOGCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        #endregion

        #region Virtual Methods

        private void initRowCollection()
        {
            registerRowCollection();
        }

        /// <summary>
        /// Subscribes only when the document implements IObjectSubscriber, but marks the collection
        /// registered either way, so later calls return at once.
        /// </summary>
        private void registerRowCollection()
        {
            if (registered) return;

            if (document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
            }

            registered = true;
        }

        /// <summary>
        /// Reports version 1 for this collection type.
        /// </summary>
        public override int Version
        {
            get { return 1; }
        }

        /// <summary>
        /// Uses the same Base64 literal as the caption set in RALDEVIK_MLOG.initRow.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGA0LDQsdC+0YLQutCw");
        }

        #endregion

        #region Virtual Methods


        /// <summary>
        /// Returns false without removing for virtual collections, for a missing document and for a
        /// read-only document; unlike NewRow, loading gives no exception here.
        /// </summary>
        public override bool Remove(BELLERIA.BLL.Document.IRow row)
        {
            if (this.virtual_) return false;
            if (this.document == null || document.ReadOnly) return false;

            #region Pre code 
            //==>> InnerCode_BeforeRemove_Rows

            //<<== InnerCode_BeforeRemove_Rows
            #endregion

            return base.Remove(row);

        }



        #endregion

        #region Row Methods


        /// <summary>
        /// The explicit IRowCollection methods forward to the typed NewRow overloads.
        /// </summary>
        BELLERIA.BLL.Document.IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        BELLERIA.BLL.Document.IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }


        /// <summary>
        /// Gives each new row a fresh Guid; templates get null.
        /// </summary>
        [FDPublicMethod()]
        public RALDEVIK_MLOG NewRow()
        {
            if (isTemplate_) return null;

            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// Each refusal returns null rather than throwing, so callers must check the result.
        /// </summary>
        public RALDEVIK_MLOG NewRow(Guid rowID)
        {
            if (isTemplate_) return null;

            if (this.virtual_) return null;

            if (this.document == null) return null;
            // A read-only document still accepts rows while it is loading, so loading stored
            // entries works; outside loading, read-only blocks new rows.
            if (this.document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
            {

                return null;

            }

            // While loading, the row is treated as loaded rather than user-created: no before/after
            // events are raised and the add cannot be cancelled.
            var newrow = true;
            if (this.document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                newrow = false;
            }

            // The row is built with its ID and IsNew already set, so the before-event handlers can
            // inspect it before it is in the collection.
            var newObject = new RALDEVIK_MLOG(this, base.ParentRow, rowID);

            if (newrow)
            {

                // A handler that sets Cancel stops the add: Reason goes out as an error
                // information event, the row is disposed and null is returned before Add.
                var ei = new RowCancelArgs(newObject);


                base.Rise_OnBeforeNewRow(this, ei);


                if (ei.Cancel)
                {
                    base.Rise_OnInformation(this, new InfoEventArg(ei.Reason, InfoEventArg.InfoEventType.error));
                    newObject.Dispose();
                    newObject = null;
                    return null;
                }


            }

            // IsNew is set and the row added even while loading, so loaded rows also carry IsNew =
            // true at this point.
            newObject.IsNew = true;
            // The row enters the collection before the new-row events, so handlers find it there.
            Add(newObject);

            if (newrow)
            {
                // The collection's event is raised first and then the row's own.
                base.Rise_OnNewRow(this, new RowArgs(newObject));





                newObject.Rise_OnNewRow(newObject, new RowArgs(newObject));

            }




            return newObject;
        }


        /// <summary>
        /// Each read builds a fresh row through the tree-parent constructor and does not add it to
        /// the collection.
        /// </summary>
        public override BELLERIA.BLL.Document.IRow getTemplateRow
        {
            get
            {
                var result = new RALDEVIK_MLOG(this, base.ParentRow, base.ParentTreeRow);
                return result;
            }
        }


        public new RALDEVIK_MLOG this[Guid id]
        {
            get
            {
                if (isTemplate_) return null;

                // The casts assume every stored row is a RALDEVIK_MLOG; a row of another type
                // would throw InvalidCastException here.
                return (RALDEVIK_MLOG)base[id];
            }
        }

        /// <summary>
        /// The unfiltered flag is passed straight to the base lookup.
        /// </summary>
        public new RALDEVIK_MLOG this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;

                return (RALDEVIK_MLOG)base[id, unfiltered];
            }
        }

        public new RALDEVIK_MLOG this[int index]
        {
            get
            {
                if (isTemplate_) return null;

                return (RALDEVIK_MLOG)base[index];
            }
        }

        public new RALDEVIK_MLOG this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;

                return (RALDEVIK_MLOG)base[index, unfiltered];
            }
        }


        /// <summary>
        /// Key lookups, like the Guid and index lookups, return null on a template collection.
        /// </summary>
        public new RALDEVIK_MLOG this[string key]
        {
            get
            {
                if (isTemplate_) return null;
                return (RALDEVIK_MLOG)base[key];
            }
        }



        #endregion

        #region Row Collection Properties

        public override bool AllowMultiRows
        {
            get { return true; }
        }

        public override bool AllowChildRows
        {
            get { return false; }
        }

        #endregion

        #region Row Collection Events

        /// <summary>
        /// Reports success without freeing anything for these rows.
        /// </summary>
        protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
        {
            return true;
        }



        #endregion


        #region rows query
        /// <summary>
        /// Запрос для доступа к строкам коллекции
        /// </summary>
        public IQueryable<RALDEVIK_MLOG> RowsQueryable => this.Rows.Cast<RALDEVIK_MLOG>()?.AsQueryable();
        #endregion


    }
}
