using System;
using System.Collections.Generic;

using System.Collections.Concurrent;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Reflection;
using System.Runtime.CompilerServices;

using BELLERIA.Common;
using BELLERIA.BLL.Document;

using Serilog;
using BELLERIA.BLL.Common;
using System.ComponentModel;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Resources.FD.BLL.DocumentManager;
using BELLERIA.BLL.ConfigurationProvider;
using System.Collections.Specialized;


namespace BELLERIA.BLL
{
    /// <summary>
    /// Основной класс, являющийся точкой входа в базу данных.
    /// </summary>
    public partial class DocumentManager : IDocumentManager, IEventable, BELLERIA.IFDCustomObjects, IFDLogger, IDisposable
    {
        #region logger

        /// <summary>
        /// Событие для подписки на возникновение записей логгера.
        /// </summary>
        public event EventHandler<LoggerSubscribeEventArgs> OnLogEvent;

        /// <summary>
        /// Событие для статической подписки на возникновение записей логгера.
        /// </summary>
        public static event EventHandler<LoggerSubscribeEventArgs> OnLogEventStatic;

        /// <summary>
        /// Builds a logger message from the caller's file, line and member, then sends it to the
        /// level-routing overload. The caller attributes are filled in by the compiler, so the
        /// stack-frame fallback below runs only when getSource is set and no file path reached the
        /// method.
        /// </summary>
        void IFDLogger.Log(FDLogEventLevel level, string message, BELLERIA.FDParameterCollection parameters = null, Exception ex = null, bool getSource = false, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] long callerLineNumber = 0, [CallerMemberName] string callerMember = "")
        {
            var messageStruct = new FDLoggerMessage(message);

            string filepath = callerFilePath;
            // The cast to uint truncates callerLineNumber to 32 bits before widening it back to
            // long, so a negative value turns into a large positive one.
            long line = (uint)callerLineNumber;
            string method = callerMember;

            // The source details are attached only on this branch. When a caller file path is
            // present, the message carries the text alone and parameters is ignored.
            if (getSource && string.IsNullOrWhiteSpace(filepath))
            {
                // Frame 1 skips this method and points at whoever called Log. File and line come
                // back only when debug symbols are available; otherwise GetFileName returns null
                // and GetFileLineNumber returns 0.
                var st = new System.Diagnostics.StackFrame(1, true);
                method = st.GetMethod().Name;

                filepath = st.GetFileName();
                if (!string.IsNullOrWhiteSpace(filepath))
                {
                    // The extension is cut off first and the directory second. For example,
                    // "C:\src\Doc.Manager.cs" becomes "C:\src\Doc.Manager" and then "Doc.Manager".
                    // Only backslash separators are stripped, so a path using forward slashes
                    // keeps its directories.
                    if (filepath.LastIndexOf(".") > -1)
                        filepath = filepath.Substring(0, filepath.LastIndexOf("."));
                    if (filepath.LastIndexOf("\\") > -1)
                        filepath = filepath.Substring(filepath.LastIndexOf("\\") + 1);
                }

                line = st.GetFileLineNumber();

                if (parameters != null)
                    messageStruct.AddFDParameterCollection(parameters);
                messageStruct.SetFunction(method);
                messageStruct.SetClass(filepath);
                messageStruct.SetLine(line);
            }

            (this as IFDLogger).Log(level, messageStruct, ex);
        }

        /// <summary>
        /// Messages below LogLevel are dropped. The comparison relies on FDLogEventLevel values
        /// rising with severity. Only Error and Fatal pass the exception on; for the other levels
        /// ex is discarded.
        /// </summary>
        void IFDLogger.Log(FDLogEventLevel level, IFDLoggerMessage message, Exception ex = null)
        {
            if (LogLevel <= level)
            {
                switch (level)
                {
                    case FDLogEventLevel.Verbose:
                        Verbose(message);
                        break;
                    case FDLogEventLevel.Debug:
                        Debug(message);
                        break;
                    case FDLogEventLevel.Information:
                        Information(message);
                        break;
                    case FDLogEventLevel.Warning:
                        Warning(message);
                        break;
                    case FDLogEventLevel.Error:
                        Error(ex, message);
                        break;
                    case FDLogEventLevel.Fatal:
                        Fatal(ex, message);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion


        #region Documents

        /// <summary>
        /// Если ошибок в процессе исполнения нет, возвращает экземпляр соответсвующего документа.
        /// </summary>
        /// <param name="typeName">Тип документа</param>
        /// <param name="ID">Идентификатор документа в БД</param>
        /// <param name="execResult">Выходной параметр. Описывает результат завершения метода.</param>
        public IDocument DocumentById(string typeName, Guid ID, out ExecutionResult execResult)
        {
            // Opens the document read-only in the default system language.
            return documentByID(typeName, ID, true, false, false, default_Language_system, out execResult);
        }
        /// <summary>
        /// Returns the document by its identifier.
        /// </summary>
        /// <param name="typeName">Type of the document.</param>
        /// <param name="ID">Document's GUID.</param>
        /// <param name="readOnly">Readonly state of the document.</param>
        /// <param name="execResult">Execution result.</param>
        /// <returns></returns>
        public IDocument DocumentById(string typeName, Guid ID, bool readOnly, out ExecutionResult execResult)
        {
            return documentByID(typeName, ID, readOnly, false, false, default_Language_system, out execResult);
        }

        /// <summary>
        /// Return an actual version of the document by its identifier.
        /// </summary>
        /// <param name="language">Document language for data retrieving (database system language name).</param>
        /// <param name="typeName">Type of the document.</param>
        /// <param name="ID">Document's GUID.</param>
        /// <param name="execResult">Execution result.</param>
        /// <returns></returns>
        public IDocument DocumentById(string language, string typeName, Guid ID, out ExecutionResult execResult)
        {
            return documentByID(typeName, ID, true, false, false, language, out execResult);
        }

        /// <summary>
        /// Return an actual version of the document by its identifier.
        /// </summary>
        /// <param name="language">Document language for data retrieving (database system language name).</param>
        /// <param name="typeName">Type of the document.</param>
        /// <param name="ID">Document's GUID.</param>
        /// <param name="readOnly">Readonly state of the document.</param>
        /// <param name="execResult">Execution result.</param>
        /// <returns></returns>
        public IDocument DocumentById(string language, string typeName, Guid ID, bool readOnly, out ExecutionResult execResult)
        {
            return documentByID(typeName, ID, readOnly, false, false, language, out execResult);
        }

        /// <summary>
        /// Configured document info of current DBSession.
        /// </summary>
        /// <param name="TypeName">Type name.</param>
        /// <param name="ID">Document ID.</param>
        /// <returns>IDocumentInfo</returns>
        public IDocumentInfo DocumentInfoById(string TypeName, Guid ID)
        {
            ExecutionResult execResult = null;
            // An empty language is passed down to the data lookup unchanged, and the result of the
            // call is thrown away.
            return DocumentInfoById(string.Empty, TypeName, ID, out execResult);
        }

        /// <summary>
        /// Configured document info of current DBSession.
        /// </summary>
        /// <param name="language">Document language for data retrieving (database system language name).</param>
        /// <param name="TypeName">Type name.</param>
        /// <param name="ID">Document ID.</param>
        /// <returns>IDocumentInfo</returns>
        public IDocumentInfo DocumentInfoById(string language, string TypeName, Guid ID)
        {
            ExecutionResult execResult = null;
            return DocumentInfoById(language, TypeName, ID, out execResult);
        }

        /// <summary>
        /// Configured document info of current DBSession.
        /// </summary>
        /// <param name="TypeName">Type name.</param>
        /// <param name="ID">Document ID.</param>
        /// <param name="execResult">Execution result.</param>
        /// <returns>IDocumentInfo</returns>
        public IDocumentInfo DocumentInfoById(string TypeName, Guid ID, out ExecutionResult execResult)
        {
            return DocumentInfoById(string.Empty, TypeName, ID, out execResult);
        }

        /// <summary>
        /// Configured document info of current DBSession.
        /// </summary>
        /// <param name="language">Document language for data retrieving (database system language name).</param>
        /// <param name="TypeName">Type name.</param>
        /// <param name="ID">Document ID.</param>
        /// <param name="execResult">Execution result.</param>
        /// <returns>IDocumentInfo</returns>
        public IDocumentInfo DocumentInfoById(string language, string TypeName, Guid ID, out ExecutionResult execResult)
        {
            // A document found in the cache is described from memory. Otherwise the description is
            // read from the session without building a full document.
            IDocument document = null;

            // Если сессия пользователя существует и подключена.
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));

                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE,
                                                Resource.ERROR_SESSION_IS_NULL);
                return null;
            }

            // Если документ уже загружен
            document = loadDocumentFromCache(ID, out execResult);
            // The database is queried only when the cache lookup itself succeeded. A cache failure
            // keeps its execResult and returns null.
            if (document == null && execResult.Success)
            {
                ExecutionResultDataView edv = documentByID_fromsession(language, TypeName, ID);
                if (edv.Success && edv.Result != null)
                {
                    DocumentInfo info = new DocumentInfo();

                    // When the query returns no rows, the info still comes back with a successful
                    // result, ID Guid.Empty and no Brief.
                    Guid documentID = Guid.Empty;
                    if (edv.Result.Count > 0)
                    {
                        // Парсим и присваиваем ID.
                        if (!Guid.TryParse(edv.Result[0]["DocumentID"].ToString(), out documentID))
                        {
                            Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                        MethodBase.GetCurrentMethod().Name, Resource.ERROR_MANAGER_UNKNOWN));

                            execResult = new ExecutionResult(false, ERROR_MANAGER_UNKNOWN_CODE,
                                Resource.ERROR_MANAGER_UNKNOWN);
                            return null;
                        }
                    }
                    info.ID = documentID;
                    info.TypeName = TypeName;
                    // Добавим описание документа.
                    if (edv.Result.Count > 0)
                    {
                        info.Brief = edv.Result[0]["Description"].ToString();
                    }

                    execResult = ExecutionResult.FromExecutionResult(edv);
                    return info;
                }
                else
                {
                    execResult = ExecutionResult.FromExecutionResult(edv);
                }
            }
            else if (document != null)
            {
                execResult = new ExecutionResult(true);
                DocumentInfo info = new DocumentInfo(document.DocumentID, document.TypeName, document.Description);
                return info;
            }

            // Reached when the session query failed; execResult then carries that failure.
            return null;
        }

        /// <summary>
        /// Перезагружает загруженный в память документ.
        /// </summary>
        /// <param name="document"></param>
        /// <returns>bool</returns>
        public bool DocumentDefinitionReload(IDocument document)
        {
            ExecutionResult execResult = null;
            // The document's own system language is read before the null check in the target
            // overload, so a null document throws here instead of returning false.
            return DocumentDefinitionReload(document, document.SystemLanguage, out execResult);
        }

        /// <summary>
        /// Перезагружает загруженный в память документ.
        /// </summary>
        /// <param name="document">Документ из кэша.</param>
        /// <param name="system_language">Язык системы для перезагрузки данных</param>
        /// <returns>bool</returns>
        public bool DocumentDefinitionReload(IDocument document, string system_language)
        {
            ExecutionResult execResult = null;
            return DocumentDefinitionReload(document, system_language, out execResult);
        }

        /// <summary>
        /// Перезагружает загруженный в память документ.
        /// </summary>
        /// <param name="document">Документ из кэша.</param>
        /// <param name="execResult">Результат выполения операции.</param>
        /// <returns>bool</returns>
        public bool DocumentDefinitionReload(IDocument document, out ExecutionResult execResult)
        {
            // The same applies here: document.SystemLanguage is read before the target overload
            // can check for null.
            return DocumentDefinitionReload(document, document.SystemLanguage, out execResult);
        }

        /// <summary>
        /// Перезагружает загруженный в память документ.
        /// </summary>
        /// <param name="document">Документ из кэша.</param>
        /// <param name="system_language">Язык системы для перезагрузки данных</param>
        /// <param name="execResult">Результат выполения операции.</param>
        /// <returns>bool</returns>
        public bool DocumentDefinitionReload(IDocument document, string system_language, out ExecutionResult execResult)
        {
            // Если сессия пользователя существует и подключена.
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));

                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE,
                                                Resource.ERROR_SESSION_IS_NULL);
                return false;
            }

            // если документ не задан
            if (document == null)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null")));

                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE,
                                string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null"));
                return false;
            }

            // если язык задан и существует такое имя языка в системе
            if (language_system_map.ContainsKey(system_language))
            {
                system_language = language_system_map[system_language];
            }

            // проверка успешности запроса
            ExecutionResult ar = session.DocumentAllowRead(document.TypeName, document.DocumentID);
            if (!ar.Success)
            {
                execResult = ExecutionResult.FromExecutionResult(ar);
                return false;
            }

            // получим данные документа
            ExecutionResultDataView edv = documentByID_fromsession(system_language, document.TypeName, document.DocumentID);
            // загрузим документ
            execResult = ExecutionResult.FromExecutionResult(edv);
            return document.Load(edv.Result);
        }

        /// <summary>
        /// Удаляет документ без загрузки в кэш.
        /// </summary>
        /// <param name="documentInfo">Описание документа.</param>
        /// <returns></returns>
        public bool DocumentDelete(IDocumentInfo documentInfo)
        {
            ExecutionResult execResult = null;
            // A null documentInfo throws here.
            return DocumentDelete(documentInfo.TypeName, documentInfo.ID, out execResult);
        }

        /// <summary>
        /// Удаляет документ с учётом его запрузки в кэш.
        /// </summary>
        /// <param name="document">Экземпляр документа.</param>
        /// <returns></returns>
        public bool DocumentDelete(IDocument document)
        {
            ExecutionResult execResult;
            return DocumentDelete(document, out execResult);
        }

        /// <summary>
        /// Удаляет документ без загрузки в кэш.
        /// </summary>
        /// <param name="typeName">Тип документа.</param>
        /// <param name="ID">ID документа.</param>
        /// <returns></returns>
        public bool DocumentDelete(string typeName, Guid ID)
        {
            ExecutionResult execResult = null;
            return DocumentDelete(typeName, ID, out execResult);
        }

        /// <summary>
        /// Удаляет документ без загрузки в кэш.
        /// </summary>
        /// <param name="documentInfo">Описание документа.</param>
        /// <param name="execResult">Результат выполения операции.</param>
        /// <returns></returns>
        public bool DocumentDelete(IDocumentInfo documentInfo, out ExecutionResult execResult)
        {
            return DocumentDelete(documentInfo.TypeName, documentInfo.ID, out execResult);
        }

        /// <summary>
        /// Удаляет документ без загрузки в кэш.
        /// </summary>
        /// <param name="typeName">Тип документа.</param>
        /// <param name="ID">ID документа.</param>
        /// <param name="execResult">Результат выполения операции.</param>
        /// <returns></returns>
        public bool DocumentDelete(string typeName, Guid ID, out ExecutionResult execResult)
        {
            // Если сессия пользователя существует и подключена.
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));

                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE,
                                                Resource.ERROR_SESSION_IS_NULL);
                return false;
            }

            // When the document can be obtained, deletion goes through the instance overload, so
            // its before-delete and delete events fire. Only when it cannot be obtained is the row
            // deleted directly, after a separate permission check and with no events.
            IDocument document = documentByID(typeName, ID, out execResult);
            if (document != null)
                return DocumentDelete(document, out execResult);

            // Проверим есть ли права на операцию
            ExecutionResultBool erb = session.DocumentAllowDelete(typeName, ID);
            if (!erb.Success)
            {
                execResult = ExecutionResult.FromExecutionResult(erb);
                return false;
            }

            // This path raises no document events, so handlers attached to the instance cannot
            // cancel the deletion.
            execResult = documentDelete_proc(ID, typeName);
            if (!execResult.Success)
                return false;
            return true;
        }

        /// <summary>
        /// Удаляет документ с учётом его запрузки в кэш.
        /// </summary>
        /// <param name="document">Экземпляр документа.</param>
        /// <param name="execResult">Результат выполения операции.</param>
        /// <returns></returns>
        public bool DocumentDelete(IDocument document, out ExecutionResult execResult)
        {
            // Если сессия пользователя существует и подключена.
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));

                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE,
                                                Resource.ERROR_SESSION_IS_NULL);
                return false;
            }

            // A null document throws here after the session check.
            ExecutionResult erb = session.DocumentAllowDelete(document.TypeName, document.DocumentID);
            if (!erb.Success)
            {
                execResult = ExecutionResult.FromExecutionResult(erb);
                return false;
            }

            // Событие на удаление и вызов метода.
            DocumentCancelArgs args = new DocumentCancelArgs(document);
            document.Rise_OnBeforeDelete(args);
            if (args.Cancel)
            {
                Warning(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_CANCELED_BY_LOGIC_DESCRIPTION, args.Reason)));
                execResult = new ExecutionResult(false, ERROR_CANCELED_BY_LOGIC_CODE,
                        string.Format(Resource.ERROR_CANCELED_BY_LOGIC_DESCRIPTION, args.Reason));
                return false;
            }

            // The info is captured before deletion so the OnDelete handlers still receive the ID,
            // type and summary after the row is gone.
            DocumentInfo info = new DocumentInfo(document.DocumentID, document.TypeName, document.Summary);

            ExecutionResult er = documentDelete_proc(document.DocumentID, document.TypeName);
            execResult = er;
            if (er.Success)
            {
                // OnDelete fires only after the database delete has succeeded.
                document.Rise_OnDelete(new DocumentInfoArgs(info));
            }
            return execResult.Success;
        }

        /// <summary>
        /// Создает новый документ необходимого типа.
        /// </summary>
        /// <param name="InstanceID">ID документа в БД</param>
        /// <param name="TypeName">Тип документа</param>
        /// <param name="Name">Имя документа</param>
        /// <returns>Возвращает экземпляр объекта типа Document. Null если ошибка.</returns>
        public IDocument DocumentNew(Guid InstanceID, string TypeName, string Name)
        {
            ExecutionResult execResult = null;
            return DocumentNew(InstanceID, TypeName, Name, out execResult);
        }

        /// <summary>
        /// Создает новый документ необходимого типа.
        /// </summary>
        /// <param name="InstanceID">ID документа в БД</param>
        /// <param name="TypeName">Тип документа</param>
        /// <param name="Name">Имя документа</param>
        /// <param name="execResult">Описывает результата выполнения метода.</param>
        /// <returns>Возвращает экземпляр объекта типа Document. Null если ошибка.</returns>
        public IDocument DocumentNew(Guid InstanceID, string TypeName, string Name, out ExecutionResult execResult)
        {
            // Если сессия пользователя существует и подключена.
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));

                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE,
                                                Resource.ERROR_SESSION_IS_NULL);
                return null;
            }
            IDocument document = null;

            // Locking the session keeps creation, reload, the veto event and any rollback together
            // as one step for callers that lock the same session object.
            lock (session)
            {
                // The database row is created first and the document is then loaded from it. A
                // handler that vetoes OnBeforeNew therefore forces a delete of a row that already
                // exists.
                ExecutionResult er = documentCreate(InstanceID, TypeName, Name);
                if (!er.Success)
                {
                    execResult = ExecutionResult.FromExecutionResult(er);
                    return null;
                }

                // Получение нового документа
                document = documentByID(TypeName, InstanceID, false, false, true, out execResult);

                if (!execResult.Success)
                {
                    return null;
                }

                // Событие на создания нового документа и вызов метода.
                DocumentInfoCancelArgs args = new DocumentInfoCancelArgs(new DocumentInfo(InstanceID, TypeName, Name));
                document.Rise_OnBeforeNew(args);
                if (args.Cancel)
                {
                    Warning(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                            MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_CANCELED_BY_LOGIC_DESCRIPTION, args.Reason)));
                    execResult = new ExecutionResult(false, ERROR_CANCELED_BY_LOGIC_CODE,
                            string.Format(Resource.ERROR_CANCELED_BY_LOGIC_DESCRIPTION, args.Reason));
                    // Удаляем созданный документ
                    documentDelete_noprocessing(document);
                    return null;
                }

                // OnNew fires only after every veto has been passed.
                document.Rise_OnNew(new DocumentArgs(document));
            }
            return document;
        }

        /// <summary>
        /// Возвращает список документов указанного типа.
        /// </summary>
        /// <param name="typeName">Тип документов</param>
        /// <returns>Список документов сессии.</returns>
        public List<IDocumentInfo> DocumentsList(string typeName)
        {
            ExecutionResult execResult = null;
            return documentsList(typeName, null, out execResult);
        }

        /// <summary>
        /// Возвращает список документов указанного типа с использованием фильтра.
        /// </summary>
        /// <param name="typeName">Тип документов.</param>
        /// <param name="Filter">Фильтр.</param>
        /// <returns>Список документов сессии.</returns>
        public List<IDocumentInfo> DocumentsList(string typeName, IFDFilter Filter)
        {
            ExecutionResult execResult = null;
            return documentsList(typeName, Filter, out execResult);
        }

        /// <summary>
        /// Возвращает список документов указанного типа.
        /// </summary>
        /// <param name="typeName">Тип документов</param>
        /// <param name="execResult">Результат выполения операции.</param>
        /// <returns>Список документов сессии.</returns>
        public List<IDocumentInfo> DocumentsList(string typeName, out ExecutionResult execResult)
        {
            return documentsList(typeName, null, out execResult);
        }

        /// <summary>
        /// Возвращает список документов указанного типа с использованием фильтра.
        /// </summary>
        /// <param name="typeName">Тип документов</param>
        /// <param name="Filter">Фильтр.</param>
        /// <param name="execResult">Результат выполения операции.</param>
        /// <returns>Список документов сессии.</returns>
        public List<IDocumentInfo> DocumentsList(string typeName, IFDFilter Filter, out ExecutionResult execResult)
        {
            return documentsList(typeName, Filter, out execResult);
        }


        /// <summary>
        /// Возвращает множество возможных состояний заданного типа объекта на языке системы по умолчанию.
        /// </summary>
        /// <param name="ObjectType">Тип объекта</param>
        /// <returns>Список возможных состояний.</returns>
        public Dictionary<Guid, string> DocumentStatuses(string ObjectType)
        {
            // The culture name, for example "ru-RU", is passed on as it stands and is not mapped
            // to a system language.
            return DocumentStatuses(ObjectType, Thread.CurrentThread.CurrentCulture.Name);
        }

        /// <summary>
        /// Возвращает множество возможных состояний заданного типа объекта на заданном языке.
        /// </summary>
        /// <param name="ObjectType">Тип объекта</param>
        /// <param name="CultureName">Культура(язык), на котором возвращаются данные статуса.</param>
        /// <returns>Список возможных состояний.</returns>
        public Dictionary<Guid, string> DocumentStatuses(string ObjectType, string CultureName)
        {
            StatusesCache statuses = null;

            // The cache is keyed by ObjectType alone; each entry resolves the culture through
            // GetStatuses. Two threads can both miss and both load. GetOrAdd keeps the first
            // stored value, and the second load is discarded.
            if (!objecttypeStatuses.ContainsKey(ObjectType))
            {
                statuses = loadDocumentStatuses(ObjectType, CultureName);
                // A failed load is cached as an empty entry, so later calls for this type do not
                // query again until the process restarts.
                if (statuses == null) statuses = new StatusesCache(ObjectType);
                statuses = objecttypeStatuses.GetOrAdd(ObjectType, statuses);
            }
            else
            {
                statuses = objecttypeStatuses[ObjectType];
            }
            // statuses can no longer be null here, since a null from the load is replaced before
            // the entry is cached.
            if (statuses == null) return new Dictionary<Guid, string>();

            return statuses.GetStatuses(CultureName);
        }

        /// <summary>
        /// Добавляет блок строк в обратную связь
        /// </summary>
        /// <param name="DocumentID">Идентификатор документа.</param>
        /// <param name="TypeName">Тип документа.</param>
        /// <param name="Part">Имя части</param>
        /// <param name="Field">Имя поля</param>
        /// <param name="AddNew">Добавлять новую строку.</param>
        /// <param name="Save">Сохранять строки в базе данных.</param>
        /// <param name="document_ref">Ссылка на документ</param>        
        /// <returns>bool</returns>
        public bool BackReferenceAdd(Guid DocumentID, string TypeName, string Part, string Field, bool AddNew, bool Save, IDocument document_ref)
        {
            return backReferenceAdd(DocumentID, TypeName, Part, Field, AddNew, Save, document_ref);
        }

        /// <summary>
        /// Добавляет блок строк в обратную связь
        /// </summary>
        /// <param name="DocumentID">Идентификатор документа.</param>
        /// <param name="TypeName">Тип документа.</param>
        /// <param name="Part">Имя части</param>
        /// <param name="Field">Имя поля</param>
        /// <param name="AddNew">Добавлять новую строку.</param>
        /// <param name="Save">Сохранять строки в базе данных.</param>
        /// <param name="row_ref">Ссылка на строку.</param>
        /// <returns></returns>
        public bool BackReferenceAdd(Guid DocumentID, string TypeName, string Part, string Field, bool AddNew, bool Save, IRow row_ref)
        {
            return backReferenceAdd(DocumentID, TypeName, Part, Field, AddNew, Save, row_ref);
        }

        /// <summary>
        /// Добавляет блок строк в обратную связь
        /// </summary>
        /// <param name="DocumentID">Идентификатор документа.</param>
        /// <param name="TypeName">Тип документа.</param>
        /// <param name="Part">Имя части</param>
        /// <param name="Field">Имя поля</param>
        /// <param name="AddNew">Добавлять новую строку.</param>
        /// <param name="Save">Сохранять строки в базе данных.</param>
        /// <param name="backref_value">Ссылка на строку/документ который необходимо записать в поле.</param>
        /// <returns>bool</returns>
        private bool backReferenceAdd(Guid DocumentID, string TypeName, string Part, string Field, bool AddNew, bool Save, object backref_value)
        {
            ExecutionResult er = new ExecutionResult(true);
            // Opens the target document for writing. A failure leaves document null and the
            // method reports false.
            IDocument document = documentByID(TypeName, DocumentID, false, out er);
            if (document != null)
            {
                IRow row = null;
                // Chooses the row to write to. An empty part or a multi-row part gets a new row. A
                // single-row part reuses its only row. A part that allows only one row but already
                // holds more than one writes nothing.
                IRowCollection rows = (document as IPieceCollection).PieceByKey(Part);
                if (rows.Count <= 0)
                {
                    row = rows.NewRow();
                }
                else if (rows.AllowMultiRows)
                {
                    row = rows.NewRow();
                }
                else if (rows.Count == 1)
                {
                    // The second indexer argument is passed as true. What it selects is decided
                    // inside IRowCollection.
                    row = rows[0, true];
                }
                if (row != null)
                {
                    // запись в поле обратной ссылки
                    IField fld = row.FieldByName(Field);
                    // backref_value is either an IDocument or an IRow. Both overloads go through
                    // this object-typed path, and AssignValue decides how to store it.
                    fld.AssignValue(backref_value);
                    if (Save) row.Save();
                    // The document is closed only when a row was written. In the branch where no
                    // row was chosen, the opened document stays open.
                    DocumentClose(document);
                    return true;
                }
            }
            // Reached when the document could not be opened or no row was chosen.
            return false;
        }

        /// <summary>
        /// Возвращает список возможных режимов работы с документом указанного типа.
        /// </summary>
        /// <param name="TypeName">Тип документа</param>
        /// <returns>Ссылка на массив возможных режимов работы с документом</returns>
        public List<IModeInfo> DocumentModes(string TypeName)
        {
            return documentModes(TypeName);
        }
        #endregion Documents

        #region Enumerators

        /// <summary>
        /// Получает данные перечислителя из БД.
        /// </summary>
        /// <param name="language_in">Язык получаемых данных (системное значение).</param>
        /// <param name="enumeratorType">имя перечилителя</param>
        /// <param name="allowEmptyValue">Разрешено добавление пустого элемента в перечислитель.</param>
        /// <param name="execResult">Результаты выполения операции.</param>
        /// <returns>Таблица значений перечислителя.</returns>
        private DataTable getEnumerator(string language_in, string enumeratorType, bool allowEmptyValue, out ExecutionResult execResult)
        {
            // Если сессия пользователя существует и подключена.
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));

                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE,
                                Resource.ERROR_SESSION_IS_NULL);
                return null;
            }

            // The cache is created lazily and is reset by DropEnums. HybridDictionary is not
            // thread-safe, so concurrent callers can race on this check and on Add.
            if (enumDictionary == null)
                enumDictionary = new HybridDictionary();

            DataTable dt = null;
            // The key combines type, empty-row flag and language with no separator. For example,
            // ("Status", true, "ru") gives "StatusNULLru". Different inputs can therefore share a
            // key when one ends where another begins, such as a type ending in "NOT".
            string key = enumeratorType + (allowEmptyValue ? "NULL" : "NOTNULL") + language_in;
            if (enumDictionary.Contains(key))
            {
                // The cached DataTable is returned as the same instance. Changes a caller makes to
                // it are seen by every later caller.
                dt = (DataTable)enumDictionary[key];
                execResult = new ExecutionResult(true);
                return dt;
            }

            FDParameterCollection coll = new FDParameterCollection();
            coll.Add(new FDParameter("EnumName", DbType.String, enumeratorType, ParameterDirection.Input, 128));
            coll.Add(new FDParameter("Language", DbType.String, language_in, ParameterDirection.Input, 2048));
            ExecutionResultDataView data = session.EnumValuesByName(coll);
            if (!data.Success)
            {
                execResult = ExecutionResult.FromExecutionResult(data);
                return null;
            }

            // The cached table is the view's underlying table. If the view is filtered, the table
            // can contain rows the view did not show.
            dt = data.Result.Table;
            // Добавим пустое значение в перечислитель
            if (allowEmptyValue)
            {
                // The empty entry is a blank name with int.MinValue as its value. It is added to
                // the end of the table, and consumers must treat int.MinValue as "no value".
                DataRow dr = dt.NewRow();
                dr["Name"] = string.Empty;
                dr["Value"] = int.MinValue;

                dt.Rows.Add(dr);
            }
            // The key is checked again because the table was built after the first lookup.
            if (!enumDictionary.Contains(key))
                enumDictionary.Add(key, dt);

            execResult = new ExecutionResult(true);
            return dt;
        }

        /// <summary>
        /// Конвертирует Enumerator в DataTable
        /// </summary>
        /// <param name="enumeratorType">Идентификатор перечислителя</param>
        /// <param name="allowEmptyValue">Добавлять пустое значение.</param>
        /// <returns>DataTable.</returns>
        public DataTable EnumeratorToDataTable(string enumeratorType, bool allowEmptyValue)
        {
            ExecutionResult execResult = null;
            return getEnumerator(language_system, enumeratorType, allowEmptyValue, out execResult);
        }

        /// <summary>
        /// Конвертирует Enumerator в DataTable
        /// </summary>
        /// <param name="enumeratorType">Идентификатор перечислителя</param>
        /// <param name="allowEmptyValue">Добавлять пустое значение.</param>
        /// <param name="execResult">Результаты выполения операции.</param>
        /// <returns>DataTable.</returns>
        public DataTable EnumeratorToDataTable(string enumeratorType, bool allowEmptyValue, out ExecutionResult execResult)
        {
            return getEnumerator(language_system, enumeratorType, allowEmptyValue, out execResult);
        }

        /// <summary>
        /// Конвертирует Enumerator в DataTable
        /// </summary>
        /// <param name="language">Язык.</param>
        /// <param name="enumeratorType">Идентификатор перечислителя.</param>
        /// <param name="allowEmptyValue">Добавлять пустое значение.</param>
        /// <returns>DataTable.</returns>
        public DataTable EnumeratorToDataTable(string language, string enumeratorType, bool allowEmptyValue)
        {
            ExecutionResult execResult = null;
            // A null language throws on Trim. A name with no mapping becomes an empty string, and
            // that empty string becomes part of the cache key.
            return getEnumerator(Language2SystemLanguage(language.Trim()), enumeratorType, allowEmptyValue, out execResult);
        }

        /// <summary>
        /// Конвертирует Enumerator в DataTable
        /// </summary>
        /// <param name="language">Язык.</param>
        /// <param name="enumeratorType">Идентификатор перечислителя.</param>
        /// <param name="allowEmptyValue">Добавлять пустое значение.</param>
        /// <param name="execResult">Результаты выполения операции.</param>
        public DataTable EnumeratorToDataTable(string language, string enumeratorType, bool allowEmptyValue, out ExecutionResult execResult)
        {
            return getEnumerator(Language2SystemLanguage(language.Trim()), enumeratorType, allowEmptyValue, out execResult);
        }
        #endregion Enumerators

        /// <summary>
        /// Сбрасывает кэширование перечислителей
        /// </summary>
        public void DropEnums()
        {
            // Clear is called before the instance is replaced, so anyone still holding the old
            // dictionary also sees it empty.
            if (enumDictionary != null)
                enumDictionary.Clear();
            enumDictionary = new HybridDictionary();
        }
        #region Other

        string IDocumentManager.DLLPath { get => dllPath_; }

        /// <summary>
        ///  Иниицализирует интернационализацию и локализацию
        /// </summary>
        protected bool languages_Init()
        {
            return languages_Init(default_Language_notparsed);
        }

        /// <summary>
        /// Sets language (the short name) and language_system (the system name) from a short,
        /// system or culture name, compared without regard to case. Returns true when the language
        /// is resolved or already active.
        /// </summary>
        protected bool languages_Init(string lng_in)
        {
            // если известно соответствие серверной и базовой системы
            if (language_system_map == null)
            {
                // The map is fetched again further down, because session.SystemLanguages can still
                // be null at this point.
                language_system_map = session.SystemLanguages;
            }

            // если указанный язык уже был инициализирован
            if (lng_in == language_system || lng_in == language) return true;

            // если мультиязычность не поддерживается
            if (!default_MultiLanguage)
            {
                language_system = string.Empty;
                language = string.Empty;
                return false;
            }

            // если язык пуст
            if (string.IsNullOrWhiteSpace(lng_in))
            {
                language_system = string.Empty;
                language = string.Empty;
                default_Language_system = string.Empty;
                return true;
            }

            // если языковые данные не были вычитаны с сервера.
            if (languages_inbd == null)
            {
                // The language list is fetched only once. A null result leaves it null, so the
                // next call fetches it again.
                languages_inbd = session.GetLanguages().Result;
            }

            // если соответствие не было получено, но системная информация получена.
            if (language_system_map == null)
            {
                language_system_map = session.SystemLanguages;
            }

            // если информация о языках была получена, проверить входит ли запрашиваемый язык в неё.
            if (languages_inbd != null && languages_inbd.Count > 0)
            {
                foreach (DataRowView drv in languages_inbd)
                {
                    // Rows missing a short or system name are skipped without comment. Such a
                    // language can never be selected.
                    if (drv["ShortName"] == null || drv["ShortName"] == DBNull.Value)
                    {
                    }
                    else
                    {
                        if (drv["SystemName"] == null || drv["SystemName"] == DBNull.Value)
                        {
                        }
                        else
                        {
                            string parsed_shortname = drv["ShortName"].ToString();
                            string parsed_systemname = drv["SystemName"].ToString();
                            string parsed_cultureinfo = string.Empty;

                            if (drv["FullName"] != null && drv["FullName"] != DBNull.Value)
                                parsed_cultureinfo = drv["FullName"].ToString();

                            if (parsed_shortname.ToLower() == lng_in.ToLower() || parsed_systemname.ToLower() == lng_in.ToLower() || parsed_cultureinfo.ToLower() == lng_in.ToLower())
                            {
                                language = parsed_shortname;
                                language_system = parsed_systemname;

                                // The default is updated only when the request names the unparsed
                                // default. Switching to any other language keeps the earlier
                                // default_Language_system.
                                if (default_Language_notparsed.ToLower() == lng_in.ToLower())
                                {
                                    // мы можем это сделать только потому что тут default_Language передем в формате "systemname". никакие "fullnames" не проходят!
                                    default_Language_system = parsed_systemname;
                                }
                                return true;
                            }
                        }
                    }
                }
            }

            // No matching language: language and language_system keep their previous values.
            return false;
        }


        /// <summary>
        /// Reads the database-wide default language and lock type from the settings dictionary. Any
        /// exception is logged and swallowed.
        /// </summary>
        private void dbSettingsInit()
        {
            // With multi-language off, the default database language is empty.
            if (!default_MultiLanguage) default_DB_Language_system = string.Empty;
            bool isParsed = false;
            try
            {
                string language_system_old = language_system;
                bool default_MultiLanguage_old = default_MultiLanguage;

                // Language and multi-language are switched off so the settings dictionary is read
                // without language filtering, then restored. An exception thrown by
                // DictionaryByTypeName skips the restore and leaves both switched off.
                language_system = string.Empty;
                default_MultiLanguage = false;

                IDocument dicbase = DictionaryByTypeName(DBSETTINGS_DICTIONARY_NAME, true);

                language_system = language_system_old;
                default_MultiLanguage = default_MultiLanguage_old;

                if (dicbase != null)
                {
                    IRowCollection rows = null;

                    if (DBVersion.MultiLanguage)
                    {
                        rows = (dicbase as IPieceCollection).PieceByKey(DBSETTINGS_COLL_NAME);
                        if (rows != null)
                        {
                            // Only the first row of the settings collection is read. An empty
                            // collection throws, and the catch below handles it.
                            IField dblfield = rows[0].FieldByName(DBSETTINGS_DEFLANGUAGE_FIELD);

                            if (dblfield.FieldValue != null && dblfield.TypedValue is IRow)
                            {
                                IRow dblrow = (IRow)dblfield.TypedValue;
                                // The default language is stored as the referenced language row's
                                // SystemName, trimmed.
                                default_DB_Language_system = dblrow.FieldByName("SystemName").FieldValue.ToString().Trim();
                                isParsed = true;
                            }
                        }
                    }
                    else
                    {
                        // A database without multi-language support turns multi-language off for
                        // the whole manager, overriding the configured default.
                        default_DB_Language_system = String.Empty;
                        default_Language_system = string.Empty;
                        language_system = string.Empty;
                        default_MultiLanguage = false;
                        isParsed = true;
                    }

                    // LockType is read only from database version 7.3.0 onward. Older databases
                    // keep the existing default_LockType.
                    BELLERIA.DBVersion dbvc_skip = new BELLERIA.DBVersion(7, 3, 0, string.Empty, string.Empty, string.Empty);
                    if (((IComparable)DBVersion).CompareTo(dbvc_skip) >= 0)
                    {
                        rows = (dicbase as IPieceCollection).PieceByKey(DBSETTINGS_COLL_NAME);
                        if (rows != null)
                        {
                            IField dblfield = rows[0].FieldByName("LockType");
                            // The stored value must be a boxed int, because the unboxing cast
                            // throws for any other numeric type.
                            default_LockType = (LockType)((int)dblfield.FieldValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Error(ex);
            }
            // A failed or partial read leaves the default database language empty instead of
            // stale.
            if (!isParsed)
            {
                default_DB_Language_system = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Возвращает текущую конфигурацию локализации интерфейса.
        /// </summary>
        public CultureInfo InterfaceCultureInfo
        {
            get
            {
                // заполнение языковой переменной должно быть произведено раньше
                return interfaceCultureInfo_;
            }
            set
            {
                interfaceCultureInfo_ = value;
            }
        }

        /// <summary>
        /// Языковое значение выбранное при старте сессии. Отражает установленный язык как
        /// на уровне базы данных( если поддерживается ) так и на уровне сессии пользователя.
        /// </summary>
        public string LanguageSystemCode
        {
            get { return language_system; }
        }

        // for backward compatibility
        // returns short name
        public string Language
        {
            // Returns the short name, for example "ru", while LanguageSystemCode returns the
            // system name.
            get { return language; }
            // Setting this changes only the short name. language_system stays as it was, so the
            // two can disagree.
            set { language = value; }
        }

        /// <summary>
        /// Переключить Language and language_system
        /// </summary>
        /// <param name="cultureInfo"></param>
        /// <returns></returns>
        public bool LanguageChange(CultureInfo cultureInfo)
        {
            // The culture name, for example "en-US", is matched against the full names stored in
            // the database.
            string new_language = cultureInfo.Name;
            return languages_Init(new_language);
        }

        /// <summary>
        /// Переключить Language и language_system
        /// </summary>
        /// <param name="newLanguage"></param>
        /// <returns></returns>
        public bool LanguageChange(string newLanguage)
        {
            return languages_Init(newLanguage);
        }

        /// <summary>
        /// Получим информацию о всех основных языках системах.
        /// Метод может создавать/уничтожать сессию.
        /// Отдельный метод для получения языков интерфейса.
        /// Не предусматривает перезагрузку.
        /// </summary>
        /// <param name="SiteName"></param>
        public List<string> Languages(string SiteName)
        {
            return Languages(SiteName, false);
        }

        /// <summary>
        /// Получим информацию о всех основных языках системах.
        /// Метод может создавать/уничтожать сессию.
        /// Отдельный метод для получения языков интерфейса.
        /// </summary>
        /// <param name="SiteName"></param>
        /// <param name="Reload">Перезагрузка.</param>
        public List<string> Languages(string SiteName, bool Reload)
        {
            // The current session is reused only when it is connected to the same site. Otherwise
            // a temporary session is opened just to read the languages and is disposed afterwards.
            if (session != null && session.Connected && session.SiteName == SiteName)
            {
                if (Reload) session.GetLanguages(true);
                return session.Languages;
            }

            ExecutionResult execResult = null;

            // execResult is filled by the constructor but not examined. A failed connection simply
            // yields an empty list.
            BELLERIA.BLL.Session sn = new BELLERIA.BLL.Session(configurationProvider, SiteName, this, SiteName, (this as IDocumentManager).DLLPath, this, out execResult);
            if (sn.Connected)
            {
                List<string> result = sn.Languages;
                sn.Dispose();
                sn = null;
                return result;
            }
            sn.Dispose();
            sn = null;

            return new List<string>();
        }

        /// <summary>
        /// Получим информацию о всех языках интерфейса.
        /// Отдельный метод для получения языков системы.
        /// Не предусматривает перезагрузку.
        /// </summary>
        public List<string> Languages()
        {
            return Languages(false);
        }

        /// <summary>
        /// Получим информацию о всех языках интерфейса.
        /// Отдельный метод для получения языков системы.
        /// </summary>
        /// <param name="Reload">Перезагрузка.</param>
        public List<string> Languages(bool Reload)
        {

            // The session is used even when it is disconnected.
            if (session != null)
            {

                session.GetLanguages(Reload);
                return session.Languages;
            }


            return new List<string>();
        }

        /// <summary>
        /// Получает эквивалент языка базы данных в понятной системе культурную конфигурацию.
        /// </summary>
        /// <param name="language">Язык доступный на базе данных.</param>
        /// <returns>CultureInfo</returns>
        public CultureInfo Language2CultureInfo(string language)
        {
            // если известно соответствие серверной и базовой системы
            if (language_system_map == null)
            {
                language_system_map = session.SystemLanguages;
            }

            // если соответствие получено и есть требуемый элемент, возвращаем его.
            if (language_system_map != null)
            {
                // A key in the map is taken to be a culture name. An invalid one makes the
                // CultureInfo constructor throw CultureNotFoundException.
                if (language_system_map.ContainsKey(language)) return new CultureInfo(language);

                foreach (KeyValuePair<string, string> kvp in language_system_map)
                {
                    // When the input is a system name, the culture of the first entry whose value
                    // matches, ignoring case, is returned.
                    if (kvp.Value.ToLower() == language.ToLower())
                    {
                        return new CultureInfo(kvp.Key);
                    }
                }
            }
            // A session with no map, or an unknown language, yields null.
            return null;
        }

        /// <summary>
        /// Получает эквивалент языка базы данных в языковой системе базы данных.
        /// </summary>
        /// <param name="Lang">Язык</param>
        /// <returns></returns>
        public string Language2SystemLanguage(string Lang)
        {
            // если известно соответствие серверной и базовой системы
            if (language_system_map == null)
            {
                language_system_map = session.SystemLanguages;
            }

            // если соответствие получено и есть требуемый элемент, возвращаем его.
            if (language_system_map != null)
            {
                // The lookup accepts either a culture key, which returns the mapped value, or a
                // system name. The system name comes back in its stored spelling, ignoring the
                // input's case.
                if (language_system_map.ContainsKey(Lang)) return language_system_map[Lang];
                foreach (KeyValuePair<string, string> kvp in language_system_map)
                {
                    if (kvp.Value.ToLower() == Lang.ToLower())
                    {
                        return kvp.Value;
                    }
                }
            }
            // An unknown language gives an empty string, not null.
            return string.Empty;
        }

        /// <summary>
        /// Внутренний метод сервера APDS и SQL. Не использовать.
        /// Конвертация имени языка интерфейса в наименование, используемое в базе данных.
        /// </summary>
        /// <param name="language">Полное наименование языка из culture info ru-ru,en-en</param>
        /// <returns></returns>
        public string LanguageName2DataBaseName(string language)
        {
            string language_dbname = string.Empty;
            // For example, "ru-RU" becomes "ru_ru". A null input throws.
            language_dbname = language.Replace("-", "_").ToLower();
            return language_dbname;

        }

        /// <summary>
        /// Переменная задающа название компоненте, для которого осуществляется логгирование.
        /// </summary>
        public string ApplicationName
        {
            get { return applicationName_; }
            set
            {
                applicationName_ = value;
                // The property is pushed to the logger only after the logger is configured. A name
                // set earlier is only stored here.
                if (!string.IsNullOrWhiteSpace(applicationName_) && loggerConfigured_)
                {
                    AddLoggerProperty(LOGGER_ATTRIBUTE_APPLICATION_NAME, applicationName_, true);
                }
            }
        }
    }
}
