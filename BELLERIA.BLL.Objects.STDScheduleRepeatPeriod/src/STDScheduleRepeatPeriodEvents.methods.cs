using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

namespace BELLERIA.BLL.Objects.STDScheduleRepeatPeriod
{
    public partial class STDScheduleRepeatPeriodEvents : IObjectSubscriber
    {

        #region Common Cashed Actions
        /// <summary>
        /// Public fields set by Init and reset to null by Dispose.
        /// </summary>
        public IDocument Document = null;

        public IDocumentManager Manager = null;

        #region BLL Cashed Actions
        // Кэш подписок на действия полей объектов
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();

        // Кэш подписок на действия строк объектов
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();

        // Кэш подписок на действия набора строк объектов
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();

        // Кэш подписок на действия документа
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();

        #endregion
        #endregion

        #region BLL Methods
        /// <summary>
        /// Инициализация подписчика объекта
        /// </summary>
        /// <param name="manager">Объект менеджера документа</param>
        /// <param name="document">Объект документа</param>
        public void Init(IDocumentManager manager, IDocument document)
        {
            this.Manager = manager;
            this.Document = document;

            RegisterFieldBLLActions();
            RegisterRowBLLActions();
            RegisterRowCollectionBLLActions();
            RegisterDocumentBLLActions();
        }
        #endregion

        #region Cashed Action Readers

        /// <summary>
        /// Получить список подписок для действий с полем, если поля в словаре нет, то оно добавляется
        /// </summary>
        /// <param name="partname">Имя части объекта</param>
        /// <param name="fieldname">Имя поля</param>
        /// <returns>Ссыллка на список подписок</returns>
        private List<IBLLFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            // The key is built with an underscore, so part "A_B" with field "C" and part "A" with
            // field "B_C" both map to "A_B_C" and share one list.
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                // A missing key gets an empty list that is stored and returned, so callers can add
                // to it directly and a repeat call returns the same list.
                List<IBLLFieldAction> list = new List<IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, list);
                return list;
            }
        }

        /// <summary>
        /// Получить список подписок для действий со строкой, если поля в словаре нет, то оно добавляется
        /// </summary>
        /// <param name="partname">Имя части объекта</param>
        /// <returns>Ссыллка на список подписок</returns>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            // Same lookup-or-create rule as for fields, keyed by the part name plus "_Row".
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
        /// Получить список подписок для действий со строками, если поля в словаре нет, то оно добавляется
        /// </summary>
        /// <param name="partname">Имя части объекта</param>
        /// <returns>Ссыллка на список подписок</returns>
        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            // Same lookup-or-create rule, keyed by the part name plus "_RowCollection".
            if(actions_rowcollection.ContainsKey(partname + "_RowCollection"))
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
        /// Получить список подписок для действий с документом, если поля в словаре нет, то оно добавляется
        /// </summary>
        /// <param name="docevent">Имя события документа</param>
        /// <returns>Ссыллка на список подписок</returns>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            // Same lookup-or-create rule, keyed by the bare event name.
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

        #endregion

        #region Реализуем регистрацию действий no кэшированные действия
        private void RegisterFieldBLLActions()
        {
        }

       private void RegisterRowBLLActions()
        {
        }

        private void RegisterRowCollectionBLLActions()
        {
        }

        private void RegisterDocumentBLLActions()
        {
        }
        #endregion


        #region Реализуем интерфейс IObjectSubscriber для подписки на сабытия обхектов документа
        /// <summary>
        /// Подписываемся на события, вызываемые полем
        /// </summary>
        /// <param name="row">Строка, содержащая поле</param>
        /// <param name="field">Поле, на события которого мы подписываемся</param>
        public void SubScribe_Field(IRow row, IField field)
        {
            switch(row.TypeName)
            {
                case "STDScheduleRepeatPeriodMain":
                    SubScribe_STDScheduleRepeatPeriodMain_Field(row, field);
                    break;
            }

        }

        /// <summary>
        /// Отписываемся от событий, вызываемых полем
        /// </summary>
        /// <param name="row">Строка, содержащая поле</param>
        /// <param name="field">Поле, от событий которого мы отписываемся</param>
        public void UnSubScribe_Field(IRow row, IField field)
        {
            switch (row.TypeName)
            {
                case "STDScheduleRepeatPeriodMain":
                    UnSubScribe_STDScheduleRepeatPeriodMain_Field(row, field);
                    break;
            }
        }

        /// <summary>
        /// Подписываемся на события, вызываемые строкой
        /// </summary>
        /// <param name="row">Строка, событие которой вызывается</param>
        public void SubScribe_Row(IRow row)
        {
            switch (row.TypeName)
            {
            }
        }

        /// <summary>
        /// Отписываемся от событий, вызываемых строкой
        /// </summary>
        /// <param name="row">Строка, событие которой вызывается</param>
        public void UnSubScribe_Row(IRow row)
        {
            switch (row.TypeName)
            {
            }
        }

        /// <summary>
        /// Подписываемся на события, вызываемые коллекцией строк
        /// </summary>
        /// <param name="rowCollection">Коллекция строк</param>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            switch (rowCollection.TypeName)
            {
            }
        }

        /// <summary>
        /// Отписываемся от событий, вызываемых коллекцией строк
        /// </summary>
        /// <param name="rowCollection">Коллекция строк</param>
        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            switch (rowCollection.TypeName)
            {
            }
        }

        /// <summary>
        /// Подписываемся на события, вызываемые полем
        /// </summary>
        /// <param name="row">Строка, содержащая поле</param>
        /// <param name="field">Поле, на события которого мы подписываемся</param>
        void SubScribe_STDScheduleRepeatPeriodMain_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }

        /// <summary>
        /// Отписываемся от событий, вызываемых полем
        /// </summary>
        /// <param name="row">Строка, содержащая поле</param>
        /// <param name="field">Поле, от событий которого мы отписываемся</param>
        void UnSubScribe_STDScheduleRepeatPeriodMain_Field(IRow row, IField field)
        {
            switch (field.Name)
            {
            }
        }
        /// <summary>
        /// Подписываемся на события, вызываемые документом
        /// </summary>
        /// <param name="document">Документ</param>
        public void SubScribe_Document(IDocument document)
        {
        }

        /// <summary>
        /// Отписываемся от событий, вызываемых документом
        /// </summary>
        /// <param name="document">Документ</param>
        public void UnSubScribe_Document(IDocument document)
        {
        }
        #endregion
    }
}
