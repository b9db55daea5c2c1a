/*
 * Keeps the FDPartJournal rows of one document, creating, removing and looking them up through the
 * shared RowCollection base. Each constructor passes its arguments to the matching base
 * constructor and then subscribes the collection to the document once, if the document accepts
 * subscriptions. NewRow checks the collection, template and document state before it builds a row.
 * While the document is loading, rows are added without the before-new and new-row events;
 * otherwise a handler of the before event can cancel the insert. The typed indexers and
 * RowsQueryable cast the base rows to FDPartJournal.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.FDPartJournal;

using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.FDPartJournal
{
    public class FDPartJournalCollection : RowCollection, IRowCollection
    {

		/// <summary>
		/// Set after the first subscription so that a later call to registerRowCollection does not
		/// subscribe this collection to the document a second time.
		/// </summary>
		private bool registered = false;
        public FDPartJournalCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }
        public FDPartJournalCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }
        public FDPartJournalCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }
        public FDPartJournalCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FDPartJournalCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }
        public FDPartJournalCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        public FDPartJournalCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }
        public FDPartJournalCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

		private void initRowCollection()
		{
            
			registerRowCollection();
		}

		/// <summary>
		/// Subscription is optional: a document that does not implement IObjectSubscriber is
		/// skipped, but the flag is still set, so no later call tries again.
		/// </summary>
		private void registerRowCollection()
		{
			if (registered)
				return;

            if (document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
				((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
			registered = true;
		}


        /// <summary>
        /// Fixed schema version of this row type, reported as 1 to the base class.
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
            // The caption is stored as a Base64 literal and decoded by SystemUtils on every call.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
        }

        /// <summary>
        /// Removal is refused with false for a virtual collection and for a missing or read-only
        /// document; in every other case the base class decides.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_)
                return false;
            if (document == null || document.ReadOnly) return false;
            
            if (row.IsNew)
            {
            }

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
        /// Template collections yield null here; otherwise a fresh Guid is made and the Guid
        /// overload does the rest, including its own checks.
        /// </summary>
        public FDPartJournal NewRow()
        {
            if (isTemplate_)
                return null;

            return NewRow(Guid.NewGuid());
        }

        public FDPartJournal NewRow(Guid rowID)
        {
            if (isTemplate_)
                return null;

            if (virtual_) 
                return null;

            if (document == null)
                return null;
			
			// A read-only document still accepts rows while it is loading, so stored rows can be
			// filled in; outside loading, read-only means no new row.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && this.Document.ReadOnly)
			{
				return null;
			}
			
            FDPartJournal row;

            bool canRiseNewRow = true;
            // Loading rows are added silently: neither the before-new nor the new-row events are
            // raised for them.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                canRiseNewRow = false;
            }

            // The row is built before the before-new event so handlers can inspect it; it is not
            // yet in the collection at that point.
            row = new FDPartJournal(this, base.ParentRow, rowID);
                
            if (canRiseNewRow)
            {
                RowCancelArgs e = new RowCancelArgs(row);
                base.Rise_OnBeforeNewRow(this, e);
                // On cancel the handler's Reason is passed on as an error information event, and
                // the row is disposed and never added.
                if (e.Cancel)
                {
					base.Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }
            // IsNew is set before Add, so the row is already marked new when it joins the
            // collection.
            row.IsNew = true;
            Add(row);
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
            }

            // The collection's event fires first, then the row's own event, both after the row is
            // in the collection.
            if (canRiseNewRow)
            {
                base.Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }


        /// <summary>
        /// Each read builds a new FDPartJournal with the parent row and parent tree row; the row is
        /// not added to the collection.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                FDPartJournal row;
                row = new FDPartJournal(this, base.ParentRow, base.ParentTreeRow);
                return row;
            }
        }

        /// <summary>
        /// The typed indexers return null on a template collection; otherwise they cast the base
        /// result, so a stored row of another type would throw InvalidCastException, while a null
        /// result stays null.
        /// </summary>
        public new FDPartJournal this[Guid id]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FDPartJournal)((RowCollection)this)[id];
            }
        }
        public new FDPartJournal this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FDPartJournal)((RowCollection)this)[id, unfiltered];
            }
        }
        public new FDPartJournal this[int index]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FDPartJournal)((RowCollection)this)[index];
            }
        }
        public new FDPartJournal this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FDPartJournal)((RowCollection)this)[index, unfiltered];
            }
        }

        public new FDPartJournal this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FDPartJournal)((RowCollection)this)[key];
            }
        }

        /// <summary>
        /// Both flags are reported to the base class as false for this row type.
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                return false;
            }
        }
        public override bool AllowChildRows
        {
            get
            {
                return false;
            }
        }

            /// <summary>
            /// No extra resources are freed here; the method reports success for every row.
            /// </summary>
            protected override bool FreeRowResources(IRow row)
            {
                if (row.IsNew)
                {
                }
                return true;
            }        


        public System.Linq.IQueryable<FDPartJournal> RowsQueryable
        {
            get {
                // Cast is deferred, so a row that is not an FDPartJournal only throws when the
                // query is enumerated; AsQueryable then runs the query over the in-memory rows.
                var tmp = this.Rows.Cast<FDPartJournal>();
				return tmp == null ? null : tmp.AsQueryable();
            }
        }



    }
}
