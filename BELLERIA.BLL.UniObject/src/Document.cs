using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;

namespace BELLERIA.BLL.UniObject
{
    /// <summary>
    /// Document of a type that has no BLL assembly of its own. The manager creates it from
    /// BELLERIA.BLL.UniObject.dll with (manager, session, TypeName), or with (manager, session) when
    /// the type is known only once the header is read. Its pieces are the parts the manager's part
    /// settings (FDGetPartSettings) give for the type; their rows are UniRow objects whose fields are
    /// made from the columns of &lt;Part&gt;_GetRows. Header and rows are read, saved and deleted
    /// through the same manager calls as a generated document.
    /// </summary>
    public class Document : BELLERIA.BLL.Document.Document, IDocument, IObjectSubscriber
    {
        protected ISession session_ = null;

        /// <summary>
        /// Default view of each piece (DefView of the part settings), by part name.
        /// </summary>
        protected Dictionary<string, string> partViews_ = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        protected bool piecesBuilt_ = false;

        public Document(IDocumentManager manager, ISession session, string TypeName)
            : base(manager, session == null ? string.Empty : session.Key, TypeName ?? string.Empty, false, false)
        {
            session_ = session;
            initDocument();
        }

        public Document(IDocumentManager manager, ISession session)
            : this(manager, session, string.Empty)
        {
        }

        /// <summary>
        /// One piece per part whose ObjectType is this type, in the order of the part settings; a
        /// type the settings name no part of gets one collection named after the type.
        /// </summary>
        private void initDocument()
        {
            if (piecesBuilt_ || string.IsNullOrWhiteSpace(TypeName)) return;
            piecesBuilt_ = true;
            DataView parts = null;
            if (session_ != null)
            {
                ExecutionResultDataView settings = session_.GetPartSettings();
                if (settings != null && settings.Success) parts = settings.Result;
            }
            if (parts != null)
            {
                foreach (DataRowView part in parts)
                {
                    if (!string.Equals(part["ObjectType"].ToString(), TypeName, StringComparison.OrdinalIgnoreCase)) continue;
                    string name = part["Name"].ToString();
                    if (string.IsNullOrWhiteSpace(name)) continue;
                    RowStyle style = part["PartType"] == DBNull.Value ? RowStyle.Collection : (RowStyle)Convert.ToInt32(part["PartType"]);
                    addPiece(name, style, part["DefView"] == DBNull.Value ? null : part["DefView"].ToString());
                }
            }
            if (PieceKeys_.Count == 0) addPiece(TypeName, RowStyle.Collection, null);
        }

        private void addPiece(string name, RowStyle style, string defView)
        {
            addRowCollectionTemplate(new UniRowCollection(name, this, null, style, true));
            PieceCollectionAdd(name, new UniRowCollection(name, this, null, style));
            if (!string.IsNullOrWhiteSpace(defView)) partViews_[name] = defView;
        }

        /// <summary>
        /// A document made without a type name takes it from the TypeName column of the header
        /// (&lt;Type&gt;ID_GetData) and builds its pieces then.
        /// </summary>
        public override bool Load(DataRow row)
        {
            if (row != null && string.IsNullOrWhiteSpace(TypeName) && row.Table.Columns.Contains("TypeName") && row["TypeName"] != DBNull.Value)
            {
                typeName_ = row["TypeName"].ToString();
                initDocument();
            }
            return base.Load(row);
        }

        /// <summary>
        /// Opens the document of this type with the given ID the way the manager opens a generated
        /// one: effective rights, the lock when the document is writable, then the header. An empty
        /// ID opens the dictionary of the type, the first document of its list; when the list is
        /// empty a new document with a fresh ID is made, which its first Save stores.
        /// </summary>
        public bool Open(Guid documentID)
        {
            if (manager_ == null || string.IsNullOrWhiteSpace(TypeName)) return false;
            ExecutionResult exec;
            if (documentID == Guid.Empty)
            {
                List<IDocumentInfo> list = manager_.DocumentsList(TypeName, out exec);
                lastError_ = exec;
                if (!exec.Success) return false;
                if (list != null && list.Count > 0) documentID = list[0].ID;
            }
            bool isNew = documentID == Guid.Empty;
            if (isNew) documentID = Guid.NewGuid();

            IACLItem permissions = manager_.DocumentACLReadEffective(documentID, TypeName, out exec);
            lastError_ = exec;
            if (!exec.Success || permissions == null || !permissions.Read || permissions.Deny_Read) return false;
            SetPermissions(permissions);
            documentID_ = documentID;
            isNew_ = isNew;
            EventsEnabled = true;
            if (!permissions.Write || permissions.Deny_Write) readOnly_ = true;
            if (isNew)
            {
                name_ = TypeName;
                description_ = TypeName;
                isChanged_ = true;
                return true;
            }
            if (!readOnly_ && manager_.DefaultLockType != LockType.NoLock && !Lock()) readOnly_ = true;
            bool res = manager_.DocumentDefinitionReload(this, SystemLanguage, out exec);
            lastError_ = exec;
            return res;
        }

        /// <summary>
        /// Piece keys are matched without regard to case.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key) || PieceKeys_ == null) return null;
            foreach (string key in PieceKeys_)
            {
                if (string.Equals(key, Key, StringComparison.OrdinalIgnoreCase)) return PieceCollection_[key] as IRowCollection;
            }
            return null;
        }

        public override IDocument Template
        {
            get { return new Document(manager_, session_, TypeName); }
        }

        public override string GetPartView(string part)
        {
            string view;
            if (!string.IsNullOrWhiteSpace(part) && partViews_.TryGetValue(part, out view)) return view;
            return base.GetPartView(part);
        }

        /// <summary>
        /// The DefView of the type in the manager's type list, else the manager's default name.
        /// </summary>
        public override string GetDocumentView()
        {
            DataView types = manager_ == null ? null : manager_.TypeView();
            if (types != null && types.Table.Columns.Contains("DefView"))
            {
                foreach (DataRowView type in types)
                {
                    if (string.Equals(type["Name"].ToString(), TypeName, StringComparison.OrdinalIgnoreCase) && type["DefView"] != DBNull.Value && !string.IsNullOrWhiteSpace(type["DefView"].ToString()))
                        return type["DefView"].ToString();
                }
            }
            return base.GetDocumentView();
        }

        #region IObjectSubscriber
        /// <summary>
        /// Rows report their saves, deletes and messages to the document as the rows of a generated
        /// document do; the handlers come off again when the row is taken out.
        /// </summary>
        public void SubScribe_Row(IRow row)
        {
            IRowEvents events = (IRowEvents)row;
            events.OnInformation += Row_OnInformation;
            events.OnBeforeDelete += Row_OnBeforeDelete;
            events.OnDelete += Row_OnDelete;
            events.OnBeforeSave += Row_OnBeforeSave;
            events.OnSave += Row_OnSave;
        }

        public void UnSubScribe_Row(IRow row)
        {
            IRowEvents events = (IRowEvents)row;
            events.OnInformation -= Row_OnInformation;
            events.OnBeforeDelete -= Row_OnBeforeDelete;
            events.OnDelete -= Row_OnDelete;
            events.OnBeforeSave -= Row_OnBeforeSave;
            events.OnSave -= Row_OnSave;
        }

        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            ((IRowCollectionEvents)rowCollection).OnInformation += Row_OnInformation;
        }

        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            ((IRowCollectionEvents)rowCollection).OnInformation -= Row_OnInformation;
        }

        public void SubScribe_Field(IRow row, IField field)
        {
        }

        public void UnSubScribe_Field(IRow row, IField field)
        {
        }

        public void SubScribe_Document(IDocument document)
        {
        }

        public void UnSubScribe_Document(IDocument document)
        {
        }

        private void Row_OnInformation(object sender, InfoEventArg e)
        {
            Rise_OnInformation(e);
        }

        private void Row_OnBeforeDelete(object sender, RowCancelArgs e)
        {
            Rise_OnBeforeDeleteRow(e);
        }

        private void Row_OnDelete(object sender, RowArgs e)
        {
            Rise_OnDeleteRow(e);
        }

        private void Row_OnBeforeSave(object sender, RowCancelArgs e)
        {
            Rise_OnBeforeSaveRow(e);
        }

        private void Row_OnSave(object sender, RowArgs e)
        {
            Rise_OnSaveRow(e);
        }
        #endregion

        protected override void CleanResources(bool force)
        {
            base.CleanResources(force);
            session_ = null;
        }
    }
}
