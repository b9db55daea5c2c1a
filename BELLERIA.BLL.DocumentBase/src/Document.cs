/*
 * Holds a document's header fields and its pieces, which are row collections kept in the inherited
 * piece fields, and runs their life cycle through the document manager. Load reads the header from
 * a data row and, with AutoLoad, loads the pieces. Save writes the header through
 * SaveDocumentDefinition and then every piece. Status changes pass the DocumentStatusRoute and are
 * stored with the header. documentStateMode_ is the state the members share: while it is loading,
 * setters raise no events and do not mark the document changed. Definitions on other languages are
 * separate instances that share this document's pieces. Events fire only when EventsEnabled is
 * set, and disposal goes through CanDispose and the FDDisposable lock count.
 */
namespace BELLERIA.BLL.Document
{
    #region using
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Xml;
    using BELLERIA.BLL;
    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.Common;
    using BELLERIA.JSON;
    #endregion
    /// <summary>
    /// Base of every generated BLL document (BELLERIA.BLL.Objects.&lt;Type&gt;.Document). It keeps the
    /// document header (the row of &lt;Type&gt;ID_GetData), the pieces (row collections) the generated
    /// class registers, the row and collection templates, the status route and the row cache, and
    /// reaches the database only through the document manager.
    /// </summary>
    public class Document : PieceCollection, IPieceCollection, IDocument, IEventable, IFDCustomObjects, IRowCache, IFDDisposable, IDisposable
    {
        #region protected
        /// <summary>
        ///     Менеджер документов
        /// </summary>
        protected IDocumentManager manager_ = null;
        /// <summary>
        ///     Ключ сессии
        /// </summary>
        protected string sessionKey_ = string.Empty;
        /// <summary>
        ///     Имя типа документа
        /// </summary>
        protected string typeName_ = string.Empty;
        /// <summary>
        /// Stays Guid.Empty until Load, FromXML or GetLocalizedDefinition sets it.
        /// </summary>
        protected Guid documentID_ = Guid.Empty;
        protected string name_ = string.Empty;
        protected string description_ = string.Empty;
        /// <summary>
        /// Both dates start at construction time; Load replaces them only when the row has a
        /// non-null value.
        /// </summary>
        protected DateTime created_ = DateTime.Now;
        protected DateTime changed_ = DateTime.Now;
        /// <summary>
        /// The status ID and name change together through setStatus, or separately through the
        /// StatusID and Status setters, Load and FromXML.
        /// </summary>
        protected Guid statusID_ = Guid.Empty;
        protected string status_ = string.Empty;
        /// <summary>
        /// Load fills the lock IDs only for a writable document; a successful UnLock clears them.
        /// </summary>
        protected Guid lockByUserID_ = Guid.Empty;
        protected Guid lockBySessionID_ = Guid.Empty;
        /// <summary>
        ///     Состояние блокировки, как его сообщил сервер
        /// </summary>
        protected LockResult locked_;
        protected bool archived_ = false;
        /// <summary>
        /// Read by LoadDocumentContent to decide whether the pieces load right after the header.
        /// </summary>
        protected bool autoLoad_ = false;
        /// <summary>
        /// When set, a fully successful Save ends with LoadAll(true).
        /// </summary>
        protected bool reLoadAfterSave_ = false;
        protected bool offline_ = false;
        /// <summary>
        /// Blocks changeStatus outside loading, decides in Load whose lock the lock columns
        /// describe, and decides whether a status change is stored.
        /// </summary>
        protected bool readOnly_ = false;
        /// <summary>
        /// Cleared by a successful Save; refreshPreserved refuses a new document because nothing is
        /// stored for it yet.
        /// </summary>
        protected bool isNew_ = false;
        /// <summary>
        /// Set by markChanged and FromXML, cleared by Load, Save and SaveDocumentDefinition;
        /// LoadFromFDJSON saves the header only when it is set.
        /// </summary>
        protected bool isChanged_ = false;
        /// <summary>
        /// False by default, so no Rise_ method reaches a handler until a caller enables events.
        /// </summary>
        protected bool eventsEnabled_ = false;
        /// <summary>
        ///     Язык определений документа
        /// </summary>
        protected string language_ = string.Empty;
        /// <summary>
        ///     Системное имя языка документа (вычисляется по language_)
        /// </summary>
        protected string systemLanguage_ = null;
        /// <summary>
        ///     Текущее состояние документа (загрузка, сохранение и т.д.)
        /// </summary>
        protected internal DocumentStateModeResult documentStateMode_ = DocumentStateModeResult.not_loaded;
        /// <summary>
        /// Set by SetPermissions or by FromXML, and copied into every definition on another
        /// language.
        /// </summary>
        protected IACLItem permissions_ = null;
        /// <summary>
        /// Most manager calls overwrite this, even on success, so it reflects the last operation
        /// and not the first failure.
        /// </summary>
        protected ExecutionResult lastError_ = new ExecutionResult();
        /// <summary>
        /// Created in the constructor around this document; Statuses, GetStatusesList and
        /// changeStatus read the route through it.
        /// </summary>
        protected DocumentStatusRoute documentStatus_ = null;
        /// <summary>
        ///     Шаблоны строк и коллекций строк по имени типа строк
        /// </summary>
        protected Dictionary<string, IRow> rowTemplates_ = new Dictionary<string, IRow>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Keyed without regard to case, like rowTemplates_, so "Line" and "line" are the same
        /// template.
        /// </summary>
        protected Dictionary<string, IRowCollection> rowCollectionTemplates_ = new Dictionary<string, IRowCollection>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        ///     Кэш строк документа: тип строки -> ID строки -> строка
        /// </summary>
        protected Dictionary<string, Dictionary<Guid, IRow>> rowCache_ = new Dictionary<string, Dictionary<Guid, IRow>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// When false, lookups return null and additions return the row without caching it;
        /// RowCacheRemoveRow still works.
        /// </summary>
        protected bool rowCacheEnabled_ = true;
        /// <summary>
        /// Uses the default comparer, so custom object keys are case-sensitive, unlike the template
        /// dictionaries.
        /// </summary>
        protected Dictionary<string, object> customObjects_ = new Dictionary<string, object>();
        /// <summary>
        ///     Определения документа на других языках (по системному имени языка)
        /// </summary>
        protected Dictionary<string, IDocument> localizedDefinitions_ = new Dictionary<string, IDocument>();
        /// <summary>
        ///     Для определения на другом языке - документ, чьи коллекции строк оно разделяет
        /// </summary>
        protected Document localized_parent_ = null;
        /// <summary>
        /// Null until the first GetModes call that has a manager; after that the dictionary is
        /// reused, even when it is empty.
        /// </summary>
        protected Dictionary<string, IModeInfo> modes_ = null;
        /// <summary>
        /// Counts FDDisposable locks: a nonzero count blocks CanDispose and allows RefreshPreserve.
        /// CleanResources disposes it and sets it to null.
        /// </summary>
        protected FDDisposableLocker fdlocker = new FDDisposableLocker();
        /// <summary>
        /// Set at the very end of CleanResources; Load, LoadAll, Save and SaveDocumentDefinition
        /// return false once it is set.
        /// </summary>
        protected bool disposed_ = false;
        #endregion

        #region error codes
        /// <summary>
        /// Codes that statusFailure, cancelled and toXmlDocument put into lastError_.
        /// </summary>
        protected internal long ERROR_ROWCOLLECTION_NULL_CODE = 1;
        protected long ERROR_STATUS_UNKNOWN_CODE = 2;
        protected long ERROR_STATUS_STEP_CODE = 3;
        protected long ERROR_DOCUMENT_READONLY_CODE = 4;
        protected long ERROR_CANCELED_BY_EVENT_CODE = 5;
        #endregion

        #region constructor
        /// <summary>
        /// Nothing is loaded here; header fields keep their defaults until Load or FromXML runs.
        /// The status route is built last, around this document.
        /// </summary>
        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
        {
            manager_ = manager;
            sessionKey_ = sessionKey;
            typeName_ = typeName;
            readOnly_ = readOnly;
            isNew_ = isNew;
            documentStatus_ = new DocumentStatusRoute(this);
        }
        #endregion

        #region templates (used by the generated documents)
        /// <summary>
        /// Registers the template collection of a row type under the collection's type name.
        /// </summary>
        protected void addRowCollectionTemplate(IRowCollection template)
        {
            // A null template or one without a type name is ignored; a second template of the same
            // type name replaces the first.
            if (template == null || string.IsNullOrWhiteSpace(template.TypeName)) return;
            rowCollectionTemplates_[template.TypeName] = template;
        }

        /// <summary>
        /// Registers the template row of a row type under the row's type name.
        /// </summary>
        protected void addRowTemplate(IRow template)
        {
            if (template == null || string.IsNullOrWhiteSpace(template.TypeName)) return;
            rowTemplates_[template.TypeName] = template;
        }

        public IRowCollection GetRowCollectionTemplate(string TypeName)
        {
            // A blank name returns null without a lookup; otherwise the lookup ignores case.
            if (string.IsNullOrWhiteSpace(TypeName)) return null;
            IRowCollection template;
            if (rowCollectionTemplates_.TryGetValue(TypeName, out template)) return template;
            return null;
        }

        public IRow GetRowTemplate(string TypeName)
        {
            if (string.IsNullOrWhiteSpace(TypeName)) return null;
            IRow template;
            if (rowTemplates_.TryGetValue(TypeName, out template)) return template;
            return null;
        }

        /// <summary>
        /// A new row of the document's first piece; null for a document without pieces.
        /// </summary>
        public IRow NewRow
        {
            get
            {
                // Returns null when PieceList_ is null or empty; otherwise the new row comes from
                // its first entry.
                if (PieceList_ == null || PieceList_.Count == 0) return null;
                return ((IRowCollection)PieceList_[0]).NewRow();
            }
        }
        #endregion

        #region virtual members (overridden by the generated documents)
        public virtual string TypeName
        {
            get { return typeName_; }
        }

        public virtual IDocument IDocument
        {
            get { return this; }
        }

        /// <summary>
        /// The document this one was made from; the base class has none.
        /// </summary>
        public virtual IDocument Template
        {
            // GetLocalizedDefinition builds definitions from this value and returns null when it
            // is null or not a Document.
            get { return null; }
        }

        public virtual bool IsLoggable
        {
            get { return false; }
        }

        /// <summary>
        /// Written as the Version attribute by ToXML and compared with it in FromXML.
        /// </summary>
        public virtual int Version
        {
            get { return -1; }
        }

        /// <summary>
        /// ID and name of every status the document's route defines.
        /// </summary>
        public virtual Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            Dictionary<Guid, string> list = new Dictionary<Guid, string>();
            // The dictionary indexer is used, so a repeated status ID keeps the name of the last
            // item.
            foreach (IStatusItem item in documentStatus_.GetAllStatuses())
            {
                list[item.StatusID] = item.Name;
            }
            return list;
        }

        public virtual Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            // The culture is ignored here; the names come from the route as they are.
            return GetStatusesList(manager);
        }

        /// <summary>
        /// Empty data table with the columns of the piece's rows; null for an unknown piece.
        /// </summary>
        public virtual DataTable CreateRowContainer(string pieceKey)
        {
            IRowCollection piece = PieceByKey(pieceKey);
            // Null for an unknown piece or for a piece without a template row.
            if (piece == null || piece.TemplateRow == null) return null;
            return piece.TemplateRow.CreateContainer;
        }

        /// <summary>
        /// Runs after the header is read. With AutoLoad every piece is loaded with all its nested
        /// pieces; otherwise the pieces load when they are first used.
        /// </summary>
        protected virtual bool LoadDocumentContent()
        {
            // Without AutoLoad the pieces are left untouched and the header load counts as a
            // success.
            if (!autoLoad_) return true;
            // With false, pieces already loaded are not queried again; each piece only loads what
            // it is missing.
            return loadPieces(false);
        }

        /// <summary>
        /// Called when PieceCollection_ was replaced (a definition on another language shares the
        /// pieces of its document), so that derived classes re-read their typed references.
        /// </summary>
        protected virtual void loadCollectionBack()
        {

        }

        public virtual List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
        {
            return null;
        }

        public virtual List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
        {
            return null;
        }

        /// <summary>
        /// The default view of a part, named as the manager names default views.
        /// </summary>
        public virtual string GetPartView(string part)
        {
            if (string.IsNullOrWhiteSpace(part)) return null;
            // For example, part "Lines" gives "Lines_DefView"; a blank part gives null.
            return part + "_DefView";
        }

        /// <summary>
        /// The document list view the manager reads for this type.
        /// </summary>
        public virtual string GetDocumentView()
        {
            // For example, type "Order" gives "OrderID_DefView".
            return TypeName + "ID_DefView";
        }

        /// <summary>
        /// The default columns of all pieces, in piece order.
        /// </summary>
        public List<IFDJournalParameterColumn> GetDefaultDocumentViewColumns(CultureInfo culture)
        {
            List<IFDJournalParameterColumn> columns = new List<IFDJournalParameterColumn>();
            // Pieces whose default columns are null add nothing; the others append in PieceKeys_
            // order.
            foreach (string key in PieceKeys_)
            {
                List<IFDJournalParameterColumn> part_columns = GetDefaultRowViewColumns(key, culture);
                if (part_columns != null) columns.AddRange(part_columns);
            }
            return columns;
        }
        #endregion

        #region header properties
        public DocumentStateModeResult DocumentStateMode
        {
            get { return documentStateMode_; }
        }

        public List<IStatusItem> Statuses
        {
            get { return documentStatus_.GetAllStatuses(); }
        }

        public IDocumentInfo IDocumentInfo
        {
            // A new DocumentInfo is built on every read, so it is a snapshot of ID, type and
            // Summary.
            get { return new DocumentInfo(DocumentID, TypeName, Summary); }
        }

        public IDocumentManager Manager
        {
            get { return manager_; }
        }

        public string SessionKey
        {
            get { return sessionKey_; }
            set { sessionKey_ = value; }
        }

        public Guid DocumentID
        {
            get { return documentID_; }
        }

        public string Name
        {
            get { return name_; }
            set
            {
                if (name_ == value) return;
                name_ = value;
                // While loading, the value is stored quietly: no event and no change mark, so Load
                // does not make the document look edited.
                if (documentStateMode_ == DocumentStateModeResult.loading) return;
                // The event runs before markChanged, so a handler still sees the previous
                // IsChanged and Changed values.
                Rise_OnDocumentNameChange(new DocumentArgs(this));
                markChanged();
            }
        }

        public string Description
        {
            get { return description_; }
            set
            {
                if (description_ == value) return;
                description_ = value;
                if (documentStateMode_ == DocumentStateModeResult.loading) return;
                Rise_OnDocumentDescriptionChange(new DocumentArgs(this));
                markChanged();
            }
        }

        public DateTime Created
        {
            get { return created_; }
        }

        public DateTime Changed
        {
            get { return changed_; }
        }

        public Guid LockByUserID
        {
            get { return lockByUserID_; }
        }

        public Guid LockBySessionID
        {
            get { return lockBySessionID_; }
        }

        /// <summary>
        /// Setting the ID directly skips the route and its events; use DocumentStatus.ChangeStatus
        /// for a status change.
        /// </summary>
        public Guid StatusID
        {
            get { return statusID_; }
            set
            {
                if (statusID_ == value) return;
                // An ID the route does not know keeps the current status name next to the new ID;
                // neither the route nor ReadOnly is checked here.
                IStatusItem item = documentStatus_.FindStatus(value);
                setStatus(value, item != null ? item.Name : status_);
                markChanged();
            }
        }

        public string Status
        {
            get { return status_; }
            set
            {
                if (status_ == value) return;
                // Only the name changes; StatusID keeps its value.
                status_ = value;
                markChanged();
            }
        }

        public bool Archived
        {
            get { return archived_; }
            set { archived_ = value; }
        }

        public bool AutoLoad
        {
            get { return autoLoad_; }
            set { autoLoad_ = value; }
        }

        public bool ReLoadAfterSave
        {
            get { return reLoadAfterSave_; }
            set { reLoadAfterSave_ = value; }
        }

        public bool Offline
        {
            get { return offline_; }
            set { offline_ = value; }
        }

        /// <summary>
        /// Making a read-only document writable needs the server lock: it is taken here unless
        /// the server already reports it as held by this session or user. When locking is off in
        /// the manager the flag is simply cleared. If the lock cannot be had, the document stays
        /// read-only.
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly_; }
            set
            {
                // Only a switch from read-only to writable, with a manager that locks and on the
                // document itself, asks the server; a definition on another language just clears
                // the flag.
                if (readOnly_ && !value && manager_ != null && manager_.DefaultLockType != LockType.NoLock && localized_parent_ == null)
                {
                    ExecutionResult exec;
                    // The server is asked first, so a lock this session or user already holds is
                    // not requested again.
                    LockResult state = manager_.DocumentIsLocked(this, out exec);
                    if (exec.Success && lockHeld(state)) locked_ = state;
                    else if (!Lock()) return;
                }
                // Setting true never releases the server lock; UnLock must be called for that.
                readOnly_ = value;
            }
        }

        public bool IsNew
        {
            get { return isNew_; }
            set { isNew_ = value; }
        }

        public bool IsChanged
        {
            get { return isChanged_; }
            set { isChanged_ = value; }
        }

        /// <summary>
        /// Name first, then description, then the type name.
        /// </summary>
        public string Summary
        {
            get
            {
                // For example, an empty name with description "Draft" gives "Draft"; with both
                // blank the type name is returned.
                if (!string.IsNullOrWhiteSpace(name_)) return name_;
                if (!string.IsNullOrWhiteSpace(description_)) return description_;
                return TypeName;
            }
        }

        public string Language
        {
            get { return language_; }
            set
            {
                language_ = value;
                // Cleared so that SystemLanguage maps the new value on its next read.
                systemLanguage_ = null;
            }
        }

        /// <summary>
        /// The manager's system name of Language; empty for a document without a language.
        /// </summary>
        public string SystemLanguage
        {
            get
            {
                // Mapped on first read and kept until Language is set again.
                if (systemLanguage_ == null) systemLanguage_ = toSystemLanguage(language_);
                return systemLanguage_;
            }
        }

        public ExecutionResult LastError
        {
            get { return lastError_; }
            internal set { lastError_ = value; }
        }

        public void ClearError()
        {
            // Replaces the error with a fresh ExecutionResult instead of changing the current one.
            lastError_ = new ExecutionResult();
        }

        public bool EventsEnabled
        {
            get { return eventsEnabled_; }
            set { eventsEnabled_ = value; }
        }

        public string LogNote { get; set; } = string.Empty;

        protected internal IFDLogger Logger
        {
            // Null when the manager does not implement IFDLogger; every Logger?. call then does
            // nothing.
            get { return manager_ as IFDLogger; }
        }
        #endregion

        #region permissions, status, locks
        public IACLItem Permissions
        {
            get { return permissions_; }
        }

        /// <summary>
        /// Keeps the effective rights the manager read for this document.
        /// </summary>
        public bool SetPermissions(IACLItem access_rights)
        {
            // No check is made and the result is true; a null argument simply clears the rights.
            permissions_ = access_rights;
            return true;
        }

        public IDocumentStatus DocumentStatus
        {
            get { return documentStatus_; }
        }

        /// <summary>
        /// Status change of DocumentStatus.ChangeStatus: the step must be allowed by the route,
        /// OnBeforeStatusChange may cancel it (it still sees the old status), then the new status is
        /// written with the document header and OnStatusChange is raised. While the document loads
        /// (a new document taking its first status) a read-only document keeps the status in
        /// memory only.
        /// </summary>
        internal bool changeStatus(Guid stateID)
        {
            // Checks run in this order: unknown status, already current, route step, read-only,
            // event veto; the first one that fails ends the call.
            IStatusItem new_status = documentStatus_.FindStatus(stateID);
            if (new_status == null)
            {
                statusFailure(ERROR_STATUS_UNKNOWN_CODE, string.Format("Status {0} is not defined for {1}", stateID, TypeName));
                return false;
            }
            // Asking for the current status returns true without events or a save.
            if (statusID_ == stateID) return true;
            if (!documentStatus_.IsStepAllowed(stateID))
            {
                statusFailure(ERROR_STATUS_STEP_CODE, string.Format("Status {0} cannot follow status {1}", new_status.Name, status_));
                return false;
            }
            // While loading, a read-only document may still take its first status, so loading is
            // exempt from the read-only check.
            bool loading = documentStateMode_ == DocumentStateModeResult.loading;
            if (readOnly_ && !loading)
            {
                statusFailure(ERROR_DOCUMENT_READONLY_CODE, string.Format("Document {0} is read-only", Summary));
                return false;
            }
            DocumentStatusCancelArgs args = new DocumentStatusCancelArgs(this, new_status);
            Rise_OnBeforeStatusChange(args);
            if (args.Cancel)
            {
                statusFailure(ERROR_CANCELED_BY_EVENT_CODE, args.Reason);
                return false;
            }
            // The old ID and name are kept so a failed header save can put them back.
            Guid was_id = statusID_;
            string was_name = status_;
            setStatus(new_status.StatusID, new_status.Name);
            // A read-only document gets here only while loading, and then, like a document without
            // a manager, keeps the status in memory only.
            if (!readOnly_ && manager_ != null)
            {
                if (!SaveDocumentDefinition())
                {
                    // After a failed save the old status returns and OnStatusChange is not raised;
                    // LastError holds the manager's result from SaveDocumentDefinition.
                    setStatus(was_id, was_name);
                    return false;
                }
            }
            Rise_OnStatusChange(new DocumentStatusArgs(this, new_status));
            return true;
        }

        /// <summary>
        /// Sets the status fields without events.
        /// </summary>
        internal void setStatus(Guid statusID, string statusName)
        {
            statusID_ = statusID;
            status_ = statusName;
        }

        private void statusFailure(long code, string message)
        {
            // The error is set even for an empty message, but the information events fire only for
            // a non-blank one.
            lastError_ = new ExecutionResult(false, code, message);
            Logger?.Warning(FDLoggerMessage.CreateLoggerMessage(GetType().FullName, "ChangeStatus", message));
            if (!string.IsNullOrWhiteSpace(message))
            {
                InfoEventArg info = new InfoEventArg(message, InfoEventArg.InfoEventType.warning);
                // The warning goes both to the route's listeners and to the document's
                // OnInformation handlers.
                documentStatus_.Rise_OnStatusInformation(info);
                Rise_OnInformation(info);
            }
        }

        public LockResult Locked
        {
            get { return locked_; }
        }

        /// <summary>
        /// Takes the server lock with the manager's default lock type.
        /// </summary>
        public bool Lock()
        {
            // Without a manager the call returns false and leaves locked_ and lastError_ as they
            // were.
            if (manager_ == null) return false;
            ExecutionResult exec;
            locked_ = manager_.DocumentLock(this, out exec);
            lastError_ = exec;
            // A successful call is not enough: the result must say this session or user holds the
            // lock. For example, success with Locked_Other_User returns false.
            return exec.Success && lockHeld(locked_);
        }

        public bool Lock(LockType lockType)
        {
            if (manager_ == null) return false;
            ExecutionResult exec;
            locked_ = manager_.DocumentLock(this, lockType, out exec);
            lastError_ = exec;
            return exec.Success && lockHeld(locked_);
        }

        public bool UnLock()
        {
            if (manager_ == null) return false;
            ExecutionResult exec;
            // locked_ takes whatever state the server reports after the unlock.
            locked_ = manager_.DocumentUnlock(this, out exec);
            lastError_ = exec;
            if (exec.Success)
            {
                // The lock IDs are cleared only when the manager reports success.
                lockByUserID_ = Guid.Empty;
                lockBySessionID_ = Guid.Empty;
            }
            return exec.Success;
        }

        /// <summary>
        /// A lock result that means this session or user holds the lock.
        /// </summary>
        protected static bool lockHeld(LockResult lockResult)
        {
            return lockResult == LockResult.Locked_Session || lockResult == LockResult.Locked_User;
        }
        #endregion

        #region load
        public bool Load(DataTable table)
        {
            // A table goes to its default view and then to the first row; all other rows are
            // ignored, and an empty view gives false.
            if (table == null) return false;
            return Load(table.DefaultView);
        }

        public bool Load(DataView view)
        {
            if (view == null || view.Count == 0) return false;
            return Load(view[0]);
        }

        public bool Load(DataRowView rowview)
        {
            if (rowview == null) return false;
            return Load(rowview.Row);
        }

        /// <summary>
        /// Reads the header from a row of &lt;Type&gt;ID_GetData (columns as in CreateContainer; missing
        /// columns keep their values), then, for the document itself but not for a definition on
        /// another language, runs LoadDocumentContent. OnLoad is raised after a successful load.
        /// </summary>
        public virtual bool Load(DataRow row)
        {
            // A null row or a disposed document returns false without touching the state.
            if (row == null || disposed_) return false;
            bool res = true;
            // The loading state keeps the setters and markChanged quiet for the whole header and
            // content load.
            documentStateMode_ = DocumentStateModeResult.loading;
            try
            {
                object value = columnValue(row, "DocumentID");
                // toGuid turns unreadable text into Guid.Empty, so a malformed ID does not throw
                // here.
                if (value != null) documentID_ = toGuid(value);
                value = columnValue(row, "Name");
                if (value != null) name_ = value.ToString();
                value = columnValue(row, "Description");
                if (value != null) description_ = value.ToString();
                value = columnValue(row, "Created");
                // Convert.ToDateTime can throw on unreadable text; the catch below then makes Load
                // return false.
                if (value != null) created_ = Convert.ToDateTime(value);
                value = columnValue(row, "Changed");
                if (value != null) changed_ = Convert.ToDateTime(value);
                // When the StatusID column exists the status is always replaced, set to Guid.Empty
                // and an empty name on null, unlike the other columns, which keep their values on
                // null.
                if (row.Table.Columns.Contains("StatusID"))
                {
                    value = columnValue(row, "StatusID");
                    statusID_ = value != null ? toGuid(value) : Guid.Empty;
                    value = columnValue(row, "StatusName");
                    status_ = value != null ? value.ToString() : string.Empty;
                    IStatusItem item = documentStatus_.FindStatus(statusID_);
                    // The route's name is used only when the row brings no status name.
                    if (item != null && string.IsNullOrWhiteSpace(status_)) status_ = item.Name;
                }
                value = columnValue(row, "Archived");
                // Archived is an int column in CreateContainer; Convert.ToBoolean turns any
                // nonzero value into true.
                if (value != null) archived_ = Convert.ToBoolean(value);
                // The lock columns tell who holds the server lock; the manager leaves a document
                // writable only when that is this session or user.
                if (row.Table.Columns.Contains("LockSessionID") || row.Table.Columns.Contains("LockUserID"))
                {
                    value = columnValue(row, "LockSessionID");
                    Guid lock_session = value != null ? toGuid(value) : Guid.Empty;
                    value = columnValue(row, "LockUserID");
                    Guid lock_user = value != null ? toGuid(value) : Guid.Empty;
                    // No lock IDs means NoLock. A writable document reads the lock as its own, a
                    // read-only one as someone else's, and the session ID decides over the user
                    // ID. For example, a read-only document with only LockUserID gives
                    // Locked_Other_User.
                    if (lock_session == Guid.Empty && lock_user == Guid.Empty)
                        locked_ = LockResult.NoLock;
                    else if (!readOnly_)
                        locked_ = lock_session != Guid.Empty ? LockResult.Locked_Session : LockResult.Locked_User;
                    else
                        locked_ = lock_session != Guid.Empty ? LockResult.Locked_Other_Session : LockResult.Locked_Other_User;
                    // A read-only document does not keep the IDs of a lock that belongs to someone
                    // else.
                    lockBySessionID_ = readOnly_ ? Guid.Empty : lock_session;
                    lockByUserID_ = readOnly_ ? Guid.Empty : lock_user;
                }
                // A definition on another language shares its pieces with its document, so it
                // reads only its header here.
                if (localized_parent_ == null)
                {
                    res = LoadDocumentContent();
                }
                // Cleared last, so the values just read do not count as edits.
                isChanged_ = false;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, ex.Message));
                lastError_ = ExecutionResult.FromException(ex);
                res = false;
            }
            // The state goes back to normal even after a failure, but OnLoad is raised only on
            // success.
            documentStateMode_ = DocumentStateModeResult.normal;
            if (res) Rise_OnLoad(new DocumentArgs(this));
            return res;
        }

        public bool LoadAll()
        {
            return LoadAll(false);
        }

        /// <summary>
        /// Loads every piece with all nested pieces. With reload the header is read again through
        /// the manager and every piece is queried again, even when it is already loaded.
        /// </summary>
        public virtual bool LoadAll(bool reload)
        {
            if (disposed_) return false;
            bool res = true;
            // With reload, the header is read again first, and its result is kept for the end.
            if (reload && manager_ != null)
            {
                ExecutionResult exec;
                res = manager_.DocumentDefinitionReload(this, SystemLanguage, out exec);
                lastError_ = exec;
            }
            // loadPieces runs even when the header reload failed, and the result is false if
            // either part failed.
            return loadPieces(reload) && res;
        }

        private bool loadPieces(bool reload)
        {
            bool res = true;
            foreach (IRowCollection piece in PieceList_)
            {
                // Each call comes before the && so every piece is queried even after an earlier
                // one failed.
                if (reload) res = piece.Load(true) && res;
                res = piece.LoadAll(reload) && res;
            }
            return res;
        }

        /// <summary>
        /// Asks the stored rows of the loaded pieces whether someone saved them after they were
        /// read. With auto_update a detected change is reloaded at once, keeping the row objects.
        /// </summary>
        public bool CheckRefresh(bool auto_update)
        {
            // Unloaded pieces and new rows are skipped, since neither has stored data to compare;
            // the search stops at the first changed row.
            bool changed = false;
            foreach (IRowCollection piece in PieceList_)
            {
                if (!piece.Loaded) continue;
                foreach (IRow row in piece.UnfilteredRows)
                {
                    if (!row.IsNew && row.IsDBChanged)
                    {
                        changed = true;
                        break;
                    }
                }
                if (changed) break;
            }
            // The refresh ignores FDDisposable locks, and the result reports the detection, not
            // whether the refresh worked.
            if (changed && auto_update) refreshPreserved();
            return changed;
        }

        /// <summary>
        /// A document held by someone (FDDisposable locks) cannot be replaced, so it is refreshed in
        /// place: the header is read again and the loaded pieces update their rows.
        /// </summary>
        public bool RefreshPreserve()
        {
            // Without any FDDisposable lock the call returns false and refreshes nothing.
            if (fdlocker == null || fdlocker.Locks == 0) return false;
            return refreshPreserved();
        }

        private bool refreshPreserved()
        {
            // A document without a manager, or one not stored yet, has nothing to re-read.
            if (manager_ == null || isNew_) return false;
            ExecutionResult exec;
            // The header reload result is returned, yet the pieces refresh whatever it was, and
            // only RowCollection pieces take part.
            bool res = manager_.DocumentDefinitionReload(this, SystemLanguage, out exec);
            lastError_ = exec;
            foreach (IRowCollection piece in PieceList_)
            {
                RowCollection collection = piece as RowCollection;
                if (collection != null) collection.refreshCollection();
            }
            return res;
        }

        /// <summary>
        /// Empty table with the header columns, named after the type.
        /// </summary>
        public DataTable CreateContainer()
        {
            // The columns and names are the ones Load reads, so a row of this table can be passed
            // straight to Load.
            DataTable dt = new DataTable();
            dt.TableName = TypeName;
            dt.Columns.Add("DocumentID", typeof(Guid));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Description", typeof(string));
            dt.Columns.Add("Created", typeof(DateTime));
            dt.Columns.Add("Changed", typeof(DateTime));
            dt.Columns.Add("StatusID", typeof(Guid));
            dt.Columns.Add("StatusName", typeof(string));
            dt.Columns.Add("Archived", typeof(int));
            dt.Columns.Add("LockUserID", typeof(Guid));
            dt.Columns.Add("LockSessionID", typeof(Guid));
            return dt;
        }

        private static object columnValue(DataRow row, string column)
        {
            // A missing column and DBNull both give null, which Load treats as keep the current
            // value.
            if (!row.Table.Columns.Contains(column)) return null;
            object value = row[column];
            if (value == null || value == DBNull.Value) return null;
            return value;
        }

        private static Guid toGuid(object value)
        {
            if (value is Guid) return (Guid)value;
            Guid id;
            // Text that is not a Guid gives Guid.Empty instead of throwing.
            if (Guid.TryParse(value.ToString(), out id)) return id;
            return Guid.Empty;
        }
        #endregion

        #region save
        /// <summary>
        /// OnBeforeSave may cancel. The header is written first, then every piece saves its rows
        /// recursively (only changed and new rows reach the database). After a full success the
        /// document is no longer new or changed and OnSave is raised; with ReLoadAfterSave the
        /// document is read again.
        /// </summary>
        public virtual bool Save()
        {
            // A disposed document or one without a manager cannot be saved and returns false at
            // once.
            if (disposed_ || manager_ == null) return false;
            DocumentCancelArgs arg = new DocumentCancelArgs(this);
            Rise_OnBeforeSave(arg);
            if (arg.Cancel)
            {
                // A cancel stores code 5 with the handler's reason and raises an error-level
                // information event when a reason is given.
                cancelled(arg.Reason);
                return false;
            }
            // The state is kept while the rows save: rows of a document loaded from XML also
            // write their translations (Row.Save).
            bool res = SaveDocumentDefinition();
            if (res)
            {
                // Pieces are saved only after the header was stored; each piece is still asked
                // even when an earlier one failed.
                foreach (IRowCollection piece in PieceList_)
                {
                    res = piece.Save(true) && res;
                }
            }
            if (res)
            {
                documentStateMode_ = DocumentStateModeResult.normal;
                isNew_ = false;
                isChanged_ = false;
                Rise_OnSave(new DocumentArgs(this));
                // The reload result replaces res, so a failed reload makes Save return false
                // although the data was written.
                if (reLoadAfterSave_) res = LoadAll(true);
            }
            return res;
        }

        /// <summary>
        /// Writes the header (&lt;Type&gt;ID_Save) in the document's language; a definition on another
        /// language is not stored as the default text. OnBeforeSaveDefinition may cancel.
        /// </summary>
        public virtual bool SaveDocumentDefinition()
        {
            if (disposed_ || manager_ == null) return false;
            DocumentCancelArgs arg = new DocumentCancelArgs(this);
            Rise_OnBeforeSaveDefinition(arg);
            if (arg.Cancel)
            {
                cancelled(arg.Reason);
                return false;
            }
            ExecutionResult exec;
            // The third argument is true for the document itself and false for a definition on
            // another language.
            bool res = manager_.DocumentSave(this, SystemLanguage, localized_parent_ == null, out exec);
            lastError_ = exec;
            if (!res)
            {
                // On failure the manager's message goes out as a warning and isChanged_ stays as
                // it was, so a later save tries again.
                Rise_OnInformation(new InfoEventArg(exec.Message, InfoEventArg.InfoEventType.warning));
                return false;
            }
            isChanged_ = false;
            // The log note applies to one header save and is cleared after each successful one.
            LogNote = string.Empty;
            // A definition created without stored data becomes normal once its header is stored.
            if (documentStateMode_ == DocumentStateModeResult.localized_definition_nodata)
                documentStateMode_ = DocumentStateModeResult.normal;
            Rise_OnSaveDefinition(new DocumentArgs(this));
            return true;
        }

        private void cancelled(string reason)
        {
            lastError_ = new ExecutionResult(false, ERROR_CANCELED_BY_EVENT_CODE, reason);
            if (!string.IsNullOrWhiteSpace(reason))
                Rise_OnInformation(new InfoEventArg(reason, InfoEventArg.InfoEventType.error));
        }

        private void markChanged()
        {
            if (documentStateMode_ == DocumentStateModeResult.loading) return;
            isChanged_ = true;
            // Changed takes the local time of the edit; Load and FromXML overwrite it with the
            // stored value.
            changed_ = DateTime.Now;
            Rise_OnDocumentChange(new DocumentArgs(this));
        }
        #endregion

        #region localized definitions
        public IDocument GetLocalizedDefinition(string language)
        {
            // This overload and the next pass copy_Localized as false, while the three-argument
            // one passes true.
            return GetLocalizedDefinition(language, false, false, false);
        }

        public IDocument GetLocalizedDefinition(string language, bool create)
        {
            return GetLocalizedDefinition(language, create, false, false);
        }

        public IDocument GetLocalizedDefinition(string language, bool create, bool copy)
        {
            return GetLocalizedDefinition(language, create, copy, true);
        }

        /// <summary>
        /// The header of this document on another language: a document of the same type (made by
        /// Template) that shares this document's pieces and reads its header through the manager
        /// in that language. When nothing is stored and create is set, an empty definition is made
        /// (state localized_definition_nodata); copy takes the non-localized header values,
        /// copy_Localized also the name and description. One definition per language is kept.
        /// </summary>
        public IDocument GetLocalizedDefinition(string language, bool create, bool copy, bool copy_Localized)
        {
            // Calls on a definition go to its document, so every language's definition lives in
            // that one dictionary.
            if (localized_parent_ != null) return localized_parent_.GetLocalizedDefinition(language, create, copy, copy_Localized);
            string lng = toSystemLanguage(language);
            // The document's own language returns the document itself. For example, SystemLanguage
            // "en" with a request that maps to "en" gives this.
            if (lng == SystemLanguage) return this;
            IDocument found;
            // One definition per language: a cached definition is returned without asking the
            // manager again.
            if (localizedDefinitions_.TryGetValue(lng, out found)) return found;
            Document doc = Template as Document;
            if (doc == null) return null;
            // Identity, session, rights and access mode are copied before the reload, so the
            // manager reads the header of the same document ID.
            doc.localized_parent_ = this;
            doc.documentID_ = documentID_;
            doc.sessionKey_ = sessionKey_;
            doc.permissions_ = permissions_;
            doc.readOnly_ = readOnly_;
            doc.eventsEnabled_ = eventsEnabled_;
            doc.Language = lng;
            // The template made its own empty pieces; they give way to the shared ones.
            doc.ForceDispose();
            // The three piece fields now point to this document's objects, so edits through either
            // document reach the same rows.
            doc.PieceCollection_ = PieceCollection_;
            doc.PieceKeys_ = PieceKeys_;
            doc.PieceList_ = PieceList_;
            doc.loadCollectionBack();
            bool loaded = false;
            if (manager_ != null)
            {
                ExecutionResult exec;
                // The manager fills the header in the requested language; false means nothing is
                // stored for it.
                loaded = manager_.DocumentDefinitionReload(doc, lng, out exec);
            }
            // The definition starts as new or not new like its document; a definition made from
            // nothing is marked new below.
            doc.isNew_ = isNew_;
            if (!loaded)
            {
                if (!create)
                {
                    ((IFDDisposable)doc).ForceDispose();
                    return null;
                }
                // New and changed, so a later save stores it as the first text in that language.
                doc.isNew_ = true;
                doc.isChanged_ = true;
                doc.documentStateMode_ = DocumentStateModeResult.localized_definition_nodata;
                if (copy)
                {
                    doc.created_ = created_;
                    doc.changed_ = changed_;
                    doc.statusID_ = statusID_;
                    doc.status_ = status_;
                    doc.archived_ = archived_;
                    if (copy_Localized)
                    {
                        doc.name_ = name_;
                        doc.description_ = description_;
                    }
                }
            }
            // Kept even when created empty, so later calls return the same object.
            localizedDefinitions_[lng] = doc;
            return doc;
        }

        private string toSystemLanguage(string language)
        {
            // A blank language maps to an empty string, which is what SystemLanguage gives for a
            // document without a language.
            if (string.IsNullOrWhiteSpace(language)) return string.Empty;
            if (manager_ == null) return language;
            string lng = manager_.Language2SystemLanguage(language);
            // When the manager has no mapping, the language is used as given.
            return string.IsNullOrWhiteSpace(lng) ? language : lng;
        }
        #endregion

        #region modes
        /// <summary>
        /// The modes of the type as the manager reads them, by mode name; read once.
        /// </summary>
        public Dictionary<string, IModeInfo> GetModes()
        {
            if (modes_ != null) return modes_;
            Dictionary<string, IModeInfo> modes = new Dictionary<string, IModeInfo>();
            // Without a manager an empty dictionary is returned but not kept, so a later call asks
            // again.
            if (manager_ == null) return modes;
            List<IModeInfo> list = manager_.DocumentModes(TypeName);
            if (list != null)
            {
                foreach (IModeInfo mode in list)
                {
                    // Null modes and empty names are skipped, and for a repeated name the first
                    // mode wins; names are case-sensitive.
                    if (mode != null && !string.IsNullOrEmpty(mode.Mode) && !modes.ContainsKey(mode.Mode)) modes.Add(mode.Mode, mode);
                }
            }
            modes_ = modes;
            return modes_;
        }

        public IModeInfo GetModeInfo(string Mode)
        {
            // A blank mode name returns null without reading the modes.
            if (string.IsNullOrWhiteSpace(Mode)) return null;
            IModeInfo mode;
            if (GetModes().TryGetValue(Mode, out mode)) return mode;
            return null;
        }
        #endregion

        #region XML
        /// <summary>
        /// Root element named after the type with the header as attributes (dates as ticks, as the
        /// rows write them), then one "&lt;piece&gt;_rows" element per piece written by the piece.
        /// A missing piece stops the write and sets LastError.
        /// </summary>
        private XmlDocument toXmlDocument()
        {
            XmlDocument xml = new XmlDocument();
            // The root element is always named FDDocument; the type is carried in the TypeName
            // attribute, which FromXML does not read back.
            XmlElement root = xml.CreateElement("FDDocument");
            root.SetAttribute("TypeName", TypeName);
            root.SetAttribute("ID", documentID_.ToString());
            root.SetAttribute("Name", name_);
            root.SetAttribute("Description", description_);
            // Dates are written as tick counts; FromXML adds them to a default DateTime to rebuild
            // them.
            root.SetAttribute("Created", created_.Ticks.ToString());
            root.SetAttribute("Changed", changed_.Ticks.ToString());
            root.SetAttribute("StatusID", statusID_.ToString());
            root.SetAttribute("Status", status_);
            // Archived is written as "1" or "0"; FromXML treats only "1" as true.
            root.SetAttribute("Archived", archived_ ? "1" : "0");
            root.SetAttribute("Version", Version.ToString());
            root.SetAttribute("Language", language_);
            xml.AppendChild(root);
            // The previous state is restored in the finally block, even when a piece fails or
            // throws.
            DocumentStateModeResult mode_was = documentStateMode_;
            documentStateMode_ = DocumentStateModeResult.saving_xml;
            try
            {
                foreach (string key in PieceKeys_)
                {
                    IRowCollection piece = PieceByKey(key);
                    if (piece == null)
                    {
                        Logger?.Error(FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, BELLERIA.Resources.FD.BLL.DocumentBase.Resource.ERROR_ROWCOLLECTION_NULL_DESCRIPTION));
                        lastError_ = new ExecutionResult(false, ERROR_ROWCOLLECTION_NULL_CODE,
                            string.Format(BELLERIA.Resources.FD.BLL.DocumentBase.Resource.ERROR_ROWCOLLECTION_NULL_DESCRIPTION, key));
                        // A missing piece returns null, with its key in the error text.
                        return null;
                    }
                    // When a piece cannot write its rows, the write stops and no later pieces are
                    // written.
                    if (!piece.SaveXML(root)) return null;
                }
            }
            finally
            {
                documentStateMode_ = mode_was;
            }
            return xml;
        }

        public string ToXML()
        {
            XmlDocument xml = toXmlDocument();
            // A failed write gives an empty string; the reason is in LastError.
            if (xml == null) return string.Empty;
            return xml.OuterXml;
        }

        public bool SaveXML(string File)
        {
            try
            {
                XmlDocument xml = toXmlDocument();
                if (xml == null) return false;
                // File errors from XmlDocument.Save are caught below and stored in LastError.
                xml.Save(File);
                return true;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, ex.Message));
                lastError_ = ExecutionResult.FromException(ex);
                return false;
            }
        }

        public bool LoadXML(string File)
        {
            try
            {
                // Errors reading the file, such as a missing path, are caught and give false.
                return FromXML(System.IO.File.ReadAllText(File));
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, ex.Message));
                lastError_ = ExecutionResult.FromException(ex);
                return false;
            }
        }

        /// <summary>
        /// Reads what ToXML wrote: the header attributes, then every piece reads its rows from the
        /// root element. The document is then marked changed and in state loaded_from_XML.
        /// </summary>
        public bool FromXML(string xml)
        {
            // Blank input returns false without changing the state or marking the document
            // changed.
            if (string.IsNullOrWhiteSpace(xml)) return false;
            bool res = true;
            // loading_xml covers the header attributes; the state switches to loading before the
            // pieces read their rows.
            documentStateMode_ = DocumentStateModeResult.loading_xml;
            try
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml(xml);
                XmlElement root = document.DocumentElement;
                // A malformed ID or StatusID makes new Guid throw, and the catch turns that into
                // false.
                if (root.HasAttribute("ID")) documentID_ = new Guid(root.GetAttribute("ID"));
                if (root.HasAttribute("Name")) name_ = root.GetAttribute("Name");
                if (root.HasAttribute("Description")) description_ = root.GetAttribute("Description");
                // GetAttribute returns an empty string for a missing attribute, so a blank date
                // keeps its current value.
                if (root.GetAttribute("Created").Trim().Length > 0) created_ = new DateTime().AddTicks(long.Parse(root.GetAttribute("Created")));
                if (root.GetAttribute("Changed").Trim().Length > 0) changed_ = new DateTime().AddTicks(long.Parse(root.GetAttribute("Changed")));
                if (root.HasAttribute("StatusID")) statusID_ = new Guid(root.GetAttribute("StatusID"));
                if (root.HasAttribute("Status")) status_ = root.GetAttribute("Status");
                if (root.HasAttribute("Archived")) archived_ = root.GetAttribute("Archived") == "1";
                // A version mismatch is only written to the debug output; loading continues.
                if (root.GetAttribute("Version") != Version.ToString())
                {
                    Debug.WriteLine("Different Document version!");
                }
                if (manager_ != null)
                {
                    ExecutionResult acl;
                    IACLItem perm = manager_.DocumentACLReadEffective(documentID_, TypeName, out acl);
                    // The effective rights are read again: the document becomes read-only when
                    // write is not granted or is explicitly denied. A failed read keeps the
                    // current rights.
                    if (acl.Success && perm != null) { permissions_ = perm; readOnly_ = !perm.Write || perm.Deny_Write; }
                }
                documentStateMode_ = DocumentStateModeResult.loading;
                foreach (string key in PieceKeys_)
                {
                    IRowCollection piece = PieceByKey(key);
                    // Pieces that are missing are skipped here, while toXmlDocument stops on them.
                    if (piece != null) res = piece.LoadXML(root) && res;
                }
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, ex.Message));
                lastError_ = ExecutionResult.FromException(ex);
                res = false;
            }
            // The state and change mark are set even after a failure, so the document counts as
            // edited; OnLoad is raised only on success.
            documentStateMode_ = DocumentStateModeResult.loaded_from_XML;
            isChanged_ = true;
            if (res) Rise_OnLoad(new DocumentArgs(this));
            return res;
        }
        #endregion

        #region JSON
        public string GetJSON(string language)
        {
            // Defaults: special fields left out, pieces included.
            return GetJSON(language, false, true);
        }

        public string GetJSON(string language, bool WithSpecial, bool Recursive)
        {
            return ((IFDJsonable)GetFDJSON(language, WithSpecial, Recursive)).GetJSON();
        }

        public IFDJsonableElement GetFDJSON(string language)
        {
            return GetFDJSON(language, false, true);
        }

        /// <summary>
        /// Root element named after the type with the header as properties; with Recursive every
        /// piece adds the collection of its rows in the given language.
        /// </summary>
        public IFDJsonableElement GetFDJSON(string language, bool WithSpecial, bool Recursive)
        {
            // The root is keyed by its "ID" property, the same key LoadFromJSON passes when
            // parsing.
            IFDJsonableElement root = (IFDJsonableElement)JSONHelper.CreateRootElement(JsonableElementType.row, TypeName, "ID");
            IFDJsonableConstructor constructor = (IFDJsonableConstructor)root;
            constructor.AddProperty("ID", DbType.Guid, typeof(Guid), documentID_);
            constructor.AddProperty("TypeName", DbType.String, typeof(string), TypeName);
            constructor.AddProperty("Name", DbType.String, typeof(string), name_);
            constructor.AddProperty("Description", DbType.String, typeof(string), description_);
            constructor.AddProperty("StatusID", DbType.Guid, typeof(Guid), statusID_);
            constructor.AddProperty("Status", DbType.String, typeof(string), status_);
            // Language is the requested language, not the document's language_.
            constructor.AddProperty("Language", DbType.String, typeof(string), language);
            if (Recursive)
            {
                LoadJsonableCollections(root, language, WithSpecial, Recursive);
            }
            return root;
        }

        public bool LoadFromFDJSON(IFDJsonableElement JSONDocument, string language)
        {
            return LoadFromFDJSON(JSONDocument, language, false, true);
        }

        /// <summary>
        /// Adds the JSON to the current state: name and description when given, then (Recursive)
        /// every piece takes and saves the rows of its collection. A changed header is saved too.
        /// </summary>
        public bool LoadFromFDJSON(IFDJsonableElement JSONDocument, string language, bool WithSpecial, bool Recursive)
        {
            if (JSONDocument == null) return false;
            bool res = true;
            try
            {
                Dictionary<string, IFDJsonableProperty> properties = JSONDocument.PropertiesDictionary;
                // The setters are used, so outside loading a different name raises its event and
                // marks the document changed.
                if (properties.ContainsKey("Name") && properties["Name"].Value != null) Name = properties["Name"].Value.ToString();
                if (properties.ContainsKey("Description") && properties["Description"].Value != null) Description = properties["Description"].Value.ToString();
                if (Recursive)
                {
                    foreach (IRowCollection piece in PieceList_)
                    {
                        RowCollection collection = piece as RowCollection;
                        // Only RowCollection pieces take part, and each one runs even when an
                        // earlier one failed.
                        if (collection != null) res = collection.SaveJSONable(JSONDocument, language, WithSpecial, Recursive) && res;
                    }
                }
                // The header is saved only when something marked it changed, for example a new
                // name that differed from the old one.
                if (isChanged_) res = SaveDocumentDefinition() && res;
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, ex.Message));
                lastError_ = ExecutionResult.FromException(ex);
                res = false;
            }
            return res;
        }

        public bool LoadFromJSON(string JSONData, string language)
        {
            return LoadFromJSON(JSONData, language, false, true);
        }

        public bool LoadFromJSON(string JSONData, string language, bool WithSpecial, bool Recursive)
        {
            try
            {
                // Text that does not parse to an element gives null, and LoadFromFDJSON then
                // returns false.
                IFDJsonableElement root = JSONHelper.ParseJSON(JSONData, "ID") as IFDJsonableElement;
                return LoadFromFDJSON(root, language, WithSpecial, Recursive);
            }
            catch (Exception ex)
            {
                Logger?.Error(ex, FDLoggerMessage.CreateLoggerMessage(MethodInfo.GetCurrentMethod().DeclaringType.FullName, MethodInfo.GetCurrentMethod().Name, ex.Message));
                lastError_ = ExecutionResult.FromException(ex);
                return false;
            }
        }
        #endregion

        #region IRowCache Members
        public bool RowCacheEnabled
        {
            get { return rowCacheEnabled_; }
            set { rowCacheEnabled_ = value; }
        }

        /// <summary>
        /// A disposed row found in the cache is dropped and gives null.
        /// </summary>
        public IRow RowCacheGetRow(string RowTypeName, Guid RowID)
        {
            // A disabled cache, a missing dictionary or a blank type name gives null.
            if (!rowCacheEnabled_ || rowCache_ == null || string.IsNullOrWhiteSpace(RowTypeName)) return null;
            Dictionary<Guid, IRow> rows;
            IRow row;
            if (!rowCache_.TryGetValue(RowTypeName, out rows) || !rows.TryGetValue(RowID, out row)) return null;
            // Disposed rows are dropped when they are looked up, not when they are disposed.
            if (row.FDDisposable == null || row.FDDisposable.IsDisposed)
            {
                rows.Remove(RowID);
                return null;
            }
            return row;
        }

        /// <summary>
        /// The row replaces any cached row of the same type and ID.
        /// </summary>
        public IRow RowCacheAddRow(IRow Row)
        {
            // When the row cannot be cached it is still returned, so callers can use the result
            // either way.
            if (!rowCacheEnabled_ || rowCache_ == null || Row == null || string.IsNullOrWhiteSpace(Row.TypeName)) return Row;
            Dictionary<Guid, IRow> rows;
            if (!rowCache_.TryGetValue(Row.TypeName, out rows))
            {
                rows = new Dictionary<Guid, IRow>();
                rowCache_.Add(Row.TypeName, rows);
            }
            // A second row with the same type and ID replaces the first in the cache.
            rows[Row.ID] = Row;
            return Row;
        }

        /// <summary>
        /// Only the very row object is removed, so a newer row of the same ID stays cached.
        /// </summary>
        public bool RowCacheRemoveRow(IRow Row)
        {
            // Removal works even while the cache is disabled.
            if (rowCache_ == null || Row == null || string.IsNullOrWhiteSpace(Row.TypeName)) return false;
            Dictionary<Guid, IRow> rows;
            IRow cached;
            if (!rowCache_.TryGetValue(Row.TypeName, out rows) || !rows.TryGetValue(Row.ID, out cached)) return false;
            // For example, when row A was replaced in the cache by row B with the same ID,
            // removing A returns false and B stays.
            if (!ReferenceEquals(cached, Row)) return false;
            return rows.Remove(Row.ID);
        }
        #endregion

        #region IFDCustomObjects Members
        public bool CustomObjectAdd(object value, string key, bool replace)
        {
            // A null key is refused; a null value is stored like any other.
            if (key == null || customObjects_ == null) return false;
            // An existing key without replace keeps the old value and returns false.
            if (customObjects_.ContainsKey(key) && !replace) return false;
            customObjects_[key] = value;
            return true;
        }

        public bool CustomObjectAdd(object value, string key)
        {
            return CustomObjectAdd(value, key, false);
        }

        public object CustomObject(string key)
        {
            if (key == null || customObjects_ == null) return null;
            object value;
            if (customObjects_.TryGetValue(key, out value)) return value;
            return null;
        }

        public void CustomObjectDelete(string key)
        {
            if (key == null || customObjects_ == null) return;
            customObjects_.Remove(key);
        }

        public void CustomObjectsClear()
        {
            if (customObjects_ != null) customObjects_.Clear();
        }
        #endregion

        #region Events
        public event DocumentEvent OnDocumentNameChange;
        public event DocumentEvent OnDocumentDescriptionChange;
        public event DocumentEvent OnDocumentChange;
        public event DocumentEvent OnLoad;
        public event DocumentCancelEvent OnBeforeSave;
        public event DocumentEvent OnSave;
        public event DocumentCancelEvent OnBeforeSaveDefinition;
        public event DocumentEvent OnSaveDefinition;
        public event DocumentEvent OnNew;
        public event DocumentInfoCancelEvent OnBeforeNew;
        public event DocumentCancelEvent OnBeforeDelete;
        public event DocumentInfoEvent OnDelete;
        public event RowEvent OnNewRow;
        public event RowEvent OnSaveRow;
        public event RowCancelEvent OnBeforeSaveRow;
        public event RowCancelEvent OnBeforeDeleteRow;
        public event RowEvent OnDeleteRow;
        public event InfoEvent OnInformation;
        public event DocumentStatusCancelEvent OnBeforeStatusChange;
        public event DocumentStatusEvent OnStatusChange;

        /// <summary>
        /// Every Rise_ method does nothing while events are disabled.
        /// </summary>
        protected void Rise_OnDocumentNameChange(DocumentArgs e)
        {
            // Handlers run on the caller's thread in subscription order; an exception from one of
            // them reaches the caller.
            if (!EventsEnabled) return;
            if (OnDocumentNameChange != null)
                OnDocumentNameChange(this, e);
        }

        protected void Rise_OnDocumentDescriptionChange(DocumentArgs e)
        {
            if (!EventsEnabled) return;
            if (OnDocumentDescriptionChange != null)
                OnDocumentDescriptionChange(this, e);
        }

        protected void Rise_OnDocumentChange(DocumentArgs e)
        {
            if (!EventsEnabled) return;
            if (OnDocumentChange != null)
                OnDocumentChange(this, e);
        }

        protected void Rise_OnLoad(DocumentArgs e)
        {
            if (!EventsEnabled) return;
            if (OnLoad != null)
                OnLoad(this, e);
        }

        protected void Rise_OnBeforeSave(DocumentCancelArgs e)
        {
            if (!EventsEnabled) return;
            if (OnBeforeSave != null)
                OnBeforeSave(this, e);
        }

        protected void Rise_OnSave(DocumentArgs e)
        {
            if (!EventsEnabled) return;
            if (OnSave != null)
                OnSave(this, e);
        }

        protected void Rise_OnBeforeSaveDefinition(DocumentCancelArgs e)
        {
            if (!EventsEnabled) return;
            if (OnBeforeSaveDefinition != null)
                OnBeforeSaveDefinition(this, e);
        }

        protected void Rise_OnSaveDefinition(DocumentArgs e)
        {
            if (!EventsEnabled) return;
            if (OnSaveDefinition != null)
                OnSaveDefinition(this, e);
        }

        /// <summary>
        /// These Rise_ methods are public, so code outside the class can raise document-level
        /// events; they obey EventsEnabled too.
        /// </summary>
        public void Rise_OnNew(DocumentArgs arg)
        {
            if (!EventsEnabled) return;
            if (OnNew != null)
                OnNew(this, arg);
        }

        public void Rise_OnBeforeNew(DocumentInfoCancelArgs arg)
        {
            if (!EventsEnabled) return;
            if (OnBeforeNew != null)
                OnBeforeNew(this, arg);
        }

        public void Rise_OnBeforeDelete(DocumentCancelArgs arg)
        {
            if (!EventsEnabled) return;
            if (OnBeforeDelete != null)
                OnBeforeDelete(this, arg);
        }

        public void Rise_OnDelete(DocumentInfoArgs arg)
        {
            if (!EventsEnabled) return;
            if (OnDelete != null)
                OnDelete(this, arg);
        }

        public void Rise_OnSaveRow(RowArgs e)
        {
            if (!EventsEnabled) return;
            if (OnSaveRow != null)
                OnSaveRow(this, e);
        }

        public void Rise_OnBeforeSaveRow(RowCancelArgs e)
        {
            if (!EventsEnabled) return;
            if (OnBeforeSaveRow != null)
                OnBeforeSaveRow(this, e);
        }

        public void Rise_OnBeforeDeleteRow(RowCancelArgs e)
        {
            if (!EventsEnabled) return;
            if (OnBeforeDeleteRow != null)
                OnBeforeDeleteRow(this, e);
        }

        public void Rise_OnDeleteRow(RowArgs e)
        {
            if (!EventsEnabled) return;
            if (OnDeleteRow != null)
                OnDeleteRow(this, e);
        }

        public void Rise_OnInformation(InfoEventArg e)
        {
            if (!EventsEnabled) return;
            if (OnInformation != null)
                OnInformation(this, e);
        }

        public void Rise_OnBeforeStatusChange(DocumentStatusCancelArgs arg)
        {
            if (!EventsEnabled) return;
            if (OnBeforeStatusChange != null)
                OnBeforeStatusChange(this, arg);
        }

        public void Rise_OnStatusChange(DocumentStatusArgs arg)
        {
            if (!EventsEnabled) return;
            if (OnStatusChange != null)
                OnStatusChange(this, arg);
        }

        /// <summary>
        /// Removes every handler, including the dispose handlers; derived classes can override to
        /// clear their own events as well.
        /// </summary>
        protected virtual void unsubscribeEvents()
        {
            OnDocumentNameChange = null;
            OnDocumentDescriptionChange = null;
            OnDocumentChange = null;
            OnLoad = null;
            OnBeforeSave = null;
            OnSave = null;
            OnBeforeSaveDefinition = null;
            OnSaveDefinition = null;
            OnNew = null;
            OnBeforeNew = null;
            OnBeforeDelete = null;
            OnDelete = null;
            OnNewRow = null;
            OnSaveRow = null;
            OnBeforeSaveRow = null;
            OnBeforeDeleteRow = null;
            OnDeleteRow = null;
            OnInformation = null;
            OnBeforeStatusChange = null;
            OnStatusChange = null;
            OnBeforeDispose = null;
            OnDispose = null;
            TryDispose = null;
        }
        #endregion

        #region IFDDisposable Members
        public event EventHandler OnDispose;
        public event EventHandler OnBeforeDispose;
        public event CancelEventHandler TryDispose;

        public bool IsDisposed
        {
            get { return disposed_; }
        }

        public IFDDisposable FDDisposable
        {
            get { return this; }
        }

        bool IFDDisposable.Lock(object locker)
        {
            // The one-argument lock and unlock default to readOnly true.
            return ((IFDDisposable)this).Lock(locker, true);
        }

        bool IFDDisposable.Lock(object locker, bool readOnly)
        {
            // A disposed document, or one whose locker is gone, refuses new locks.
            if (disposed_ || fdlocker == null) return false;
            return fdlocker.Lock(locker, readOnly);
        }

        bool IFDDisposable.UnLock(object locker)
        {
            return ((IFDDisposable)this).UnLock(locker, true);
        }

        bool IFDDisposable.UnLock(object locker, bool readOnly)
        {
            if (disposed_ || fdlocker == null) return false;
            return fdlocker.UnLock(locker, readOnly);
        }

        /// <summary>
        /// OnBeforeDispose runs while the document is intact, locks are released before cleanup,
        /// handlers are removed only after OnDispose.
        /// </summary>
        void IFDDisposable.ForceDispose()
        {
            // An already disposed document ignores the call, so the dispose events fire once.
            if (disposed_) return;
            if (OnBeforeDispose != null) OnBeforeDispose(this, new EventArgs());
            if (fdlocker != null) fdlocker.UnLockAll();
            CleanResources(true);
            if (OnDispose != null) OnDispose(this, new EventArgs());
            unsubscribeEvents();
        }

        /// <summary>
        /// A TryDispose handler may veto, and any held lock blocks disposal.
        /// </summary>
        public bool CanDispose()
        {
            // An already disposed document reports false.
            if (disposed_) return false;
            if (TryDispose != null)
            {
                CancelEventArgs ce = new CancelEventArgs(false);
                TryDispose(this, ce);
                if (ce.Cancel) return false;
            }
            // Any held FDDisposable lock blocks disposal.
            return fdlocker == null || fdlocker.Locks == 0;
        }

        bool IFDDisposable.IsDisposable
        {
            get { return CanDispose(); }
        }

        bool IFDDisposable.IsLockable
        {
            get { return true; }
        }

        public virtual void Dispose()
        {
            // When disposal is refused, the document stays alive and only a warning is logged.
            if (CanDispose())
            {
                FDDisposable.ForceDispose();
            }
            else
            {
                Logger?.Warning(FDLoggerMessage.CreateLoggerMessage(GetType().FullName, "Dispose", "Undisposable document " + Summary));
                Debug.WriteLine("UnDisposable document detected!");
            }
        }

        /// <summary>
        /// Releases the definitions on other languages, the pieces (only when this document owns
        /// them), the templates, the row cache and the locks. A second call does nothing.
        /// </summary>
        protected virtual void CleanResources(bool force)
        {
            // A second call returns here, so the release steps run once.
            if (disposed_) return;
            // Set first, so the pieces do not take their rows out of the cache one by one.
            documentStateMode_ = DocumentStateModeResult.disposed;
            if (localizedDefinitions_ != null)
            {
                foreach (IDocument doc in localizedDefinitions_.Values)
                {
                    // force goes on to the definitions: ForceDispose always releases them, while
                    // Dispose leaves a locked definition alive.
                    if (force) doc.FDDisposable.ForceDispose(); else ((IDisposable)doc.FDDisposable).Dispose();
                }
                localizedDefinitions_.Clear();
            }
            if (localized_parent_ == null)
            {
                // A definition on another language skips this, because its piece fields point to
                // its document's collections.
                ForceDispose();
            }
            // The piece references are dropped in both cases, so this object no longer reaches the
            // rows.
            PieceCollection_ = null;
            PieceKeys_ = null;
            PieceList_ = null;
            if (rowCollectionTemplates_ != null)
            {
                foreach (IRowCollection template in rowCollectionTemplates_.Values)
                {
                    IFDDisposable disposable = template as IFDDisposable;
                    // Templates already disposed elsewhere are skipped.
                    if (disposable != null && !disposable.IsDisposed) disposable.ForceDispose();
                }
                rowCollectionTemplates_.Clear();
            }
            if (rowTemplates_ != null)
            {
                foreach (IRow template in rowTemplates_.Values)
                {
                    if (template.FDDisposable != null && !template.FDDisposable.IsDisposed) template.FDDisposable.ForceDispose();
                }
                rowTemplates_.Clear();
            }
            if (rowCache_ != null) rowCache_.Clear();
            if (customObjects_ != null) customObjects_.Clear();
            if (fdlocker != null)
            {
                // Remaining locks are released before the locker is disposed and dropped.
                fdlocker.UnLockAll();
                fdlocker.Dispose();
                fdlocker = null;
            }
            localized_parent_ = null;
            permissions_ = null;
            // With the manager cleared, members that check manager_ return false or do nothing
            // from now on.
            manager_ = null;
            // Set last, so the guards on disposed_ apply only after every release step above has
            // run.
            disposed_ = true;
        }
        #endregion
    }
}
