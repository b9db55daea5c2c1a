/*
 * Holds the activity rows of a parent row as FDRolesActivity instances, adding typed indexers and
 * row creation on top of the base RowCollection. Every constructor forwards its arguments to the
 * base and then subscribes the collection to its document once, if that document implements
 * IObjectSubscriber. NewRow rejects template, virtual, document-less and read-only cases, fires a
 * cancellable before-event, adds the row and then raises the collection's and the row's new-row
 * events. While the document is loading, the read-only check and all events are skipped.
 */
using BELLERIA.BLL.Document;
using System.Linq;

namespace BELLERIA.BLL.Objects.FDRoles
{
    public class FDRolesActivityCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Set after the first registration attempt so that a repeated call does not subscribe the
        /// collection to the document a second time.
        /// </summary>
        bool registered = false;
        public FDRolesActivityCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public FDRolesActivityCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FDRolesActivityCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public FDRolesActivityCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FDRolesActivityCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public FDRolesActivityCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public FDRolesActivityCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public FDRolesActivityCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }


        private void initRowCollection()
        {
            // registration
            registerRowCollection();
        }

        private void registerRowCollection()
        {
            if (registered) return;
            // A null document or one that is not an IObjectSubscriber is skipped, but the flag is
            // still set, so registration is not tried again.
            if (document is IObjectSubscriber)
            {
                (document as IObjectSubscriber).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        public override int Version
        {
            get { return 1; }
        }
       
        /// <summary>
        /// Decodes the Base64 constant on every call and returns it as the type caption.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvdC90YvQtSDQtNC10LnRgdGC0LLQuNGP");
        }

        /// <summary>
        /// Virtual collections, a missing document and a read-only document all give false; only
        /// otherwise does the base removal run.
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

        /// <summary>
        /// Template collections return null before any Guid is generated.
        /// </summary>
        public new FDRolesActivity NewRow()
        {
            if (isTemplate_)
                return null;
            return NewRow(System.Guid.NewGuid());
        }
		
        IRow IRowCollection.NewRow(System.Guid rowID)
        {
            return this.NewRow(rowID);
        }

        public new FDRolesActivity NewRow(System.Guid rowID)
        {

            if (isTemplate_)
                return null;

            if (virtual_)
                return null;
            if (document == null)
                return null;
            // In the loading state the read-only flag is ignored, so rows can be created even in a
            // read-only document; in any other state a read-only document yields null.
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
                if (Document.ReadOnly)
                {
                    return null;
                }
            }
            bool fireEvents = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                fireEvents = false;
            }
            // The row is built before the before-event so that handlers get the real instance in
            // RowCancelArgs; it is given ParentRow, not ParentTreeRow.
            FDRolesActivity row = new FDRolesActivity(this, ParentRow, rowID);
            if (fireEvents)
            {
                BELLERIA.BLL.Document.Events.RowCancelArgs ee = new BELLERIA.BLL.Document.Events.RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, ee);
                // A cancelled creation reports ee.Reason as a warning through the information
                // event, disposes the row, which was never added, and returns null.
                if (ee.Cancel)
                {
                    Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(ee.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }

            // IsNew is set before Add, and it is set even while loading, when no events follow.
            row.IsNew = true;
            Add(row);

            // The collection's event fires first, then the row's own OnNewRow.
            if (fireEvents)
            {
                Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(row));
                row.Rise_OnNewRow(row, new BELLERIA.BLL.Document.Events.RowArgs(row));
            }
            
            return row;
        }

        public override IRow getTemplateRow
        {
            get
            {
                // Each read builds a new row bound to ParentTreeRow; this getter does not add it
                // to the collection.
                FDRolesActivity row = new FDRolesActivity(this, ParentRow, ParentTreeRow);
                return row;
            }
        }
        /// <summary>
        /// Every typed indexer returns null on a template collection; otherwise it casts the base
        /// result, so a non-null row of another type would throw InvalidCastException.
        /// </summary>
        public new FDRolesActivity this[System.Guid id]
        {
            get { return isTemplate_ ? null : (FDRolesActivity)base[id]; }
        }

        public new FDRolesActivity this[System.Guid id, bool unfiltered]
        {
            get { return isTemplate_ ? null : (FDRolesActivity)base[id, unfiltered]; }
        }

        public new FDRolesActivity this[int index]
        {
            get { return isTemplate_ ? null : (FDRolesActivity)base[index]; }
        }

        public new FDRolesActivity this[int index, bool unfiltered]
        {
            get { return isTemplate_ ? null : (FDRolesActivity)base[index, unfiltered]; }
        }

        public new FDRolesActivity this[string key]
        {
            get { return isTemplate_ ? null : (FDRolesActivity)base[key]; }
        }

        public override bool AllowMultiRows { get { return false; } }
        public override bool AllowChildRows { get { return false; } }

        /// <summary>
        /// Reports success without releasing anything for the row.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            return true;
        }

        /// <summary>
        /// The cast is lazy: a row that is not an FDRolesActivity throws InvalidCastException only
        /// when the query is enumerated.
        /// </summary>
        public System.Linq.IQueryable<FDRolesActivity> RowsQueryable
        {
            get { return Rows.Cast<FDRolesActivity>()?.AsQueryable(); }
        }
    }
}
