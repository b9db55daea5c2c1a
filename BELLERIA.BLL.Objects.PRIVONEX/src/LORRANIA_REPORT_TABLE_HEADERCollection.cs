/*
 * Holds the LORRANIA_REPORT_TABLE_HEADER rows of a document as a typed layer over RowCollection.
 * Every constructor passes its arguments to the base and then subscribes the collection to its
 * document once, if the document is an IObjectSubscriber. NewRow builds a row, adds it and gives
 * it a number, drawing its Sequence from the document manager's numerator under a fixed Guid.
 * Remove and FreeRowResources give that number back for rows still marked new, so all three must
 * use the same Guid. While the document is loading, events and numbering are skipped, and template
 * collections refuse new rows and typed lookups.
 */
namespace BELLERIA.BLL.Objects.PRIVONEX
{
    using System;
    using System.Resources;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using System.Linq.Expressions;

    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Fields;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;

    using BELLERIA.Constants;

    public class LORRANIA_REPORT_TABLE_HEADERCollection: RowCollection, IRowCollection
    {
        /// <summary>
        /// Set after the first registration attempt whether or not the document subscribed, so a
        /// repeat call does nothing.
        /// </summary>
        private bool registered                          = false;
        
        public LORRANIA_REPORT_TABLE_HEADERCollection(string name, Document document, IRow parentRow): base(name, document, parentRow)
        {
            initRowCollection();
        }

        public LORRANIA_REPORT_TABLE_HEADERCollection(string name, Document document, IRow parentRow, IRow parentTreeRow): base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public LORRANIA_REPORT_TABLE_HEADERCollection(string name, IRow row, IRow parentRow): base(name, row, parentRow)
        {
            initRowCollection();
        }

        public LORRANIA_REPORT_TABLE_HEADERCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow): base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public LORRANIA_REPORT_TABLE_HEADERCollection(string name, Document document, IRow parentRow, bool template): base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public LORRANIA_REPORT_TABLE_HEADERCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template): base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public LORRANIA_REPORT_TABLE_HEADERCollection(string name, IRow row, IRow parentRow, bool template): base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public LORRANIA_REPORT_TABLE_HEADERCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template): base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        /// <summary>
        /// Run by all eight constructors, after the base constructor.
        /// </summary>
        private void initRowCollection()
        {
            registerRowCollection();
        }
        
        private void registerRowCollection()
        {
            if(registered) return;
            // A null document fails the is test, so no subscription happens, yet registered still
            // turns true.
            if(document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        public override int Version
        {
            get { return 1; }
        }

        

        protected override string getTypeNameCaption()
        {
            // The type caption is decoded from a Base64 string on every call.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDRgtCw0LHQu9C40YbRiw==");
        }

        /// <summary>
        /// Virtual collections and missing or read-only documents refuse removal, and nothing is
        /// released for them. The cast assumes every row here is a LORRANIA_REPORT_TABLE_HEADER.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if(virtual_) return false;
            if(document == null || document.ReadOnly) return false;

            
            // Only rows still marked new hand their Sequence back; rows not marked new keep their
            // number.
            if(row.IsNew)
            {
                long number = 0;
                // The field value is read as text and parsed; a value that does not parse as a
                // long releases nothing, and the removal still goes ahead.
                if(long.TryParse(((LORRANIA_REPORT_TABLE_HEADER)row).FIELD_Sequence.FieldValue.ToString(), out number))
                {
                    // Same Guid that NewRow draws from, so the number goes back to the counter it
                    // came from.
                    base.Document.Manager.NumeratorReleaseNumber(row, new Guid("7d045cf6-23b0-44c4-91b8-16c30c4ba2f3"), number);
                }
            }

            return base.Remove(row);
        }

        /// <summary>
        /// These explicit interface members forward to the typed overloads, so untyped callers pass
        /// the same template, virtual and read-only checks.
        /// </summary>
        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        public LORRANIA_REPORT_TABLE_HEADER NewRow()
        {
            if(isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }

        public LORRANIA_REPORT_TABLE_HEADER NewRow(Guid rowID)
        {
            if(isTemplate_) return null;
            if(virtual_) return null;
            if(document == null) return null;
            // Read-only blocks new rows only outside loading; while loading, rows are still built
            // for a read-only document.
            if(document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
            {
                return null;
            }

            bool fireEvents = true;
            if(document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                fireEvents = false;
            }

            // The row is built before the cancelable event so handlers receive it; on cancel it is
            // disposed, never added, and the reason is raised as a warning.
            LORRANIA_REPORT_TABLE_HEADER row = new LORRANIA_REPORT_TABLE_HEADER(this, this.ParentRow, rowID);
            if(fireEvents)
            {
                RowCancelArgs rnar = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, rnar);
                if(rnar.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(rnar.Reason, InfoEventArg.InfoEventType.warning));
                    row.Dispose();
                    row = null;
                    return null;
                }
            }
            // IsNew is set before Add; Remove and FreeRowResources rely on it to decide whether to
            // release the Sequence.
            row.IsNew = true;
            this.Add(row);
            // Numbering happens after Add and only outside loading, so a loaded row keeps the
            // Sequence stored with it; the long result is cast to int.
            if(document.DocumentStateMode != DocumentStateModeResult.loading)
            {
                
                row.FIELD_Sequence.Value = (int)document.Manager.NumeratorGetNewNumber(row, new Guid("7d045cf6-23b0-44c4-91b8-16c30c4ba2f3"), "%P");
            }


            // The collection's OnNewRow fires first, then the row's own.
            if(fireEvents)
            {
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }

            return row;
        }

       
        /// <summary>
        /// Each read builds a fresh row tied to ParentRow and ParentTreeRow, without adding it and
        /// without the template, virtual or read-only checks.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                LORRANIA_REPORT_TABLE_HEADER newRow = new LORRANIA_REPORT_TABLE_HEADER(this, this.ParentRow, this.ParentTreeRow);

                return newRow;
            }
        }

        /// <summary>
        /// Every typed indexer returns null for a template collection and otherwise casts the base
        /// lookup; a null lookup stays null through the cast.
        /// </summary>
        public LORRANIA_REPORT_TABLE_HEADER this[Guid id]
        {
            get
            {
                if(isTemplate_) return null;
                return (LORRANIA_REPORT_TABLE_HEADER)base[id];
            }
        }

        public LORRANIA_REPORT_TABLE_HEADER this[Guid id, bool unfiltered]
        {
            get
            {
                if(isTemplate_) return null;
                return (LORRANIA_REPORT_TABLE_HEADER)base[id, unfiltered];
            }
        }

        public LORRANIA_REPORT_TABLE_HEADER this[int index]
        {
            get
            {
                if(isTemplate_) return null;
                return (LORRANIA_REPORT_TABLE_HEADER)base[index];
            }
        }

        public LORRANIA_REPORT_TABLE_HEADER this[int index, bool unfiltered]
        {
            get
            {
                if(isTemplate_) return null;
                return (LORRANIA_REPORT_TABLE_HEADER)base[index, unfiltered];
            }
        }

        public LORRANIA_REPORT_TABLE_HEADER this[string key]
        {
            get
            {
                if(isTemplate_) return null;
                return (LORRANIA_REPORT_TABLE_HEADER)base[key];
            }
        }

        /// <summary>
        /// Many rows are allowed, but no child rows beneath them.
        /// </summary>
        public override bool AllowMultiRows
        {
            get { return true; }
        }

        public override bool AllowChildRows
        {
            get { return false; }
        }
        /// <summary>
        /// Releases the Sequence of a new row by the same rule as Remove and reports true whether
        /// or not a number was released.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            if(row.IsNew)
            {
                long number = 0;
                if(long.TryParse(((LORRANIA_REPORT_TABLE_HEADER)row).FIELD_Sequence.FieldValue.ToString(), out number))
                {
                    base.Document.Manager.NumeratorReleaseNumber(row, new Guid("7d045cf6-23b0-44c4-91b8-16c30c4ba2f3"), number);
                }
            }

            return true;
        }

        /// <summary>Возвращает возможность доступа к строкам коллекции через LINQ запросы</summary>
        public IQueryable<LORRANIA_REPORT_TABLE_HEADER> RowsQueryable
        {
            get
            {
                // Cast is lazy, so the query reads Rows when enumerated, and a row of another type
                // fails only then.
                IEnumerable<LORRANIA_REPORT_TABLE_HEADER> ret = Rows.Cast<LORRANIA_REPORT_TABLE_HEADER>(); ;
                return (ret != null) ? ret.AsQueryable() : null;
            }
        }
    }
}
