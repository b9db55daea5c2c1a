using System.Collections.Generic;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;


namespace BELLERIA.GUI.Win.Objects.STDCryptoProvider
{
    /// <summary>
    /// Registry of screen actions for STDCryptoProvider. Subscribe and unsubscribe calls are routed
    /// by Row.TypeName or collection TypeName. No action is registered and no case attaches
    /// anything, so every call currently does nothing.
    /// </summary>
    public class STDCryptoProviderUIEvents : IObjectUISubscriber
    {
        #region **** Class private members
        public BELLERIA.BLL.IDocumentManager Manager = null;                                       ///ссылка на временное хранилище с уровнем данных - куда сохраняются данные из полей и загружаются справочники
        public BELLERIA.GUI.Win.IGUIManager GUIManager = null;                              ///ссылка на временное хранилище с уровнем представления
        public IDocumentControl document_control = null;              ///ссылка на документконтрол - может потребоваться при открытии доп форм

        #region ** GUI actions storage
        /// <summary>
        /// хранилище юзеракций
        /// плохо, что расположено в каждом обработчике, но хорошо, если удобно - я пока х.з. было писать ли в таком
        /// стиле, но вроде выглядит понятнее, чем во всяких дурацких функциях  AddEvents()
        /// </summary>
        protected Dictionary<string, List<IGUIFieldAction>> actions_field = new Dictionary<string, List<IGUIFieldAction>>(); ///Хранилище юзеракций для действий с полями
        protected Dictionary<string, List<IGUIRowAction>> actions_row = new Dictionary<string, List<IGUIRowAction>>(); ///Хранилище юзеракций для действий со строками
        protected Dictionary<string, List<IGUIRowCollectionAction>> actions_rowcollection = new Dictionary<string, List<IGUIRowCollectionAction>>(); ///Хранилище юзеракций для действий с коллекциями строк
        protected Dictionary<string, List<IGUIDocumentAction>> actions_document = new Dictionary<string, List<IGUIDocumentAction>>(); ///Хранилище юзеракций для действий с документом

        #endregion ** GUI actions storage

        #endregion **** Class private members

        #region **** Inferface implementation
        /// <summary>
        /// The references are stored before the Register methods run, so any action they create can
        /// use them. The dictionaries are never reset, so a second Init would add to the existing
        /// lists.
        /// </summary>
        public void Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guimanager, IDocumentControl documentControl)
        {
            Manager = manager;
            GUIManager = guimanager;
            document_control = documentControl;
            RegisterFieldGUIActions();
            RegisterRowGUIActions();
            RegisterRowCollectionGUIActions();
            RegisterDocumentGUIActions();

        }

        /// <summary>
        /// Подписка на события, связанные с документом
        /// <param name="documentControl">контрол, который отображает документ</param>
        /// <param name="document">документ</param>
        /// </summary>
        public void SubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {
        }

        /// <summary>
        /// Отписка от событий, связанных с документом
        /// </summary>
        public void UnSubScribe_Document(IDocumentControl documentControl, BELLERIA.BLL.Document.IDocument document)
        {
        }

        /// <summary>
        /// Подписка на события, связанные с полями - при запуске действий мы будем передавать туда
        /// контрол, который отображает поле и объект с полями
        /// </summary>
        /// <param name="Row"></param>
        /// <param name="FieldControl"></param>
        /// <param name="Field"></param>
        public void SubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            // Only a TypeName exactly equal to "STDCryptoProvider" is routed further. The
            // comparison is ordinal and case-sensitive, and other types are ignored. A null Row
            // throws.
            switch (Row.TypeName)
            {
                case "STDCryptoProvider":
                    SubScribe_STDCryptoProvider_Field(Row, FieldControl, Field);
                    break;
            }
            return;
        }



        /// <summary>
        /// Отписка от событий, связанных с полями - нельзя позволить обработчику лощвить события до инициации,
        /// потому что ссылки на контролы, которые вызываеются в обработчиках, будут null.
        /// </summary>
        public void UnSubScribe_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            // Mirrors SubScribe_Field, so the same type check decides what is unsubscribed.
            switch (Row.TypeName)
            {
                case "STDCryptoProvider":
                    UnSubScribe_STDCryptoProvider_Field(Row, FieldControl, Field);
                    break;
            }
            return;
        }

        /// <summary>
        /// Подписка на события, связанные со строкой
        /// </summary>
        public void SubScribe_RowControl(IRow Row, IRowControl RowControl)
        {
            // The case exists, but nothing is attached to the row control.
            switch (Row.TypeName)
            {
                case "STDCryptoProvider":
                    break;
            }
            return;
        }

        /// <summary>
        /// Отписка от событий, связанных со строкой
        /// </summary>
        public void UnSubScribe_RowControl(IRow Row, IRowControl RowControl)
        {
            switch (Row.TypeName)
            {
                case "STDCryptoProvider":
                    break;
            }
            return;
        }

        /// <summary>
        /// Подписка на события, связанные с коллекцией строк
        /// </summary>
        public void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
        {
            // The case exists, but nothing is attached to the collection control.
            switch (rowCollection.TypeName)
            {
                case "STDCryptoProvider":
                    break;
            }
            return;
        }



        /// <summary>
        /// Отписка от событий, связанных с коллекцией строк
        /// </summary>
        public void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowCollectionControl)
        {
            switch (rowCollection.TypeName)
            {
                case "STDCryptoProvider":
                    break;
            }
            return;

        }

        #endregion **** Inferface implementation

        #region **** Class public members
        #region ** Validations
        #endregion ** Validations

        #region ** Class xPath functions
        #endregion ** Class properties functions

        #region **  GUI actions storage добавление данных
        /// <summary>
        /// добавление юзеракций для выполнения пользовательских действий при выполнении каких-либо 
        /// действий с полями текущей строки.
        /// </summary>
        /// <param name="partname">имя объекта или относительно него</param>
        /// <param name="fieldname">имя поля объекта</param>
        /// <returns></returns>
        private List<IGUIFieldAction> GetFieldActionList(string partname, string fieldname)
        {
            // The key is partname + "_" + fieldname, so "STDCryptoProvider" and "Name" give
            // "STDCryptoProvider_Name". On the first request an empty list is created and stored.
            // The stored instance is returned, so adding to it registers the action.
            if (actions_field.ContainsKey(partname + "_" + fieldname))
            {
                return actions_field[partname + "_" + fieldname];
            }
            else
            {
                List<IGUIFieldAction> lstActions = new List<IGUIFieldAction>();
                actions_field.Add(partname + "_" + fieldname, lstActions);
                return lstActions;

            }
        }

        /// <summary>
        /// Добавление юзеракций для выполнения пользовательских действий со строками.
        /// </summary>
        /// <param name="partname">имя объекта или относительно него</param>
        /// <returns></returns>
        private List<IGUIRowAction> GetRowActionList(string partname)
        {
            // The key is partname + "_Row", so "STDCryptoProvider" gives "STDCryptoProvider_Row".
            // It follows the same get-or-create rule.
            if (actions_row.ContainsKey(partname + "_Row"))
            {
                return actions_row[partname + "_Row"];
            }
            else
            {
                List<IGUIRowAction> lstActions = new List<IGUIRowAction>();
                actions_row.Add(partname + "_Row", lstActions);
                return lstActions;

            }
        }

        /// <summary>
        /// Добавление юзеракций для выполнения пользовательских действий с коллекцией строк.
        /// </summary>
        /// <param name="partname">имя объекта или относительно него</param>
        /// <returns></returns>
        private List<IGUIRowCollectionAction> GetRowCollectionActionList(string partname)
        {
            // The key is partname + "_RowCollection", so "STDCryptoProvider" gives
            // "STDCryptoProvider_RowCollection".
            if (actions_rowcollection.ContainsKey(partname + "_RowCollection"))
            {
                return actions_rowcollection[partname + "_RowCollection"];
            }
            else
            {
                List<IGUIRowCollectionAction> lstActions = new List<IGUIRowCollectionAction>();
                actions_rowcollection.Add(partname + "_RowCollection", lstActions);
                return lstActions;

            }

        }

        /// <summary>
        /// Добавление юзеракций для выполнения пользовательских действий при выполнении событий документа.
        /// </summary>
        /// <param name="docevent">событие документа</param> 
        /// <returns></returns>
        private List<IGUIDocumentAction> GetDocumentActionList(string docevent)
        {
            // Unlike the other stores, the event name is used as the key unchanged, with no
            // suffix.
            if (actions_document.ContainsKey(docevent))
            {
                return actions_document[docevent];
            }
            else
            {
                List<IGUIDocumentAction> lstActions = new List<IGUIDocumentAction>();
                actions_document.Add(docevent, lstActions);
                return lstActions;

            }

        }

        #region **** Регистрация событий
        #region Field's GUI actions registration
        /// <summary>
        /// Field actions would be added here through GetFieldActionList. None are, so actions_field
        /// stays empty after Init.
        /// </summary>
        private void RegisterFieldGUIActions()
        {
            IGUIFieldAction action = null;
        }
        #endregion Field's GUI actions registration

        #region Row's GUI actions registration
        /// <summary>
        /// No row actions are registered, so actions_row stays empty.
        /// </summary>
        private void RegisterRowGUIActions()
        {
            IGUIRowAction action = null;
        }
        #endregion Row's GUI actions registration

        #region RowCollection's GUI actions registration
        /// <summary>
        /// No collection actions are registered, so actions_rowcollection stays empty.
        /// </summary>
        private void RegisterRowCollectionGUIActions()
        {
            IGUIRowCollectionAction action = null;
        }
        #endregion RowCollection's GUI actions registration

        #region Document GUI actions registration
        
        /// <summary>
        /// No document actions are registered, so actions_document stays empty.
        /// </summary>
        private void RegisterDocumentGUIActions()
        {
            IGUIDocumentAction action = null;
        } 
        #endregion Document GUI actions registration

        private void SubScribe_STDCryptoProvider_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            // There are no cases, so no field of this type gets a handler.
            switch (Field.Name)
            {
                
            }
        }
        private void UnSubScribe_STDCryptoProvider_Field(IRow Row, IFieldControl FieldControl, IField Field)
        {
            // There are no cases, which matches subscribe having attached nothing.
            switch (Field.Name)
            {
                
            }
        }

        #endregion **** Регистрация событий
        #endregion  **  GUI actions storage добавление данных
        #endregion **** Class public members

    }
}
