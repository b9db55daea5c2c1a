/*
 * Private part of the document manager that loads, caches, locks, saves, deletes and lists
 * documents through the connected session. Reads go through the chain of documentByID overloads.
 * The final overload resolves the language, consults the per-session cache, checks effective ACL
 * rights and tries to take the default lock. It then builds the document from the session's data
 * view, dropping to read-only whenever rights or locks fall short. session_cache maps a session
 * key to OpenInstances, which maps document IDs to DocumentCache containers holding the document
 * and its lock state. Saves, deletes and creation pack named parameters for the session, and most
 * methods write a Verbose trace only when IsDebug is set.
 */
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using BELLERIA.Resources.FD.BLL.DocumentManager;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;

namespace BELLERIA.BLL
{
    public partial class DocumentManager : IDocumentManager
    {
        #region Fields

        /// <summary>
        /// Lock kind requested whenever a document is opened for writing; NoLock turns locking off,
        /// so tryLockReadOnly and documentByID then clear or keep read-only without calling
        /// DocumentLockByID.
        /// </summary>
        public LockType DefaultLockType { get => default_LockType; set => default_LockType = value; }

        #endregion

        #region private and protected

        #region private and protected methods

        /// <summary>
        /// Returns the cached instance for ID in the given session, or null when the session key is
        /// unknown (failure result) or when the ID is simply not cached (success result with a null
        /// document, so callers must check both).
        /// </summary>
        private IDocument loadDocumentFromCache(string sessionKey, Guid ID, bool readOnly, out ExecutionResult execResult)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL));
            }
            IDocument doc = null;

            if (!session_cache.ContainsKey(sessionKey))
            {
                Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_INCORRECT_SESSION_KEY_DESCRIPTION, sessionKey)));
                execResult = new ExecutionResult(false, ERROR_INCORRECT_SESSION_KEY_CODE, string.Format(Resource.ERROR_INCORRECT_SESSION_KEY_DESCRIPTION, sessionKey));
                return null;
            }

            execResult = new ExecutionResult(true);

            // A read-only request returns whatever is cached, even a writable instance; only a
            // writable request on a read-only cached instance triggers a reopen.
            if (session_cache[sessionKey].OpenInstances.ContainsKey(ID))
            {
                var container = session_cache[sessionKey].OpenInstances[ID];

                if (!readOnly)
                {
                    if (container.Doc.ReadOnly)
                    {
                        // If reopenDocument returns null, the container keeps its read-only
                        // document, and that document is returned with the execResult
                        // reopenDocument produced.
                        IDocument newDoc = reopenDocument(container.Doc, out execResult);
                        if (newDoc != null)
                        {
                            container.Doc = newDoc;
                            // Lock_Unknown is treated like NoLock, so an undetermined lock state
                            // never marks the container as locked.
                            container.Locked = (newDoc.Locked != LockResult.NoLock && newDoc.Locked != LockResult.Lock_Unknown) ? true : false;
                            container.LockResult = newDoc.Locked;
                            if (container.Locked)
                            {
                                // Lock kind is inferred from the reopened document: a non-empty
                                // LockBySessionID means a session lock, otherwise the lock is
                                // taken as a user lock.
                                container.LockType = (newDoc.LockBySessionID != Guid.Empty) ? LockType.Session : LockType.User;
                            }
                            else
                            {
                                container.LockType = LockType.NoLock;
                            }
                        }
                    }
                }
                doc = container.Doc;
            }

            return doc;

        }
            

        /// <summary>
        /// Shortest overload: opens read-only, through the cache, not marked new, in the default
        /// system language, with rights enforced.
        /// </summary>
        private IDocument documentByID(string typeName, Guid ID, out ExecutionResult execResult)
        {
            return documentByID(typeName, ID, true, false, false, default_Language_system, out execResult);
        }

        /// <summary>
        /// Same defaults as the shortest overload, but the caller chooses read-only or writable
        /// access.
        /// </summary>
        private IDocument documentByID(string typeName, Guid ID, bool readOnly, out ExecutionResult execResult)
        {
            return documentByID(typeName, ID, readOnly, false, false, default_Language_system, out execResult);
        }

        /// <summary>
        /// Fills in only the default system language; all other settings come from the caller.
        /// </summary>
        private IDocument documentByID(string typeName, Guid ID, bool readOnly, bool NoCache, bool markAsNew, out ExecutionResult execResult)
        {
            return documentByID(typeName, ID, readOnly, NoCache, markAsNew, default_Language_system, out execResult);
        }

        /// <summary>
        /// Uses activeSession rather than session, and makes no connection check before the call.
        /// DocumentID and DocumentTypeName are inputs, while Name is declared as an output
        /// parameter of up to 512 characters.
        /// </summary>
        private ExecutionResult documentCreate(Guid id, string typeName, string name)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL));
            }
            FDParameterCollection param = new FDParameterCollection();
            param.Add(new BELLERIA.FDParameter("DocumentID", DbType.Guid, id, ParameterDirection.Input, 38));
            param.Add(new BELLERIA.FDParameter("DocumentTypeName", DbType.String, typeName, ParameterDirection.Input, 32));
            param.Add(new BELLERIA.FDParameter("Name", DbType.String, name, ParameterDirection.Output, 512));

            return activeSession.DocumentCreate(param);
        }

        
        /// <summary>
        /// Adds ignore_rights = false, so every caller of this overload gets the full permission
        /// checks of the final overload.
        /// </summary>
        private IDocument documentByID(string typeName, Guid ID, bool readOnly, bool NoCache, bool markAsNew, string language, out ExecutionResult execResult)
        {
            return documentByID(typeName, ID, readOnly, NoCache, markAsNew, language, out execResult, false);
        }

        /// <summary>
        /// Tries to make an already loaded document writable. It returns true when locking is off
        /// or the lock was obtained, and it clears ReadOnly in those cases. It returns false when
        /// the user lacks write permission, the lock call fails, or another user or session holds
        /// the lock, and it leaves ReadOnly untouched in those cases.
        /// </summary>
        private bool tryLockReadOnly(IDocument document)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL));
            }
            bool success = true;
            if (default_LockType != LockType.NoLock)
            {
                if (document.Permissions.Write)
                {
                    ExecutionResult execResult_lock = null;
                    // A lock result other than Locked_Other_User or Locked_Other_Session counts as
                    // success here, including any result that only reports our own existing lock.
                    LockResult lock_result = DocumentLockByID(document.DocumentID, document.TypeName, default_LockType, out execResult_lock);
                    if (!execResult_lock.Success)
                    {
                        success = false;
                    }
                    else if (lock_result == LockResult.Locked_Other_User || lock_result == LockResult.Locked_Other_Session)
                    {
                        success = false;
                    }
                    else
                    {
                        document.ReadOnly = false;
                        success = true;
                    }
                }
                else
                {
                    success = false;
                }
            }
            else
            {
                document.ReadOnly = false;
            }
            return success;
        }

        /// <summary>
        /// Full loader. A cache miss goes through ACL check, optional lock, then a data fetch and
        /// _documentLoad. A cache hit only rechecks rights and may reopen the cached document for
        /// writing. A null return does not always mean a failed execResult: denied read rights or
        /// an empty data view return null while execResult still reports success.
        /// </summary>
        private IDocument documentByID(string typeName, Guid ID, bool readOnly, bool NoCache, bool markAsNew, string language, out ExecutionResult execResult, bool ignore_rights)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL));
            }
            IDocument doc = null;
            bool is_in_cache = false;

            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL).AddParameter("typeName", typeName).AddParameter("DocumentID", ID)); ;
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
                       return null;
            }

            // Blank language falls back to language_system. A name found in language_system_map is
            // replaced by its mapped value; for example, a key "en" mapped to "English" becomes
            // "English". Unmapped names pass through unchanged.
            if (string.IsNullOrWhiteSpace(language))
            {
                language = language_system;
            }
            else
            {
                if(language_system_map.ContainsKey(language))
                {
                    language = language_system_map[language];
                }                
            }


            #region check-execute cache
            // NoCache skips the cache lookup entirely and starts with a successful result, so the
            // load path below always runs.
            if (NoCache)
            {
                execResult = new ExecutionResult(true);
            }
            else
            {
                doc = loadDocumentFromCache(ID, out execResult);
                is_in_cache = true;
            }
            #endregion

            // Reached on a cache miss (or NoCache) with no prior error; a failed cache lookup
            // skips both branches and returns null with that failure.
            if (doc == null && execResult.Success)
            {

                IACLItem permission_execRes = this.DocumentACLReadEffective(ID, typeName, out execResult);

                if(!execResult.Success)                
                    return null;

                // Missing read or an explicit read deny stops the load unless ignore_rights is
                // set, in which case the document is still loaded but forced read-only.
                if (!permission_execRes.Read || permission_execRes.Deny_Read)
                {
                    if (!ignore_rights)
                        return null;
                    else
                    {
                        readOnly = true;
                    }
                }

                // Under normal rights checking, read access without write access downgrades the
                // request to read-only.
                if (!ignore_rights)
                if (!permission_execRes.Write && permission_execRes.Read && !permission_execRes.Deny_Read)
                    readOnly = true;

                #region lockers

                // A lock is attempted only for writable requests with locking on and write
                // permission. Without write permission the request silently becomes read-only
                // instead of failing.
                if (!readOnly)
                {
                    if (default_LockType != LockType.NoLock)
                    {
                        if (permission_execRes.Write)
                        {
                            LockResult lock_result = DocumentLockByID(ID, typeName, default_LockType, out execResult);

                            if (!execResult.Success)
                            {
                                // A failed lock call aborts the load with that failure. A lock
                                // held by another user or session only demotes the document to
                                // read-only.
                                return null;
                            }
                            else if (lock_result == LockResult.Locked_Other_User || lock_result == LockResult.Locked_Other_Session)
                            {
                                readOnly = true;
                            }

                        }
                        else
                            readOnly = true;
                    }

                }
                #endregion


                // Only the first row of the returned view is read for lock columns, and the whole
                // view is handed to _documentLoad.
                var document_ds = documentByID_fromsession(language, typeName, ID);
                if (document_ds.Success && document_ds.Result != null && document_ds.Result.Count > 0)
                {
                    bool haveLock = true;

                    if (default_LockType != LockType.NoLock)
                    {
                        // With locking on, the lock is assumed lost until the row proves
                        // otherwise. A missing LockSessionID or LockUserID column therefore also
                        // yields read-only.
                        haveLock = false;

                        if (default_LockType == LockType.Session)
                        {
                            if (document_ds.Result.Table.Columns.Contains("LockSessionID"))
                            {
                                Guid lockSessionID = Guid.Empty;
                                // A DBNull value turns into an empty string, TryParse fails and
                                // leaves Guid.Empty, and the document counts as unlocked. So
                                // haveLock becomes true for an unlocked row as well as for a row
                                // locked by this session.
                                Guid.TryParse(document_ds.Result[0]["LockSessionID"].ToString(), out lockSessionID);

                                if (lockSessionID.Equals(session.SessionID) || lockSessionID.Equals(Guid.Empty))
                                {
                                    haveLock = true;
                                }
                            }
                        }
                        else if (default_LockType == LockType.User)
                        {
                            if (document_ds.Result.Table.Columns.Contains("LockUserID"))
                            {
                                Guid lockUserID = Guid.Empty;
                                Guid.TryParse(document_ds.Result[0]["LockUserID"].ToString(), out lockUserID);

                                // Same rule for user locks: an empty or matching LockUserID keeps
                                // write access, while any other user's ID forces read-only.
                                if (lockUserID.Equals(session.UserLoggedID) || lockUserID.Equals(Guid.Empty))
                                {
                                    haveLock = true;
                                }
                            }
                        }
                    }

                    if (!haveLock)
                        readOnly = true;

                    doc = _documentLoad(typeName, document_ds.Result, readOnly, markAsNew, false, permission_execRes, language, out execResult, ignore_rights);

                    if (doc != null)
                    {
                        // Subscribes the manager to the document's information events so they are
                        // forwarded through Document_OnInformation.
                        doc.OnInformation += Document_OnInformation;
                    }
                }
            }
            else if (execResult.Success)
            {
                // On a cache hit rights are read again, so a revoked read right is enforced even
                // for an instance already held in the cache.
                IACLItem iacl = DocumentACLReadEffective(ID, typeName, out execResult);
                if (!execResult.Success)
                    return null;

                if (!iacl.Read || iacl.Deny_Read)
                {
                    if (!ignore_rights)
                        return null;
                    else
                    {
                        readOnly = true;
                        // doc cannot be null here, because this branch is only reached when the
                        // cache returned a document with a successful result.
                        doc.ReadOnly = true;
                    }
                }


                // A writable request for a read-only cached instance tries a reopen. If the reopen
                // returns null, the read-only cached document is returned with the reopen's
                // execResult.
                if (doc.ReadOnly && !readOnly)
                {
                    IDocument newDoc = reopenDocument(doc, out execResult);
                    if (newDoc != null)
                        return newDoc;
                }
            }
            return doc;
        }



        /// <summary>
        /// Forwards a document's information event to the manager's own event, passing the sender
        /// as the document when it is an IDocument and null otherwise.
        /// </summary>
        private void Document_OnInformation(object sender, InfoEventArg e)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL).AddParameter(Resource.INFO_JSUT_PARAM, e.Information));
            }
            if (sender is IDocument)
                Rise_OnDocumentInformation_DocumentInformation(e, sender as IDocument);
            else
                Rise_OnDocumentInformation_DocumentInformation(e, null);
        }


        /// <summary>
        /// Fetches the raw document row for one ID and type in the resolved language. The caller
        /// checks Success, Result and Count before using it.
        /// </summary>
        private ExecutionResultDataView documentByID_fromsession(string language, string TypeName, Guid ID)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL).AddParameter(Resource.INFO_JSUT_PARAM, TypeName));
            }
            FDParameterCollection param = new FDParameterCollection();
            param.Add(new BELLERIA.FDParameter("FDLNGSystemName", DbType.String, language, ParameterDirection.Input, 255));
            param.Add(new BELLERIA.FDParameter("DocumentID", DbType.Guid, ID, ParameterDirection.Input));
            param.Add(new BELLERIA.FDParameter("DocumentTypeName", DbType.String, TypeName, ParameterDirection.Input, 32));

            return session.DocumentByID(param);
        }

        

        /// <summary>
        /// The checks run in a fixed order: connected session, then non-null document, then known
        /// session key. Only then is the document's ID removed from that session's open instances.
        /// </summary>
        private ExecutionResult _documentRemoveFromCache(IDocument document)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL).AddParameter(Resource.INFO_JSUT_PARAM, document?.Summary));
            }
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
                return new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
            }

            if (document == null)
            {
                Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null")));
                return new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, string.Format(Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "document==null"));
            }

            if (!session_cache.ContainsKey(session.Key))
            {
                Error(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_INCORRECT_SESSION_KEY));
                return new ExecutionResult(false, ERROR_INCORRECT_SESSION_KEY_CODE, Resource.ERROR_INCORRECT_SESSION_KEY);
            }


            DocumentCache removed = null;
            // An ID that is not cached is logged only at Verbose level, yet still returns a
            // failure result with the cache-operation error code.
            if (!session_cache[session.Key].OpenInstances.TryRemove(document.DocumentID, out removed))
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_CACHE_OPERATION_FAILED));
                return new ExecutionResult(false, ERROR_CACHE_OPERATION_FAILED_CODE, Resource.ERROR_CACHE_OPERATION_FAILED);
            }
            else
            {
                return new ExecutionResult(true);
            }
        }

        
        /// <summary>
        /// Returns null for an unknown session key. Otherwise GetOrAdd returns the container
        /// already stored under container.ID if there is one, discarding the one passed in, so
        /// callers must use the returned instance.
        /// </summary>
        private DocumentCache _documentCahceAddToCache(string sessionKey, DocumentCache container)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL).AddParameter(Resource.INFO_JSUT_PARAM, container?.Doc?.Summary));
            }
            if (!session_cache.ContainsKey(sessionKey))
                return null;

            return session_cache[sessionKey].OpenInstances.GetOrAdd(container.ID, container);

        }


        /// <summary>
        /// Registers a document in the cache under SiteKey and copies its type, site and lock state
        /// onto the stored container. Because the add goes through GetOrAdd, adding an ID again
        /// refreshes the existing container instead of creating a second entry.
        /// </summary>
        private DocumentCache _documentAddToChache(string Site, string SiteKey, IDocument document)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL));
            }

            DocumentCache container = new DocumentCache();
            container.ID = document.DocumentID;

            // From here on, container may be an instance that was already cached, so the
            // assignments below overwrite its earlier document and lock state.
            container = _documentCahceAddToCache(SiteKey, container);

            container.TypeName = document.TypeName;
            container.Doc = document;


            container.SiteKey = SiteKey;
            container.Site = Site;

            LockResult lock_Status_arg = document.Locked;
            // Only Locked_User and Locked_Session map to a lock kind; every other result,
            // including locks held by others, is recorded as NoLock while the raw LockResult is
            // still kept.
            switch (lock_Status_arg)
            {
                case LockResult.Locked_User:
                    {
                        container.LockType = LockType.User;
                        break;
                    }
                case LockResult.Locked_Session:
                    {
                        container.LockType = LockType.Session;
                        break;
                    }
                default:
                    {
                        container.LockType = LockType.NoLock;
                        break;
                    }
            }
            container.LockResult = lock_Status_arg;

            // Locked is derived from LockType, so a document locked by another session is stored
            // as not locked here.
            container.Locked = (container.LockType == LockType.NoLock ? false : true);

            return container;

        }

        /// <summary>
        /// Sends a delete for the document's ID and type through the session, without touching the
        /// cache.
        /// </summary>
        private ExecutionResult documentDelete_proc(IDocument document)
        {
            return documentDelete_proc(document.DocumentID, document.TypeName);
        }

        /// <summary>
        /// Delete request by ID and type; no session null or connection check is made here, unlike
        /// documentDelete_noprocessing.
        /// </summary>
        private ExecutionResult documentDelete_proc(Guid ID, string typeName)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL).AddParameter(Resource.INFO_JSUT_PARAM, typeName));
            }
            FDParameterCollection param = new FDParameterCollection();
            param.Add(new BELLERIA.FDParameter("DocumentID", DbType.Guid, ID, ParameterDirection.Input, 38));
            param.Add(new BELLERIA.FDParameter("DocumentTypeName", DbType.String, typeName, ParameterDirection.Input, 32));

            return session.DocumentDelete(param);

        }


        /// <summary>
        /// Reduces a delete to a bool: false when there is no connected session or when the session
        /// reports failure. The cache is not touched.
        /// </summary>
        private bool documentDelete_noprocessing(IDocument document)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL).AddParameter(Resource.INFO_JSUT_PARAM, document?.Summary));
            }
            if (session == null)
                return false;

            if (!session.Connected)
                return false;

            ExecutionResult execResult = documentDelete_proc(document);

            return execResult.Success;
        }


        /// <summary>
        /// Saves a document's header fields through the session. It holds a lock on the document
        /// instance so concurrent saves of the same object run one at a time. Permission is checked
        /// before read-only state, so a document lacking both reports the permission error.
        /// </summary>
        private ExecutionResult documentSave(IDocument document, string language_system, bool Default)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL).AddParameter(Resource.INFO_JSUT_PARAM, document?.Summary));
            }
            lock (document)
            {
                //Check permission
                if (!document.Permissions.Write || document.Permissions.Deny_Write)
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, string.Format(Resource.ERROR_INSUFFICIENT_PERMISSION_DESCRIPTION, document.Description)));
                    return new ExecutionResult(false, ERROR_INSUFFICIENT_PERMISSION_CODE, Resource.ERROR_INSUFFICIENT_PERMISSION);
                }
                if (document.ReadOnly == true)
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_DOCUMENT_READONLY));
                    return new ExecutionResult(false, ERROR_DOCUMENT_READONLY_CODE, Resource.ERROR_DOCUMENT_READONLY);
                }
                bool is_default_language = true;

                // The value counts as the default language when Default is passed or when the
                // language equals default_DB_Language_system. For example, with a database default
                // "en", saving in "de" with Default false sends SaveDefault 0, and the same save
                // with Default true sends 1.
                if (Default)
                {
                    is_default_language = true;
                }
                else
                {
                    if (language_system == default_DB_Language_system)
                        is_default_language = true;
                    else
                        is_default_language = false;
                }

                // SaveActionType has no reactivate value: every document is sent as Normal.
                SaveActionType saveAction = SaveActionType.Normal;

                //document saving
                FDParameterCollection param = new FDParameterCollection();
                param.Add(new BELLERIA.FDParameter("DocumentTypeName", DbType.String, document.TypeName, ParameterDirection.Input, 255));
                param.Add(new BELLERIA.FDParameter("DocumentID", DbType.Guid, document.DocumentID, ParameterDirection.Input, 38));
                // Created is sent only when saving an archived (inactive) document, which the save
                // reactivates; a normal save passes null.
                if (document.Archived)
                {
                    param.Add(new BELLERIA.FDParameter("Created", DbType.DateTime, document.Created, ParameterDirection.Input));
                }
                else
                {
                    param.Add(new BELLERIA.FDParameter("Created", DbType.DateTime, null, ParameterDirection.Input));
                }
                param.Add(new BELLERIA.FDParameter("Changed", DbType.DateTime, document.Changed, ParameterDirection.Input));
                param.Add(new BELLERIA.FDParameter("Name", DbType.String, document.Name, ParameterDirection.Input, 255));
                param.Add(new BELLERIA.FDParameter("Description", DbType.String, document.Description, ParameterDirection.Input, 1024));
                // Owner document, part and row fields are always sent as null, so this save never
                // links the document to an owner.
                param.Add(new BELLERIA.FDParameter("OwnerDocumentType", DbType.String, null, ParameterDirection.Input, 255));
                param.Add(new BELLERIA.FDParameter("OwnerDocumentID", DbType.Guid, null, ParameterDirection.Input, 38));
                param.Add(new BELLERIA.FDParameter("OwnerPartName", DbType.String, null, ParameterDirection.Input, 255));
                param.Add(new BELLERIA.FDParameter("OwnerRowID", DbType.Guid, null, ParameterDirection.Input, 38));
                param.Add(new BELLERIA.FDParameter("StatusID", DbType.Guid, document.StatusID, ParameterDirection.Input, 38));
                param.Add(new BELLERIA.FDParameter("StatusName", DbType.String, document.Status, ParameterDirection.Input, 255));
                param.Add(new BELLERIA.FDParameter("Archived", DbType.Int32, document.Archived, ParameterDirection.Input));

                // FDLNGSystemName and SaveDefault are both added only for a non-blank language, so
                // a blank language sends neither parameter.
                if (!string.IsNullOrWhiteSpace(language_system))
                {
                    param.Add(new BELLERIA.FDParameter("FDLNGSystemName", DbType.String, language_system, ParameterDirection.Input, 255));
                }

                if (!string.IsNullOrWhiteSpace(language_system))
                {

                    if (is_default_language)
                        param.Add(new BELLERIA.FDParameter("SaveDefault", DbType.Int32, 1, ParameterDirection.Input));
                    else
                        param.Add(new BELLERIA.FDParameter("SaveDefault", DbType.Int32, 0, ParameterDirection.Input));
                }

                string log_note = document.LogNote;
                // The log note is cut to the 3000-character parameter size; a 4500-character note
                // is sent as its first 3000 characters, while null passes through as null.
                if (log_note != null && log_note.Length > 3000)
                    log_note = log_note.Substring(0, 3000);

                param.Add(new BELLERIA.FDParameter("LOG_NOTE", DbType.String, log_note, ParameterDirection.Input, 3000));
                param.Add(new BELLERIA.FDParameter("SAVEACTION", DbType.Int32, (int)saveAction, ParameterDirection.Input));

                return session.DocumentSave(param);
            }
        }

        /// <summary>
        /// Builds DocumentInfo items from the type's default view, named typeName plus "ID_DefView"
        /// (for example "Invoice" gives "InvoiceID_DefView"). When the view is null it returns an
        /// empty list, and execResult carries GetView's result.
        /// </summary>
        private List<IDocumentInfo> documentsList(string typeName, IFDFilter Filter, out ExecutionResult execResult)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL).AddParameter(Resource.INFO_JSUT_PARAM, typeName));
            }
            if (session == null || !session.Connected)
            {
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
                return null;
            }

            // The filter is passed through prepareFilter before use, the same step
            // documentsDataView takes.
            prepareFilter(Filter);

            List<IDocumentInfo> list = new List<IDocumentInfo>();
            var _view = GetView(typeName + "ID_DefView", Filter, out execResult);
            if (_view != null)
            {
                foreach (DataRowView row in _view)
                {
                    string Description = string.Empty;

                    // In multi-language mode the description falls back through four sources:
                    // Document_Description_<lang>, Document_Name_<lang>, Document_Description,
                    // then Document_Name. Each source is used only if its column exists, the value
                    // is not DBNull and it is not blank. With lang "en", an empty
                    // Document_Description_en and a filled Document_Name_en gives the name.
                    if (((IDocumentManager)this).MultiLanguage_System)
                    {
                        string fieldName = "Document_Description" + "_" + this.default_Language_system;
                        if (row.DataView.Table.Columns.Contains(fieldName) && !(row[fieldName] is DBNull))
                        {
                            Description = (string)row[fieldName];
                        }

                        if (string.IsNullOrWhiteSpace(Description))
                        {
                            fieldName = "Document_Name" + "_" + this.default_Language_system;
                            if (row.DataView.Table.Columns.Contains(fieldName) && !(row[fieldName] is DBNull))
                            {
                                Description = (string)row[fieldName];
                            }

                            if (string.IsNullOrWhiteSpace(Description))
                            {
                                if (row.DataView.Table.Columns.Contains("Document_Description") && !(row["Document_Description"] is DBNull))
                                {
                                    Description = (string)row["Document_Description"];
                                }

                                if (string.IsNullOrWhiteSpace(Description))
                                {
                                    if (row.DataView.Table.Columns.Contains("Document_Name") && !(row["Document_Name"] is DBNull))
                                    {
                                        Description = (string)row["Document_Name"];
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without multi-language, both columns are assumed to exist. A non-DBNull
                        // description wins even if it is blank, and the name is used only when the
                        // description is DBNull.
                        if (!(row["Document_Description"] is DBNull))
                        {
                            Description = (string)row["Document_Description"];
                        }
                        else if (!(row["Document_Name"] is DBNull))
                        {
                            Description = (string)row["Document_Name"];
                        }
                    }

                    // The row's DocumentID column is cast straight to Guid, so every view row is
                    // expected to carry a non-null ID.
                    IDocumentInfo item = new DocumentInfo((Guid)row["DocumentID"], typeName, Description);
                    list.Add(item);
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the session's raw view for the type and filter. When no session is connected it
        /// instead returns a failed result with a null view and the session error code.
        /// </summary>
        private ExecutionResultDataView documentsDataView(string typeName, IFDFilter Filter)
        {
            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL).AddParameter(Resource.INFO_JSUT_PARAM, typeName));
            }
            if (session == null || !session.Connected)
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.ERROR_SESSION_IS_NULL));
                return new ExecutionResultDataView(false, null, ERROR_SESSION_IS_NULL_CODE, Resource.ERROR_SESSION_IS_NULL);
            }

            prepareFilter(Filter);
            return session.DocumentView(typeName, Filter);
        }


        /// <summary>
        /// Loads the statuses of a document type and keeps them in the statuses cache
        /// </summary>
        private StatusesCache loadDocumentStatuses(string ObjectType, string CultureName)
        {

            if (IsDebug)
            {
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName, MethodBase.GetCurrentMethod().Name, Resource.INOFO_METHOD_CALL).AddParameter(Resource.INFO_JSUT_PARAM, ObjectType));
            }
            // Statuses come from the type's document assembly via GetStatusesList, and each one is
            // stored with the given culture name.
            IDocument doc = ((IDocumentManager)this).GetDocumentAssembly(ObjectType);

            Dictionary<Guid, string> statuses = doc.GetStatusesList(this);

            StatusesCache statusesPack = new StatusesCache(ObjectType);

            foreach (KeyValuePair<Guid, string> item in statuses)
            {
                statusesPack.AddStatus(item.Value, item.Key, CultureName);
            }

            // GetOrAdd keeps the first pack stored for the type. If one already exists, the
            // freshly built pack is discarded and the cached one is returned, so later calls never
            // refresh the statuses.
            statusesPack = objecttypeStatuses.GetOrAdd(ObjectType, statusesPack);

            return statusesPack;

        }

        #endregion

        #endregion
    }
}
