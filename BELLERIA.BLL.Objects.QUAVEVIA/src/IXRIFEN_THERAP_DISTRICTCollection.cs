using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Security.Cryptography;

using System.ComponentModel;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

using BELLERIA.Constants;
using BELLERIA.BLL.Objects;

using System.Data.Common;
using System.Data.SqlTypes;

using BELLERIA.Common;
using System.Resources;



namespace BELLERIA.BLL.Objects.QUAVEVIA
{
    /// <summary>
    /// Коллекция стоек
    /// </summary>
    public class IXRIFEN_THERAP_DISTRICTCollection : RowCollection, IRowCollection
    {
        #region Инициализация коллекции строк 
        /// <summary>
        /// Guards registerRowCollection so the collection subscribes to its document at most once,
        /// whichever constructor runs.
        /// </summary>
        private bool registered = false;
        /// <summary>
        /// Конструктор для основных стоек 
        /// </summary>
        /// <param name="name">Имя коллекции строк 
        /// <param name="document">Объект, к которому относится данная коллекция строк 
        /// <param name="parentRow">Родительская стока, в которой данная коллекция находится дочерей 
        /// <param name="parentTreeRow">Родитель по дереву, в котором данная коллекция находится дочерей 
        public IXRIFEN_THERAP_DISTRICTCollection(string name, Document document, IRow parentRow) 
           : base(name, document, parentRow)
        {
            // Every constructor ends with this call, so a collection created through any overload
            // is subscribed to its document.
            initRowCollection();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <param name="parentRow"></param>
        /// <param name="parentTreeRow"></param>
        public IXRIFEN_THERAP_DISTRICTCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
           : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="row"></param>
        /// <param name="parentRow"></param>
        public IXRIFEN_THERAP_DISTRICTCollection(string name, IRow row, IRow parentRow)
           : base(name, row, parentRow)
        {
            initRowCollection();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="row"></param>
        /// <param name="parentRow"></param>
        public IXRIFEN_THERAP_DISTRICTCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
           : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }


        /// <summary>
        /// Конструктор для основных строк - Шаблонов
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <param name="parentRow"></param>
        /// <param name="template"></param>
        public IXRIFEN_THERAP_DISTRICTCollection(string name, Document document, IRow parentRow, bool template) 
           : base(name, document, parentRow, template)
        {
            initRowCollection();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="document"></param>
        /// <param name="parentRow"></param>
        /// <param name="parentTreeRow"></param>
        /// <param name="template"></param>
        public IXRIFEN_THERAP_DISTRICTCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) 
           : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        /// <summary>
        /// Конструктор для дочерних стоек - Шаблонов
        /// </summary>
        /// <param name="name"></param>
        /// <param name="row"></param>
        /// <param name="parentRow"></param>
        /// <param name="template"></param>
        public IXRIFEN_THERAP_DISTRICTCollection(string name, IRow row, IRow parentRow, bool template)
           : base(name, row, parentRow, template)
        {
            initRowCollection();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="row"></param>
        /// <param name="parentRow"></param>
        /// <param name="parentTreeRow"></param>
        /// <param name="template"></param>
        public IXRIFEN_THERAP_DISTRICTCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
           : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }
        /// <summary>
        /// 
        /// </summary>
        private void initRowCollection()
        {
            registerRowCollection();
        }
        /// <summary>
        /// 
        /// </summary>
        private void registerRowCollection()
        {
            // A second call returns at once, so the document never gets the same collection twice.
            if (registered)
            {
                return;
            }
            // Documents that do not implement IObjectSubscriber are skipped, but the collection is
            // still marked as registered.
            if (document is IObjectSubscriber)
            {
                ((IObjectSubscriber)document).SubScribe_RowCollection(this);
            }
            registered = true;
        }
        #endregion

        public override int Version
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        protected override string getTypeNameCaption()
        {
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdGA0LDQv9C10LLRgtC40YfQtdGB0LrQuNC1INGD0YfQsNGB0YLQutC4");
        }
        /// <summary>
        /// Удаление стойки - расширенная перегрузка по сравнению с кодом из основной DLL
        /// </summary>
        /// <param name="row">строка, которую нужно удалить
        /// <returns></returns>
        public override bool Remove(IRow row)
        {
            // Virtual collections never remove rows and return false without touching the
            // numerator.
            if (virtual_)
            {
                return false;
            }
            // A missing or read-only document blocks removal, so no code number is handed back for
            // a row that stays.
            if (document == null || document.ReadOnly)
            {
                return false;
            }



            // Only an unsaved row gives its code back; a saved row keeps its number, so that
            // number is never issued again.
            if (row.IsNew)
            {
                long nextNumber = 0;

                // The code is stored as text, so only a value that parses as a long is released;
                // an empty or non-numeric code is skipped and the row is still removed.
                if (long.TryParse((((IXRIFEN_THERAP_DISTRICT)row).FIELD_Code.FieldValue).ToString(), out nextNumber))
                {
                    // This must use the same numerator GUID as NewRow, or the number goes back to
                    // a different sequence.
                    base.Document.Manager.NumeratorReleaseNumber(row, new Guid("827a1647-3952-4169-9230-00361daf6be5"), nextNumber);
                }

            }

            // The number is released before the base removal, while the row and its code field can
            // still be read.
            return base.Remove(row);
        }

        #region Создание новых строк
        /// <summary>
        /// Создание новой строки
        /// </summary>
        /// <returns></returns>
        IRow IRowCollection.NewRow()
        {
           return NewRow();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="rowID"></param>
        /// <returns></returns>
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        /// <summary>
        /// Создаем новую строку по типовой структуре для класса, определенного вами 
        /// </summary>
        /// <returns></returns>
        public IXRIFEN_THERAP_DISTRICT NewRow()
        {
            // Template collections never make rows, so null comes back before a GUID is generated.
            if (isTemplate_) return null;
                return NewRow(System.Guid.NewGuid());
        }

        /// <summary>
        /// Создаем новую строку по типовой структуре для класса, определенного вами, с указанным
        /// внешним идентификатором
        /// </summary>
        /// <param name="rowID">внешний идентификатор</param>
        /// <returns></returns>
        public IXRIFEN_THERAP_DISTRICT NewRow(System.Guid rowID)
        {

            // Each guard returns null and not an exception, so callers of both NewRow overloads
            // must check for null.
            if (isTemplate_)
            {
                return null;
            }
            if (virtual_)
            {
                return null;
            }
            if (document == null)
            {
                return null;
            }
            // Outside loading a read-only document blocks creation; while loading
            // rows are made even when the document is read-only.
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
                if (Document.ReadOnly)
                {
                    return null;
                }
            }

            bool isRising = true;
            
            // Loading rebuilds stored rows, so neither the before-new-row nor the
            // new-row events are raised.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                isRising = false;
            }

            IXRIFEN_THERAP_DISTRICT row = new IXRIFEN_THERAP_DISTRICT(this, ParentRow, rowID);
            
            if (isRising)
            {
                RowCancelArgs e = new RowCancelArgs(row);
                // Subscribers see the row before it is added or numbered, so a cancel leaves no
                // row in the collection and uses no code number.
                Rise_OnBeforeNewRow(this, e);
                if (e.Cancel)
                {
                    // The cancel reason goes out as an error message, and the half-built row is
                    // disposed before null is returned.
                    Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.error));
                    row.Dispose(); row = null;
                    return null;
                }
            }

            // IsNew is set before Add, so Remove and FreeRowResources later treat this row as
            // unsaved and give its number back.
            row.IsNew = true;
            Add(row);


            // Only rows created outside loading take a number from the numerator; loaded rows keep
            // their stored code.
            if (document.DocumentStateMode != DocumentStateModeResult.loading)
                {
              // The number is drawn after Add and before OnNewRow, so handlers of the new-row
              // event already see the final code.
              row.FIELD_Code.Value = document.Manager.NumeratorGetNewNumber(row, new Guid("827a1647-3952-4169-9230-00361daf6be5"), "%P").ToString();
                }           
            if (isRising)
            {
                // The collection event comes first, then the row's own event, each only when
                // events are raised.
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }

            return row;
        }
        #endregion
        /// <summary>
        /// 
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                // A new unnumbered row is built on every read and is not added to the collection,
                // so each call returns a separate instance.
                IXRIFEN_THERAP_DISTRICT row_template = new IXRIFEN_THERAP_DISTRICT(this, ParentRow, ParentTreeRow);
                return row_template;
            }
        }
        #region Индексаторы
        /// <summary>
        /// Индексатор 
        /// </summary>
        /// <param name="id">уникальный идентификатор строки по ключу ID
        /// <returns></returns>
        public IXRIFEN_THERAP_DISTRICT this[Guid id]
        {
            get
            {
                // On a template collection every indexer returns null and never reads the base
                // storage.
                if (isTemplate_)
                {
                    return null;
                }
                // The cast assumes the collection holds only IXRIFEN_THERAP_DISTRICT rows; a row of
                // another type would throw InvalidCastException.
                return (IXRIFEN_THERAP_DISTRICT)base[id];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="id"></param>
        /// <param name="unfiltered"></param>
        /// <returns></returns>
        public IXRIFEN_THERAP_DISTRICT this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                {
                    return null;
                }
                return (IXRIFEN_THERAP_DISTRICT)base[id, unfiltered];
            }
        }
        /// <summary>
        /// Индексатор
        /// </summary>
        /// <param name="index">Номер строки в коллекции
        /// <returns></returns>
        public IXRIFEN_THERAP_DISTRICT this[int index]
        {
            get
            {
                if (isTemplate_)
                {
                    return null;
                }
                return (IXRIFEN_THERAP_DISTRICT)base[index];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="unfiltered"></param>
        /// <returns></returns>
        public IXRIFEN_THERAP_DISTRICT this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                {
                    return null;
                }
                return (IXRIFEN_THERAP_DISTRICT)base[index, unfiltered];
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public IXRIFEN_THERAP_DISTRICT this[string key]
        {
            get
            {
                if (isTemplate_)
                {
                    return null;
                }
                return (IXRIFEN_THERAP_DISTRICT)base[key];
            }
        }
        #endregion

        /// <summary>
        /// Возможность создавать новые строки
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public override bool AllowChildRows
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Освобождение ресурсов, занятых дочерной строкой при ее удалении из коллекции
        /// </summary>
        /// <param name="row">Освобождаемая строка
        /// <returns></returns>
        protected override bool FreeRowResources(IRow row)
        {
            // Gives the code number back for unsaved rows whenever their resources are freed,
            // using the same parse rule and numerator GUID as Remove.
            if (row.IsNew)
            {
                long nextNumber = 0;
                if (long.TryParse((((IXRIFEN_THERAP_DISTRICT)row).FIELD_Code.FieldValue).ToString(), out nextNumber))
                {
                    base.Document.Manager.NumeratorReleaseNumber(row, new Guid("827a1647-3952-4169-9230-00361daf6be5"), nextNumber);
                }
            }
            // Always reports success, even when the code could not be parsed and nothing was
            // released.
            return true;
        }

        #region Queryable
        // Queryable collection for working LINQ to object
        public IQueryable<IXRIFEN_THERAP_DISTRICT> RowsQueryable
        {
            get
            {
                // Each read wraps the current Rows in a new in-memory query; the cast throws if a
                // row of another type is present.
                return Rows.Cast<IXRIFEN_THERAP_DISTRICT>().AsQueryable();

            }
        }
        #endregion


    }
}
