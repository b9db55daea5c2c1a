using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.ConfigurationProvider;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using static BELLERIA.FDEnum;

namespace BELLERIA.BLL
{
    /// <summary>
    /// Central contract for everything a logged-in client does: sessions, languages, documents,
    /// rows, rights, numbering and statuses. Most operations come in pairs, where the second form
    /// adds an out ExecutionResult so the caller gets failure details instead of a bare false or
    /// null. Keep both forms in step when a signature changes.
    /// </summary>
    public interface IDocumentManager : IFDCustomObjects, IEventable  
    {
        #region Info
        /// <summary>
        /// Имя сайта
        /// </summary>
        string ActualSite { get;}

        /// <summary>
        /// Describes the user record behind the current login, as the companion of CurrentUser.
        /// </summary>
        IRowInfo CurrentUserRowInfo { get;}
        /// <summary>
        /// The user row itself. It is read-only here, so switching user goes through Login or
        /// ActivateDeputy, never through assignment.
        /// </summary>
        IRow CurrentUser { get;}
        /// <summary>
        /// The users dictionary exposed as a whole document, so user data can be opened through the
        /// same IDocument contract as any other document.
        /// </summary>
        IDocument Users { get; }

        /// <summary>
        /// The account currently acting. After ActivateDeputy this can differ from
        /// CurrentLoggedAccount.
        /// </summary>
        IRow CurrentAccount { get; }
        /// <summary>
        /// Row info paired with CurrentAccount. Keep the two consistent when the active account
        /// changes.
        /// </summary>
        IRowInfo CurrentAccountRowInfo { get; }

        /// <summary>
        /// The account that actually authenticated. Unlike CurrentAccount, deputy activation is not
        /// meant to replace it.
        /// </summary>
        IRow CurrentLoggedAccount { get; }
        /// <summary>
        /// Row info paired with CurrentLoggedAccount.
        /// </summary>
        IRowInfo CurrentLoggedAccountRowInfo { get; }

        /// <summary>
        /// Accounts the logged-in user may act for. ActivateDeputy and ActivateDeputyByID pick
        /// their target from this list, so an empty list leaves nothing to activate.
        /// </summary>
        List<IRowInfo> DeputyList { get; }
        /// <summary>
        /// /Активировать учетную запись с коллекции доступных заместителей
        /// </summary>
        /// <param name="deputyAccount">Объект параметров учетной записи</param>
        /// <returns></returns>
        bool ActivateDeputy(IRowInfo deputyAccount);
        /// <summary>
        /// Активировать учетную запись по из идентификатору
        /// </summary>
        /// <param name="deputyAccountID"></param>
        /// <returns></returns>
        bool ActivateDeputyByID(Guid deputyAccountID);
        #endregion

        #region ConfigurationProvider
        /// <summary>
        /// The provider that ConfigurationFileConnect binds to a file. Check
        /// ConfigurationFileConnected before relying on its data.
        /// </summary>
        IConfigurationProvider ConfigurationProvider { get; } 
        /// <summary>
        /// Любой провайдер может забиндится к, определенному документу
        /// </summary>
        /// <param name="FilePath">Путь и имя файла, который будет указан в строке подключения</param>
        /// <returns></returns>
        bool ConfigurationFileConnect(string FilePath);
        /// <summary>
        /// Провайдер подключен
        /// </summary>
        bool ConfigurationFileConnected { get; }
        /// <summary>
        /// Releases the file bound by ConfigurationFileConnect. After this,
        /// ConfigurationFileConnected is expected to report false.
        /// </summary>
        void ConfigurationFileDisconnect();
        #endregion

        /// <summary>
        /// Folder the library is loaded from. It is read-only, so callers must not build paths that
        /// assume they can change it.
        /// </summary>
        string DLLPath { get; }
        /// <summary>
        /// Number of client sessions currently held. SessionsClose is meant to bring this back to
        /// zero.
        /// </summary>
        int SessionsCount { get; }

        /// <summary>
        /// Closes one session by its key. The bool reports whether a session with that key was
        /// closed.
        /// </summary>
        bool SessionClose(string key);
        /// <summary>
        /// Raised when a session closes, including those closed through SessionsClose.
        /// </summary>
        event EventHandler SessionClosed;
        /// <summary>
        /// Raised when a session opens.
        /// </summary>
        event EventHandler SessionOpened;
        /// <summary>
        /// Makes the session with this key the current one. The same string key identifies a
        /// session in SessionClose.
        /// </summary>
        bool SessionActivate(string key);

        /// <summary>
        /// Закрывает все клиентские сессии
        /// </summary>
        void SessionsClose();

        /// <summary>
        /// Version of the connected database. Use it to guard features that depend on the schema.
        /// </summary>
        IDBVersion DBVersion { get; }
        /// <summary>
        /// Details of the session that is currently active.
        /// </summary>
        ISessionInfo SessionInfo { get; }

        /// <summary>
        /// Login without integrated security or token. Site selects the target, because Logged and
        /// Logout also take a site.
        /// </summary>
        LoginResult Login(string Site, string UserName, string Password);
        /// <summary>
        /// Same as the simpler Login, plus execResult for the failure cause.
        /// </summary>
        LoginResult Login(string Site, string UserName, string Password, out ExecutionResult execResult);

        /// <summary>
        /// Integrated chooses platform authentication over the password pair.
        /// </summary>
        LoginResult Login(string Site, string UserName, string Password, bool Integrated);
        /// <summary>
        /// Integrated login with failure details in execResult.
        /// </summary>
        LoginResult Login(string Site, string UserName, string Password, bool Integrated, out ExecutionResult execResult);

        /// <summary>
        /// Login that also passes a token alongside the credentials.
        /// </summary>
        LoginResult Login(string Site, string UserName, string Password, string Token);
        /// <summary>
        /// Token login with failure details in execResult.
        /// </summary>
        LoginResult Login(string Site, string UserName, string Password, string Token, out ExecutionResult execResult);

        /// <summary>
        /// Ends the login for one site. The parameterless form acts without naming a site.
        /// </summary>
        LogouResult Logout(string Site);
        /// <summary>
        /// Logout with no site named.
        /// </summary>
        LogouResult Logout();
        /// <summary>
        /// The old password is required, so this changes the password only for the current login.
        /// </summary>
        bool ChangePassword(string OldPassword, string NewPassword);
        /// <summary>
        /// Reports whether a login to this site is active.
        /// </summary>
        bool Logged(string Site);
        /// <summary>
        /// Login state without naming a site.
        /// </summary>
        bool Logged();

        #region Language
        /// <summary>
        /// Информация о языке интерфейса
        /// </summary>
        CultureInfo InterfaceCultureInfo { set; get; }
        /// <summary>
        /// Human-readable name of the current interface language. Language2SystemLanguage maps such
        /// names to system codes.
        /// </summary>
        string Language { get; }
        /// <summary>
        /// System code of the current language, the form the language_system parameters expect.
        /// </summary>
        string LanguageSystemCode { get; }

        /// <summary>
        /// Изменить язык
        /// </summary>
        /// <param name="newLanguage"></param>
        /// <returns></returns>
        bool LanguageChange(string newLanguage);
        /// <summary>
        /// Изменить язык
        /// </summary>
        /// <param name="cultureInfo_"></param>
        /// <returns></returns>
        bool LanguageChange(CultureInfo cultureInfo_);

        /// <summary>
        ///Получить список допустимых языков
        /// </summary>
        /// <param name="SiteName"></param>
        /// <param name="Reload"></param>
        /// <returns></returns>
        List<string> Languages(string SiteName, bool Reload);
        /// <summary>
        /// Lists languages without naming a site. Reload forces a fresh read instead of a cached
        /// list.
        /// </summary>
        List<string> Languages(bool Reload);
        /// <summary>
        /// Lists languages for a site without forcing a reload.
        /// </summary>
        List<string> Languages(string SiteName);
        /// <summary>
        /// Lists languages with no site and no reload.
        /// </summary>
        List<string> Languages();
        #endregion

        /// <summary>
        /// Получить системную языков по человекочитаемому языку
        /// </summary>
        /// <param name="language"></param>
        /// <returns></returns>
        string Language2SystemLanguage(string language);
        /// <summary>
        /// Converts a human-readable language name to a CultureInfo, as InterfaceCultureInfo and
        /// LanguageChange use.
        /// </summary>
        CultureInfo Language2CultureInfo(string language);
        /// <summary>
        /// Привести язык в соответвии с наименованием базы данных
        /// </summary>
        /// <param name="language"></param>
        /// <returns></returns>
        string LanguageName2DataBaseName(string language);

        #region Execute
        /// <summary>
        /// Runs a registered procedure by name and returns its rows. The filter is applied to the
        /// result.
        /// </summary>
        DataView ExecuteRegisteredProcData(string Name, FDParameterCollection parameters, IFDFilter Filter);
        /// <summary>
        /// Same call, with failure details in execResult.
        /// </summary>
        DataView ExecuteRegisteredProcData(string Name, FDParameterCollection parameters, IFDFilter Filter, out ExecutionResult execResult);
        /// <summary>
        /// Runs a registered procedure for its effect only. The bool reports success.
        /// </summary>
        bool ExecuteRegisteredProc(string Name, FDParameterCollection parameters, IFDFilter Filter);
        /// <summary>
        /// Effect-only run, with failure details in execResult.
        /// </summary>
        bool ExecuteRegisteredProc(string Name, FDParameterCollection parameters, IFDFilter Filter, out ExecutionResult execResult);
        #endregion

        #region Document
        /// <summary>
        /// Создать экземпляр объекта
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        IDocument GetDocumentAssembly(string name);
        /// <summary>
        /// Создать новый экземпляр объекта
        /// </summary>
        /// <param name="name"></param>
        /// <param name="root"></param>
        /// <param name="universal"></param>
        /// <param name="markAsReadOnly"></param>
        /// <param name="markAsNew"></param>
        /// <returns></returns>
        IDocument GetDocumentAssembly(string name, string root, bool universal, bool markAsReadOnly, bool markAsNew);

        #region DocumentLock
        /// <summary>
        /// Запрет на внесение ИЗМЕНЕНИЙ в экземпляр объекта
        /// </summary>
        LockResult DocumentLock(IDocument document);
        /// <summary>
        /// Lock with an explicit type. The overload without one is expected to use DefaultLockType.
        /// </summary>
        LockResult DocumentLock(IDocument document, LockType lockType);
        /// <summary>
        /// Запрет на внесение ИЗМЕНЕНИЙ в экземпляр объекта по id
        /// </summary>
        /// <param name="id">идентификатор</param>
        LockResult DocumentLockByID(Guid id, string TypeName);
        /// <summary>
        /// Locks by id and type name, for callers that have not opened the document.
        /// </summary>
        LockResult DocumentLockByID(Guid Id, string TypeName, LockType lockType);

        /// <summary>
        /// Releases a lock taken by DocumentLock. Pair every successful lock with an unlock, or the
        /// document stays closed to edits.
        /// </summary>
        LockResult DocumentUnlock(IDocument document);
        /// <summary>
        /// Unlock by id and type name. Note the capital L in UnLock, unlike DocumentUnlock.
        /// </summary>
        LockResult DocumentUnLockByID(Guid Id, string TypeName);

        /// <summary>
        /// Reports the lock state as a LockResult rather than a bool, so the caller can tell who or
        /// what holds it.
        /// </summary>
        LockResult DocumentIsLocked(IDocument document);
        /// <summary>
        /// Lock state by id and type name.
        /// </summary>
        LockResult DocumentIsLockedByID(Guid Id, string TypeName);
        #endregion DocumentLock

        /// <summary>
        /// Сохранить экземпляр объекта
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        bool DocumentSave(IDocument document);
        /// <summary>
        /// Сохранить экземпляр объекта
        /// </summary>
        /// <param name="document">экземпляр</param>
        /// <param name="language_system"></param>
        /// <returns></returns>
        bool DocumentSave(IDocument document, string language_system);
        /// <summary>
        /// /Сохранить экземпляр объекта
        /// </summary>
        /// <param name="document">Экземпляр</param>
        /// <param name="language_system">Язык сохранения</param>
        /// <param name="Default">Это язык по умолчанию (языковые таблицы несохраняются)</param>
        /// <returns></returns>
        bool DocumentSave(IDocument document, string language_system, bool Default);
        /// <summary>
        /// Закрыть экземпляр объекта
        /// </summary>
        /// <param name="Document"></param>
        /// <returns></returns>
        bool DocumentClose(IDocument Document);
        /// <summary>
        /// Force closes even when a normal close would refuse.
        /// </summary>
        bool DocumentClose(IDocument Document, bool force);
        /// <summary>
        /// Обновить определение
        /// </summary>
        /// <param name="document"></param>
        /// <param name="system_language"></param>
        /// <returns></returns>
        bool DocumentDefinitionReload(IDocument document, string system_language);
        /// <summary>
        /// Reloads the definition without naming a language.
        /// </summary>
        bool DocumentDefinitionReload(IDocument document);
        /// <summary>
        /// Создать новый экземпляр объекта
        /// </summary>
        /// <param name="InstanceiD"></param>
        /// <param name="TypeName"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        IDocument DocumentNew(Guid InstanceiD,
           string TypeName,
           string Name);
        /// <summary>
        /// Удалить экземпляр объекта
        /// </summary>
        /// <param name="TypeName">Тип объекта</param>
        /// <param name="ID">Идентификатор</param>
        /// <returns></returns>
        bool DocumentDelete(string TypeName, Guid ID);
        /// <summary>
        /// Deletes an opened document.
        /// </summary>
        bool DocumentDelete(IDocument Document);
        /// <summary>
        /// Deletes by descriptor, without opening the document first.
        /// </summary>
        bool DocumentDelete(IDocumentInfo documentInfo);
        /// <summary>
        /// Открыть экземпляр объекта по id
        /// </summary>
        /// <param name="documentInfo"></param>
        /// <returns></returns>
        IDocument DocumentById(IDocumentInfo documentInfo);
        /// <summary>
        /// readOnly opens the document without editing rights.
        /// </summary>
        IDocument DocumentById(IDocumentInfo documentInfo, bool readOnly);
        /// <summary>
        /// Открыть экземпляр объекта по id указанного языка
        /// </summary>
        /// <param name="language"></param>
        /// <param name="TypeName"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        IDocument DocumentById(string language, string TypeName, Guid ID);
        /// <summary>
        /// Opens in the given language, optionally read-only.
        /// </summary>
        IDocument DocumentById(string language, string TypeName, Guid ID, bool readOnly);
        /// <summary>
        /// Returns only the descriptor, which is lighter than opening the whole document.
        /// </summary>
        IDocumentInfo DocumentInfoById(string language, string TypeName, Guid ID);

        /// <summary>
        /// Opens without naming a language.
        /// </summary>
        IDocument DocumentById(string TypeName, Guid ID);
        /// <summary>
        /// Opens without naming a language, optionally read-only.
        /// </summary>
        IDocument DocumentById(string TypeName, Guid ID, bool readOnly);
        /// <summary>
        /// Descriptor lookup without naming a language.
        /// </summary>
        IDocumentInfo DocumentInfoById(string TypeName, Guid ID);
        #endregion Document
        #region DocumentEx
        /// <summary>
        /// Detailed counterparts of the Document region calls. Each mirrors the overload of the
        /// same name and parameters, plus execResult.
        /// </summary>
        LockResult DocumentLock(IDocument document, out ExecutionResult execResult);
        /// <summary>
        /// Lock with an explicit type and failure details.
        /// </summary>
        LockResult DocumentLock(IDocument document, LockType lockType, out ExecutionResult execResult);
        /// <summary>
        /// Запрет на внесение ИЗМЕНЕНИЙ в экземпляр объекта по id
        /// </summary>
        /// <param name="id">идентификатор</param>
        LockResult DocumentLockByID(Guid id, string TypeName, out ExecutionResult execResult);
        /// <summary>
        /// Lock by id with an explicit type and failure details.
        /// </summary>
        LockResult DocumentLockByID(Guid Id, string TypeName, LockType lockType, out ExecutionResult execResult);

        /// <summary>
        /// Unlock, reporting the cause in execResult.
        /// </summary>
        LockResult DocumentUnlock(IDocument document, out ExecutionResult execResult);
        /// <summary>
        /// Unlock by id, reporting the cause in execResult.
        /// </summary>
        LockResult DocumentUnLockByID(Guid Id, string TypeName, out ExecutionResult execResult);

        /// <summary>
        /// Lock state, with failure details.
        /// </summary>
        LockResult DocumentIsLocked(IDocument document, out ExecutionResult execResult);
        /// <summary>
        /// Lock state by id, with failure details.
        /// </summary>
        LockResult DocumentIsLockedByID(Guid Id, string TypeName, out ExecutionResult execResult);

        /// <summary>
        /// Save, with failure details.
        /// </summary>
        bool DocumentSave(IDocument document, out ExecutionResult execResult);
        /// <summary>
        /// Save in a given system language, with failure details.
        /// </summary>
        bool DocumentSave(IDocument document, string language_system, out ExecutionResult execResult);
        /// <summary>
        /// Default true skips the language tables, as noted on the non-detailed overload.
        /// </summary>
        bool DocumentSave(IDocument document, string language_system, bool Default, out ExecutionResult execResult);

        /// <summary>
        /// Close, with failure details.
        /// </summary>
        bool DocumentClose(IDocument Document, out ExecutionResult execResult);
        /// <summary>
        /// Force close, with failure details.
        /// </summary>
        bool DocumentClose(IDocument Document, bool force, out ExecutionResult execResult);

        /// <summary>
        /// Reload the definition for a given language, with failure details.
        /// </summary>
        bool DocumentDefinitionReload(IDocument document, string system_language, out ExecutionResult execResult);
        /// <summary>
        /// Reload the definition, with failure details.
        /// </summary>
        bool DocumentDefinitionReload(IDocument document, out ExecutionResult execResult);

        /// <summary>
        /// Create a new document, with failure details.
        /// </summary>
        IDocument DocumentNew(Guid InstanceiD, string TypeName, string Name, out ExecutionResult execResult);

        /// <summary>
        /// Delete by type name and id, with failure details.
        /// </summary>
        bool DocumentDelete(string TypeName, Guid ID, out ExecutionResult execResult);
        /// <summary>
        /// Delete an opened document, with failure details.
        /// </summary>
        bool DocumentDelete(IDocument Document, out ExecutionResult execResult);
        /// <summary>
        /// Delete by descriptor, with failure details.
        /// </summary>
        bool DocumentDelete(IDocumentInfo documentInfo, out ExecutionResult execResult);

        /// <summary>
        /// Open in a given language, with failure details.
        /// </summary>
        IDocument DocumentById(string language, string TypeName, Guid ID, out ExecutionResult execResult);
        /// <summary>
        /// Open in a given language, optionally read-only, with failure details.
        /// </summary>
        IDocument DocumentById(string language, string TypeName, Guid ID, bool readOnly, out ExecutionResult execResult);
        /// <summary>
        /// Descriptor lookup in a given language, with failure details.
        /// </summary>
        IDocumentInfo DocumentInfoById(string language, string TypeName, Guid ID, out ExecutionResult execResult);

        /// <summary>
        /// Open without naming a language, with failure details.
        /// </summary>
        IDocument DocumentById(string TypeName, Guid ID, out ExecutionResult execResult);
        /// <summary>
        /// Open without naming a language, optionally read-only, with failure details.
        /// </summary>
        IDocument DocumentById(string TypeName, Guid ID, bool readOnly, out ExecutionResult execResult);
        /// <summary>
        /// Descriptor lookup without naming a language, with failure details.
        /// </summary>
        IDocumentInfo DocumentInfoById(string TypeName, Guid ID, out ExecutionResult execResult);
        #endregion DocumentEx
        /// <summary>
        /// Возвращает коллекцию идентификаторов и наименований личной карточки
        /// </summary>
        /// <param name="TypeName">Тип объекта или его системное имя</param> 
        /// <returns></returns>
        List<IDocumentInfo> DocumentsList(string TypeName);

        /// <summary>
        /// Возвращает коллекцию идентификаторов и наименований личной карточки
        /// </summary>
        /// <param name="TypeName">Тип объекта или его системное имя</param>
        /// <param name="Filter"></param>
        /// <returns></returns>
        List<IDocumentInfo> DocumentsList(string TypeName, IFDFilter Filter);

        /// <summary>
        /// Возвращает DataView со списком документов
        /// </summary>
        /// <param name="TypeName">Тип объекта или его системное имя</param>
        /// <returns></returns>
        DataView DocumentsDataView(string TypeName);

        /// <summary>
        /// Возвращает DataView со списком документов
        /// </summary>
        /// <param name="TypeName">Тип объекта или его системное имя</param>
        /// <param name="Filter"></param>
        /// <returns></returns>
        DataView DocumentsDataView(string TypeName, IFDFilter Filter);
        /// <summary>
        /// The following are detailed forms of DocumentsList and DocumentsDataView, each with
        /// failure details.
        /// </summary>
        List<IDocumentInfo> DocumentsList(string TypeName, out ExecutionResult execResult);
        /// <summary>
        /// List documents through a filter, with failure details.
        /// </summary>
        List<IDocumentInfo> DocumentsList(string TypeName, IFDFilter Filter, out ExecutionResult execResult);
        /// <summary>
        /// DataView of documents, with failure details.
        /// </summary>
        DataView DocumentsDataView(string TypeName, out ExecutionResult execResult);
        /// <summary>
        /// Filtered DataView of documents, with failure details.
        /// </summary>
        DataView DocumentsDataView(string TypeName, IFDFilter Filter, out ExecutionResult execResult);

        /// <summary>
        /// Получить список типов данных
        /// </summary>
        /// <returns></returns>
        string[] TypeList();
        /// <summary>
        /// The same type names as TypeList, keyed to their ObjectTypeSettings.
        /// </summary>
        Dictionary<string, ObjectTypeSettings> TypeListEx();
        /// <summary>
        /// Type list as a DataView for binding.
        /// </summary>
        DataView TypeView();
        /// <summary>
        /// Получить экземпляр объекта
        /// </summary>
        /// <param name="ObjectTypeName">имя типа</param>
        /// <returns></returns>
        IDocument DictionaryByTypeName(string ObjectTypeName);
        /// <summary>
        /// readOnly opens the dictionary without editing rights.
        /// </summary>
        IDocument DictionaryByTypeName(string ObjectTypeName, bool readOnly);
        /// <summary>
        /// Open a dictionary, with failure details.
        /// </summary>
        IDocument DictionaryByTypeName(string ObjectTypeName, out ExecutionResult execResult);
        /// <summary>
        /// Open a dictionary, optionally read-only, with failure details.
        /// </summary>
        IDocument DictionaryByTypeName(string ObjectTypeName, bool readOnly, out ExecutionResult execResult);

        #region View
        /// <summary>
        /// Вернет представление
        /// </summary>
        /// <param name="ViewName">Имя представления документа</param>
        /// <param name="Filter">Необходимый фильтр данных</param>
        /// <returns></returns>
        DataView GetView(string ViewName, IFDFilter Filter);
        /// <summary>
        /// GetView with failure details.
        /// </summary>
        DataView GetView(string ViewName, IFDFilter Filter, out ExecutionResult execResult);

        /// <summary>
        /// Вернет описание представления
        /// </summary>
        /// <param name="ViewName"></param>
        /// <param name="Filter"></param>
        /// <returns></returns>
        IViewStatusInfo GetViewInfo(string ViewName, IFDFilter Filter);
        #endregion View

        #region Row
        /// <summary>
        /// Вернет экземпляр строки
        /// </summary>
        /// <param name="RowID">Id строки</param>
        /// <param name="TypeName">имя типа</param>
        /// <returns></returns>
        IRow GetRow(Guid RowID, string TypeName);
        /// <summary>
        /// readOnly returns a row that is not meant for saving.
        /// </summary>
        IRow GetRow(Guid RowID, string TypeName, bool readOnly);
        /// <summary>
        /// Also names the owning document, for rows that belong to a document part.
        /// </summary>
        IRow GetRow(Guid RowID, string TypeName, Guid DocumentID, string DocumentTypeName);
        /// <summary>
        /// Row in an owning document, optionally read-only.
        /// </summary>
        IRow GetRow(Guid RowID, string TypeName, Guid DocumentID, string DocumentTypeName, bool readOnly);
        /// <summary>
        /// Row in a given language.
        /// </summary>
        IRow GetRow(string language, Guid RowID, string TypeName);
        /// <summary>
        /// Row in a given language, optionally read-only.
        /// </summary>
        IRow GetRow(string language, Guid RowID, string TypeName, bool readOnly);
        /// <summary>
        /// Row in a given language within an owning document.
        /// </summary>
        IRow GetRow(string language, Guid RowID, string TypeName, Guid DocumentID, string DocumentTypeName);
        /// <summary>
        /// Row in a given language within an owning document, optionally read-only.
        /// </summary>
        IRow GetRow(string language, Guid RowID, string TypeName, Guid DocumentID, string DocumentTypeName, bool readOnly);

        /// <summary>
        /// Открывает указанного языка INF файл и получает его из базы данных, если он там есть
        /// В противном случае, будет получен ansi или default язык
        /// </summary>
        /// <param name="language"></param>
        /// <param name="RowID"></param>
        /// <param name="TypeName"></param>
        /// <param name="DocumentID"></param>
        /// <param name="DocumentTypeName"></param>
        /// <param name="readOnly"></param>
        /// <returns></returns>
        IRow GetOneRow(string language, Guid RowID, string TypeName, Guid DocumentID, string DocumentTypeName, bool readOnly);
        /// <summary>
        /// GetOneRow with failure details. The language fallback is the same.
        /// </summary>
        IRow GetOneRow(string language, Guid RowID, string TypeName, Guid DocumentID, string DocumentTypeName, bool readOnly, out ExecutionResult execResult);
        /// <summary>
        /// Вернет экземпляр объекта
        /// </summary>
        /// <param name="RowID">RowID id строки</param>
        /// <param name="TypeName">имя типа</param>
        /// <returns></returns>
        IRowInfo GetRowInfo(Guid RowID, string TypeName);
        /// <summary>
        /// Returns the chain of rows leading to this one as a DataView, for example the ancestors
        /// in a tree list.
        /// </summary>
        DataView GetRowPath(Guid RowID, string TypeName, Guid DocumentID, string DocumentTypeName);

        /// <summary>
        /// Сохранить коллекцию строк вернет результат True - если сохранено 
        /// </summary>
        /// <param name="rows">коллекция сохраняемых строк</param>
        /// <returns></returns>
        bool RowCollectionSave(IRowCollection rows);

        /// <summary>
        /// Сохранить строку вернет результат True - если сохранено
        /// </summary>
        /// <param name="row">сохраняемая строка</param>
        /// <returns></returns>
        bool RowSave(IRow row);

        /// <summary>
        /// Удаляет строку из базы данных
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        bool RowDelete(IRow row);		

        /// <summary>
        /// Открывает коллекцию строк 
        /// </summary>
        /// <param name="RowsName">Имя Списка строк в (открываемом документе)</param>
        /// <param name="Document">Параметры строк</param>
        /// <param name="ParentRow">Родительская строка</param>
        /// <param name="ParentTreeRow">Родительская строка в иерархическом списке</param>
        /// <param name="IsTree">Иерархический список</param>
        /// <param name="Filter">Параметры сортировки и фильтрации</param>
        /// <returns></returns>
        DataView RowCollectionByDocument(string RowsName, IDocument Document, IRow ParentRow, IRow ParentTreeRow, bool IsTree, IFDFilter Filter);
        /// <summary>
        /// Same as the filtered form, with no filter.
        /// </summary>
        DataView RowCollectionByDocument(string RowsName, IDocument Document, IRow ParentRow, IRow ParentTreeRow, bool IsTree);

        /// <summary>
        /// Открывает DataView строк, по имени коллекции строк объекта
        /// </summary>
        /// <param name="RowsName">Имя Списка строк в объекте</param>
        /// <returns></returns>
        DataView RowView(string RowsName);
        /// <summary>
        /// Row view through a filter.
        /// </summary>
        DataView RowView(string RowsName, IFDFilter Filter);
        /// <summary>
        /// Row view in a given language.
        /// </summary>
        DataView RowView(string language, string RowsName);
        /// <summary>
        /// Row view in a given language through a filter.
        /// </summary>
        DataView RowView(string language, string RowsName, IFDFilter Filter);
        /// <summary>
        /// Открывает DataView строк, определения коллекции, по имени коллекции строк объекта
        /// </summary>
        /// <param name="RowsName">Имя Списка строк в объекте</param>
        /// <returns></returns>
        DataView RowDefView(string RowsName);
        /// <summary>
        /// Definition view through a filter.
        /// </summary>
        DataView RowDefView(string RowsName, IFDFilter Filter);
        /// <summary>
        /// Definition view in a given language.
        /// </summary>
        DataView RowDefView(string language, string RowsName);
        /// <summary>
        /// Definition view in a given language through a filter.
        /// </summary>
        DataView RowDefView(string language, string RowsName, IFDFilter Filter);
        #endregion Row
        #region RowEx
        /// <summary>
        /// Detailed counterparts of the Row region calls, each with execResult.
        /// </summary>
        IRow GetRow(Guid RowID, string TypeName, out ExecutionResult execResult);
        /// <summary>
        /// Row, optionally read-only, with failure details.
        /// </summary>
        IRow GetRow(Guid RowID, string TypeName, bool readOnly, out ExecutionResult execResult);
        /// <summary>
        /// Row in an owning document, with failure details.
        /// </summary>
        IRow GetRow(Guid RowID, string TypeName, Guid DocumentID, string DocumentTypeName, out ExecutionResult execResult);
        /// <summary>
        /// Row in an owning document, optionally read-only, with failure details.
        /// </summary>
        IRow GetRow(Guid RowID, string TypeName, Guid DocumentID, string DocumentTypeName, bool readOnly, out ExecutionResult execResult);
        /// <summary>
        /// Row in a given language, with failure details.
        /// </summary>
        IRow GetRow(string language, Guid RowID, string TypeName, out ExecutionResult execResult);
        /// <summary>
        /// Row in a given language, optionally read-only, with failure details.
        /// </summary>
        IRow GetRow(string language, Guid RowID, string TypeName, bool readOnly, out ExecutionResult execResult);
        /// <summary>
        /// Row in a given language within an owning document, with failure details.
        /// </summary>
        IRow GetRow(string language, Guid RowID, string TypeName, Guid DocumentID, string DocumentTypeName, out ExecutionResult execResult);
        /// <summary>
        /// Row in a given language within an owning document, optionally read-only, with failure
        /// details.
        /// </summary>
        IRow GetRow(string language, Guid RowID, string TypeName, Guid DocumentID, string DocumentTypeName, bool readOnly, out ExecutionResult execResult);
        
        /// <summary>
        /// Если на указанный язык нету локализации, то выберет ее
        /// из ansi локализации или default, если такой нету
        /// </summary>
        IRow RowGetLocalized(string language, IRow source, IRow template);
        /// <summary>
        /// RowGetLocalized with failure details.
        /// </summary>
        IRow RowGetLocalized(string language, IRow source, IRow template, out ExecutionResult execResult);

        /// <summary>
        /// Вернуть экземпляр определения строки
        /// </summary>
        /// <param name="RowID"></param>
        /// <param name="TypeName"></param>
        /// <returns></returns>
        IRowInfo GetRowInfo(Guid RowID, string TypeName, out ExecutionResult execResult);
        /// <summary>
        /// Row path with failure details.
        /// </summary>
        DataView GetRowPath(Guid RowID, string TypeName, Guid DocumentID, string DocumentTypeName, out ExecutionResult execResult);
        /// <summary>
        /// Save a row collection, with failure details.
        /// </summary>
        bool RowCollectionSave(IRowCollection rows, out ExecutionResult execResult);
        /// <summary>
        /// Save a row, with failure details.
        /// </summary>
        bool RowSave(IRow row, out ExecutionResult execResult);
        /// <summary>
        /// Default true skips the language tables, as with DocumentSave.
        /// </summary>
        bool RowSave(IRow row, string language_save, bool Default, out ExecutionResult execResult);
        /// <summary>
        /// Delete a row, with failure details.
        /// </summary>
        bool RowDelete(IRow row, out ExecutionResult execResult);
        /// <summary>
        /// Rows of a document part, with filter and failure details.
        /// </summary>
        DataView RowCollectionByDocument(string RowsName, IDocument Document, IRow ParentRow, IRow ParentTreeRow, bool IsTree, IFDFilter Filter, out ExecutionResult execResult);
        /// <summary>
        /// Rows of a document part, with failure details.
        /// </summary>
        DataView RowCollectionByDocument(string RowsName, IDocument Document, IRow ParentRow, IRow ParentTreeRow, bool IsTree, out ExecutionResult execResult);
        /// <summary>
        /// Вернет DataView с одной строкой
        /// </summary>
        /// <param name="RowsName"></param>
        /// <param name="Document"></param>
        /// <param name="RowID"></param>
        /// <returns></returns>
        DataRowView RowByDocument(string RowsName, IDocument Document, Guid RowID, out ExecutionResult execResult);
        /// <summary>
        /// Row view with failure details.
        /// </summary>
        DataView RowView(string RowsName, out ExecutionResult execResult);
        /// <summary>
        /// Filtered row view with failure details.
        /// </summary>
        DataView RowView(string RowsName, IFDFilter Filter, out ExecutionResult execResult);
        /// <summary>
        /// Row view in a given language, with failure details.
        /// </summary>
        DataView RowView(string language, string RowsName, out ExecutionResult execResult);
        /// <summary>
        /// Filtered row view in a given language, with failure details.
        /// </summary>
        DataView RowView(string language, string RowsName, IFDFilter Filter, out ExecutionResult execResult);
        /// <summary>
        /// Display style of a named row list.
        /// </summary>
        RowStyle RowStyle(string RowsName);
        /// <summary>
        /// Row style with failure details.
        /// </summary>
        RowStyle RowStyle(string RowsName, out ExecutionResult execResult);
        #endregion RowEx

        #region Feature
        /// <summary>
        /// Получит специальные поля данных
        /// </summary>
        /// <param name="row">Строка данных</param>
        /// <returns></returns>
        bool LoadSpecialFields(IRow row);
        /// <summary>
        /// Загрузить часть поля
        /// </summary>
        /// <param name="row"></param>
        /// <param name="field"></param>
        /// <returns></returns>
        bool LoadPartialField(IRow row, IField field);

        /// <summary>
        /// Получить исполняемое перечисление, как таблицу данных
        /// </summary>
        /// <param name="enumeratorType">Направление фильтрации: A определенный язык должен быть предоставлен перечислением</param>
        /// <param name="allowEmptyValue">При необходимости добавления пустой записи</param>
        /// <returns></returns>
        DataTable EnumeratorToDataTable(string enumeratorType, bool allowEmptyValue);
        /// <summary>
        /// Получить исполняемое перечисление, как таблицу данных
        /// </summary>
        /// <param name="language"></param>
        /// <param name="enumeratorType">Направление фильтрации: A определенный язык должен быть предоставлен перечислением</param>
        /// <param name="allowEmptyValue">При необходимости добавления пустой записи</param>
        /// <returns></returns>
        DataTable EnumeratorToDataTable(string language, string enumeratorType, bool allowEmptyValue);
        /// <summary>
        /// Получит специальные поля данных
        /// </summary>
        /// <param name="row"></param>
        /// <param name="execResult"></param>
        /// <returns></returns>
        bool LoadSpecialFields(IRow row, out ExecutionResult execResult);
        /// <summary>
        /// Загрузить часть поля
        /// </summary>
        /// <param name="row"></param>
        /// <param name="field"></param>
        /// <param name="execResult"></param>
        /// <returns></returns>
        bool LoadPartialField(IRow row, IField field, out ExecutionResult execResult);
        /// <summary>
        /// Размер части поля
        /// </summary>
        /// <param name="row"></param>
        /// <param name="field"></param>
        /// <param name="execResult"></param>
        /// <returns></returns>
        long PartialFieldSize(IRow row, IField field, out ExecutionResult execResult);
        /// <summary>
        /// Размер части поля
        /// </summary>
        /// <param name="row"></param>
        /// <param name="field"></param>
        /// <returns></returns>
        long PartialFieldSize(IRow row, IField field);

        /// <summary>
        /// Получить исполняемое перечисление, как таблицу данных
        /// </summary>
        /// <param name="enumeratorType">Направление фильтрации: A определенный язык должен быть предоставлен перечислением</param>
        /// <param name="allowEmptyValue">При необходимости добавления пустой записи</param>
        /// <param name="execResult"></param>
        /// <returns></returns>
        DataTable EnumeratorToDataTable(string enumeratorType, bool allowEmptyValue, out ExecutionResult execResult);
        /// <summary>
        /// Получить исполняемое перечисление, как таблицу данных
        /// </summary>
        /// <param name="language"></param>
        /// <param name="enumeratorType">Направление фильтрации: A определенный язык должен быть предоставлен перечислением</param>
        /// <param name="allowEmptyValue">При необходимости добавления пустой записи</param>
        /// <param name="execResult"></param>
        /// <returns></returns>
        DataTable EnumeratorToDataTable(string language, string enumeratorType, bool allowEmptyValue, out ExecutionResult execResult);
        #endregion Feature
        #region Feature_ACL
        /// <summary>
        /// Вернет права доступа к объекту объединенные по idUser, и idRole
        /// </summary>
        /// <param name="ObjectID">Идентификатор объекта</param>
        /// <param name="UserID">Идентификатор учетной записи</param>
        /// <param name="RoleID">Идентификатор роли</param>
        /// <returns></returns>
        IACLItem ACLReadEffective(Guid ObjectID, Guid UserID, Guid RoleID);
        /// <summary>
        /// Вернет права доступа к объекту объединенные по idUser, и idRole
        /// </summary>
        /// <param name="ObjectID">Идентификатор объекта</param>
        /// <returns></returns>
        IACLItem ACLReadEffective(Guid ObjectID);
        /// <summary>
        /// Вернуть настройки доступа к указанному объекту
        /// </summary>
        /// <param name="ObjectID"></param>
        /// <returns></returns>
        List<IACLItem> ACLRead(Guid ObjectID);

        /// <summary>
        /// Записать настройки доступа к указанному объекту
        /// </summary>
        /// <param name="ObjectID"></param>
        /// <param name="Permissions"></param>
        /// <returns></returns>
        bool ACLWrite(Guid ObjectID, IACLItem Permissions);

        /// <summary>
        /// Удалить запись ACL
        /// </summary>
        /// <param name="ObjectID"></param>
        /// <param name="ACLID"></param>
        /// <returns></returns>
        bool ACLDelete(Guid ObjectID, Guid ACLID);

        /// <summary>
        /// Очистить права
        /// </summary>
        /// <param name="ObjectID"></param>
        /// <returns></returns>
        bool ACLClear(Guid ObjectID);

        /// <summary>
        /// These Document ACL calls match the ACL calls above, but also take the type name of the
        /// document that owns the object.
        /// </summary>
        IACLItem DocumentACLReadEffective(Guid ObjectID, Guid UserID, Guid RoleID, string TypeName);
        /// <summary>
        /// Effective rights for the current account.
        /// </summary>
        IACLItem DocumentACLReadEffective(Guid ObjectID, string TypeName);
        /// <summary>
        /// All access entries of a document.
        /// </summary>
        List<IACLItem> DocumentACLRead(Guid ObjectID, string TypeName);
        /// <summary>
        /// Write an access entry for a document.
        /// </summary>
        bool DocumentACLWrite(Guid ObjectID, IACLItem Permissions, string TypeName);
        /// <summary>
        /// Delete one access entry from a document.
        /// </summary>
        bool DocumentACLDelete(Guid ObjectID, Guid ACLID, string TypeName);
        /// <summary>
        /// Remove all access entries from a document.
        /// </summary>
        bool DocumentACLClear(Guid ObjectID, string TypeName);

        /// <summary>
        /// Вернет права доступа к объекту объединенные по idUser, и idRole
        /// </summary>
        IACLItem DocumentACLReadEffective(Guid ObjectID, Guid UserID, Guid RoleID, string TypeName, out ExecutionResult execResult);
        /// <summary>
        /// Effective rights for the current account, with failure details.
        /// </summary>
        IACLItem DocumentACLReadEffective(Guid ObjectID, string TypeName, out ExecutionResult execResult);
        /// <summary>
        /// All access entries of a document, with failure details.
        /// </summary>
        List<IACLItem> DocumentACLRead(Guid ObjectID, string TypeName, out ExecutionResult execResult);
        /// <summary>
        /// Write an access entry, with failure details.
        /// </summary>
        bool DocumentACLWrite(Guid ObjectID, IACLItem Permissions, string TypeName, out ExecutionResult execResult);
        /// <summary>
        /// Delete one access entry, with failure details.
        /// </summary>
        bool DocumentACLDelete(Guid ObjectID, Guid ACLID, string TypeName, out ExecutionResult execResult);
        /// <summary>
        /// Remove all access entries, with failure details.
        /// </summary>
        bool DocumentACLClear(Guid ObjectID, string TypeName, out ExecutionResult execResult);
        #endregion
        #region Feature_Numerator
        /// <summary>
        /// Вернет новый номер
        /// </summary>
        /// <param name="row"></param>
        /// <param name="NumeratorID"></param>
        /// <param name="ZoneTemplate"></param>
        /// <param name="numDate"></param>
        /// <returns></returns>
        long NumeratorGetNewNumber(IRow row, Guid NumeratorID, string ZoneTemplate, DateTime numDate);
        /// <summary>
        /// Takes a new number without an explicit date.
        /// </summary>
        long NumeratorGetNewNumber(IRow row, Guid NumeratorID, string ZoneTemplate);
        /// <summary>
        /// Returns a free number. Unlike GetNewNumber, the name suggests it reuses a gap, for
        /// example a number given back through NumeratorReleaseNumber.
        /// </summary>
        long NumeratorGetFreeNumber(IRow row, Guid NumeratorID, string ZoneTemplate, DateTime numDate);
        /// <summary>
        /// Free number without an explicit date.
        /// </summary>
        long NumeratorGetFreeNumber(IRow row, Guid NumeratorID, string ZoneTemplate);
        /// <summary>
        /// Checks whether Number can be used in this zone on numDate.
        /// </summary>
        bool NumeratorTestNumber(IRow row, Guid NumeratorID, string ZoneTemplate, long Number, DateTime numDate);
        /// <summary>
        /// Checks a number without an explicit date.
        /// </summary>
        bool NumeratorTestNumber(IRow row, Guid NumeratorID, string ZoneTemplate, long Number);
        /// <summary>
        /// Освобождает номер
        /// </summary>
        /// <param name="row"></param>
        /// <param name="NumeratorID"></param>
        /// <param name="Number"></param>
        /// <returns></returns>
        bool NumeratorReleaseNumber(IRow row, Guid NumeratorID, long Number);
        /// <summary>
        /// The following are detailed forms of the numerator calls. Each returns the same value,
        /// plus execResult.
        /// </summary>
        long NumeratorGetNewNumber(IRow row, Guid NumeratorID, string ZoneTemplate, DateTime numDate, out ExecutionResult execResult);
        /// <summary>
        /// New number without a date, with failure details.
        /// </summary>
        long NumeratorGetNewNumber(IRow row, Guid NumeratorID, string ZoneTemplate, out ExecutionResult execResult);
        /// <summary>
        /// Free number with a date, with failure details.
        /// </summary>
        long NumeratorGetFreeNumber(IRow row, Guid NumeratorID, string ZoneTemplate, DateTime numDate, out ExecutionResult execResult);
        /// <summary>
        /// Free number without a date, with failure details.
        /// </summary>
        long NumeratorGetFreeNumber(IRow row, Guid NumeratorID, string ZoneTemplate, out ExecutionResult execResult);
        /// <summary>
        /// Check a number with a date, with failure details.
        /// </summary>
        bool NumeratorTestNumber(IRow row, Guid NumeratorID, string ZoneTemplate, long Number, DateTime numDate, out ExecutionResult execResult);
        /// <summary>
        /// Check a number without a date, with failure details.
        /// </summary>
        bool NumeratorTestNumber(IRow row, Guid NumeratorID, string ZoneTemplate, long Number, out ExecutionResult execResult);
        /// <summary>
        /// Release a number, with failure details.
        /// </summary>
        bool NumeratorReleaseNumber(IRow row, Guid NumeratorID, long Number, out ExecutionResult execResult);
        #endregion
        #region Feature_status
        /// <summary>
        /// Вернет все доступные статусы документа
        /// </summary>
        /// <param name="ObjectType"></param>
        /// <returns></returns>
        Dictionary<Guid, string> DocumentStatuses(string ObjectType);
        /// <summary>
        /// Status names in the given culture. The key is the status id.
        /// </summary>
        Dictionary<Guid, string> DocumentStatuses(string ObjectType, string CultureName);
        #endregion
        #region Feature_customattributes
        /// <summary>
        /// Имя файла с пользовательскими атрибутами
        /// </summary>
        string CustomAttributesFileName { get; }
        #endregion
        #region Feature_roles

        /// <summary>
        /// Вернет имена и идентифлкаторов всех ролей учетной записи
        /// </summary>
        /// <param name="UserID"></param>
        /// <returns></returns>
        Dictionary<string, Guid> UserRoles(Guid UserID);

        /// <summary>
        /// Вернет имена и идентифлкаторов всех ролей учетной записи
        /// </summary>
        /// <returns></returns>
        Dictionary<string, Guid> UserRoles();

        /// <summary>
        /// Вернет список ролей, которыми может воспользоваться пользователь на рабочей области
        /// </summary>
        /// <param name="WorkPlaceID"></param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        Dictionary<string, Guid> UserWorkPlaceRoles(Guid WorkPlaceID, Guid UserID);
        /// <summary>
        /// Вернет список ролей, которыми может воспользоваться пользователь на рабочей области
        /// </summary>
        /// <param name="WorkPlaceID"></param>
        /// <returns></returns>
        Dictionary<string, Guid> UserWorkPlaceRoles(Guid WorkPlaceID);
        #endregion
        #region Feature_permission

        /// <summary>
        /// Установка, проверка прав собственных документов  Нет необходимости вызывать FillData
        /// </summary>
        DataView RoleDocumentsPermissions(Guid RoleID);

        /// <summary>
        /// роверка, установка прав по ролям журнала   Нет необходимости вызывать FillData
        /// </summary>
        DataView RoleJournalsPermissions(Guid RoleID);

        /// <summary>
        /// роверка, установка прав по ролям журнала   Нет необходимости вызывать FillData
        /// </summary>
        DataView RoleEntryPointsPermissions(Guid RoleID, Guid WorkPlaceID);
        #endregion
        #region Settings
        /// <summary>
        /// System code of the default language. The Default flag on DocumentSave and RowSave refers
        /// to this language.
        /// </summary>
        string Default_Language_System { get; set; }
        /// <summary>
        /// Многоязыковая ли система
        /// </summary>
        bool MultiLanguage_System { get; }
        /// <summary>
        /// Разрешить редактирование дизайна форм
        /// </summary>
        bool AllowFormDesign { get; }

        /// <summary>
        /// Тип блокировки документа
        /// </summary>
        LockType DefaultLockType { get; set; }

        /// <summary>
        /// The manager's resources: the site's constants that the screens read by group and name.
        /// </summary>
        DocumentManagerResources Resources { get; }
        #endregion Settings

        /// <summary>
        /// Связать документы бэк ссылкой
        /// </summary>
        /// <param name="DocumentID">В документе идентификатор документа, для связки</param>
        /// <param name="TypeName">Тип документа, в котором необходима ссылка</param>
        /// <param name="Part">Коллекция строк документа, в котором необходима ссылка, если бэк ссылка документа, укажите пустое значение</param>
        /// <param name="Field">Поле, в котором хранится идентификатор связываемого документа</param>
        /// <param name="AddNew">Создавать новую строку, если ее еще нет, в документе указанного типа</param>
        /// <param name="Save">Сохранить документ, в котором строка будет проставлена - идентификатор документа (DocumentID)</param>
        /// <param name="document"></param>
        bool BackReferenceAdd(Guid DocumentID, string TypeName, string Part, string Field, bool AddNew, bool Save, IDocument document);
        /// <summary>
        /// Same linking, but the target is a single row instead of a document.
        /// </summary>
        bool BackReferenceAdd(Guid DocumentID, string TypeName, string Part, string Field, bool AddNew, bool Save, IRow row);
        #region Feature_DocumentModes
        /// <summary>
        /// Вернуть режимы работы карточки
        /// </summary>
        /// <param name="TypeName"></param>
        /// <returns></returns>
        List<IModeInfo> DocumentModes(string TypeName);
        #endregion
        /// <summary>
        /// Carries informational messages about documents to subscribers.
        /// </summary>
        event InfoEventManager OnDocumentInformation;

        /// <summary>
        /// Событие - потеря соединения
        /// </summary>
        event EventHandler OnConnectionLost;
        /// <summary>
        /// Событие - соединение восстановлено
        /// </summary>
        event EventHandler OnConnectionRestored;

        #region OnException
        /// <summary>
        /// Зарегистрировать исключение
        /// </summary>
        /// <param name="ex"></param>
        void RegisterException(Exception ex);
        /// <summary>
        /// Raised for exceptions passed to RegisterException, so subscribers see them in one place.
        /// </summary>
        event EventHandler<Exception> OnRegisteredException;
        #endregion OnException

        /// <summary>
        /// Текущее состояние подключения
        /// </summary>
        bool Connected { get; }

    }
}
