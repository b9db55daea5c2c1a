using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.Resources.FD.BLL.DocumentManager;

namespace BELLERIA.BLL
{
    public partial class DocumentManager : IDocumentManager
    {
        #region Унаследованные методы

        public LockResult DocumentUnlock(IDocument document)
        {
            // This overload skips logging for a null document; the execResult overload logs the
            // error.
            if (document == null)
                return LockResult.Lock_Unknown;

            ExecutionResult execResult = null;
            // The detailed result is discarded; callers that need the failure reason must use the
            // execResult overload.
            return DocumentUnLockByID(document.DocumentID, document.TypeName, out execResult);
        }

        public LockResult DocumentUnLockByID(Guid id, string TypeName)
        {
            ExecutionResult execResult = null;
            return DocumentUnLockByID(id, TypeName, out execResult);
        }

        public LockResult DocumentLockByID(Guid id, string TypeName)
        {
            ExecutionResult execResult = null;
            // Unlike DocumentLock(IDocument), this passes default_LockType without substitution. A
            // NoLock default makes this return FilterParameters.
            return DocumentLockByID(id, TypeName, default_LockType, out execResult);
        }

        public LockResult DocumentLock(IDocument document)
        {
            if (document == null)
                return LockResult.Lock_Unknown;

            // Same substitution as in the execResult overload: a default of NoLock becomes
            // PessimisticEdit, so a document lock is always attempted.
            LockType lockType = LockType.User;
            if (default_LockType != LockType.NoLock)
                lockType = default_LockType;

            ExecutionResult execResult = null;
            return DocumentLockByID(document.DocumentID, document.TypeName, lockType, out execResult);
        }

        public LockResult DocumentLock(IDocument document, LockType lockType)
        {
            if (document == null)
                return LockResult.Lock_Unknown;

            ExecutionResult execResult = null;
            return DocumentLockByID(document.DocumentID, document.TypeName, lockType, out execResult);
        }

        public LockResult DocumentIsLocked(IDocument document)
        {
            if (document == null)
                return LockResult.Lock_Unknown;

            ExecutionResult execResult = null;
            return DocumentIsLockedByID(document.DocumentID, document.TypeName, out execResult);
        }

        public LockResult DocumentLockByID(Guid id, string TypeName, LockType lockType)
        {
            ExecutionResult execResult = null;
            return DocumentLockByID(id, TypeName, lockType, out execResult);
        }

        public LockResult DocumentIsLockedByID(Guid id, string TypeName)
        {
            ExecutionResult execResult = null;
            return DocumentIsLockedByID(id, TypeName, out execResult);
        }

        #endregion

        #region Методы работы с документами

        /// <summary>
        /// Снятие блокировки с объекта.
        /// </summary>
        /// <param name="id">Уникальный идентификатор объекта</param>
        /// <param name="TypeName">Имя типа</param>
        /// <returns>Код результата снятия блокировки</returns>
        public LockResult DocumentUnLockByID(Guid id, string TypeName, out ExecutionResult execResult)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL)
                    .AddParameter(Resource.INFO_JSUT_PARAM, TypeName));
            }

            // An empty Guid and a null, empty or whitespace TypeName are both rejected. When both
            // are bad, only the missing ID is reported.
            if (id == Guid.Empty || string.IsNullOrWhiteSpace(TypeName))
            {
                if (id == Guid.Empty)
                {
                    this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                        string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ID")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ID"));
                }
                else
                {
                    this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                        string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName"));
                }

                return LockResult.Lock_Unknown;
            }

            // The returned LockResult is meaningful only when res.Success is true; otherwise
            // FilterParameters is returned, just as for bad arguments.
            var res = session.DocumentUnLock(id, TypeName);
            execResult = ExecutionResult.FromExecutionResult(res);
            if (res != null && res.Success)
            {
                return res.Result;
            }

            return LockResult.Lock_Unknown;
        }


        /// <summary>
        /// Установка блокировки на объект с режимом блокировки по умолчанию.
        /// </summary>
        /// <param name="id">Уникальный идентификатор объекта</param>
        /// <param name="TypeName">Имя типа</param>
        /// <returns>Код результата установления блокировки</returns>
        public LockResult DocumentLockByID(Guid id, string TypeName, out ExecutionResult execResult)
        {
            // default_LockType is passed without substitution, so if it is NoLock this always
            // fails with FilterParameters.
            return DocumentLockByID(id, TypeName, default_LockType, out execResult);
        }

        /// <summary>
        /// Установка блокировки на объект. Если указан режим NoLock, блокировка не устанавливается.
        /// </summary>
        /// <param name="id">Уникальный идентификатор объекта</param>
        /// <param name="TypeName">Имя типа</param>
        /// <param name="lockType">Режим блокировки</param>
        /// <returns>код результата lock объекта</returns>
        public LockResult DocumentLockByID(Guid id, string TypeName, LockType lockType, out ExecutionResult execResult)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL)
                    .AddParameter(Resource.INFO_JSUT_PARAM, TypeName));
            }

            // NoLock is rejected here as an invalid parameter rather than treated as a successful
            // no-op. The checks are ordered so that only the first failing condition is reported:
            // ID, then TypeName, then lock type.
            if (id == Guid.Empty || string.IsNullOrWhiteSpace(TypeName) || lockType == LockType.NoLock)
            {

                if (id == Guid.Empty)
                {
                    this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                        string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ID")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ID"));
                }
                else if (string.IsNullOrWhiteSpace(TypeName))
                {
                    this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                        string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName"));
                }
                else
                {
                    this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                        string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "lockType == LockType.NoLock")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "lockType == LockType.NoLock"));
                }

                return LockResult.Lock_Unknown;
            }

            var res = session.DocumentLock(id, TypeName, lockType);
            execResult = ExecutionResult.FromExecutionResult(res);
            // A null session result, or one that is not successful, collapses to FilterParameters.
            // Callers can tell this apart from a rejected argument only through execResult.
            if (res != null && res.Success)
            {
                return res.Result;
            }
            return LockResult.Lock_Unknown;
        }

        /// <summary>
        /// Проверка блокировки объекта.
        /// </summary>
        /// <param name="id">Уникальный идентификатор объекта</param>
        /// <param name="TypeName">Имя типа</param>
        /// <returns>Код результата проверки блокировки объекта</returns>
        public LockResult DocumentIsLockedByID(Guid id, string TypeName, out ExecutionResult execResult)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL)
                    .AddParameter(Resource.INFO_JSUT_PARAM, TypeName));
            }

            // Same argument rules as for unlocking: the ID is checked before TypeName, and only
            // one error is recorded.
            if (id == Guid.Empty || string.IsNullOrWhiteSpace(TypeName))
            {

                if (id == Guid.Empty)
                {
                    this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                        string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ID")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ID"));
                }
                else
                {
                    this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                        string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName"));
                }

                return LockResult.Lock_Unknown;
            }

            var res = session.DocumentIsLocked(id, TypeName);
            execResult = ExecutionResult.FromExecutionResult(res);
            if (res != null && res.Success)
            {
                return res.Result;
            }

            return LockResult.Lock_Unknown;
        }

        /// <summary>
        /// Осуществление установки блокировки документа в соответствии с режимом блокировки по умолчанию. 
        /// </summary>
        /// <param name="document">Блокируемый документ</param>
        /// <returns>Код результата блокирования документа</returns>
        public LockResult DocumentLock(IDocument document, out ExecutionResult execResult)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL)
                    .AddParameter(Resource.INFO_JSUT_PARAM, document?.Summary));
            }

            if (document == null)
            {
                this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null")));
                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null"));
                return LockResult.Lock_Unknown;
            }

            // NoLock as the default would make DocumentLockByID reject the call, so
            // PessimisticEdit is used in that case. Other default values are used as they are.
            LockType lockType = LockType.User;
            if (default_LockType != LockType.NoLock)
                lockType = default_LockType;

            return DocumentLockByID(document.DocumentID, document.TypeName, lockType, out execResult);
        }

        /// <summary>
        /// Осуществление установки блокировки документа в соответствии со значением lockType. 
        /// </summary>
        /// <param name="document">Блокируемый документ</param>
        /// <param name="lockType">Режим блокировки</param>
        /// <returns>Код результата блокирования документа</returns>
        public LockResult DocumentLock(IDocument document, LockType lockType, out ExecutionResult execResult)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL)
                    .AddParameter(Resource.INFO_JSUT_PARAM, document?.Summary));
            }

            if (document == null)
            {
                this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null")));
                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null"));
                return LockResult.Lock_Unknown;
            }

            return DocumentLockByID(document.DocumentID, document.TypeName, lockType, out execResult);
        }

        /// <summary>
        /// Получить информацию по состоянию блокировки документа
        /// </summary>
        /// <param name="document">Документ</param>
        /// <returns>Код результата блокировки</returns>
        public LockResult DocumentIsLocked(IDocument document, out ExecutionResult execResult)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL)
                    .AddParameter(Resource.INFO_JSUT_PARAM, document?.Summary));
            }

            if (document == null)
            {
                this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null")));
                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null"));
                return LockResult.Lock_Unknown;
            }

            return DocumentIsLockedByID(document.DocumentID, document.TypeName, out execResult);
        }

        /// <summary>
        /// Снятие блокировки документа
        /// </summary>
        /// <param name="document">Документ</param>
        /// <returns>Код результата снятия блокировки</returns>
        public LockResult DocumentUnlock(IDocument document, out ExecutionResult execResult)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL)
                    .AddParameter(Resource.INFO_JSUT_PARAM, document?.Summary));
            }

            if (document == null)
            {
                this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null")));
                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null"));
                return LockResult.Lock_Unknown;
            }
            else
                return DocumentUnLockByID(document.DocumentID, document.TypeName, out execResult);
        }

        #endregion

        #region Методы работы с документом

        /// <summary>
        /// Сохранение документа. Документ сохраняется под текущим состоянием. Для сохранения документа в другом состоянии не следует использовать этот метод.
        /// </summary>
        /// <param name="document">Документ</param>
        /// <returns>Признак операции сохранения</returns>
        public bool DocumentSave(IDocument document)
        {
            // Unlike the other DocumentSave overloads, this one has no null check, so a null
            // document throws NullReferenceException when SystemLanguage is read.
            return documentSave(document, document.SystemLanguage, true).Success;
        }

        /// <summary>
        /// Сохранение документа с указанным языком отображения системных полей.
        /// </summary>
        /// <param name="document">Сохраняемый документ</param>
        /// <param name="language_system">Язык отображения системных полей</param>
        /// <returns>Признак операции сохранения</returns>
        public bool DocumentSave(IDocument document, string language_system)
        {
            ExecutionResult execResult = null;
            return DocumentSave(document, language_system, true, out execResult);
        }

        /// <summary>
        /// Сохранение документа с указанием языка отображения системных полей. 
        /// </summary>
        /// <param name="document">Сохраняемый документ</param>
        /// <param name="language_system">Язык отображения системных полей</param>
        /// <param name="Default">должен ли документ использоваться как документ по умолчанию</param>
        /// <returns>Признак операции сохранения</returns>
        public bool DocumentSave(IDocument document, string language_system, bool Default)
        {
            ExecutionResult execResult = null;
            return DocumentSave(document, language_system, Default, out execResult);
        }

        /// <summary>
        /// Сохранение документа. Документ сохраняется под текущим состоянием. Для сохранения документа в другом состоянии не следует использовать этот метод.
        /// </summary>
        /// <param name="document">Сохраняемый документ</param>
        /// <param name="execResult">Результат выполнения команды</param>
        /// <returns>Признак операции сохранения</returns>
        public bool DocumentSave(IDocument document, out ExecutionResult execResult)
        {
            if (document == null)
            {
                this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                    string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null")));
                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null"));
                return false;
            }

            // The document's own SystemLanguage is used, and the document is always saved with
            // Default set to true.
            execResult = documentSave(document, document.SystemLanguage, true);
            return execResult.Success;
        }

        /// <summary>
        /// Сохранение документа с указанным языком отображения системных полей.
        /// </summary>
        /// <param name="document">Сохраняемый документ</param>
        /// <param name="language_system">Язык отображения системных полей</param>
        /// <param name="execResult">Результат выполнения команды</param>
        /// <returns>Признак операции сохранения</returns>
        public bool DocumentSave(IDocument document, string language_system, out ExecutionResult execResult)
        {
            if (document == null)
            {
                this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                    string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null")));
                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null"));
                return false;
            }

            execResult = documentSave(document, language_system, true);
            return execResult.Success;
        }

        /// <summary>
        /// Сохранение документа с указанием языка отображения системных полей. 
        /// </summary>
        /// <param name="document">Сохраняемый документ</param>
        /// <param name="language_system">Язык отображения системных полей</param>
        /// <param name="Default">должен ли документ использоваться как документ по умолчанию</param>
        /// <param name="execResult">Результат выполнения команды</param>
        /// <returns>Признак операции сохранения</returns>
        public bool DocumentSave(IDocument document, string language_system, bool Default, out ExecutionResult execResult)
        {
            if (document == null)
            {
                this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                    string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null")));
                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null"));
                return false;
            }

            execResult = documentSave(document, language_system, Default);
            return execResult.Success;
        }

        #endregion

        #region Методы для работы со словарями

        /// <summary>
        /// Получение ссылки на документ-словарь. Метод применяется при работе со словарями. Если словарь по типу не загружен, он будет загружен из БД сеанса. После успешной загрузки, повторного запроса к БД не будет. В методе используется режим загрузки документа по умолчанию.
        /// </summary>
        /// <param name="ObjectTypeName">Тип, представителем которого есть требуемый словарь</param>
        /// <returns>Экземпляр загруженного или кэшированного документа с указанным типом</returns>
        public IDocument DictionaryByTypeName(string ObjectTypeName)
        {
            ExecutionResult execResult = null;
            return DictionaryByTypeName(ObjectTypeName, true, out execResult);
        }

        /// <summary>
        /// Получить ссылку на документ-словарь. Если словарь по типу не загружен, он будет загружен из БД сеанса. После успешной загрузки, повторного запроса к БД не будет.
        /// </summary>
        /// <param name="ObjectTypeName">Тип объектов, представителем которого есть требуемый объект</param>
        /// <param name="readOnly">Если true - будет произведена загрузка IDocument в режиме ReadOnly</param>
        /// <returns>Экземпляр загруженного или кэшированного документа с указанным типом</returns>
        public IDocument DictionaryByTypeName(string ObjectTypeName, bool readOnly)
        {
            ExecutionResult execResult = null;
            return dictionaryByTypeName(ObjectTypeName, readOnly, out execResult, false);
        }

        /// <summary>
        /// Получить ссылку на документ-словарь. Если словарь по типу не загружен, он будет загружен из БД сеанса. После успешной загрузки, повторного запроса к БД не будет. В методе используется режим загрузки документа по умолчанию.
        /// </summary>
        /// <param name="ObjectTypeName">Тип объекта, представителем которого есть требуемый объект</param>
        /// <param name="execResult">Статус операции загрузки документа.</param>
        /// <returns>Экземпляр загруженного или кэшированного документа с указанным типом</returns>
        public IDocument DictionaryByTypeName(string ObjectTypeName, out ExecutionResult execResult)
        {
            return dictionaryByTypeName(ObjectTypeName, true, out execResult, false);
        }

        /// <summary>
        /// Получить ссылку на документ-словарь. Если словарь по типу не загружен, он будет загружен из БД сеанса. После успешной загрузки, повторного запроса к БД не будет.
        /// </summary>
        /// <param name="ObjectTypeName">Тип объекта, представителем которого есть требуемый объект</param>
        /// <param name="readOnly">Если true - будет произведена загрузка IDocument в режиме ReadOnly</param>
        /// <param name="execResult">Статус операции загрузки документа.</param>
        /// <returns>Экземпляр загруженного или кэшированного документа с указанным типом</returns>
        public IDocument DictionaryByTypeName(string ObjectTypeName, bool readOnly, out ExecutionResult execResult)
        {
            return dictionaryByTypeName(ObjectTypeName, readOnly, out execResult, false);
        }

        private IDocument dictionaryByTypeName(string ObjectTypeName, bool readOnly, out ExecutionResult execResult, bool ignore_rights)
        {
            IDocument dictionary = null;

            if (session == null || !session.Connected)
            {
                this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                    Resource.ERROR_SESSION_IS_NULL));
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
                return null;
            }

            // This value is overwritten on the next line and only documents that session checks
            // have passed.
            execResult = new ExecutionResult(true);

            // On return, loadDocumentFromCache replaces the success result set just above. A cache
            // miss must report Success for the database fallback to run; a failed cache lookup
            // returns null with that failure.
            dictionary = loadDocumentFromCache(ObjectTypeName, out execResult);

            // The first document in the type's list is treated as the dictionary. When the list is
            // empty, the method returns null, and execResult holds the outcome of the list query.
            if (dictionary == null && execResult.Success)
            {
                //грузим документ первый в списке
                List<IDocumentInfo> documentsList = this.documentsList(ObjectTypeName, null, out execResult);
                if (documentsList.Count > 0)
                {
                    // Unlike the public DocumentById overloads, this call passes true as the
                    // fourth argument and uses language_system instead of default_Language_system.
                    // ignore_rights is forwarded unchanged, and the public overloads always pass
                    // false for it.
                    dictionary = this.documentByID(ObjectTypeName, documentsList[0].ID, readOnly, true, false, language_system, out execResult, ignore_rights);
                    return dictionary;
                }
            }

            return dictionary;
        }
        #endregion

        #region Методы работы с путями поиска сборок
        /// <summary>
        /// Добавить путь для поиска зависимых сборок BlackBox
        /// </summary>
        /// <param name="path">Путь к папке поиска</param>
        public void AddLibPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return;

            // Only one trailing separator is stripped, so "a/" and "a" are stored as the same
            // entry. "a//" becomes "a/", which is a different string from "a".
            if (path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                path = path.Substring(0, path.Length - 1);

            // Paths that do not exist are silently ignored. This check runs after normalization,
            // so the stored string is the one that was tested.
            if (!Directory.Exists(path))
                return;

            if (LibraryPath == null)
                LibraryPath = new List<string>();

            // Duplicates are prevented by exact, case-sensitive string comparison.
            if (!LibraryPath.Contains(path))
                LibraryPath.Add(path);
        }

        /// <summary>
        /// Удалить путь для поиска зависимых сборок BlackBox
        /// </summary>
        /// <param name="path">Путь, добавленный через AddLibPath</param>
        public void RemoveLibPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return;

            // The path is normalized the same way as in AddLibPath, so a path can be removed with
            // or without its trailing separator.
            if (path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                path = path.Substring(0, path.Length - 1);

            // LibraryPath is created lazily in AddLibPath. Calling this before any successful
            // AddLibPath dereferences a null list.
            if (LibraryPath.Contains(path))
                LibraryPath.Remove(path);
        }

        #endregion
        
        #region Закрытие документов

        /// <summary>
        /// Закрытие всех, открытых в этом сеансе, документов
        /// </summary>
        public void CloseAllDocuments()
        {
            // Every cache is closed with true, regardless of which session key it belongs to.
            foreach (var cache in session_cache.Values)
            {
                cache.CloseAll(true);
            }
        }

        /// <summary>
        /// Закрытие всех, открытых в этом сеансе, документов
        /// </summary>
        /// <param name="sessionKey">Ключ сессии БД</param>
        public void CloseAllDocuments(string sessionKey)
        {
            foreach (var cache in session_cache.Values)
            {
                // Keys are compared with ordinal string equality; a null sessionKey matches only
                // caches whose key is null.
                if(cache.SessionKey == sessionKey)
                    cache.CloseAll(true);
            }
        }

        /// <summary>
        /// Закрывает объект и высвобождает ресурсы
        /// </summary>
        /// <param name="Document">Документ, который следует закрыть</param>
        /// <returns>Флаг удачно ли выполнилась команда, </returns>
        public bool DocumentClose(IDocument Document, out ExecutionResult execResult)
        {
            // The close is not forced, so a document that is not yet disposable stays open.
            return DocumentClose(Document, false, out execResult);
        }
        /// <summary>
        /// Закрывает объект и высвобождает ресурсы
        /// </summary>
        /// <param name="Document">Документ, который следует закрыть</param>
        /// <returns>Флаг удачно ли выполнилась команда</returns>
        public bool DocumentClose(IDocument Document)
        {
            return DocumentClose(Document, false);
        }

        /// <summary>
        /// Закрывает объект и высвобождает ресурсы
        /// </summary>
        /// <param name="Document">Документ, который следует закрыть</param>
        /// <param name="force">False: осуществляется попытка высвободить ресурсы, если еще не израсходованы все IDocument.Attach для этого объекта</param>
        /// <returns>Флаг удачно ли выполнилась команда</returns>
        public bool DocumentClose(IDocument Document, bool force)
        {
            ExecutionResult execResult = null;
            return DocumentClose(Document, force, out execResult);
        }

        /// <summary>
        /// Закрывает объект и высвобождает ресурсы
        /// </summary>
        /// <param name="Document">Документ, который следует закрыть</param>
        /// <param name="force">False: осуществляется попытка высвободить ресурсы, если еще не израсходованы все IDocument.Attach для этого объекта</param>
        /// <returns>Флаг удачно ли выполнилась команда</returns>
        public bool DocumentClose(IDocument Document, bool force, out ExecutionResult execResult)
        {
            if (session == null || !session.Connected)
            {
                this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                    Resource.ERROR_SESSION_IS_NULL));
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
                return false;
            }

            if (Document == null)
            {
                this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null")));
                execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null"));
                return false;
            }

            // Unless forced, a document that is not yet disposable is left open, and the call
            // reports success in execResult while returning false. Callers must treat a false
            // return with a successful execResult as "still in use", not as an error.
            if (!force && !Document.FDDisposable.IsDisposable)
            {
                execResult = new ExecutionResult(true);
                return false;
            }

            // Only the OK and AnExistingObjPessimisticEdit lock states lead to an unlock before
            // closing. If the unlock fails, the document stays in the cache and undisposed, and
            // the unlock result is passed back in execResult.
            if (Document.Locked == LockResult.Locked_Session || Document.Locked == LockResult.Locked_User)
            {
                DocumentUnlock(Document, out execResult);

                if (!execResult.Success)
                {
                    return false;
                }
            }


            // The document is removed from the cache before it is disposed. If removal fails, the
            // method returns before the event handler is detached and before disposal, so the
            // document is still usable.
            execResult = _documentRemoveFromCache(Document);
            if (!execResult.Success)
            {
                return false;
            }

            // The handler is detached before disposal, so the manager no longer receives
            // information events from a document it has released.
            Document.OnInformation -= this.Document_OnInformation;
            if (force)
                Document.FDDisposable.ForceDispose();
            else
                ((IDisposable)Document.FDDisposable).Dispose();

            // This only clears the local parameter; the caller's reference is unchanged.
            Document = null;

            return true;
        }

        #endregion

        #region Методы возвращающие список документов
        /// <summary>
        /// Получить информацию обо всех документах по указанию типу объектов. В методе используются значения по умолчанию для параметров DataView.Count и DataView.StartFrom
        /// </summary>
        /// <param name="TypeName">Тип объекта</param>
        /// <returns>Список документов по указанному типу</returns>
        public DataView DocumentsDataView(string TypeName)
        {
            var res = documentsDataView(TypeName, null);
            // Only the DataView is returned. A failure is visible only as whatever Result holds,
            // so use the execResult overloads to tell a failure apart from an empty list.
            return res.Result;
        }

        /// <summary>
        /// Получить информацию об документах по указанию типу объектов и настройкам фильтрации.
        /// </summary>
        /// <param name="typeName">Тип объекта в документе</param>
        /// <param name="Filter">Настройки фильтрации</param>
        /// <returns>Список документов по указанному типу</returns>
        public DataView DocumentsDataView(string typeName, IFDFilter Filter)
        {
            var exec_result = documentsDataView(typeName, Filter);
            return exec_result.Result;
        }

        /// <summary>
        /// Получить информацию обо всех документах по указанию типу объектов. В методе используются значения по умолчанию для параметров DataView.Count и DataView.StartFrom
        /// </summary>
        /// <param name="TypeName">Тип объекта</param>
        /// <param name="execResult">Статус операции получения документов.</param>
        /// <returns>Список документов по указанному типу</returns>
        public DataView DocumentsDataView(string TypeName, out ExecutionResult execResult)
        {
            BELLERIA.Common.ExecutionResultDataView res = documentsDataView(TypeName, null);
            execResult = BELLERIA.Common.ExecutionResult.FromExecutionResult(res);
            return res.Result;
        }
        /// <summary>
        /// Получить информацию об документах по указанию типу объектов и настройкам фильтрации.
        /// </summary>
        /// <param name="typeName">Тип объекта в документе</param>
        /// <param name="Filter">Настройки фильтрации</param>
        /// <param name="execResult">Статус операции получения документов.</param>
        /// <returns>Список документов по указанному типу</returns>
        public DataView DocumentsDataView(string typeName, IFDFilter Filter, out ExecutionResult execResult)
        {
            var exec_result = documentsDataView(typeName, Filter);
            execResult = BELLERIA.Common.ExecutionResult.FromExecutionResult(exec_result);
            return exec_result.Result;
        }
        #endregion

        #region Методы возвращающие информацию о типах

        public System.Data.DataView TypeView()
        {
            if (session == null || !session.Connected)
            {
                this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                    Resource.ERROR_SESSION_IS_NULL));
                return null;
            }

            // The type view is cached after the first non-empty result. An empty or failed result
            // is not cached, so the next call queries the session again.
            if (type_list_dv != null)
                return type_list_dv;

            var type_list_result = session.TypeList();
            // If Success is true, the result's DataView is assumed to be non-null.
            if (type_list_result.Success && type_list_result.Result.Count > 0)
            {
                type_list_dv = type_list_result.Result;
            }

            return type_list_dv;
        }


        public string[] TypeList()
        {
            if (session == null || !session.Connected)
            {
                this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                    Resource.ERROR_SESSION_IS_NULL));
                return null;
            }

            // The method returns null rather than an empty array when the session has no types.
            string[] type_list = null;
            var source = TypeView();
            if (source != null && source.Count > 0)
            {
                type_list = new string[source.Count];
                for (int i = 0; i < source.Count; i++)
                {
                    // Names are copied in DataView order. A DBNull name becomes an empty string
                    // here, whereas TypeListEx skips such rows.
                    type_list[i] = source[i]["Name"].ToString();
                }
            }

            return type_list;
        }

        public Dictionary<string, ObjectTypeSettings> TypeListEx()
        {
            if (session == null || !session.Connected)
            {
                this.Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name,
                    Resource.ERROR_SESSION_IS_NULL));
                return null;
            }

            // type_list_ex is returned when set, but the list built below is never stored in it.
            // Each call therefore rebuilds a new dictionary unless the field is set elsewhere.
            if (type_list_ex != null)
                return type_list_ex;

            var source = TypeView();
            Dictionary<string, ObjectTypeSettings> list = new Dictionary<string, ObjectTypeSettings>();

            if (source != null && source.Count > 0)
            {
                foreach (DataRowView row in source)
                {
                    if (!row["Name"].Equals(DBNull.Value))
                    {
                        ObjectTypeSettings ts = new ObjectTypeSettings();
                        ts.TypeName = row["Name"].ToString();
                        // A missing column or a DBNull value defaults AllowReference to true. Any
                        // non-zero int counts as true, for example 2 gives true. A column that is
                        // not of int type throws on the cast.
                        if (row.DataView.Table.Columns.Contains("AllowRefToObject") && !row["AllowRefToObject"].Equals(DBNull.Value))
                            ts.AllowReference = (int)row["AllowRefToObject"] == 0 ? false : true;
                        else
                            ts.AllowReference = true;

                        // IsDictionary defaults to false when its column or value is missing,
                        // which is the opposite of the AllowReference default.
                        if (row.DataView.Table.Columns.Contains("IsDictionary") && !row["IsDictionary"].Equals(DBNull.Value))
                            ts.IsDictionary = (int)row["IsDictionary"] == 0 ? false : true;
                        else
                            ts.IsDictionary = false;
                        // Add throws ArgumentException if two rows share the same Name.
                        list.Add(ts.TypeName, ts);
                    }
                }
            }
            return list;
        }
        #endregion

        #region Методы возвращающие документ по идентификатору

        /// <summary>
        /// Получить документ в режиме только чтения. В методе используется режим загрузки документа по умолчанию
        /// </summary>
        /// <param name="typeName">Тип объекта, представителем которого есть требуемый документ</param>
        /// <param name="ID"> Идентификатор документа</param>
        /// <returns>Экземпляр документа. Если не удалось найти или загрузить - пустой ссылка</returns>
        public IDocument DocumentById(string typeName, Guid ID)
        {
            ExecutionResult execResult = null;
            // The read-only flag is true and the other two flags are false. The default system
            // language is used, not the session's language_system field.
            return documentByID(typeName, ID, true, false, false, default_Language_system, out execResult);
        }

        /// <summary>
        /// Получить ссылку на документ в режиме чтения-записи или только чтения. В методе используется режим загрузки документа по умолчанию
        /// </summary>
        /// <param name="typeName">Тип объекта документа</param>
        /// <param name="ID">Идентификатор документа</param>
        /// <param name="readOnly">Режим загрузки документа</param>
        /// <returns>Экземпляр документа. Если не удалось найти или загрузить - пустой ссылка</returns>
        public IDocument DocumentById(string typeName, Guid ID, bool readOnly)
        {
            ExecutionResult execResult = null;
            return documentByID(typeName, ID, readOnly, false, false, default_Language_system, out execResult);
        }

        /// <summary>
        /// Получить документ в режиме только чтения с указанным языком загрузки данных.
        /// </summary>
        /// <param name="language">Язык загрузки данных из базы данных и отображения системных полей</param>
        /// <param name="typeName">Тип объекта, представителем которого есть требуемый документ</param>
        /// <param name="ID">Идентификатор документа</param>
        /// <returns>Экземпляр документа</returns>
        public IDocument DocumentById(string language, string typeName, Guid ID)
        {
            ExecutionResult execResult = null;
            return documentByID(typeName, ID, true, false, false, language, out execResult);
        }

        /// <summary>
        /// Получить документ по определенному типу объекта и идентификатору. В методе используется режим загрузки документа по умолчанию
        /// </summary>
        /// <param name="documentInfo">Сокращенная информация о документе</param>
        /// <returns>Экземпляр документа. Если не удалось найти или загрузить - пустой ссылка</returns>
        public IDocument DocumentById(IDocumentInfo documentInfo)
        {
            // A null documentInfo returns null without any logging.
            if (documentInfo == null)
                return null;
            ExecutionResult execResult = null;
            // Despite the summary, the IDocumentInfo overload loads the document read-write,
            // passing false for readOnly.
            return documentByID(documentInfo.TypeName, documentInfo.ID, false, false, false, default_Language_system, out execResult);
        }

        /// <summary>
        /// Получить ссылку на документ по определенному типу объекта и идентификатору. В методе используется режим загрузки документа по умолчанию
        /// </summary>
        /// <param name="documentInfo">Сокращенная информация о документе</param>
        /// <param name="readOnly">Режим загрузки документа</param>
        /// <returns>Экземпляр документа. Если не удалось найти или загрузить - пустой ссылка</returns>
        public IDocument DocumentById(IDocumentInfo documentInfo, bool readOnly)
        {
            if (documentInfo == null)
                return null;
            ExecutionResult execResult = null;
            return documentByID(documentInfo.TypeName, documentInfo.ID, readOnly, false, false, default_Language_system, out execResult);
        }

        /// <summary>
        /// Получить документ определенного типа. Метод применяется, если требуется получить документ с определенным типом. Используется определенный режим загрузки
        /// </summary>
        /// <param name="language">Язык загрузки данных из базы данных и отображения системных полей</param>
        /// <param name="ID">Идентификатор документа</param>
        /// <param name="readOnly">Режим загрузки документа</param>
        /// <returns>Экземпляр документа. Если не удалось найти или загрузить - пустой ссылка</returns>
        public IDocument DocumentById(string language, string typeName, Guid ID, bool readOnly)
        {
            ExecutionResult execResult = null;
            return documentByID(typeName, ID, readOnly, false, false, language, out execResult);
        }

        #endregion
    }
}
