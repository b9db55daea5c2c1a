/*
 * Defines the row that holds one role's rights on one journal: a required GalbeTec field named
 * JournalRef, whose value is an IDocument, plus ten Boolean enum flags. Each constructor sets the
 * type names and calls initRow, which creates and registers every field by name and subscribes the
 * row to its document. The row owns no child collections, so PieceByKey always yields null. The
 * typed properties go through private field references that loadFieldsBack rebinds from the base
 * field store. Template rows skip saving and summaries.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System;
using System.Data;

namespace BELLERIA.BLL.Objects.FDRoles
{
    /// <summary>
    /// Rights of the role on one journal.
    /// </summary>
    public class FDRoleJournals : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Filled from the document in initRow, but only for non-template rows that have a
        /// document. Otherwise it stays null.
        /// </summary>
        protected IRow rowtemplate;

        #region JournalRef

        public const string F_N_JournalRef = "JournalRef";
        /// <summary>
        /// Set in initRow and again in loadFieldsBack. JournalRef and JournalRef_Summary
        /// dereference it directly, so neither may be read before initRow has completed.
        /// </summary>
        GalbeTec JournalRef_ = null;

        public Fields.GalbeTec FIELD_JournalRef
        {
            get { return JournalRef_; }
        }

        public string JournalRef_Summary
        {
            // Returns an empty string rather than null when the field has no display value.
            // Summary builds its text from this.
            get { return JournalRef_.ViewValue == null ? string.Empty : JournalRef_.ViewValue.ToString(); }
        }

        public BELLERIA.BLL.Document.IDocument JournalRef
        {
            // Gets and sets the referenced document through the GalbeTec field's Value.
            get { return this.JournalRef_.Value; }
            set { this.JournalRef_.Value = value; }
        }

        #endregion

        #region AllowJournal

        public const string F_N_AllowJournal = "AllowJournal";
        FieldEnum AllowJournal_ = null;

        public Fields.FieldEnum FIELD_AllowJournal
        {
            get { return AllowJournal_; }
        }

        public string AllowJournal_Summary
        {
            get { return AllowJournal_.ViewValue == null ? string.Empty : AllowJournal_.ViewValue.ToString(); }
        }

        public enumBoolean AllowJournal
        {
            // The field holds an int. Reading casts it to enumBoolean and writing casts back, so a
            // field still holding its initial -1 yields an enumBoolean with numeric value -1.
            get { return (enumBoolean)AllowJournal_.Value; }
            set { this.AllowJournal_.Value = (int)value; }
        }

        #endregion

        #region AllowAdd

        public const string F_N_AllowAdd = "AllowAdd";
        FieldEnum AllowAdd_ = null;

        public Fields.FieldEnum FIELD_AllowAdd
        {
            get { return AllowAdd_; }
        }

        public string AllowAdd_Summary
        {
            get { return AllowAdd_.ViewValue == null ? string.Empty : AllowAdd_.ViewValue.ToString(); }
        }

        public enumBoolean AllowAdd
        {
            get { return (enumBoolean)AllowAdd_.Value; }
            set { this.AllowAdd_.Value = (int)value; }
        }

        #endregion

        #region AllowOpen

        public const string F_N_AllowOpen = "AllowOpen";
        FieldEnum AllowOpen_ = null;

        public Fields.FieldEnum FIELD_AllowOpen
        {
            get { return AllowOpen_; }
        }

        public string AllowOpen_Summary
        {
            get { return AllowOpen_.ViewValue == null ? string.Empty : AllowOpen_.ViewValue.ToString(); }
        }

        public enumBoolean AllowOpen
        {
            get { return (enumBoolean)AllowOpen_.Value; }
            set { this.AllowOpen_.Value = (int)value; }
        }

        #endregion

        #region AllowEdit

        public const string F_N_AllowEdit = "AllowEdit";
        FieldEnum AllowEdit_ = null;

        public Fields.FieldEnum FIELD_AllowEdit
        {
            get { return AllowEdit_; }
        }

        public string AllowEdit_Summary
        {
            get { return AllowEdit_.ViewValue == null ? string.Empty : AllowEdit_.ViewValue.ToString(); }
        }

        public enumBoolean AllowEdit
        {
            get { return (enumBoolean)AllowEdit_.Value; }
            set { this.AllowEdit_.Value = (int)value; }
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

        #region AllowAction

        public const string F_N_AllowAction = "AllowAction";
        FieldEnum AllowAction_ = null;

        public Fields.FieldEnum FIELD_AllowAction
        {
            get { return AllowAction_; }
        }

        public string AllowAction_Summary
        {
            get { return AllowAction_.ViewValue == null ? string.Empty : AllowAction_.ViewValue.ToString(); }
        }

        public enumBoolean AllowAction
        {
            get { return (enumBoolean)AllowAction_.Value; }
            set { this.AllowAction_.Value = (int)value; }
        }

        #endregion

        #region AllowFilter

        public const string F_N_AllowFilter = "AllowFilter";
        FieldEnum AllowFilter_ = null;

        public Fields.FieldEnum FIELD_AllowFilter
        {
            get { return AllowFilter_; }
        }

        public string AllowFilter_Summary
        {
            get { return AllowFilter_.ViewValue == null ? string.Empty : AllowFilter_.ViewValue.ToString(); }
        }

        public enumBoolean AllowFilter
        {
            get { return (enumBoolean)AllowFilter_.Value; }
            set { this.AllowFilter_.Value = (int)value; }
        }

        #endregion

        #region AllowReport

        public const string F_N_AllowReport = "AllowReport";
        FieldEnum AllowReport_ = null;

        public Fields.FieldEnum FIELD_AllowReport
        {
            get { return AllowReport_; }
        }

        public string AllowReport_Summary
        {
            get { return AllowReport_.ViewValue == null ? string.Empty : AllowReport_.ViewValue.ToString(); }
        }

        public enumBoolean AllowReport
        {
            get { return (enumBoolean)AllowReport_.Value; }
            set { this.AllowReport_.Value = (int)value; }
        }

        #endregion

        #region AllowSearch

        public const string F_N_AllowSearch = "AllowSearch";
        FieldEnum AllowSearch_ = null;

        public Fields.FieldEnum FIELD_AllowSearch
        {
            get { return AllowSearch_; }
        }

        public string AllowSearch_Summary
        {
            get { return AllowSearch_.ViewValue == null ? string.Empty : AllowSearch_.ViewValue.ToString(); }
        }

        public enumBoolean AllowSearch
        {
            get { return (enumBoolean)AllowSearch_.Value; }
            set { this.AllowSearch_.Value = (int)value; }
        }

        #endregion

        #region AllowSettings

        public const string F_N_AllowSettings = "AllowSettings";
        FieldEnum AllowSettings_ = null;

        public Fields.FieldEnum FIELD_AllowSettings
        {
            get { return AllowSettings_; }
        }

        public string AllowSettings_Summary
        {
            get { return AllowSettings_.ViewValue == null ? string.Empty : AllowSettings_.ViewValue.ToString(); }
        }

        public enumBoolean AllowSettings
        {
            get { return (enumBoolean)AllowSettings_.Value; }
            set { this.AllowSettings_.Value = (int)value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for a new row with a known ID. isNew is set first, and initRow then builds
        /// the fields and clears onload. onload is set again only while IDnew is written. The ID
        /// field is used without a null check, so it has to be present after initRow.
        /// </summary>
        public FDRoleJournals(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            typeName_ = "FDRoleJournals";
            documentTypeName_ = "FDRoles";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
        }

        /// <summary>
        /// The other constructors only choose a base constructor. Each sets typeName_ and
        /// documentTypeName_ before initRow, so the names are in place while the fields are built.
        /// </summary>
        public FDRoleJournals(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            typeName_ = "FDRoleJournals";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        public FDRoleJournals(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            typeName_ = "FDRoleJournals";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        public FDRoleJournals(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            typeName_ = "FDRoleJournals";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        public FDRoleJournals(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            typeName_ = "FDRoleJournals";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        public FDRoleJournals(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            typeName_ = "FDRoleJournals";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        public FDRoleJournals(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            typeName_ = "FDRoleJournals";
            documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
        }

        #endregion

        /// <summary>
        /// Creates all fields while onload is true and clears onload only at the end. Any field
        /// added here also needs a matching line in loadFieldsBack.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
            current_caption_ = Resources.FDRoleJournals.FDRoleJournals_Caption;
            // Template rows and rows without a document skip fetching a row template.
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("FDRoleJournals");

            onload = true;

            summary_template_ = "";

            // The reference field is built from an object array holding the FDJournal name, this
            // row and Guid.Empty, so it starts with an empty ID. It does not allow DB nulls.
            JournalRef_ = new GalbeTec(F_N_JournalRef, new object[] { "FDJournal", this, Guid.Empty });
            JournalRef_.CodeName = (@"DocumentReference");
            JournalRef_.AllowDBNull = false;
            JournalRef_.Caption = Resources.FDRoleJournals.FIELD_JournalRef_Caption;
            JournalRef_.ParentRow = this;
            fieldAdd(F_N_JournalRef, JournalRef_);

            // Every flag follows the same steps. It starts at -1, takes the Boolean enumeration
            // table only when a manager is available, disallows DB nulls, gets its caption and
            // parent row, and is registered by name.
            AllowJournal_ = new FieldEnum(F_N_AllowJournal, -1);
            if (this.Manager != null) AllowJournal_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowJournal_.CodeName = (@"Boolean");
            AllowJournal_.AllowDBNull = false;
            AllowJournal_.Caption = Resources.FDRoleJournals.FIELD_AllowJournal_Caption;
            AllowJournal_.ParentRow = this;
            fieldAdd(F_N_AllowJournal, AllowJournal_);

            AllowAdd_ = new FieldEnum(F_N_AllowAdd, -1);
            if (this.Manager != null) AllowAdd_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowAdd_.CodeName = (@"Boolean");
            AllowAdd_.AllowDBNull = false;
            AllowAdd_.Caption = Resources.FDRoleJournals.FIELD_AllowAdd_Caption;
            AllowAdd_.ParentRow = this;
            fieldAdd(F_N_AllowAdd, AllowAdd_);

            AllowOpen_ = new FieldEnum(F_N_AllowOpen, -1);
            if (this.Manager != null) AllowOpen_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowOpen_.CodeName = (@"Boolean");
            AllowOpen_.AllowDBNull = false;
            AllowOpen_.Caption = Resources.FDRoleJournals.FIELD_AllowOpen_Caption;
            AllowOpen_.ParentRow = this;
            fieldAdd(F_N_AllowOpen, AllowOpen_);

            AllowEdit_ = new FieldEnum(F_N_AllowEdit, -1);
            if (this.Manager != null) AllowEdit_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowEdit_.CodeName = (@"Boolean");
            AllowEdit_.AllowDBNull = false;
            AllowEdit_.Caption = Resources.FDRoleJournals.FIELD_AllowEdit_Caption;
            AllowEdit_.ParentRow = this;
            fieldAdd(F_N_AllowEdit, AllowEdit_);

            AllowDelete_ = new FieldEnum(F_N_AllowDelete, -1);
            if (this.Manager != null) AllowDelete_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowDelete_.CodeName = (@"Boolean");
            AllowDelete_.AllowDBNull = false;
            AllowDelete_.Caption = Resources.FDRoleJournals.FIELD_AllowDelete_Caption;
            AllowDelete_.ParentRow = this;
            fieldAdd(F_N_AllowDelete, AllowDelete_);

            AllowAction_ = new FieldEnum(F_N_AllowAction, -1);
            if (this.Manager != null) AllowAction_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowAction_.CodeName = (@"Boolean");
            AllowAction_.AllowDBNull = false;
            AllowAction_.Caption = Resources.FDRoleJournals.FIELD_AllowAction_Caption;
            AllowAction_.ParentRow = this;
            fieldAdd(F_N_AllowAction, AllowAction_);

            AllowFilter_ = new FieldEnum(F_N_AllowFilter, -1);
            if (this.Manager != null) AllowFilter_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowFilter_.CodeName = (@"Boolean");
            AllowFilter_.AllowDBNull = false;
            AllowFilter_.Caption = Resources.FDRoleJournals.FIELD_AllowFilter_Caption;
            AllowFilter_.ParentRow = this;
            fieldAdd(F_N_AllowFilter, AllowFilter_);

            AllowReport_ = new FieldEnum(F_N_AllowReport, -1);
            if (this.Manager != null) AllowReport_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowReport_.CodeName = (@"Boolean");
            AllowReport_.AllowDBNull = false;
            AllowReport_.Caption = Resources.FDRoleJournals.FIELD_AllowReport_Caption;
            AllowReport_.ParentRow = this;
            fieldAdd(F_N_AllowReport, AllowReport_);

            AllowSearch_ = new FieldEnum(F_N_AllowSearch, -1);
            if (this.Manager != null) AllowSearch_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowSearch_.CodeName = (@"Boolean");
            AllowSearch_.AllowDBNull = false;
            AllowSearch_.Caption = Resources.FDRoleJournals.FIELD_AllowSearch_Caption;
            AllowSearch_.ParentRow = this;
            fieldAdd(F_N_AllowSearch, AllowSearch_);

            AllowSettings_ = new FieldEnum(F_N_AllowSettings, -1);
            if (this.Manager != null) AllowSettings_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowSettings_.CodeName = (@"Boolean");
            AllowSettings_.AllowDBNull = false;
            AllowSettings_.Caption = Resources.FDRoleJournals.FIELD_AllowSettings_Caption;
            AllowSettings_.ParentRow = this;
            fieldAdd(F_N_AllowSettings, AllowSettings_);

            // If the base class provides a ParentTreeRowID field, it receives the tree parent's
            // ID, or Guid.Empty when there is no tree parent.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Subscribes this row to a document that implements IObjectSubscriber. Template rows
            // are included, because this runs for every row.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }

            onload = false;
        }

        /// <summary>
        /// Saving a template row does nothing and reports success. Other rows defer to the base
        /// save, and the parameterless overload below behaves the same way.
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
        /// Template rows and blank keys give null. The switch has only a default branch, so every
        /// other key gives null as well.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            switch (Key)
            {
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
        /// Template rows return their TypeName. Otherwise the result is the journal reference's
        /// display text plus one space, for example "Sales " for a view value of Sales. An empty
        /// reference gives an empty string.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_)
                    return TypeName;
                string result = string.Empty

                     + (this.FIELD_JournalRef.IsEmpty ? string.Empty : JournalRef_Summary + " ")
                  + string.Empty;
                return result;
            }
        }

        public override IRow Copy()
        {
            // The copy shares this row's manager, document, parent collection, parent row and tree
            // row, and is always a non-template. isCopy_ is set on it before CopyTo transfers the
            // data.
            IRow destination = new FDRoleJournals(manager_, document_, parent_, this.ParentRow, ParentTreeRow, false, TypeName);
            (destination as FDRoleJournals).isCopy_ = true;
            CopyTo(destination);
            return destination;
        }

        protected override void loadFieldsBack()
        {
            // Rebinds the eleven typed references from the base field store by name. Each name and
            // cast must match what initRow added, or the cast throws.
            JournalRef_ = (GalbeTec)fieldcollection[F_N_JournalRef];
            AllowJournal_ = (FieldEnum)fieldcollection[F_N_AllowJournal];
            AllowAdd_ = (FieldEnum)fieldcollection[F_N_AllowAdd];
            AllowOpen_ = (FieldEnum)fieldcollection[F_N_AllowOpen];
            AllowEdit_ = (FieldEnum)fieldcollection[F_N_AllowEdit];
            AllowDelete_ = (FieldEnum)fieldcollection[F_N_AllowDelete];
            AllowAction_ = (FieldEnum)fieldcollection[F_N_AllowAction];
            AllowFilter_ = (FieldEnum)fieldcollection[F_N_AllowFilter];
            AllowReport_ = (FieldEnum)fieldcollection[F_N_AllowReport];
            AllowSearch_ = (FieldEnum)fieldcollection[F_N_AllowSearch];
            AllowSettings_ = (FieldEnum)fieldcollection[F_N_AllowSettings];
            base.loadFieldsBack();
        }

        /// <summary>
        /// There are no child collections to restore, so only the base step runs. Unlike
        /// FDRoleDocuments, this row has no setCollectionInCopy override.
        /// </summary>
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        /// <summary>
        /// Declares no multilanguage data, and IsLoggable below excludes these rows from logging.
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
