/*
 * Keeps the PART rows of a document and gives typed access to them. Every constructor calls
 * initRowCollection, which subscribes the collection once to its document when that document
 * implements IObjectSubscriber. NewRow creates a PART, lets handlers cancel it unless the document
 * is loading, adds it and draws its Sequence from the document manager's numerator. Remove and
 * FreeRowResources hand that number back for rows still marked new. Template collections return
 * null from NewRow and every indexer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;

using BELLERIA.Common;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

using BELLERIA.BLL.Fields;


namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    /// <summary>
    /// Collection PART            
    /// </summary>    
    public class PARTCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
    {
        /// <summary>
        /// Guards registerRowCollection so the collection is subscribed to its document at most
        /// once per instance.
        /// </summary>
        private bool registered = false;
        public PARTCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow)
            : base(name,document, parentRow)
        {
            initRowCollection();
        }

        public PARTCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public PARTCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public PARTCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(name, row, parentRow,parentTreeRow)
        {
            initRowCollection();
        }
        public PARTCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow,bool template)
            : base(name,document, parentRow,template)
        {
            initRowCollection();
        }

        public PARTCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow,bool template)
            : base(name, document, parentRow, parentTreeRow,template)
        {
            initRowCollection();
        }
        public PARTCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow,bool template)
            : base(name, row, parentRow,template)
        {
            initRowCollection();
        }

        public PARTCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow,bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        private void initRowCollection()
        {
            // Включва се в листата за получване на събития
            registerRowCollection();
            // Регистрираме масива на "родителския" документ, за да получаваме съобщения от него 
            // важно !!! регистрираме се само в случай, че " родителския" документ поддържа интерфейса - BELLERIA.BLL.Document.IObjectSubscriber 
            // т.е. може да получава съобщения за препращане към тази колекция
        }
        private void registerRowCollection()
        {
            if (registered) return;

            if (this.document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                (this.document as BELLERIA.BLL.Document.IObjectSubscriber).SubScribe_RowCollection(this);
            }
            // Set even when the document is not a subscriber, so a later call does not try to
            // subscribe again.
            registered = true;
        }
        public override int Version
        {
            get { return  1; }
        }
    

    protected override string getTypeNameCaption()
    {
        // The caption is stored Base64-encoded and decoded by SystemUtils on each call.
        return BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7");//Раздел
    }
           

        /// <summary>
        /// Returns false without removing anything if the collection is virtual, has no document,
        /// or the document is read-only.
        /// </summary>
        public override bool Remove(BELLERIA.BLL.Document.IRow row)
        {
            #region Проверки
            // Virtual
            if (virtual_) return false;
            // Проверки
            if (this.document == null) return false;
            if (this.document.ReadOnly) return false;

            #endregion

            // Only new rows give their number back, because a saved row's Sequence is already
            // stored. If FieldValue does not parse as a long (for example an empty value), nothing
            // is released but the row is still removed. The numerator Guid must match the one in
            // NewRow.
            if (row.IsNew)
            {
                long n = 0;
                if (long.TryParse((row as PART).FIELD_Sequence.FieldValue.ToString(), out n))
                {
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("1ec27320-709b-4bcb-85c0-076a8d7b3ec0"), n);
                }
            }
            return base.Remove(row);
        }
        /// <summary>
        /// Explicit IRowCollection members forward to the typed NewRow overloads, so both entry
        /// points share one creation path.
        /// </summary>
        BELLERIA.BLL.Document.IRow IRowCollection.NewRow()
        {
            return NewRow();
        }
        BELLERIA.BLL.Document.IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }        
        public PART NewRow()
        {
            // The template check comes first so no Guid is generated for a template collection.
            if (isTemplate_) return null;
            return NewRow(Guid.NewGuid());
        }
        public PART NewRow(Guid rowID)
        {
            #region Проверки
            // Не е шаблонна колекция
            if (isTemplate_) return null;

            // Virtual
            if (virtual_) return null;
            // Проверки
            if (this.document == null) return null;
            // The read-only check is skipped while loading, so rows can still be rebuilt into a
            // read-only document.
            if ((this.document.DocumentStateMode != DocumentStateModeResult.loading) && Document.ReadOnly) return null;
            #endregion Проверки

            #region Fire events
            // While loading, no before/after events are raised; this covers row creation during
            // load.
            bool fire = true;
            if (this.document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                fire = false;
            }
            #endregion 
            // The row is built before the cancellable event so handlers receive the actual row; on
            // cancel it is disposed and the reason is sent as a warning.
            PART r = new PART(this, ParentRow,ParentTreeRow, rowID);
            #region Събитие 
            if (fire)
            { 
            RowCancelArgs ca = new RowCancelArgs(r);
            Rise_OnBeforeNewRow(this, ca);
            if (ca.Cancel)
            {
                Rise_OnInformation(this, new BELLERIA.BLL.Document.Events.InfoEventArg(ca.Reason, BELLERIA.BLL.Document.Events.InfoEventArg.InfoEventType.warning));
                r.Dispose();
                r = null;    
                return null;
            }
            }
            #endregion 
            // IsNew is set before Add, so Remove and FreeRowResources treat the row as holding a
            // numerator number.
            r.IsNew = true;
            Add(r);
            #region Автоматична номерация

            // Loaded rows keep their stored Sequence; only rows created outside loading draw a new
            // number. The numerator result is cast to int.
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
                r.FIELD_Sequence.Value = (int)Document.Manager.NumeratorGetNewNumber(r,new Guid("1ec27320-709b-4bcb-85c0-076a8d7b3ec0"), "PART_OR_OBJECTID=%P");
            }
            #endregion
            if (fire)
            {
                // The collection's OnNewRow fires before the row's own OnNewRow.
                Rise_OnNewRow(this, new RowArgs(r));
                r.Rise_OnNewRow(r, new RowArgs(r));
            }

            return r;

        }
        /// <summary>
        /// Шаблонен ред
        /// </summary>
        public override BELLERIA.BLL.Document.IRow  getTemplateRow
        {
	        get 
	        {
                // A new detached PART is built on every access and is never added to the
                // collection.
                PART r = new PART(this, ParentRow, ParentTreeRow);
                return r;
	        }
        }

        public PART this[Guid id]
        {
            get
            {
                if (isTemplate_) return null;
                // The "as" cast yields null when the stored row is not a PART.
                return base[id] as PART;
            }
        }

        public PART this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return base[id, unfiltered] as PART;
            }
        }

        public PART this[int index]
        {
            get
            {
                if (isTemplate_) return null;
                return base[index] as PART;
            }
        }

        public PART this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                return base[index, unfiltered] as PART;
            }
        }
    
        public PART this[string key]
        {
            get
            {
                if (isTemplate_) return null;
                return base[key] as PART;
            }
        }
        public override bool AllowMultiRows
        {
            get { return true; }
        }
        public override bool AllowChildRows
        {
            get { return true; }
        }
        /// <summary>
        /// Releases the numerator number of a new row in the same way as Remove. It always reports
        /// success, even when the number cannot be parsed.
        /// </summary>
        protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
        {
            if (row.IsNew)
            {
                long n = 0;
                if (long.TryParse((row as PART).FIELD_Sequence.FieldValue.ToString(), out n))
                {
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("1ec27320-709b-4bcb-85c0-076a8d7b3ec0"), n);
                }
            }
            return true;
        }

        public IQueryable<PART> RowsQueryable
        {
            // A LINQ-to-objects view over the current Rows. Cast throws if any row is not a PART.
            get { return this.Rows.Cast<PART>().AsQueryable(); }
        }
                    
    }
            
    }
