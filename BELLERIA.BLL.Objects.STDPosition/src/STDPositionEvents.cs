using System;
using System.Collections.Generic;

using BELLERIA.BLL.Objects;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDPosition;

namespace BELLERIA.BLL.Objects.STDPosition
{
    /// <summary>
    /// Обработка событий объекта BLL
    /// <para>Обработка вынесена в отдельный класс для того, чтобы можно было динамически подключать и выключать обработчики событий</para> 
    /// </summary>
    public class STDPositionEvents : IObjectSubscriber, IDisposable
    {
        /// <summary>
        /// Ссылка на Document
        /// </summary>
        public IDocument Document = null;
        
        
        /// <summary>
        /// менеджер документов
        /// </summary>
        public IDocumentManager Manager = null;
        
        
        
        /// <summary>
        /// Деструктор
        /// </summary>
        public void Dispose() 
        {
            // References to the document and manager are dropped first so this subscriber no
            // longer holds them even if a handler's Dispose throws below.
            Document = null;
            Manager = null;
                        
            // The four handler dictionaries are torn down the same way: dispose each handler that
            // implements IDisposable, clear each list, then clear the dictionary. A handler shared
            // between lists would be disposed more than once.
            if (actions_field != null)
            {
                foreach (KeyValuePair<string, List<IBLLFieldAction>> pair in actions_field)
                {
                    // An index loop is used because the list is only read here; clearing happens
                    // after the loop, so the enumeration over the dictionary is not disturbed.
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        IBLLFieldAction act = pair.Value[i];
                        if (act is IDisposable)
                            (act as IDisposable).Dispose();

                        // This only clears the local variable; the list entry itself is removed by
                        // the Clear call after the loop.
                        act = null;
                    }

                    // Clearing the inner list matters if another holder kept a reference to it
                    // from a Get*ActionList call.
                    pair.Value.Clear();
                }
                actions_field.Clear();
            }
            if (actions_row != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowAction>> pair in actions_row)
                {
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        IBLLRowAction act = pair.Value[i];
                        if (act is IDisposable)
                            (act as IDisposable).Dispose();

                        act = null;
                    }

                    pair.Value.Clear();
                }
                actions_row.Clear();
            }
            if (actions_rowcollection != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> pair in actions_rowcollection)
                {
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        IBLLRowCollectionAction act = pair.Value[i];
                        if (act is IDisposable)
                            (act as IDisposable).Dispose();

                        act = null;
                    }

                    pair.Value.Clear();
                }
                actions_rowcollection.Clear();
            }
            if (actions_document != null)
            {
                foreach (KeyValuePair<string, List<IBLLDocumentAction>> pair in actions_document)
                {
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        IBLLDocumentAction act = pair.Value[i];
                        if (act is IDisposable)
                            (act as IDisposable).Dispose();

                        act = null;
                    }

                    pair.Value.Clear();
                }
                actions_document.Clear();
            }
        }
        
        
        /// <summary>
        /// Инициализация объекта
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="document"></param>
        public void Init(IDocumentManager manager, IDocument document) 
        {
            // Manager and document must be set before registration, since handlers created during
            // registration may read them.
            Manager = manager;
            Document = document;

            RegisterFieldBLLActions();
            RegisterRowBLLActions();
            RegisterRowCollectionBLLActions();
            RegisterDocumentBLLActions();
        }

        
        /// <summary>
        /// Добавить во внутренний список действий обработчик на поле
        /// </summary>
        /// <param name="partname"></param>
        /// <param name="fieldname"></param>
        /// <returns></returns>
        private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            // Keys are part and field names joined by an underscore, e.g. part "FDPosition" and field
            // "Code" give "FDPosition_Code". A part "A_B" with field "C" and a part "A" with field
            // "B_C" share the same key and therefore the same list.
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                // The list is created on first request and stored, so later calls with the same
                // key return this same instance and handlers accumulate in it.
                List<IBLLFieldAction> list = new List<IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, list);
                return list;
            }
        }
        
        /// <summary>
        /// Добавить во внутренний список действий обработчик на строку
        /// </summary>
        /// <param name="partname"></param>
        /// <returns></returns>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            // The "_Row" suffix keeps row keys distinct per part; each part has exactly one row
            // handler list.
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                List<IBLLRowAction> list = new List<IBLLRowAction>();
                actions_row.Add(partname + "_Row", list);
                return list;
            }
        }
        
        /// <summary>
        /// Добавить во внутренний список действий обработчик на коллекцию строк
        /// </summary>
        /// <param name="partname"></param>
        /// <returns></returns>
        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            // The "_RowCollection" suffix gives one collection handler list per part, created on
            // first request.
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<IBLLRowCollectionAction> list = new List<IBLLRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", list);
                return list;
            }
        }
        
        /// <summary>
        /// Document handlers are keyed by the event name as given, with no part prefix; an unseen
        /// name creates a new empty list.
        /// </summary>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IBLLDocumentAction> list = new List<IBLLDocumentAction>();
                actions_document.Add(docevent, list);
                return list;
            }
        }

        /// <summary>
        /// Every dictionary is initialized here, so the Get*ActionList methods never see null,
        /// while Dispose still checks for null because derived classes can replace these protected
        /// fields.
        /// </summary>
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

        #region регистрация действий

        /// <summary>
        /// The registration methods add no handlers, so all four dictionaries stay empty after
        /// Init.
        /// </summary>
        private void RegisterFieldBLLActions()
        {
            IBLLFieldAction action = null;
        }
        private void RegisterRowBLLActions()
        {
            IBLLRowAction action = null;
        }
        private void RegisterRowCollectionBLLActions()
        {
            IBLLRowCollectionAction action = null;
        }
        private void RegisterDocumentBLLActions()
        {
            IBLLDocumentAction action = null;
        }

        #endregion //регистрация действий

        
        #region обработчики событий IObjectSubscriber


        /// <summary>
        /// Подписка полей на обработку события
        /// </summary>
        /// <param name="row"></param>
        /// <param name="field"></param>
        public void SubScribe_Field(IRow row, IField field)
        {
            // Dispatch uses the row's type name; rows of any type other than "FDPosition" are
            // ignored. A null row throws here.
            switch (row.TypeName)
            {
                case "FDPosition":
                    SubScribe_FDPosition_Field(row, field);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// отписка полей
        /// </summary>
        /// <param name="row"></param>
        /// <param name="field"></param>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
                case "FDPosition":
                    UnSubScribe_FDPosition_Field(row, field);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// подписка row
        /// </summary>
        /// <param name="row"></param>
        public void SubScribe_Row(IRow row)
        {
            // No row types subscribe to row events, so every row falls through to default.
            switch (row.TypeName)
            {
                default:
                    break;
            }
        }
        /// <summary>
        /// отписка row
        /// </summary>
        /// <param name="row"></param>
        public void UnSubScribe_Row(IRow row)
        {
            switch (row.TypeName)
            {
                default:
                    break;
            }
        }
        
        /// <summary>
        /// подписка row_collection
        /// </summary>
        /// <param name="rowCollection"></param>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            // No collection types subscribe, so every row collection falls through to default.
            switch (rowCollection.TypeName)
            {
                default:
                    break;
            }
        }
        /// <summary>
        /// отписка row_collection
        /// </summary>
        /// <param name="rowCollection"></param>
        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            switch (rowCollection.TypeName)
            {
                default:
                    break;
            }
        }

        #region Row и Field методы


        #region STDPosition


        private void SubScribe_FDPosition_Field(IRow row, IField field)
        {
            // No FDPosition field has a subscription, so every field name is ignored.
            switch (field.Name)
            {
                default:
                    break;
            }
        }

        private void UnSubScribe_FDPosition_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                default:
                    break;
            }
        }


        #endregion //STDPosition

        #endregion // Row и Field методы



        /// <summary>
        /// подписка на события на документе
        /// </summary>
        /// <param name="document"></param>
        public void SubScribe_Document(IDocument document)
        {
        }

        /// <summary>
        /// отписка от событий документа
        /// </summary>
        /// <param name="document"></param>
        public void UnSubScribe_Document(IDocument document)
        {
        }

        #endregion // обработчики событий IObjectSubscriber
    }
}
