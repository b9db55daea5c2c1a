using System;
using BELLERIA.BLL.Document;
using BELLERIA.Constants;
using System.Collections.Generic;

namespace BELLERIA.BLL.Objects.STDCurrency
{
    /// <summary>
    /// Класс событий для прикладного документа STDCurrency
    /// </summary>
    public class STDCurrencyEvents : IObjectSubscriber, IDisposable
    {
        /// <summary>
        /// Ссылка на документ
        /// </summary>
        public IDocument Document = null;
        /// <summary>
        /// Ссылка на менеджер документов
        /// </summary>
        public IDocumentManager Manager = null;

        #region Переменные для хранения функциий-делегатов для публикации

        /// <summary>
        /// Словарь списков действий для функций публикации событий для филдов
        /// Ключ-имя филда документа (NamePart_FieldName)
        /// Значения - список функций-обработчиков для события
        /// </summary>
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();

        /// <summary>
        /// Словарь списков действий для функций публикации событий для строк
        /// Ключ - Имя строки (NamePart_RowName)
        /// Значения - список функций-обработчиков для события
        /// </summary>
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();

        /// <summary>
        /// Словарь списков действий для функций публикации событий для колекций строк
        /// Ключ - Имя части документа (NamePart_RowsName)
        /// Значения - список функций-обрабочиков для события
        /// </summary>
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();

        /// <summary>
        /// Словарь списков действий для функций публикации событий для документа
        /// Ключ - Действие с документом
        /// Значения - список функций-обрабочиков для события
        /// </summary>
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();


        #endregion

        /// <summary>
        /// Уничтожить все связи
        /// </summary>
        public void Dispose()
        {
            // Dispose can run more than once: the links are dropped, then each action map is
            // emptied, so a second call finds empty maps and does nothing further. The null checks
            // on the maps allow for a subclass that has set a map to null.
            this.Document = null;
            Manager = null;
            #region Удалить Action для филдов

            if (actions_field != null)
            {
                foreach (KeyValuePair<string, List<IBLLFieldAction>> item in actions_field)
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        IBLLFieldAction item2 = item.Value[i];
                        // Only actions that implement IDisposable get Dispose; the rest are just
                        // dropped from their list when it is cleared below.
                        if (item2 is IDisposable)
                            ((IDisposable)item2).Dispose();
                        // This only clears the local variable. The list still holds the action
                        // until the Clear call after the loop.
                        item2 = null;
                    }
                    // Each list is emptied while the foreach still walks the dictionary. This is
                    // allowed because the dictionary itself is not changed until after the loop
                    // ends.
                    item.Value.Clear();
                }
                // The dictionary is cleared only after all lists are processed; clearing it inside
                // the foreach would throw an InvalidOperationException on the next step.
                actions_field.Clear();
            }

            #endregion

            #region Удалить Action для строк

            if (actions_row != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowAction>> item in actions_row)
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        IBLLRowAction item2 = item.Value[i];
                        if (item2 is IDisposable)
                            ((IDisposable)item2).Dispose();
                        item2 = null;
                    }
                    item.Value.Clear();
                }
                actions_row.Clear();
            }

            #endregion

            #region Удалить Action для колекций строк

            if (actions_rowcollection != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> item in actions_rowcollection)
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        IBLLRowCollectionAction item2 = item.Value[i];
                        if (item2 is IDisposable)
                            ((IDisposable)item2).Dispose();
                        item2 = null;
                    }
                    item.Value.Clear();
                }
                actions_rowcollection.Clear();
            }

            #endregion

            #region Удалить Action для документов

            if (actions_document != null)
            {
                foreach (KeyValuePair<string, List<IBLLDocumentAction>> item in actions_document)
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        IBLLDocumentAction item2 = item.Value[i];
                        if (item2 is IDisposable)
                            ((IDisposable)item2).Dispose();
                        item2 = null;
                    }
                    item.Value.Clear();
                }
                actions_document.Clear();
            }

            #endregion
        }

        /// <summary>
        /// Иницилизация объекта событий документа
        /// </summary>
        /// <param name="manager">Менеджер документов</param>
        /// <param name="document">Проксирующий документ</param>
        public void Init(IDocumentManager manager, IDocument document)
        {
            // Manager and Document are set before any Register method runs, so handlers added
            // there can use them.
            this.Manager = manager;
            this.Document = document;
            // Подпишемся на события документа
            RegisterFieldBLLActions();
            RegisterRowBLLActions();
            RegisterRowCollectionBLLActions();
            RegisterDocumentBLLActions();
        }

        #region Инициализация и вспомогательные

        /// <summary>
        /// Получить (или создать) список функций-делегатов по событию филда
        /// </summary>
        /// <param name="partname">Имя части документа</param>
        /// <param name="fieldname">Имя филда</param>
        /// <returns>Список действий на событие</returns>
        private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            // The key is the part name and field name joined by "_", for example part "Main" and
            // field "Code" give "Main_Code". Because the separator can also appear inside a name,
            // two different pairs can produce the same key and share one list.
            if (actions_field.ContainsKey(partname + "_" + fieldname))
                return actions_field[partname + "_" + fieldname];
            else
            {
                // The first request for a key creates its list and stores it, so every later call
                // with the same key returns that same list.
                List<IBLLFieldAction> res = new List<IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, res);
                return res;
            }
        }

        /// <summary>
        /// Получить (или создать) список функций-делегатов по событию строк
        /// </summary>
        /// <param name="partname">Имя части документа</param>
        /// <returns>Список действий на событие</returns>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            // Row keys are the part name plus "_Row". All row events of one part share a single
            // list.
            if (actions_row.ContainsKey(partname + "_Row"))
                return actions_row[partname + "_Row"];
            else
            {
                List<IBLLRowAction> res = new List<IBLLRowAction>();
                actions_row.Add(partname + "_Row", res);
                return res;
            }
        }

        /// <summary>
        /// Получить (или создать) список функций-делегатов по событию колекций строк
        /// </summary>
        /// <param name="partname">Имя части документа</param>
        /// <returns>Список действий на событие</returns>
        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            // Collection keys are the part name plus "_RowCollection", so they can never collide
            // with "_Row" keys, which live in a separate map anyway.
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
                return actions_rowcollection[partname + "_RowCollection"];
            else
            {
                List<IBLLRowCollectionAction> res = new List<IBLLRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", res);
                return res;
            }
        }

        /// <summary>
        /// Получить (или создать) список функций-делегатов по событию документа
        /// </summary>
        /// <param name="docevent">Тип события</param>
        /// <returns>Список действий на событие</returns>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            // Document keys are the raw event name with no prefix. A null name makes ContainsKey
            // throw an ArgumentNullException.
            if (actions_document.ContainsKey(docevent))
                return actions_document[docevent];
            else
            {
                List<IBLLDocumentAction> res = new List<IBLLDocumentAction>();
                actions_document.Add(docevent, res);
                return res;
            }
        }

        /// <summary>
        /// Зарегистрировать функцию-обработчик ActionBLL для филдов
        /// </summary>
        private void RegisterFieldBLLActions()
        {
        }

        /// <summary>
        /// Зарегистрировать функцию-обработчик ActionBLL для строк
        /// </summary>
        private void RegisterRowBLLActions()
        {
        }

        /// <summary>
        /// Зарегистрировать функцию-обработчик ActionBLL для колекций строк
        /// </summary>
        private void RegisterRowCollectionBLLActions()
        {
        }

        /// <summary>
        /// Зарегистрировать функцию-обработчик ActionBLL для документа
        /// </summary>
        private void RegisterDocumentBLLActions()
        {
        }

        #endregion

        #region Формирование и уничножтожение подписки

        /// <summary>
        /// Формирование подписки на событие для филда строк
        /// </summary>
        /// <param name="row">Строка с филдом</param>
        /// <param name="field">Филд</param>
        public void SubScribe_Field(IRow row, IField field)
        {
            // Only rows whose TypeName is "STDCurrencyMain" reach field subscription; rows of any
            // other type are ignored. A null row throws here.
            switch (row.TypeName)
            {
                case "STDCurrencyMain":
                    SubScribe_STDCurrencyMain_Field(row, field);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This must cover the same row types as SubScribe_Field so that every subscription has a
        /// matching removal.
        /// </summary>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
                case "STDCurrencyMain":
                    UnSubScribe_STDCurrencyMain_Field(row, field);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Формирование подписки на событие для строки
        /// </summary>
        /// <param name="row">Строка</param>
        public void SubScribe_Row(IRow row)
        {
            // No row type is handled yet, so row subscription does nothing for every row.
            switch (row.TypeName)
            {
                default:
                    break;
            }
        }

        /// <summary>
        /// This must mirror SubScribe_Row; it is currently empty as well.
        /// </summary>
        public void UnSubScribe_Row(IRow row)
        {
            switch (row.TypeName)
            {
                default:
                    break;
            }
        }

        /// <summary>
        /// Формирование подписки на событие для колекции строк
        /// </summary>
        /// <param name="rowCollection">Колекция строк</param>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            // No collection type is handled yet. A null collection still throws when TypeName is
            // read.
            switch (rowCollection.TypeName)
            {
                default:
                    break;
            }
        }

        /// <summary>
        /// This must mirror SubScribe_RowCollection.
        /// </summary>
        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            switch (rowCollection.TypeName)
            {
                default:
                    break;
            }
        }

        #region Колекция филдов STDCurrencyMain

        /// <summary>
        /// The switch is on field.Name and has only a default branch, so no field is subscribed
        /// yet. A new case here needs a matching case in UnSubScribe_STDCurrencyMain_Field.
        /// </summary>
        private void SubScribe_STDCurrencyMain_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                default:
                    break;
            }
        }

        /// <summary>
        /// The cases here must mirror SubScribe_STDCurrencyMain_Field.
        /// </summary>
        private void UnSubScribe_STDCurrencyMain_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
                default:
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Формирование подписки на событие на документе
        /// </summary>
        /// <param name="document">Документ</param>
        public void SubScribe_Document(IDocument document)
        {

        }

        /// <summary>
        /// Removal for the document; kept empty to match SubScribe_Document.
        /// </summary>
        public void UnSubScribe_Document(IDocument document)
        {

        }

        #endregion
    }
}
