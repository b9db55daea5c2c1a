using System.Windows.Forms;
using System.Collections.Generic;

using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win
{
    /// <summary>
    /// Контрол для работы с документом
    /// </summary>
    public interface IDocumentControl : IObjectUISubscriber, IActiveItem,
    IControlLocalizable
    {
        /// <summary>
        /// Возвращает заголовок для типа документа ТИП
        /// Должен работать и возвращать корректную надпись только после подписки на объект управления
        /// </summary>
        string TypeNameCaption(string TypeName);

        /// <summary>
        /// Ссылка на хост для обработки сообщений внутренних контролов
        /// </summary>
        IFormsHost IFormHost { get; set; }

        /// <summary>
        /// Инициализирован
        /// </summary>
        bool Initialized { get; }

        /// <summary>
        /// Только для чтения
        /// </summary>
        bool ReadOnly { get; }
        /// <summary>
        /// Содержит ссылку на документ с данными
        /// </summary>
        IDocument Document { get; set; }

        /// <summary>
        /// The GUI manager passed to Init.
        /// </summary>
        IGUIManager GUIManager { get; }

        /// <summary>
        /// Ссылка на менеджер документов
        /// </summary>
        IDocumentManager Manager { get; }
        /// <summary>
        /// Иницилизация
        /// </summary>
        void Init(IGUIManager guiManager, IDocument document);
        /// <summary>
        /// Иницилизация
        /// </summary>
        void Init(IGUIManager guiManager, IDocument document, bool readOnly);
        /// <summary>
        /// Режим для работы с документом
        /// </summary>
        string Mode { get; set; }

        /// <summary>
        /// Список необходимых вызывающему объекту типов колекции данных для отображения
        /// </summary>
        Dictionary<string, List<IGUIDocumentAction>> ActionsDocument
        {
            // Keyed by name; each key maps to a list of document actions.
            get;
        }
        /// <summary>
        /// Список необходимых вызывающему объекту типов колекции данных для отображения
        /// </summary>
        Dictionary<string, List<IGUIRowAction>> ActionsRow
        {
            // Keyed by name; each key maps to a list of row actions.
            get;
        }

        /// <summary>
        /// Список необходимых вызывающему объекту типов колекции данных для отображения
        /// </summary>
        Dictionary<string, List<IGUIRowCollectionAction>> ActionsRowCollections
        {
            // Keyed by name; each key maps to a list of row-collection actions.
            get;
        }

        /// <summary>
        /// Доытупные для работы типы коллекций строк
        /// </summary>
        Dictionary<string, GUIRowCollectionAccess> AllowedCollections
        {
            // Keyed by collection type name; GUIRowCollectionAccess defaults every right to true.
            get;
        }
        /// <summary>
        /// Добавить тип колекции, для отображения
        /// </summary>
        void AllowedCollectionsAdd(string Name, bool AllowRead, bool AllowAdd, bool AllowEdit, bool AllowDelete);

        /// <summary>
        /// Добавить права на поле в типе строки
        /// </summary>
        void AllowedFieldsAdd(string RowTypeName, string Name, bool AllowRead, bool AllowEdit);

        #region Document
        /// <summary>
        /// Вызываемое событие перед отктрытием документа, действием BeforeDocumentOpen
        /// </summary>
        event DocumentCancelEvent OnBeforeOpen;
        /// <summary>
        /// Вызываемое событие документ открыли, действием AfterDocumentOpen
        /// </summary>
        event DocumentEvent OnOpen;
        /// <summary>
        /// Обработка события перед открытием
        /// </summary>
        /// <param name="e">Аргументы события перед отктрытием</param>
        void Rise_OnBeforeOpen(DocumentCancelArgs e);
        /// <summary>
        /// Обработка события после открытия
        /// </summary>
        /// <param name="e">Аргументы события после открытия</param>
        void Rise_OnOpen(DocumentArgs e);

        /// <summary>
        /// Вызываемое событие перед закрытием документа
        /// </summary>
        event DocumentCancelEvent OnBeforeClose;
        /// <summary>
        /// Вызываемое событие документ закрыли
        /// </summary>
        event DocumentEvent OnClose;
        /// <summary>
        /// Обработка события перед закрытием
        /// </summary>
        /// <param name="e">Аргументы события перед закрытием</param>
        void Rise_OnBeforeClose(DocumentCancelArgs e);
        /// <summary>
        /// Обработка события после закрытия
        /// </summary>
        /// <param name="e">Аргументы события после закрытия</param>
        void Rise_OnClose(DocumentArgs e);


        /// <summary>
        /// Вызываемое событие перед удалением документа
        /// </summary>
        event DocumentCancelEvent OnBeforeDelete;
        /// <summary>
        /// Вызываемое событие документ удален
        /// </summary>
        event DocumentEvent OnDelete;
        /// <summary>
        /// Обработка события перед удалением
        /// </summary>
        /// <param name="e">Аргументы события перед удалением</param>
        void Rise_OnBeforeDelete(DocumentCancelArgs e);
        /// <summary>
        /// Обработка события после удаления
        /// </summary>
        /// <param name="e">Аргументы события после удаления</param>
        void Rise_OnDelete(DocumentArgs e);

        /// <summary>
        /// Вызываемое событие перед сохранением документа
        /// </summary>
        event DocumentCancelEvent OnBeforeSave;
        /// <summary>
        /// Вызываемое событие документ сохраняется на диске
        /// </summary>
        event DocumentEvent OnSave;
        /// <summary>
        /// Обработка события перед сохранением
        /// </summary>
        /// <param name="e">Аргументы события перед сохранением</param>
        void Rise_OnBeforeSave(DocumentCancelArgs e);
        /// <summary>
        /// Обработка события после сохранения
        /// </summary>
        /// <param name="e">Аргументы события после сохранения</param>
        void Rise_OnSave(DocumentArgs e);
        #endregion

        /// <summary>
        /// Возвращает контрол отображающий строку вида TypeRow_Number. Если контрола для этой строки нет то возращает null
        /// </summary>
        IRowControl GetPieceRowControl(string name);

        /// <summary>
        /// Ссылка на активный контрол отображающий строку, условно выбран последний раз куда производился клик
        /// </summary>
        IRowControl ActiveRowControl { get; }
        /// <summary>
        /// Ссылка на активный контрол колекции, условно выбран последний раз куда производился клик
        /// </summary>
        IRowCollectionControl ActiveRowCollectionControl { get; }
        /// <summary>
        /// Текущая строка
        /// </summary>
        IRow ActiveRow { get; }
        /// <summary>
        /// Текущая коллекция
        /// </summary>
        IRowCollection ActiveRowCollection { get; }
    }
}
