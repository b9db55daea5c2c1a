/*
 * Keeps a flat list of FIELD rows and ties each new row's Sequence to a document numerator. Every
 * constructor hands its arguments to the base and then registers the collection once with its
 * document, if that document is an IObjectSubscriber. NewRow refuses to work on template or
 * virtual collections, when there is no document, or when the document is read-only outside
 * loading. While the document is loading, NewRow raises no events and draws no number. Remove and
 * FreeRowResources hand a new row's Sequence back to the same numerator, so a number drawn for a
 * row that is dropped can be released. The typed indexers cast base results to FIELD and return
 * null on template collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    public class FIELDCollection: RowCollection, IRowCollection
    {
        /// <summary>
        /// This guard makes SubScribe_RowCollection run at most once per instance, even if
        /// initRowCollection is called again.
        /// </summary>
        private bool registered = false;

        public FIELDCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public FIELDCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FIELDCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public FIELDCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public FIELDCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public FIELDCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public FIELDCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public FIELDCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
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
            // A document that is not an IObjectSubscriber is never subscribed; the flag is still
            // set, so no later attempt is made.
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }
        
        public override int Version => 1;
        
        protected override string getTypeNameCaption()
        {
            // The caption is kept as a Base64 string and decoded through SystemUtils on each call.
            return SystemUtils.StringFromBase64String("0J/QvtC70LU=");
        }
        
        public override bool Remove(IRow row)
        {
            // Returns false without touching the numerator or the list when the collection is
            // virtual, has no document, or the document is read-only.
            if ((base.virtual_) || (document == null) || (document.ReadOnly))
                return false;
            // Only rows flagged IsNew give their number back; if the Sequence text does not parse
            // as a long, for example when it is empty, nothing is released, but the row is still
            // removed.
            if (row.IsNew)
            {
                long _SEQ = 0;
                if (long.TryParse(((FIELD)row).FIELD_Sequence.FieldValue.ToString(), out _SEQ))
                {
                    // This uses the same numerator GUID that NewRow draws from, so the released
                    // value is the one that was assigned there.
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("df4c68ab-7396-442c-af23-6bb1b7665b06"), _SEQ);
                }
            }
            return base.Remove(row);
        }

        /// <summary>
        /// The explicit interface members forward to the typed methods, so IRowCollection callers
        /// go through the same checks and receive FIELD rows.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        public FIELD NewRow()
        {
            if (isTemplate_)
                return null;
            return NewRow(Guid.NewGuid());
        }

        public FIELD NewRow(Guid rowID)
        {
            if (isTemplate_)
                return null;
            if (virtual_)
                return null;
            if (document == null)
                return null;
            // Read-only blocks new rows only outside loading; during loading, rows are created
            // even in a read-only document.
            if ((document.DocumentStateMode != DocumentStateModeResult.loading) && (Document.ReadOnly))
            {
                return null;
            }
            // With events off, no subscriber can cancel a row created during loading, and no
            // OnNewRow notifications are sent.
            bool raiseEvents = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                raiseEvents = false;
            }
            FIELD row = new FIELD(this, ParentRow, rowID);
            if (raiseEvents)
            {
                RowCancelArgs _args = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, _args);
                // On cancel, the subscriber's Reason is reported as error information and the row
                // is disposed; it is never added to the list and no number is drawn.
                if (_args.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(_args.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }
            // IsNew is set before the row is added and numbered; Remove and FreeRowResources check
            // this flag to decide whether to release the number.
            row.IsNew = true;
            base.Add(row);
            if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
            {
                // Numbering happens after Add and only outside loading, so loaded rows keep their
                // stored Sequence; the long returned by the numerator is narrowed to int, so a
                // number of 7 becomes Sequence 7.
                row.FIELD_Sequence.Value = (int) document.Manager.NumeratorGetNewNumber(row, new Guid("df4c68ab-7396-442c-af23-6bb1b7665b06"), "PARTID=%P");
            }
            if (raiseEvents)
            {
                // The collection's event is raised before the row's own event.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }

        /// <summary>
        /// Each read builds a new FIELD from the parent and tree rows; the row is not added to the
        /// list and no number is drawn for it.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                FIELD row = new FIELD(this, ParentRow, ParentTreeRow);
                return row;
            }
        }

        /// <summary>
        /// The indexers return null on template collections; otherwise they cast what the base
        /// lookup returns, and a null result stays null.
        /// </summary>
        public new FIELD this[Guid id]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FIELD) base[id];
            }
        }

        public new FIELD this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FIELD) base[id, unfiltered];
            }
        }

        public new FIELD this[int index]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FIELD) base[index];
            }
        }

        public new FIELD this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FIELD) base[index, unfiltered];
            }
        }

        public new FIELD this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FIELD) base[key];
            }
        }

        /// <summary>
        /// Together with AllowChildRows being false, this makes the collection a flat list that can
        /// hold many rows.
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                return true;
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
        /// Uses the same release rule as Remove but skips its virtual and read-only checks, and it
        /// always reports success.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
                long _SEQ = 0;
                if (long.TryParse(((FIELD)row).FIELD_Sequence.FieldValue.ToString(), out _SEQ))
                {
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("df4c68ab-7396-442c-af23-6bb1b7665b06"), _SEQ);
                }
            }
            return true;
        }
        
        /// <summary>
        /// AsQueryable over the in-memory Rows means queries run as LINQ to Objects; Cast is lazy,
        /// so the rows are cast to FIELD only during enumeration.
        /// </summary>
        public IQueryable<FIELD> RowsQueryable => Rows.Cast<FIELD>()?.AsQueryable();
    }
}
