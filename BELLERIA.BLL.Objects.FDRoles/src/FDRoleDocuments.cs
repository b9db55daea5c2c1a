/*
 * Defines the row that holds one role's rights on one document type: a required row reference plus
 * five Boolean enum flags for read, write, delete, status change and access control list rights.
 * Every constructor sets the type names and then calls initRow, which builds the fields, registers
 * them by name, may attach a child FDRolesDocumentStateCollection and subscribes the row to its
 * document. The typed properties go through private field references, and loadFieldsBack and
 * loadCollectionBack rebind those references from the base class's name-keyed stores. For that
 * reason the names used in initRow, the reload methods and PieceByKey must stay identical.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System;
using System.Data;

namespace BELLERIA.BLL.Objects.FDRoles
{
    /// <summary>
    /// Rights of the role on one document type, with the rights per status of that type (FDRolesDocumentState) under it.
    /// </summary>
    public class FDRoleDocuments : Row, IRow, IRowEvents
    {
        /// <summary>
        /// initRow fetches this from the document. It stays null for template rows and for rows
        /// created without a document.
        /// </summary>
        protected IRow rowtemplate;

        /// <summary>
        /// The child collection is registered under this key with PieceCollectionAdd and is looked
        /// up by it again in PieceByKey and loadCollectionBack, so all three must use this same
        /// string.
        /// </summary>
        public const string FDRolesDocumentStateKey = "FDRolesDocumentState";
        /// <summary>
        /// Stays null for template rows and for rows built with a null parent collection, because
        /// initRow creates it only when neither case applies.
        /// </summary>
        private FDRolesDocumentStateCollection FDRolesDocumentStateCollection_ = null;
        public FDRolesDocumentStateCollection FDRolesDocumentStateCollection
        {
            get { return FDRolesDocumentStateCollection_; }
        }

        #region TheDocument

        public const string F_N_TheDocument = "TheDocument";
        /// <summary>
        /// The field objects are created in initRow and rebound in loadFieldsBack. The typed
        /// properties below dereference them without null checks, so they must not be read before
        /// initRow has run.
        /// </summary>
        FieldRow TheDocument_ = null;

        public Fields.FieldRow FIELD_TheDocument
        {
            get { return TheDocument_; }
        }

        public string TheDocument_Summary
        {
            // Falls back to an empty string when the field has no display value, so callers never
            // receive null.
            get { return TheDocument_.ViewValue == null ? string.Empty : TheDocument_.ViewValue.ToString(); }
        }

        public IRow TheDocument
        {
            get { return this.TheDocument_.Value; }
            set { this.TheDocument_.Value = value; }
        }

        #endregion

        #region AllowRead

        public const string F_N_AllowRead = "AllowRead";
        FieldEnum AllowRead_ = null;

        public Fields.FieldEnum FIELD_AllowRead
        {
            get { return AllowRead_; }
        }

        public string AllowRead_Summary
        {
            get { return AllowRead_.ViewValue == null ? string.Empty : AllowRead_.ViewValue.ToString(); }
        }

        public enumBoolean AllowRead
        {
            // The field stores an int. The getter casts it to enumBoolean and the setter casts
            // back, so any int the field holds comes out as an enumBoolean with that numeric
            // value, including the -1 it is created with.
            get { return (enumBoolean)AllowRead_.Value; }
            set { this.AllowRead_.Value = (int)value; }
        }

        #endregion

        #region AllowWrite

        public const string F_N_AllowWrite = "AllowWrite";
        FieldEnum AllowWrite_ = null;

        public Fields.FieldEnum FIELD_AllowWrite
        {
            get { return AllowWrite_; }
        }

        public string AllowWrite_Summary
        {
            get { return AllowWrite_.ViewValue == null ? string.Empty : AllowWrite_.ViewValue.ToString(); }
        }

        public enumBoolean AllowWrite
        {
            get { return (enumBoolean)AllowWrite_.Value; }
            set { this.AllowWrite_.Value = (int)value; }
        }

        #endregion

        #region AllowDelete

        public const string F_N_AllowDelete = "AllowDelete";
        FieldEnum AllowDelete_ = null;

        public Fields.FieldEnum FIELD_AllowDelete
        {
            get { return AllowDelete_; }
        }

        public string AllowDelete_Summary
        {
            get { return AllowDelete_.ViewValue == null ? string.Empty : AllowDelete_.ViewValue.ToString(); }
        }

        public enumBoolean AllowDelete
        {
            get { return (enumBoolean)AllowDelete_.Value; }
            set { this.AllowDelete_.Value = (int)value; }
        }

        #endregion

        #region AllowStatusChange

        public const string F_N_AllowStatusChange = "AllowStatusChange";
        FieldEnum AllowStatusChange_ = null;

        public Fields.FieldEnum FIELD_AllowStatusChange
        {
            get { return AllowStatusChange_; }
        }

        public string AllowStatusChange_Summary
        {
            get { return AllowStatusChange_.ViewValue == null ? string.Empty : AllowStatusChange_.ViewValue.ToString(); }
        }

        public enumBoolean AllowStatusChange
        {
            get { return (enumBoolean)AllowStatusChange_.Value; }
            set { this.AllowStatusChange_.Value = (int)value; }
        }

        #endregion

        #region AllowAccessControlList

        public const string F_N_AllowAccessControlList = "AllowAccessControlList";
        FieldEnum AllowAccessControlList_ = null;

        public Fields.FieldEnum FIELD_AllowAccessControlList
        {
            get { return AllowAccessControlList_; }
        }

        public string AllowAccessControlList_Summary
        {
            get { return AllowAccessControlList_.ViewValue == null ? string.Empty : AllowAccessControlList_.ViewValue.ToString(); }
        }

        public enumBoolean AllowAccessControlList
        {
            get { return (enumBoolean)AllowAccessControlList_.Value; }
            set { this.AllowAccessControlList_.Value = (int)value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for a new row with a known ID. isNew is set before initRow runs. initRow
        /// clears onload at its end, so onload is raised again here just around writing IDnew. The
        /// ID field returned by FieldByName is used without a null check.
        /// </summary>
        public FDRoleDocuments(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            typeName_ = "FDRoleDocuments";
            documentTypeName_ = "FDRoles";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        /// <summary>
        /// The other constructors differ only in which base constructor they reach. Each one sets
        /// the type names before calling initRow.
        /// </summary>
        public FDRoleDocuments(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            typeName_ = "FDRoleDocuments";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        public FDRoleDocuments(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "FDRoleDocuments";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        public FDRoleDocuments(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "FDRoleDocuments";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        public FDRoleDocuments(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            typeName_ = "FDRoleDocuments";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        public FDRoleDocuments(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "FDRoleDocuments";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        public FDRoleDocuments(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "FDRoleDocuments";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        #endregion

        /// <summary>
        /// Builds the row's fields with onload held true for the whole setup and resets it to false
        /// only at the very end.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
            current_caption_ = Resources.FDRoleDocuments.FDRoleDocuments_Caption;
            // Template rows and rows without a document do not ask the document for a row
            // template.
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("FDRoleDocuments");

            onload = true;

            summary_template_ = "";

            // Required reference to a TypeList row of the FDTypeList document type. It starts as
            // Guid.Empty.
            TheDocument_ = new FieldRow(F_N_TheDocument, Guid.Empty, Manager, "TypeList", "FDTypeList", this);
            TheDocument_.CodeName = (@"RowReference");
            TheDocument_.AllowDBNull = false;
            TheDocument_.Caption = Resources.FDRoleDocuments.FIELD_TheDocument_Caption;
            TheDocument_.ParentRow = this;
            fieldAdd(F_N_TheDocument, TheDocument_);

            // Each permission flag is a FieldEnum created with -1. It gets the Boolean enumeration
            // table only when a manager exists, so without a manager it has no value table. It is
            // also marked as not allowing DB nulls.
            AllowRead_ = new FieldEnum(F_N_AllowRead, -1);
            if (this.Manager != null) AllowRead_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowRead_.CodeName = (@"Boolean");
            AllowRead_.AllowDBNull = false;
            AllowRead_.Caption = Resources.FDRoleDocuments.FIELD_AllowRead_Caption;
            AllowRead_.ParentRow = this;
            fieldAdd(F_N_AllowRead, AllowRead_);

            AllowWrite_ = new FieldEnum(F_N_AllowWrite, -1);
            if (this.Manager != null) AllowWrite_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowWrite_.CodeName = (@"Boolean");
            AllowWrite_.AllowDBNull = false;
            AllowWrite_.Caption = Resources.FDRoleDocuments.FIELD_AllowWrite_Caption;
            AllowWrite_.ParentRow = this;
            fieldAdd(F_N_AllowWrite, AllowWrite_);

            AllowDelete_ = new FieldEnum(F_N_AllowDelete, -1);
            if (this.Manager != null) AllowDelete_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowDelete_.CodeName = (@"Boolean");
            AllowDelete_.AllowDBNull = false;
            AllowDelete_.Caption = Resources.FDRoleDocuments.FIELD_AllowDelete_Caption;
            AllowDelete_.ParentRow = this;
            fieldAdd(F_N_AllowDelete, AllowDelete_);

            AllowStatusChange_ = new FieldEnum(F_N_AllowStatusChange, -1);
            if (this.Manager != null) AllowStatusChange_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowStatusChange_.CodeName = (@"Boolean");
            AllowStatusChange_.AllowDBNull = false;
            AllowStatusChange_.Caption = Resources.FDRoleDocuments.FIELD_AllowStatusChange_Caption;
            AllowStatusChange_.ParentRow = this;
            fieldAdd(F_N_AllowStatusChange, AllowStatusChange_);

            AllowAccessControlList_ = new FieldEnum(F_N_AllowAccessControlList, -1);
            if (this.Manager != null) AllowAccessControlList_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowAccessControlList_.CodeName = (@"Boolean");
            AllowAccessControlList_.AllowDBNull = false;
            AllowAccessControlList_.Caption = Resources.FDRoleDocuments.FIELD_AllowAccessControlList_Caption;
            AllowAccessControlList_.ParentRow = this;
            fieldAdd(F_N_AllowAccessControlList, AllowAccessControlList_);

            // Only non-template rows that have a parent collection get a child collection. It uses
            // the parent collection's document and is registered under FDRolesDocumentStateKey.
            if (parent != null && !isTemplate_)
            {
                FDRolesDocumentStateCollection_ = new FDRolesDocumentStateCollection(FDRolesDocumentStateKey, (Document)parent.Document, this);
                PieceCollectionAdd(FDRolesDocumentStateKey, FDRolesDocumentStateCollection_);
            }

            // When the base class defines a ParentTreeRowID field, the tree parent's ID is written
            // into it. A row without a tree parent gets Guid.Empty.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Documents that implement IObjectSubscriber are told about every row built here,
            // template rows included.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }

            onload = false;
        }

        /// <summary>
        /// Saving a template row writes nothing and still reports success. Other rows defer to the
        /// base save.
        /// </summary>
        public override bool Save(bool recursive)
        {
            if (isTemplate_) return true;
            return base.Save(recursive);
        }

        public override bool Save()
        {
            if (isTemplate_) return true;
            return base.Save();
        }

        /// <summary>
        /// Returns the child collection for FDRolesDocumentStateKey. Template rows, blank keys and
        /// any other key give null. For a row built with a null parent the matching key also yields
        /// null, because the field was never set.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            switch (Key)
            {
                case FDRolesDocumentStateKey:
                    return FDRolesDocumentStateCollection_;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The explicit IRow.Summary forwards to the override, so both paths give the same text.
        /// </summary>
        string IRow.Summary
        {
            get { return Summary; }
        }

        /// <summary>
        /// Template rows return their TypeName. Otherwise the result is the referenced type's
        /// display text followed by one space, for example "Orders " for a view value of Orders. An
        /// empty reference gives an empty string.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_)
                    return TypeName;
                string result = string.Empty

                     + (this.FIELD_TheDocument.IsEmpty ? string.Empty : TheDocument_Summary + " ")
                  + string.Empty;
                return result;
            }
        }

        public override IRow Copy()
        {
            // The copy gets this row's manager, document, parent collection, parent row and tree
            // row, and is always a non-template. isCopy_ is set on it before CopyTo transfers this
            // row's data.
            IRow destination = new FDRoleDocuments(manager_, document_, parent_, this.ParentRow, ParentTreeRow, false, TypeName);
            (destination as FDRoleDocuments).isCopy_ = true;
            CopyTo(destination);
            return destination;
        }

        protected override void loadFieldsBack()
        {
            // Rebinds every typed field reference from the base field collection, using the names
            // passed to fieldAdd. A missing name or a field of another type makes a cast fail, so
            // this list must match initRow.
            TheDocument_ = (FieldRow)fieldcollection[F_N_TheDocument];
            AllowRead_ = (FieldEnum)fieldcollection[F_N_AllowRead];
            AllowWrite_ = (FieldEnum)fieldcollection[F_N_AllowWrite];
            AllowDelete_ = (FieldEnum)fieldcollection[F_N_AllowDelete];
            AllowStatusChange_ = (FieldEnum)fieldcollection[F_N_AllowStatusChange];
            AllowAccessControlList_ = (FieldEnum)fieldcollection[F_N_AllowAccessControlList];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            // Restores the child collection reference from the base store by its key, then lets
            // the base class continue.
            FDRolesDocumentStateCollection_ = (FDRolesDocumentStateCollection)PieceCollection_[FDRolesDocumentStateKey];
            base.loadCollectionBack();
        }

        protected override void setCollectionInCopy(Row row_in)
        {
            ((FDRoleDocuments)row_in).FDRolesDocumentStateCollection_ = FDRolesDocumentStateCollection_;
            base.setCollectionInCopy(row_in);
        }

        /// <summary>
        /// Rows of this type declare no multilanguage data, and IsLoggable below excludes them from
        /// logging.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get { return false; }
        }

        public override bool IsLoggable
        {
            get { return false; }
        }
    }
}
