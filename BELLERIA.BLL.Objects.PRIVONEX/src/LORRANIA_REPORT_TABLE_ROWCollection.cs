/*
 * Keeps the LORRANIA_REPORT_TABLE_ROW rows of a document as a typed collection over RowCollection.
 * Each constructor hands its arguments to the base and then subscribes the collection to the
 * document once, if the document implements IObjectSubscriber. NewRow builds a row, raises a
 * cancellable before-event unless the document is loading, adds the row, draws a sequence number
 * from the document manager's numerator, then raises the after-events. Remove and FreeRowResources
 * give that number back for rows still flagged new. A template collection returns null from NewRow
 * and from every typed indexer.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
	public partial class LORRANIA_REPORT_TABLE_ROWCollection: RowCollection, IRowCollection
	{
        /// <summary>
        /// Set by registerRowCollection so the collection subscribes to its document at most once
        /// per instance.
        /// </summary>
        bool registered = false;
        /// <summary>
        /// Every constructor overload passes its arguments unchanged to RowCollection and then
        /// calls initRowCollection, so registration reads the document field only after the base
        /// constructor has run.
        /// </summary>
        public LORRANIA_REPORT_TABLE_ROWCollection(String name, Document document, IRow parentRow)
           : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public LORRANIA_REPORT_TABLE_ROWCollection(String name, Document document
                                            , IRow parentRow
                                            , IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }


        public LORRANIA_REPORT_TABLE_ROWCollection(String name, IRow row
                                    , IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public LORRANIA_REPORT_TABLE_ROWCollection(String name, IRow row
                                    , IRow parentRow
                                    , IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public LORRANIA_REPORT_TABLE_ROWCollection(String name, Document document
                                            , IRow parentRow
                                            , bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public LORRANIA_REPORT_TABLE_ROWCollection(String name, Document document
                                            , IRow parentRow
                                            , IRow parentTreeRow
                                            , bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }


        public LORRANIA_REPORT_TABLE_ROWCollection(String name, IRow row
                                    , IRow parentRow
                                    , bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public LORRANIA_REPORT_TABLE_ROWCollection(String name, IRow row
                                    , IRow parentRow
                                    , IRow parentTreeRow
                                    , bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        /// <summary>
        /// Called as the last step of each constructor; its only step is registration.
        /// </summary>
        void initRowCollection()
        {
            registerRowCollection();
        }

        /// <summary>
        /// Subscribes only when the document implements IObjectSubscriber, but registered is set to
        /// true in every case, so a document without that interface is never tried again.
        /// </summary>
        void registerRowCollection()
        {
            if (registered) return;

            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        public override int Version
        { get { return 1; } }
        /// <summary>
        /// The caption comes from a Base64 literal decoded by SystemUtils.StringFromBase64String,
        /// not from the resource classes used for field captions.
        /// </summary>
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINGC0LDQsdC70LjRhtGL");
        }

        /// <summary>
        /// Returns false without touching the row when the collection is virtual, has no document,
        /// or the document is read-only. Otherwise a row still flagged IsNew gives back its
        /// sequence number before the base removes it.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_) return false;
            if (document == null || document.ReadOnly) return false;

            // У нового документа проверяем его регистраторов,
            // возможно был захвачен номер
            if (row.IsNew)
            {
                //Проверим номер
                Int64 fieldNumericValue = 0;
                // The Sequence value is turned into text and parsed as Int64; if parsing fails,
                // nothing is released and removal goes ahead. The cast throws InvalidCastException
                // if the row is of another type.
                if (Int64.TryParse(((FieldBase)((LORRANIA_REPORT_TABLE_ROW)row).FIELD_Sequence).FieldValue.ToString(), out fieldNumericValue))
                {
                    // Uses the same numerator Guid that NewRow draws from, so the number goes back
                    // to the counter that issued it.
                    base.Document.Manager.NumeratorReleaseNumber(row, new Guid("76d046df-4a7a-4a0f-bad6-19cd4584f1e4"), fieldNumericValue);
                }
            }
            return base.Remove(row);
        }

        /// <summary>
        /// The explicit IRowCollection members forward to the typed overloads, so callers through
        /// the interface get the same guards, events and numbering.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return this.NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return this.NewRow(rowID);
        }

        public LORRANIA_REPORT_TABLE_ROW NewRow()
        {
            // Returns before a Guid is generated, so a template collection never creates rows.
            if (isTemplate_) return null;
            return this.NewRow(Guid.NewGuid());
        }

        public LORRANIA_REPORT_TABLE_ROW NewRow(Guid rowID)
        {
            // Don't create new rows if this is a virtual table or read-only
            if (isTemplate_) return null;
            if (virtual_) return null;
            if (document == null) return null;
            // While loading, rows may be created even when the document is read-only.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
            {
                return null;
            }

            bool RiseEvents = true;
            // Loading creates rows silently: no before or after events are raised and no sequence
            // number is drawn.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                RiseEvents = false;
            }

            // The row is built before the before-event so that handlers can inspect the real
            // instance. If they cancel, the row is disposed and never added.
            LORRANIA_REPORT_TABLE_ROW row = new LORRANIA_REPORT_TABLE_ROW(this, this.ParentRow, rowID);

            if (RiseEvents)
            {
                RowCancelArgs e = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, e);
                // The handler's Reason is sent on as a warning through OnInformation, and the
                // caller receives null.
                if (e.Cancel)
                {
                    // если выброшено сообщение об информации, то присоединить его к событию и выбросить это новое
                    Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }

            // IsNew marks the row so that Remove and FreeRowResources later return its sequence
            // number.
            row.IsNew = true;
            this.Add(row);

            // The number is drawn only after Add and only outside loading, so rows read from
            // storage keep their stored Sequence. The Int64 result is narrowed to int by the cast.
            if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
            {
                
                row.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(row, new Guid("76d046df-4a7a-4a0f-bad6-19cd4584f1e4"), "%P");
            }


            // After-events fire only once Sequence is set, so handlers see the drawn number. The
            // collection's event is raised before the row's own.
            if (RiseEvents)
            {
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }

            return row;
        }

        /// <summary>
        /// Each get builds a new row from ParentRow and ParentTreeRow; nothing is cached here.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                LORRANIA_REPORT_TABLE_ROW templateRow = new LORRANIA_REPORT_TABLE_ROW(this, this.ParentRow, this.ParentTreeRow);
                return templateRow;
            }
        }

        /// <summary>
        /// Typed indexers return null for a template collection. Otherwise they cast the base
        /// result: a null passes through, and a row of another type throws.
        /// </summary>
        public new LORRANIA_REPORT_TABLE_ROW this[Guid id]
        {
            get { if (isTemplate_) return null; return (LORRANIA_REPORT_TABLE_ROW)base[id]; }
        }

        public new LORRANIA_REPORT_TABLE_ROW this[Guid id, bool unfiltered]
        {
            get { if (isTemplate_) return null; return (LORRANIA_REPORT_TABLE_ROW)base[id, unfiltered]; }
        }

        public new LORRANIA_REPORT_TABLE_ROW this[int index]
        {
            get { if (isTemplate_) return null; return (LORRANIA_REPORT_TABLE_ROW)base[index]; }
        }

        public new LORRANIA_REPORT_TABLE_ROW this[int index, bool unfiltered]
        {
            get { if (isTemplate_) return null; return (LORRANIA_REPORT_TABLE_ROW)base[index, unfiltered]; }
        }

        public new LORRANIA_REPORT_TABLE_ROW this[string key]
        {
            get { if (isTemplate_) return null; return (LORRANIA_REPORT_TABLE_ROW)base[key]; }
        }

        /// <summary>
        /// The collection is a flat table: many rows are allowed, but rows have no child rows.
        /// </summary>
        public override Boolean AllowMultiRows
        {
            get { return true; }
        }

        public override Boolean AllowChildRows
        {
            get { return false; }
        }

        /// <summary>
        /// Releases the number in the same way as Remove for rows still flagged IsNew. It returns
        /// true in every case, even when parsing fails and nothing is released.
        /// </summary>
        protected override Boolean FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
                //Проверим номер
                Int64 fieldNumericValue = 0;
                if (Int64.TryParse(((FieldBase)((LORRANIA_REPORT_TABLE_ROW)row).FIELD_Sequence).FieldValue.ToString(), out fieldNumericValue))
                {
                    base.Document.Manager.NumeratorReleaseNumber(row, new Guid("76d046df-4a7a-4a0f-bad6-19cd4584f1e4"), fieldNumericValue);
                }
            }
            return true;
        }

        /// <summary>
        /// Casts each row to LORRANIA_REPORT_TABLE_ROW; a row of another type in Rows would throw once
        /// the query is enumerated.
        /// </summary>
        public IQueryable<LORRANIA_REPORT_TABLE_ROW> RowsQueryable
        {
            get
            {
                // AsQueryable over the in-memory Rows sequence runs queries as LINQ to Objects, so
                // no query is translated to a data source.
                return this.Rows.Cast<LORRANIA_REPORT_TABLE_ROW>().AsQueryable();
            }
        }
	}
}
