using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using BELLERIA.JSON;

namespace BELLERIA.BLL.Document
{
#nullable enable
    /// <summary>
    /// Business document: data, rows, events, locks, access rights and serialisation.
    /// </summary>
    public interface IDocument : IEventable, IFDCustomObjects
    {

        /// <summary>
        /// The document's current state mode.
        /// </summary>
        DocumentStateModeResult DocumentStateMode { get; }

        /// <summary>
        /// Все документы с соответствующими им статусами
        /// </summary>
        /// <param name="manager"></param>
        /// <returns></returns>
        Dictionary<Guid, string> GetStatusesList(IDocumentManager manager);


        /// <summary>
        /// Все документы с соответствующими им статусами в переданном языке
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="Culture"></param>
        /// <returns></returns>
        Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture);


        /// <summary>
        /// Список статусов
        /// </summary>
        List<IStatusItem> Statuses { get; }

        /// <summary>
        /// Текущий документ
        /// </summary>
        IDocument IDocument { get; }

        /// <summary>
        /// Информация о документе (для Search документов)
        /// </summary>
        IDocumentInfo IDocumentInfo { get; }

        /// <summary>
        /// Менеджер
        /// </summary>
        IDocumentManager Manager { get; }

        /// <summary>
        /// Ключ сессии
        /// </summary>
        string SessionKey { get; set; }

        /// <summary>
        /// Идентификатор документа
        /// </summary>
        Guid DocumentID { get; }

        /// <summary>
        /// Имя документа
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Описание документа
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Дата и время создания документа
        /// </summary>
        DateTime Created { get; }

        /// <summary>
        /// Дата и время последнего сохранения
        /// </summary>
        DateTime Changed { get; }

        /// <summary>
        /// Если документ залочен этим пользователем - его ID, иначе ID_NULL_GUID
        /// </summary>
        Guid LockByUserID { get; }

        /// <summary>
        /// Идентификатор статуса документа
        /// </summary>
        Guid StatusID { get; set; }

        /// <summary>
        /// Имя статуса документа
        /// </summary>
        string Status { get; set; }

        /// <summary>
        /// Если документ залочен этой сесией - хеш сессии, иначе ID_NULL_GUID
        /// </summary>
        Guid LockBySessionID { get; }

        /// <summary>
        /// Флаг архивного летучего документа
        /// Архивные не сохраняются в базе данных
        /// </summary>
        bool Archived { get; set; }

        /// <summary>
        /// Type name of the document; it is used to address the document in session calls such as
        /// lock and delete.
        /// </summary>
        string TypeName { get; }

        /// <summary>
        /// Если Автозагрузка = false, то автоматически подгружать все вложенные секции не нужно
        /// </summary>
        bool AutoLoad { get; set; }

        /// <summary>
        /// Перезагружать документ из базы после Save
        /// </summary>
        bool ReLoadAfterSave { get; set; }

        /// <summary>
        /// Автономный режим документа
        /// </summary>
        bool Offline { get; set; }

        /// <summary>
        /// Документ только для чтения
        /// </summary>
        bool ReadOnly { get; set; }

        /// <summary>
        /// Новый документ
        /// </summary>
        bool IsNew { get; set; }

        /// <summary>
        /// Документ изменён
        /// </summary>
        bool IsChanged { get; set; }

        /// <summary>
        /// auto_update controls whether a detected change is reloaded straight away or only
        /// reported.
        /// </summary>
        bool CheckRefresh(bool auto_update);

        /// <summary>
        /// Обновление только залоченных объектов
        /// </summary>
        /// <returns>true - обновили, false - не надо или не смогли обновить</returns>
        bool RefreshPreserve();

        /// <summary>
        /// Загрузка данных из строки переданной таблицы
        /// </summary>
        /// <param name="table">Переданная таблица</param>
        /// <returns></returns>
        bool Load(DataTable table);

        /// <summary>
        /// Загрузка данных из первой строки переданного представления
        /// </summary>
        /// <param name="view">Представление</param>
        /// <returns></returns>
        bool Load(DataView view);

        /// <summary>
        /// Загрузка данных из переданного строкового представления
        /// </summary>
        /// <param name="rowview">Представление</param>
        /// <returns></returns>
        bool Load(DataRowView rowview);

        /// <summary>
        /// Загрузка данных из переданной строки данных
        /// </summary>
        /// <param name="row">Строка данных</param>
        /// <returns></returns>
        bool Load(DataRow row);

        /// <summary>
        /// Перезагрузка данных документа из базы
        /// </summary>
        /// <returns></returns>
        bool LoadAll();

        /// <summary>
        /// Перезагрузказ данных из базы
        /// </summary>
        /// <param name="reload">всегда загружать все, даже если есть кэш</param>
        /// <returns></returns>
        bool LoadAll(bool reload);

        /// <summary>
        /// Сохранение текущего состояния документа
        /// </summary>
        /// <returns></returns>
        bool Save();

        /// <summary>
        /// Сохранение определения документа
        /// </summary>
        /// <returns></returns>
        bool SaveDocumentDefinition();

        /// <summary>
        /// Создание новой таблицы данных (со структурой) для загрузки части документа
        /// Для секции имеющей ключ
        /// </summary>
        /// <param name="pieceKey">Ключ части</param>
        /// <returns></returns>
        DataTable CreateRowContainer(string pieceKey);

        /// <summary>
        /// Создание новой таблицы данных (со структурой) для загрузки текущего состояния документа
        /// </summary>
        /// <returns></returns>
        DataTable CreateContainer();

        /// <summary>
        /// Создать пустую коллекцию строк по её типу.
        /// </summary>
        /// <param name="TypeName">Тип строк</param>
        /// <returns></returns>
        IRowCollection GetRowCollectionTemplate(string TypeName);

        /// <summary>
        /// Создать пустую строку по её типу
        /// </summary>
        /// <param name="TypeName">Тип строк</param>
        /// <returns></returns>
        IRow GetRowTemplate(string TypeName);

        /// <summary>
        /// Создать новую строку
        /// </summary>
        IRow NewRow { get; }

        /// <summary>
        /// Сводка документа для журнала
        /// </summary>
        string Summary { get; }

        /// <summary>
        /// Текущая версия документа
        /// </summary>
        int Version { get; }

        /// <summary>
        /// Сохранение документа в XML-файл 
        /// </summary>
        /// <param name="File">Имя файла</param>
        /// <returns></returns>
        bool SaveXML(string File);

        /// <summary>
        /// Загрузка документа предварительно сохранённого в XML
        /// </summary>
        /// <param name="File">Имя файла</param>
        /// <returns></returns>
        bool LoadXML(string File);

        /// <summary>
        /// Получить текущее состояние документа в XML-представлении
        /// </summary>
        /// <returns></returns>
        string ToXML();

        /// <summary>
        /// Загрузить состояние документа из XML-предстваления, 
        /// предварительно полученного методом <see cref="IDocument.ToXML"/> 
        /// </summary>
        /// <param name="xml">Сохранённое в XML-формате состояние документа</param>
        /// <returns></returns>
        bool FromXML(string xml);

        //Все события документа

        /// <summary>
        /// Событие изменения имени документа
        /// </summary>
        event DocumentEvent? OnDocumentNameChange;

        /// <summary>
        /// Событие изменения описания документа
        /// </summary>
        event DocumentEvent? OnDocumentDescriptionChange;

        /// <summary>
        /// Событие изменения документа
        /// </summary>
        event DocumentEvent? OnDocumentChange;

        /// <summary>
        /// Событие загрузки документа
        /// </summary>
        event DocumentEvent? OnLoad;

        /// <summary>
        /// Событие до сохранения документа
        /// </summary>
        event DocumentCancelEvent? OnBeforeSave;

        /// <summary>
        /// Событие сохранения документа
        /// </summary>
        event DocumentEvent? OnSave;

        /// <summary>
        /// Событие до сохранения определения документа
        /// </summary>
        event DocumentCancelEvent? OnBeforeSaveDefinition;

        /// <summary>
        /// Событие сохранения определения документа
        /// </summary>
        event DocumentEvent? OnSaveDefinition;

        /// <summary>
        /// Событие создания документа
        /// </summary>
        event DocumentEvent? OnNew;

        /// <summary>
        /// Raised before a document is created and can cancel the creation; it takes document info
        /// because no document object exists yet.
        /// </summary>
        event DocumentInfoCancelEvent? OnBeforeNew;

        /// <summary>
        /// The Rise_ methods raise the matching events from outside; they are expected to respect
        /// EventsEnabled.
        /// </summary>
        void Rise_OnBeforeDelete(DocumentCancelArgs arg);

        void Rise_OnDelete(DocumentInfoArgs arg);

        void Rise_OnNew(DocumentArgs arg);

        void Rise_OnBeforeNew(DocumentInfoCancelArgs arg);

        /// <summary>
        /// Событие до удаления документа
        /// </summary>
        event DocumentCancelEvent? OnBeforeDelete;

        /// <summary>
        /// Событие удаление документа
        /// </summary>
        event DocumentInfoEvent? OnDelete;

        /// <summary>
        /// Событие создания новой строки документа
        /// </summary>
        event RowEvent? OnNewRow;

        /// <summary>
        /// Событие сохранения строки документа
        /// </summary>
        event RowEvent? OnSaveRow;

        /// <summary>
        /// Событие до сохранения строки документа
        /// </summary>
        event RowCancelEvent? OnBeforeSaveRow;

        /// <summary>
        /// Событие до удаления строки документа
        /// </summary>
        event RowCancelEvent? OnBeforeDeleteRow;

        /// <summary>
        /// Событие удаления строки документа
        /// </summary>
        event RowEvent? OnDeleteRow;

        /// <summary>
        /// Событие информационное
        /// </summary>
        event InfoEvent? OnInformation;

        /// <summary>
        /// Перед изменением статуса документа
        /// </summary>
        event DocumentStatusCancelEvent? OnBeforeStatusChange;

        /// <summary>
        /// После изменения статуса документа
        /// </summary>
        event DocumentStatusEvent? OnStatusChange;

        /// <summary>
        /// Raise this before Rise_OnStatusChange, so that a handler can still cancel the change.
        /// </summary>
        void Rise_OnBeforeStatusChange(DocumentStatusCancelArgs arg);

        void Rise_OnStatusChange(DocumentStatusArgs arg);

        /// <summary>
        /// Включен вызов событий
        /// </summary>
        bool EventsEnabled { get; set; }

        //Права доступа документа

        /// <summary>
        /// Права доступа документа
        /// </summary>
        IACLItem Permissions { get; }

        /// <summary>
        /// Установка прав доступа к документу установленными в <paramref name="access_rights"/>
        /// </summary>
        /// <param name="access_rights"></param>
        /// <returns></returns>
        bool SetPermissions(IACLItem access_rights);

        /// <summary>
        /// Текущий статус документа
        /// </summary>
        IDocumentStatus DocumentStatus { get; }

        /// <summary>
        /// Захватить документ для исключительного использования
        /// </summary>
        /// <returns>Удачна ли была попытка</returns>
        bool Lock();

        /// <summary>
        ///  Захватить документ для исключительного использования
        /// </summary>
        /// <param name="lockType"></param>
        /// <returns>Удачна ли была попытка</returns>
        bool Lock(LockType lockType);

        /// <summary>
        /// Освободить захваченный для исключительного использования документ
        /// </summary>
        /// <returns>Удачна ли была попытка</returns>
        bool UnLock();

        /// <summary>
        /// Lock state as last reported by the server.
        /// </summary>
        LockResult Locked { get; }

        /// <summary>
        /// Получить/установить Текущий язык определений объекта (документа, строки структуры)
        /// </summary>
        string Language { get; set; }

        /// <summary>
        /// Текущий системный язык
        /// </summary>
        string SystemLanguage { get; }

        /// <summary>
        /// Описание последней ошибки
        /// </summary>
        ExecutionResult LastError { get; }

        /// <summary>
        /// Очистить информацию об ошибках
        /// </summary>
        void ClearError();

        /// <summary>
        /// Получить определение документа на переданном языке
        /// </summary>
        /// <param name="language">Язык</param>
        /// <returns></returns>
        IDocument GetLocalizedDefinition(string language);

        /// <summary>
        /// Получить определение документа на переданном языке
        /// либо создавать нужный язык
        /// </summary>
        /// <param name="language">Язык</param>
        /// <param name="create">Создавать если не найден</param>
        /// <returns></returns>
        IDocument GetLocalizedDefinition(string language, bool create);

        /// <summary>
        /// Получить определение документа на переданном языке
        /// либо создавать нужный язык
        /// и копировать в него все данные
        /// </summary>
        /// <param name="language">Язык</param>
        /// <param name="create">Создавать если не найден</param>
        /// <param name="copy">Копировать все данные</param>
        /// <returns></returns>
        IDocument GetLocalizedDefinition(string language, bool create, bool copy);

        /// <summary>
        /// Получить определение документа на переданном языке
        /// либо создавать нужный язык
        /// и копировать в него все данные вместе с локализованными
        /// </summary>
        /// <param name="language">Язык</param>
        /// <param name="create">Создавать если не найден</param>
        /// <param name="copy">Копировать все данные</param>
        /// <param name="copy_Localized">Копировать локализованные данные</param>
        /// <returns></returns>
        IDocument GetLocalizedDefinition(string language, bool create, bool copy, bool copy_Localized);

        /// <summary>
        /// Документ, по которому был создан текущий, или null
        /// </summary>
        IDocument Template { get; }

        /// <summary>
        /// Доступ к закрывающему методу
        /// </summary>
        IFDDisposable FDDisposable { get; }

        /// <summary>
        /// Документ нужно логгировать ?
        /// </summary>
        bool IsLoggable { get; }

        /// <summary>
        /// Не пусто ? Записать в лог
        /// </summary>
        string LogNote { get; set; }

        /// <summary>
        /// Новый интерфейс определения режимов для документа
        /// </summary>
        /// <param name="Mode"></param>
        /// <returns></returns>
        IModeInfo? GetModeInfo(string Mode);

        /// <summary>
        /// Получить все режимы
        /// </summary>
        /// <returns></returns>
        Dictionary<string, IModeInfo> GetModes();

        #region Временные фишки

        /// <summary>
        /// Документ вместе с присоединёнными частями целиком в формате JSON.
        /// </summary>
        /// <param name="language"></param>
        /// <returns></returns>
        string GetJSON(string language);

        /// <summary>
        /// Получить документ в строковом JSON представлении
        /// </summary>
        /// <param name="language"></param>
        /// <param name="WithSpecial"></param>
        /// <param name="Recursive">для блоков True</param>
        /// <returns></returns>
        string GetJSON(string language, bool WithSpecial, bool Recursive);

        /// <summary>
        /// JSON object form of the whole document in the given language.
        /// </summary>
        IFDJsonableElement GetFDJSON(string language);

        /// <summary>
        /// Получить BELLERIA - объект с JSON документом
        /// </summary>
        /// <param name="language"></param>
        /// <param name="WithSpecial"></param>
        /// <param name="Recursive">для блоков True</param>
        /// <returns></returns>
        IFDJsonableElement GetFDJSON(string language, bool WithSpecial, bool Recursive);

        /// <summary>
        /// Дополнение текущего состояния документа ранее полученным JSON.
        /// </summary>
        /// <param name="JSONDocument"></param>
        /// <returns></returns>
        bool LoadFromFDJSON(IFDJsonableElement JSONDocument, string language);

        /// <summary>
        /// WithSpecial and Recursive must match the values used when the JSON was produced, or some
        /// fields will be left out.
        /// </summary>
        bool LoadFromFDJSON(IFDJsonableElement JSONDocument, string language, bool WithSpecial, bool Recursive);

        /// <summary>
        /// Дополнение документа JSON представлением
        /// </summary>
        /// <param name="JSONData"></param>
        /// <returns></returns>
        bool LoadFromJSON(string JSONData, string language);

        /// <summary>
        /// Like LoadFromFDJSON, but parses text first; it adds to the current state rather than
        /// replacing it.
        /// </summary>
        bool LoadFromJSON(string JSONData, string language, bool WithSpecial, bool Recursive);
        #endregion

        #region ViewColumns
        /// <summary>
        /// Метод определения колонок представления по умолчанию.
        /// Колонки используются для открытия списка элементов из секции документа.
        /// </summary>
        /// <returns></returns>
        List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture);

        /// <summary>
        /// Метод возвращает представление связанное с указанной секцией документа.
        /// Представление используется для открытия списком элементов из секции документа.
        /// </summary>
        /// <param name="part">Секция</param>
        /// <returns></returns>
        string GetPartView(string part);

        /// <summary>
        /// Метод возвращает колонки для указанного представления.
        /// </summary>
        /// <param name="view_name">Имя представления</param>
        /// <returns>Листт с колонками журнала связанными с указанным представлением</returns>
        List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture);

        /// <summary>
        /// Список всех колонок документа
        /// </summary>
        /// <returns></returns>
        List<IFDJournalParameterColumn> GetDefaultDocumentViewColumns(CultureInfo culture);

        /// <summary>
        /// Имя представления документа
        /// </summary>
        /// <returns></returns>
        string GetDocumentView();
        #endregion
    }

    /// <summary>
    /// Rights the current user holds on one document.
    /// </summary>
    public interface IDocumentAllows
    {
        /// <summary>
        /// Документ можно удалить
        /// </summary>
        bool AllowDelete { get; set; }

        /// <summary>
        /// Разрешено изменить права доступа документа
        /// </summary>
        bool AllowPermissionChange { get; set; }

        /// <summary>
        /// Документа можно читать
        /// </summary>
        bool AllowRead { get; set; }

        /// <summary>
        /// Разрешено сменить статус документа
        /// </summary>
        bool AllowStatusChange { get; set; }

        /// <summary>
        /// Разрешена запись в документ
        /// </summary>
        bool AllowWrite { get; set; }
    }

    /// <summary>
    /// Light reference to a document by ID and type, used in search results.
    /// </summary>
    public interface IDocumentInfo
    {
        Guid ID { get; set; }
        string TypeName { get; set; }
        string Brief { get; set; }
        /// <summary>
        /// Encodes ID, type and brief into a single string; FromComplexBase64String reverses it and
        /// returns false if the input is bad.
        /// </summary>
        string ToComplexBase64String();
        bool FromComplexBase64String(string base64string);
    }
}
