/*
 * Keeps per-document lists of business-logic actions for the FDDBSettings type and routes
 * subscribe and unsubscribe calls to per-part handlers. The owning Document calls Init with its
 * manager and itself; Init stores both, then runs the four Register methods in field, row,
 * collection, document order. The Get...ActionList methods create an empty list under a built key
 * the first time that key is asked for. Subscribe calls branch on the row, collection or field
 * name; only DBSettings rows reach a per-part field handler, and none of the handlers here
 * attaches anything. Dispose drops the manager and document references and disposes and clears
 * every stored action.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.FDDBSettings
{
    public class FDDBSettingsEvents : IObjectSubscriber, IDisposable
    {

        #region IDisposable Members

        /// <summary>
        /// Disposes each stored action that implements IDisposable, then clears each list and each
        /// dictionary, so a second call finds empty dictionaries and only nulls the references
        /// again.
        /// </summary>
        public void Dispose()
        {
            Document = null;
            Manager = null;
            if (actions_field != null)
            {
                foreach (KeyValuePair<string, List<IBLLFieldAction>> item in actions_field)
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        IBLLFieldAction action = item.Value[i];
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        // Nulling the loop variable does not remove the entry; the list is emptied
                        // by the Clear call after the loop.
                        action = null;
                    }
                    item.Value.Clear();
                }
                actions_field.Clear();
            }

            if (actions_row != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowAction>> item in actions_row)
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        IBLLRowAction action = item.Value[i];
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        action = null;
                    }
                    item.Value.Clear();
                }
                actions_row.Clear();
            }
            if (actions_rowcollection != null)
            {
                foreach (KeyValuePair<string, List<IBLLRowCollectionAction>> item in actions_rowcollection)
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        IBLLRowCollectionAction action = item.Value[i];
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        action = null;
                    }
                    item.Value.Clear();
                }
                actions_rowcollection.Clear();
            }
            if (actions_document != null)
            {
                foreach (KeyValuePair<string, List<IBLLDocumentAction>> item in actions_document)
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        IBLLDocumentAction action = item.Value[i];
                        if (action is IDisposable) (action as IDisposable).Dispose();
                        action = null;
                    }
                    item.Value.Clear();
                }
                actions_document.Clear();
            }
        }

        #endregion

        #region IObjectSubscriber Members

        /// <summary>
        /// Set by Init and nulled by Dispose; the processor does not read it after that.
        /// </summary>
        public IDocument Document = null;

        /// <summary>
        /// Keyed by part and field name joined with an underscore: part "DBSettings" with field
        /// "DBVersion" gives "DBSettings_DBVersion".
        /// </summary>
        protected Dictionary<string, List<IBLLFieldAction>> actions_field = new Dictionary<string, List<IBLLFieldAction>>();

        /// <summary>
        /// Keyed by part name plus "_Row", for example "DBSettings_Row".
        /// </summary>
        protected Dictionary<string, List<IBLLRowAction>> actions_row = new Dictionary<string, List<IBLLRowAction>>();

        /// <summary>
        /// Keyed by part name plus "_RowCollection", for example "DBSettings_RowCollection".
        /// </summary>
        protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IBLLRowCollectionAction>>();

        /// <summary>
        /// Keyed by the document event name exactly as given, with no suffix.
        /// </summary>
        protected Dictionary<string, List<IBLLDocumentAction>> actions_document = new Dictionary<string, List<IBLLDocumentAction>>();


        public IDocumentManager Manager = null;
        
        /// <summary>
        /// Инициализация 
        /// </summary>
        public void Init(IDocumentManager manager, IDocument document)
        {
            // Both references are set before the registration steps run.
            Manager = manager;
            Document = document;
            //Field BLL Actions
            RegisterFieldBLLActions();
            //Row BLL Actions
            RegisterRowBLLActions();
            //RowCollection BLL Actions
            RegisterRowCollectionBLLActions();
            //Document BLL Actions
            RegisterDocumentBLLActions();
        }

        /// <summary>
        /// Получает список действий для поля
        /// </summary>
        /// <param name="partname">Имя части</param>
        /// <param name="fieldname">Имя поля</param>
        private List<IBLLFieldAction> GetFieldActionList(string partname,string fieldname)
        {
            // On a miss, a new empty list is added and returned, so items the caller appends stay
            // in the dictionary. Different pairs can give the same key: part "A_B" with field "C"
            // and part "A" with field "B_C" both make "A_B_C".
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IBLLFieldAction> list = new List<IBLLFieldAction>();
                actions_field.Add(partname + "_" + fieldname, list);
                return list;
            }
        }

        /// <summary>
        /// Получает список действий для строки
        /// </summary>
        /// <param name="partname">Имя части</param>
        private List<IBLLRowAction> GetRowActionList(string partname)
        {
            // Uses the same find-or-create pattern with the "_Row" suffix; keys are case-sensitive
            // because the dictionary uses the default string comparer.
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
        /// Получает список действий для коллекции строк
        /// </summary>
        /// <param name="partname">Имя части</param>
        private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
        {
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
        /// Получает список действий для события документа
        /// </summary>
        /// <param name="docevent">Имя события документа</param>
        private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
        {
            // The event name is used as the key unchanged, so "Save" and "save" would be two
            // separate lists.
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
        /// Регистрирует все действия для полей
        /// </summary>
        private void RegisterFieldBLLActions()
        {
            IBLLFieldAction fld=null;
        }

        /// <summary>
        /// Регистрирует все действия для строк
        /// </summary>
        private void RegisterRowBLLActions()
        {
            IBLLRowAction doc=null;
        }
        
        /// <summary>
        /// Регистрирует все действия для колекций строк
        /// </summary>
        private void RegisterRowCollectionBLLActions()
        {
            IBLLRowCollectionAction doc=null;
        }
        
        /// <summary>
        /// Регистрирует все действия для документа
        /// </summary>
        private void RegisterDocumentBLLActions()
        {
            IBLLDocumentAction doc=null;
        }
        
        /// <summary>
        /// Подписка на событие
        /// </summary>
        public void SubScribe_Field(IRow row,IField field)
        {
            // Branches on the row's TypeName with exact case; only "DBSettings" is passed on, and
            // any other row type is ignored.
            switch (row.TypeName)
            {
                case "DBSettings":
                    SubScribe_DBSettings_Field(row,field);
                    break;
                default:break;
            }
        }
        
        /// <summary>
        /// Отписка от событий
        /// </summary>
        public void UnSubScribe_Field(IRow row,IField field)
        {
            // Must branch the same way as SubScribe_Field so that each subscription has a matching
            // removal.
            switch (row.TypeName)
            {
                case "DBSettings":
                    UnSubScribe_DBSettings_Field(row,field);
                    break;
                default:break;
            }
        }
        
        /// <summary>
        /// Подписка на событие
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            // Has only a default branch, so no row type gets subscriptions here; Document still
            // attaches its own row handlers.
            switch (row.TypeName)
            {
                default:break;
            }
        }
        
        /// <summary>
        /// Отписка от событий
        /// </summary>
        public void UnSubScribe_Row(IRow row)
        {
            switch (row.TypeName)
            {
                default:break;
            }
        }

        /// <summary>
        /// Подписка на событие
        /// </summary>
        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            // Has only a default branch, so no collection type gets subscriptions here.
            switch (rowCollection.TypeName)
            {
                default:break;
            }
        }
        
        /// <summary>
        /// Отписка от событий
        /// </summary>
        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            switch (rowCollection.TypeName)
            {
                default:break;
            }
        }
        
        /// <summary>
        /// Подписка на событие DBSettings
        /// </summary>
        private void SubScribe_DBSettings_Field(IRow row,IField field)
        {
            // Branches on the field's Name but has only a default branch, so no DBSettings field
            // gets a handler here.
            switch (field.Name)
            {
                 default:break;
            }
        }
        /// <summary>
        /// Отписка от событий DBSettings
        /// </summary>
        private void UnSubScribe_DBSettings_Field(IRow row,IField field)
        {
            switch (field.Name)
            {
                 default:break;
            }
        }
        /// <summary>
        /// Подписка на событие
        /// </summary>
        public void SubScribe_Document(IDocument document)
        {

        }

        /// <summary>
        /// Отписка от событий
        /// </summary>
        public void UnSubScribe_Document(IDocument document)
        {
            
        }

        #endregion
    }
}
