/*
 * Defines the row type of the FDWorkPlace document. A workplace row holds a name, a caption, a
 * document reference, a memo, a base namespace, an enum backed by the Boolean enumerator and four
 * version numbers, and it owns three child part collections. Every constructor sets the type names
 * and calls initRow, which builds each field and registers it under its F_N_ name. For
 * non-template rows with a parent, initRow also creates the entry point, filter group and extender
 * collections under their key constants. The typed properties read and write through those field
 * objects, PieceByKey hands out the collections by the same keys, and loadFieldsBack and
 * loadCollectionBack rebind the cached references by those names. Template rows get no
 * collections, skip saving and use their type name as the summary.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System;
using System.Data;

namespace BELLERIA.BLL.Objects.FDWorkPlace
{
    /// <summary>
    /// The workplace (АРМ) of the document: its names, menu description, namespace and version; its entry points, filter groups and extenders are its parts.
    /// </summary>
    public class WorkPlace2_2 : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Row template that initRow fetches from the document under "WorkPlace2_2"; it stays null
        /// for template rows and for rows built without a document.
        /// </summary>
        protected IRow rowtemplate;

        #region Name

        /// <summary>
        /// Field name that serves as the key in both fieldAdd and loadFieldsBack. Each region below
        /// follows the same pattern: a name constant, a field object, a FIELD_ accessor, a display
        /// summary and a typed value property.
        /// </summary>
        public const string F_N_Name = "Name";
        FieldString Name_ = null;

        /// <summary>
        /// Returns the field object itself, for callers that need its caption, view value or DBNull
        /// setting rather than the typed value.
        /// </summary>
        public Fields.FieldString FIELD_Name
        {
            get { return Name_; }
        }

        public string Name_Summary
        {
            // Gives the field's display value as text, or an empty string when ViewValue is null,
            // so callers never get null here.
            get { return Name_.ViewValue == null ? string.Empty : Name_.ViewValue.ToString(); }
        }

        public string Name
        {
            // Casts Value straight to string, so a null Value gives null and any non-string value
            // throws InvalidCastException.
            get { return (string)Name_.Value; }
            set { this.Name_.Value = value; }
        }

        #endregion

        #region Caption

        public const string F_N_Caption = "Caption";
        FieldString Caption_ = null;

        public Fields.FieldString FIELD_Caption
        {
            get { return Caption_; }
        }

        public string Caption_Summary
        {
            get { return Caption_.ViewValue == null ? string.Empty : Caption_.ViewValue.ToString(); }
        }

        public string Caption
        {
            get { return (string)Caption_.Value; }
            set { this.Caption_.Value = value; }
        }

        #endregion

        #region AWPActionsRef

        public const string F_N_AWPActionsRef = "AWPActionsRef";
        GalbeTec AWPActionsRef_ = null;

        public Fields.GalbeTec FIELD_AWPActionsRef
        {
            get { return AWPActionsRef_; }
        }

        public string AWPActionsRef_Summary
        {
            get { return AWPActionsRef_.ViewValue == null ? string.Empty : AWPActionsRef_.ViewValue.ToString(); }
        }

        public BELLERIA.BLL.Document.IDocument AWPActionsRef
        {
            // Value is cast to IDocument, so this getter only succeeds while the reference field
            // holds a document object or null.
            get { return (BELLERIA.BLL.Document.IDocument)AWPActionsRef_.Value; }
            set { this.AWPActionsRef_.Value = value; }
        }

        #endregion

        #region TheComment

        public const string F_N_TheComment = "TheComment";
        FieldMemo TheComment_ = null;

        public Fields.FieldMemo FIELD_TheComment
        {
            get { return TheComment_; }
        }

        public string TheComment_Summary
        {
            get { return TheComment_.ViewValue == null ? string.Empty : TheComment_.ViewValue.ToString(); }
        }

        public string TheComment
        {
            get { return (string)TheComment_.Value; }
            set { this.TheComment_.Value = value; }
        }

        #endregion

        #region BaseNameSpace

        public const string F_N_BaseNameSpace = "BaseNameSpace";
        FieldString BaseNameSpace_ = null;

        public Fields.FieldString FIELD_BaseNameSpace
        {
            get { return BaseNameSpace_; }
        }

        public string BaseNameSpace_Summary
        {
            get { return BaseNameSpace_.ViewValue == null ? string.Empty : BaseNameSpace_.ViewValue.ToString(); }
        }

        public string BaseNameSpace
        {
            get { return (string)BaseNameSpace_.Value; }
            set { this.BaseNameSpace_.Value = value; }
        }

        #endregion

        #region IsSystemApplication

        public const string F_N_IsSystemApplication = "IsSystemApplication";
        FieldEnum IsSystemApplication_ = null;

        public Fields.FieldEnum FIELD_IsSystemApplication
        {
            get { return IsSystemApplication_; }
        }

        public string IsSystemApplication_Summary
        {
            get { return IsSystemApplication_.ViewValue == null ? string.Empty : IsSystemApplication_.ViewValue.ToString(); }
        }

        public int IsSystemApplication
        {
            // Unboxes Value to int, so it works only while Value holds a boxed int.
            get { return (int)IsSystemApplication_.Value; }
            set { this.IsSystemApplication_.Value = value; }
        }

        #endregion

        #region VersionMajor

        public const string F_N_VersionMajor = "VersionMajor";
        FieldInt VersionMajor_ = null;

        public Fields.FieldInt FIELD_VersionMajor
        {
            get { return VersionMajor_; }
        }

        public string VersionMajor_Summary
        {
            get { return VersionMajor_.ViewValue == null ? string.Empty : VersionMajor_.ViewValue.ToString(); }
        }

        public int VersionMajor
        {
            get { return (int)VersionMajor_.Value; }
            set { this.VersionMajor_.Value = value; }
        }

        #endregion

        #region VersionMinor

        public const string F_N_VersionMinor = "VersionMinor";
        FieldInt VersionMinor_ = null;

        public Fields.FieldInt FIELD_VersionMinor
        {
            get { return VersionMinor_; }
        }

        public string VersionMinor_Summary
        {
            get { return VersionMinor_.ViewValue == null ? string.Empty : VersionMinor_.ViewValue.ToString(); }
        }

        public int VersionMinor
        {
            get { return (int)VersionMinor_.Value; }
            set { this.VersionMinor_.Value = value; }
        }

        #endregion

        #region VersionBuild

        public const string F_N_VersionBuild = "VersionBuild";
        FieldInt VersionBuild_ = null;

        public Fields.FieldInt FIELD_VersionBuild
        {
            get { return VersionBuild_; }
        }

        public string VersionBuild_Summary
        {
            get { return VersionBuild_.ViewValue == null ? string.Empty : VersionBuild_.ViewValue.ToString(); }
        }

        public int VersionBuild
        {
            get { return (int)VersionBuild_.Value; }
            set { this.VersionBuild_.Value = value; }
        }

        #endregion

        #region VersionRevision

        public const string F_N_VersionRevision = "VersionRevision";
        FieldInt VersionRevision_ = null;

        public Fields.FieldInt FIELD_VersionRevision
        {
            get { return VersionRevision_; }
        }

        public string VersionRevision_Summary
        {
            get { return VersionRevision_.ViewValue == null ? string.Empty : VersionRevision_.ViewValue.ToString(); }
        }

        public int VersionRevision
        {
            get { return (int)VersionRevision_.Value; }
            set { this.VersionRevision_.Value = value; }
        }

        #endregion

        /// <summary>
        /// Key of the entry point collection. initRow registers the collection under it, PieceByKey
        /// matches on it and loadCollectionBack reads it back, so all three must use this same
        /// constant.
        /// </summary>
        public const string WP2_2EntryPointsKey = "WP2_2EntryPoints";
        WP2_2EntryPointsCollection WP2_2EntryPointsCollection_ = null;

        /// <summary>
        /// Null for template rows and for rows created with a null parent, because initRow builds
        /// the collections only in the other case.
        /// </summary>
        public WP2_2EntryPointsCollection WP2_2EntryPointsCollection
        {
            get { return WP2_2EntryPointsCollection_; }
        }

        public const string WP2_FILTERGROUPKey = "WP2_FILTERGROUP";
        WP2_FILTERGROUPCollection WP2_FILTERGROUPCollection_ = null;

        public WP2_FILTERGROUPCollection WP2_FILTERGROUPCollection
        {
            get { return WP2_FILTERGROUPCollection_; }
        }

        public const string WP2_EXTENDERSKey = "WP2_EXTENDERS";
        WP2_EXTENDERSCollection WP2_EXTENDERSCollection_ = null;

        public WP2_EXTENDERSCollection WP2_EXTENDERSCollection
        {
            get { return WP2_EXTENDERSCollection_; }
        }

        #region Constructors
        /// <summary>
        /// Creates a new row with the given ID. isNew is set before initRow, and the ID is written
        /// only after initRow has built the fields, inside the same kind of onload bracket that
        /// initRow uses.
        /// </summary>
        public WorkPlace2_2(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            typeName_ = "WorkPlace2_2";
            documentTypeName_ = "FDWorkPlace";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        /// <summary>
        /// Leaves isNew and the ID as the base constructor set them.
        /// </summary>
        public WorkPlace2_2(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            typeName_ = "WorkPlace2_2";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WorkPlace2_2(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "WorkPlace2_2";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WorkPlace2_2(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "WorkPlace2_2";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WorkPlace2_2(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            typeName_ = "WorkPlace2_2";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        /// <summary>
        /// The typeName argument only reaches the base constructor; typeName_ is then overwritten,
        /// so a row built with typeName "X" still ends with typeName_ "WorkPlace2_2".
        /// </summary>
        public WorkPlace2_2(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "WorkPlace2_2";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        public WorkPlace2_2(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "WorkPlace2_2";
            documentTypeName_ = "FDWorkPlace";
            initRow(parent, parentRow);
        }

        #endregion

        /// <summary>
        /// Runs from every constructor right after the type names are set, and relies on state the
        /// base constructor leaves behind, such as document_, isTemplate_ and Manager.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;
            current_caption_ = Resources.WorkPlace2_2.WorkPlace2_2_Caption;
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("WorkPlace2_2");
            fieldRemove("ParentRowID");

            // All field set-up, the part collections and the ParentTreeRowID assignment below
            // happen while onload is true; onload is reset at the end of the method.
            onload = true;

            summary_template_ = "";

            Name_ = new FieldString(F_N_Name, string.Empty);
            Name_.AllowDBNull = true;
            Name_.Caption = Resources.WorkPlace2_2.FIELD_Name_Caption;
            Name_.ParentRow = this;
            fieldAdd(F_N_Name, Name_);

            Caption_ = new FieldString(F_N_Caption, string.Empty);
            Caption_.AllowDBNull = true;
            Caption_.Caption = Resources.WorkPlace2_2.FIELD_Caption_Caption;
            Caption_.ParentRow = this;
            fieldAdd(F_N_Caption, Caption_);

            // Reference field built with the string "ActionsAWPBuilder", this row and Guid.Empty;
            // AWPActionsRef exposes its Value as an IDocument.
            AWPActionsRef_ = new GalbeTec(F_N_AWPActionsRef, "ActionsAWPBuilder", this, Guid.Empty);
            AWPActionsRef_.AllowDBNull = true;
            AWPActionsRef_.Caption = Resources.WorkPlace2_2.FIELD_AWPActionsRef_Caption;
            AWPActionsRef_.ParentRow = this;
            fieldAdd(F_N_AWPActionsRef, AWPActionsRef_);

            TheComment_ = new FieldMemo(F_N_TheComment, string.Empty);
            TheComment_.AllowDBNull = true;
            TheComment_.Caption = Resources.WorkPlace2_2.FIELD_TheComment_Caption;
            TheComment_.ParentRow = this;
            fieldAdd(F_N_TheComment, TheComment_);

            BaseNameSpace_ = new FieldString(F_N_BaseNameSpace, string.Empty);
            BaseNameSpace_.AllowDBNull = true;
            BaseNameSpace_.Caption = Resources.WorkPlace2_2.FIELD_BaseNameSpace_Caption;
            BaseNameSpace_.ParentRow = this;
            fieldAdd(F_N_BaseNameSpace, BaseNameSpace_);

            // Built with -1 where the int fields use 0. It gets its choice table from the
            // manager's "Boolean" enumerator only when a Manager exists; without a Manager,
            // DataTable is left unset.
            IsSystemApplication_ = new FieldEnum(F_N_IsSystemApplication, -1);
            if (Manager != null) IsSystemApplication_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            IsSystemApplication_.AllowDBNull = true;
            IsSystemApplication_.Caption = Resources.WorkPlace2_2.FIELD_IsSystemApplication_Caption;
            IsSystemApplication_.ParentRow = this;
            fieldAdd(F_N_IsSystemApplication, IsSystemApplication_);

            VersionMajor_ = new FieldInt(F_N_VersionMajor, 0);
            VersionMajor_.AllowDBNull = true;
            VersionMajor_.Caption = Resources.WorkPlace2_2.FIELD_VersionMajor_Caption;
            VersionMajor_.ParentRow = this;
            fieldAdd(F_N_VersionMajor, VersionMajor_);

            VersionMinor_ = new FieldInt(F_N_VersionMinor, 0);
            VersionMinor_.AllowDBNull = true;
            VersionMinor_.Caption = Resources.WorkPlace2_2.FIELD_VersionMinor_Caption;
            VersionMinor_.ParentRow = this;
            fieldAdd(F_N_VersionMinor, VersionMinor_);

            VersionBuild_ = new FieldInt(F_N_VersionBuild, 0);
            VersionBuild_.AllowDBNull = true;
            VersionBuild_.Caption = Resources.WorkPlace2_2.FIELD_VersionBuild_Caption;
            VersionBuild_.ParentRow = this;
            fieldAdd(F_N_VersionBuild, VersionBuild_);

            VersionRevision_ = new FieldInt(F_N_VersionRevision, 0);
            VersionRevision_.AllowDBNull = true;
            VersionRevision_.Caption = Resources.WorkPlace2_2.FIELD_VersionRevision_Caption;
            VersionRevision_.ParentRow = this;
            fieldAdd(F_N_VersionRevision, VersionRevision_);

            // Part collections are created only for non-template rows with a parent, in the order
            // entry points, filter groups, extenders, each registered under its key.
            if (parent != null && !isTemplate_)
            {
                // parent.Document is cast to the concrete Document class, so a parent whose
                // document is some other IDocument throws InvalidCastException here.
                WP2_2EntryPointsCollection_ = new WP2_2EntryPointsCollection(WP2_2EntryPointsKey, (Document)parent.Document, this);
                PieceCollectionAdd(WP2_2EntryPointsKey, WP2_2EntryPointsCollection_);
                WP2_FILTERGROUPCollection_ = new WP2_FILTERGROUPCollection(WP2_FILTERGROUPKey, (Document)parent.Document, this);
                PieceCollectionAdd(WP2_FILTERGROUPKey, WP2_FILTERGROUPCollection_);
                WP2_EXTENDERSCollection_ = new WP2_EXTENDERSCollection(WP2_EXTENDERSKey, (Document)parent.Document, this);
                PieceCollectionAdd(WP2_EXTENDERSKey, WP2_EXTENDERSCollection_);
            }

            // Applies only when the row has a ParentTreeRowID field; the field takes the tree
            // parent's ID, or Guid.Empty when there is no tree parent.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Runs last, once all fields and collections exist, and only when the document
            // implements IObjectSubscriber.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }

            onload = false;
        }

        /// <summary>
        /// A template row reports success without saving; every other row saves through the base.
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
        /// Returns the part collection for a key, or null for template rows, blank keys and unknown
        /// keys. A non-template row built without a parent also returns null for the known keys,
        /// since its collections were never created.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            // The string switch matches exactly, so "WP2_FILTERGROUP" returns the filter groups
            // while "wp2_filtergroup" returns null.
            switch (Key)
            {
                case WP2_2EntryPointsKey:
                    return WP2_2EntryPointsCollection_;
                case WP2_FILTERGROUPKey:
                    return WP2_FILTERGROUPCollection_;
                case WP2_EXTENDERSKey:
                    return WP2_EXTENDERSCollection_;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Explicit IRow implementation that forwards to the override, so callers going through the
        /// interface get the same text.
        /// </summary>
        string IRow.Summary
        {
            get { return Summary; }
        }

        /// <summary>
        /// A template row shows its TypeName; any other row shows Name_Summary, so an empty name
        /// gives an empty summary.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_)
                    return TypeName;
                return Name_Summary;
            }
        }

        /// <summary>
        /// Builds a non-template row with the same manager, document, parent, parent row and tree
        /// row. Its constructor therefore runs initRow and creates fresh fields and, when there is
        /// a parent, fresh collections. isCopy_ is set before CopyTo fills the copy from this row.
        /// </summary>
        public override IRow Copy()
        {
            IRow destination = new WorkPlace2_2(manager_, document_, parent_, this.ParentRow, ParentTreeRow, false, TypeName);
            (destination as WorkPlace2_2).isCopy_ = true;
            CopyTo(destination);
            return destination;
        }

        /// <summary>
        /// Rebinds the cached field references from fieldcollection by their F_N_ names, then lets
        /// the base continue. Each cast throws InvalidCastException if an entry holds a different
        /// field type.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Name_ = (FieldString)fieldcollection[F_N_Name];
            Caption_ = (FieldString)fieldcollection[F_N_Caption];
            AWPActionsRef_ = (GalbeTec)fieldcollection[F_N_AWPActionsRef];
            TheComment_ = (FieldMemo)fieldcollection[F_N_TheComment];
            BaseNameSpace_ = (FieldString)fieldcollection[F_N_BaseNameSpace];
            IsSystemApplication_ = (FieldEnum)fieldcollection[F_N_IsSystemApplication];
            VersionMajor_ = (FieldInt)fieldcollection[F_N_VersionMajor];
            VersionMinor_ = (FieldInt)fieldcollection[F_N_VersionMinor];
            VersionBuild_ = (FieldInt)fieldcollection[F_N_VersionBuild];
            VersionRevision_ = (FieldInt)fieldcollection[F_N_VersionRevision];
            base.loadFieldsBack();
        }

        /// <summary>
        /// Same rebinding for the three part collections, read from PieceCollection_ by their key
        /// constants before the base runs.
        /// </summary>
        protected override void loadCollectionBack()
        {
            WP2_2EntryPointsCollection_ = (WP2_2EntryPointsCollection)PieceCollection_[WP2_2EntryPointsKey];
            WP2_FILTERGROUPCollection_ = (WP2_FILTERGROUPCollection)PieceCollection_[WP2_FILTERGROUPKey];
            WP2_EXTENDERSCollection_ = (WP2_EXTENDERSCollection)PieceCollection_[WP2_EXTENDERSKey];
            base.loadCollectionBack();
        }

        /// <summary>
        /// Fixed answers for this row type: it reports no multilanguage data and is not loggable.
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
