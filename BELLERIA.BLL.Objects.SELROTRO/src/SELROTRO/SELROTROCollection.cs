/*
 * Holds the document's SELROTRO rows and creates and removes them. Every constructor passes its
 * arguments to RowCollection and then registers the collection, once, with a document that is an
 * IObjectSubscriber. NewRow checks template, virtual, document and read-only state, builds the row
 * with a new or given ID, lets OnBeforeNewRow handlers cancel it, adds it and draws its Sequence
 * from the document manager's numerator. Remove and FreeRowResources return a new row's number to
 * that same numerator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using System.ComponentModel;
using static BELLERIA.Common.SystemUtils;

namespace BELLERIA.BLL.Objects.SELROTRO
{
    public class SELROTROCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Guards registration so each instance subscribes to its document at most once.
        /// </summary>
        private bool registered = false;
		#region Конструкторы

        public SELROTROCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            this.initRowCollection();
        }

        public SELROTROCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            this.initRowCollection();
        }

        public SELROTROCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            this.initRowCollection();
        }
        public SELROTROCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            this.initRowCollection();
        }

        public SELROTROCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            this.initRowCollection();
        }

        public SELROTROCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            this.initRowCollection();
        }

        public SELROTROCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            this.initRowCollection();
        }
        public SELROTROCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            this.initRowCollection();
        }
		#endregion

        private void initRowCollection()
        {
            registerRowCollection();
        }

        private void registerRowCollection()
        {
            if (registered) return;

            // A document that is not an IObjectSubscriber is not notified, but the flag is still
            // set, so no later attempt is made.
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }
		/// <summary>
		/// Версия типа
		/// </summary>
		public override int Version
		{
			// Version number reported for this collection type.
			get { return 1; }
		}
		/// <summary>
		/// Получение заголовка строки
		/// </summary>
		protected override string getTypeNameCaption()
		{
			return StringFromBase64String("0J/QvtC60LDQt9Cw0YLQtdC70Lg=");
		}

        #region Переопределенные методы

        /// <summary>
        /// Returns false without removing anything on a virtual collection, without a document or
        /// when the document is read-only.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_)
                return false;

            if (document == null || document.ReadOnly)
                return false;

            // For a row that was never saved, the Sequence number it drew is released to the
            // numerator identified by the same Guid NewRow uses. A value that does not parse as a
            // long is not released.
            if (row.IsNew)
            {
                long num = 0;
                // The cast to SELROTRO throws InvalidCastException if the collection holds a row
                // of another type.
                if (long.TryParse((((SELROTRO)row).FIELD_Sequence.FieldValue).ToString(), out num))
                {
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("3a81180e-39c6-47ad-976d-209a1538b43a"), num);
                }
            }
            return base.Remove(row);
        }
		#endregion

        IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }
        /// <summary>
        /// A template collection returns null; otherwise a fresh Guid becomes the row ID.
        /// </summary>
        public SELROTRO NewRow()
        {
            if (isTemplate_)
                return null;
			
            return NewRow(Guid.NewGuid());
        }

        public SELROTRO NewRow(Guid rowID)
        {
			#region Проверка возможности создания новой строки
			if (isTemplate_)
				return null;
				
			if (virtual_)
				return null;

            if (document == null)
                return null;

            // The read-only check is skipped while the document is loading, so rows can still be
            // added to a read-only document during loading.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }
            #endregion

            bool rise_events = true;
            // While loading no before/after events fire and no number is drawn.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                rise_events = false;
            }

            // The row is built before the cancel check so handlers can inspect it; a cancelled row
            // is disposed and never added.
            SELROTRO newRow = new SELROTRO(this, ParentRow, rowID);

            if (rise_events)
            {
                RowCancelArgs ec_args = new RowCancelArgs(newRow);
                Rise_OnBeforeNewRow(this, ec_args);
                if (ec_args.Cancel)
                {
                    // The handler's cancel reason is passed on as a warning information event.
                    Rise_OnInformation(this, new InfoEventArg(ec_args.Reason, InfoEventArg.InfoEventType.warning));
                    newRow.Dispose();
                    newRow = null;
                    return null;
                }
            }


            // The row is flagged as new and added before a number is drawn, so the numerator
            // receives a row that already belongs to the collection.
            newRow.IsNew = true;
            Add(newRow);

            if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
            {
                // The manager's number is cast to Int32 before it is stored in Sequence, and an
                // empty string is passed as the third argument.
                newRow.FIELD_Sequence.Value = (Int32)document.Manager.NumeratorGetNewNumber(newRow, new Guid("3a81180e-39c6-47ad-976d-209a1538b43a"), "");
            }

            if (rise_events)
            {
                // The collection raises its new-row event first, then the new row raises its own.
                Rise_OnNewRow(this, new RowArgs(newRow));
                
                ((SELROTRO)newRow).Rise_OnNewRow(newRow, new RowArgs(newRow));
            }
            return newRow;
        }

        public override IRow getTemplateRow
        {
            get
            {
                // Every access builds a new row through the parent-tree constructor; nothing is
                // cached.
                SELROTRO result = new SELROTRO(this, ParentRow, ParentTreeRow);
                return result;
            }
        }
        
		#region Индексаторы со строгой типизацией возвращаемого значения
        /// <summary>
        /// Each typed indexer returns null on a template collection and otherwise casts the base
        /// result to SELROTRO.
        /// </summary>
        public new SELROTRO this[Guid id]
        {
            get { if (isTemplate_) return null; else return (SELROTRO)base[id]; }
        }
		public new SELROTRO this[Guid id, bool unfiltered]
		{
			get { if (isTemplate_) return null; else return (SELROTRO)base[id, unfiltered];}
		}

        public new SELROTRO this[int index]
        {
            get { if (isTemplate_) return null; else return (SELROTRO)base[index]; }
        }
		public new SELROTRO this[int index, bool unfiltered]
		{
			get { if (isTemplate_) return null; else return (SELROTRO)base[index, unfiltered];}
		}

        public new SELROTRO this[string key]
        {
            get { if (isTemplate_) return null; else return (SELROTRO)base[key]; }
        }
        #endregion

		#region Свойства без аналогов в DOM
        /// <summary>
        /// Признак, что в коллекции разрешены множественные строки
        /// </summary>
        public override bool AllowMultiRows
        {
            // Multiple rows are allowed in this collection.
            get { return true; }
        }
        
        /// <summary>
        /// Признак, что в коллекции разрешены дочерние строки
        /// </summary>
        public override bool AllowChildRows
        {
            // Child rows are not allowed in this collection.
            get { return false; }
        }
        #endregion

        protected override bool FreeRowResources(IRow row)
        {
            // Releases a new row's number in the same way as Remove and returns true whether or
            // not a number was released.
            if (row.IsNew)
            {
                long num = 0;
                if (long.TryParse((((SELROTRO)row).FIELD_Sequence.FieldValue).ToString(), out num))
                {
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("3a81180e-39c6-47ad-976d-209a1538b43a"), num);
                }
            }
            return true;
        }

        /// <summary>
        /// Для работы с linq
        /// </summary>
        public IQueryable<SELROTRO> RowsQueryable
        {
            get
            {
                // Enumerable.Cast is deferred, so the rows are read and cast only when the
                // queryable is enumerated; queries then run over the rows present at that moment.
                IEnumerable<SELROTRO> rows = Rows.Cast<SELROTRO>();
                return rows?.AsQueryable();
            }
        }
    }
}
