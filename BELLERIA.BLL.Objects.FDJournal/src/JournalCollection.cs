using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
namespace BELLERIA.BLL.Objects.FDJournal
{
    /// <summary>
    /// Typed collection of Journal rows; it subscribes itself to the document once and creates rows
    /// with events.
    /// </summary>
    public class JournalCollection : RowCollection, IRowCollection
    {
        private bool registered = false;

        public JournalCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
        {
            initRowCollection();
        }

        public JournalCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public JournalCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
        {
            initRowCollection();
        }

        public JournalCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
        {
            initRowCollection();
        }

        public JournalCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
        {
            initRowCollection();
        }

        public JournalCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }

        public JournalCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
        {
            initRowCollection();
        }

        public JournalCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
        {
            initRowCollection();
        }



        private void initRowCollection()
        {
            registerRowCollection();
        }
        private void registerRowCollection()
        {
            // Every constructor calls this; the flag keeps the document from getting the same
            // collection twice.
            if (registered)
                return;
            if (document is IObjectSubscriber)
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
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7");
        }

        /// <summary>
        /// Удаляет строку из коллекции строк. По умолчанию будут выполнены все события до и после удаления текущей строки.
        /// </summary>
        /// <param name="row">Удаляемая строка</param>
        public override bool Remove(IRow row)
        {
            // Virtual collections and read-only or missing documents refuse removal, returning
            // false rather than throwing.
            if (virtual_) return false;
            if (document == null || document.ReadOnly)
                return false;


            return base.Remove(row);
        }



        /// <summary>
        /// Добавляет новую строку в коллекцию с новым идентификатором
        /// </summary>
        /// <returns>Новую строку коллекции</returns>
  IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

          /// <summary>
        /// Добавляет новую строку в коллекцию с указанным идентификатором
        /// </summary>
        /// <returns>Новую строку коллекции</returns>
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

    
        
        /// <summary>
        /// Добавляет новую строку в коллекцию с новым идентификатором
        /// </summary>
        /// <returns>Новую строку коллекции</returns>
        public new Journal NewRow()
        {
            if (isTemplate_) return null;
            return NewRow(System.Guid.NewGuid());
        }

        /// <summary>
        /// Добавляет новую строку в коллекцию с указанным идентификатором
        /// </summary>
        /// <returns>Новую строку коллекции</returns>
        public new Journal NewRow(Guid rowID)
        {
            // Returns null, never throws, for a template, virtual collection, missing document or
            // read-only document.
            if (isTemplate_) return null;
            if (virtual_) return null; 
            if (document == null)
                return null;

            // A document being loaded may add rows even when read-only.
            if (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly)
            {
                return null;
            }

            bool rise_events = true;
            // While loading, no before or after new-row events are raised, so subscribers cannot
            // cancel or react to rows made by the load.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                rise_events = false;
            }


            // The row is built before the cancel check so handlers receive the real row in the
            // event args.
            Journal row = new Journal(this, ParentRow,rowID);
            if (rise_events)
            {
                RowCancelArgs args = new RowCancelArgs(row);
                Rise_OnBeforeNewRow(this, args);

                // A cancelled row is disposed and never added; a warning carrying the handler's
                // reason is sent instead.
                if (args.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(args.Reason,InfoEventArg.InfoEventType.warning));

                    // Придётся подчищать удалением созданной строки
                    row.Dispose();
                    row = null;
                    return null;
                }
            }
            row.IsNew = true;
            // The row joins the collection before the after events, so handlers already find it
            // there.
            Add(row);
            if (rise_events)
            {
                Rise_OnNewRow(this, new RowArgs(row));
                row.Rise_OnNewRow(row, new RowArgs(row));
            }
            return row;
        }
        
        public override BELLERIA.BLL.Document.IRow getTemplateRow
        {
          get
          {
              // Builds a new row each time it is read; it is not added to the collection.
              return  new Journal(this, ParentRow, ParentTreeRow);
          }
        }



        /// <summary>
        /// Получает строку по индексу
        /// </summary>
        /// <param name="id">Ключ</param>
        public new Journal this[System.Guid id]
        {
          get {
               if (isTemplate_) return null;
               return (Journal)base[id];
          }
        }
        
        

        /// <summary>
        /// Получает строку по индексу
        /// </summary>
        /// <param name="id">Ключ</param>
        public new Journal this[System.Guid id, bool unfiltered]
        {
          get {
               if (isTemplate_) return null;
               return (Journal)base[id,unfiltered];
          }
        }
        
        

        /// <summary>
        /// Получает строку по индексу
        /// </summary>
        /// <param name="index">Индекс устанавливаемой строки</param>
        public new Journal this[int index]
        {
          get { 
               if (isTemplate_) return null;
               return (Journal)base[index]; }
        }
        
        

        /// <summary>
        /// Получает строку по индексу
        /// </summary>
        /// <param name="index">Индекс устанавливаемой строки</param>
        public new Journal this[int index, bool unfiltered]
        {
          get { 
               if (isTemplate_) return null;
               return (Journal)base[index,unfiltered]; }
        }
        
        

        /// <summary>
        /// Получает строку по индексу
        /// </summary>
        /// <param name="key">Ключ устанавливаемой строки</param>
        public new Journal this[string key]
        {
          get { 
               if (isTemplate_) return null;
               return (Journal)base[key]; }
        }
        
        

        public override bool AllowMultiRows { get { return false; } }


        public override bool AllowChildRows { get { return false; } }


        protected override bool FreeRowResources(IRow row)
        {
          return true;
        }

        #region TPL
        /// <summary>
        /// Cast throws if a row is not a Journal; the query runs over the rows in memory.
        /// </summary>
        public IQueryable<Journal> RowsQueryable { get { return Rows.Cast<Journal>()?.AsQueryable(); } }
        #endregion

    }
}
