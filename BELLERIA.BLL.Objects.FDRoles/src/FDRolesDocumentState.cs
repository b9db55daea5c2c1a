/*
 * Defines a row type with two row-reference fields, TheState and TheMode, and five Boolean enum
 * fields named Allow…, each exposed as a field object, a display summary and a typed value. Every
 * constructor sets the type names and calls initRow. initRow builds and registers the seven
 * fields, attaches filter handlers that limit the TheState and TheMode lookups to rows of the
 * parent FDRoleDocuments' document, and subscribes the row to its document. Save skips persistence
 * for template rows, Summary builds display text from the field summaries, and loadFieldsBack
 * rebinds the typed field references from the field collection. Empty ManualCode hooks run around
 * construction, saving and summary building.
 */
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using System;
using System.Data;

namespace BELLERIA.BLL.Objects.FDRoles
{
    public class FDRolesDocumentState : Row, IRow, IRowEvents
    {

        //Экземпляр строки-шаблона
        protected IRow rowtemplate;


        #region Параметры для создания поля TheState

        public const string F_N_TheState = "TheState";
        FieldRow TheState_ = null;

        public Fields.FieldRow FIELD_TheState
        {
            get { return TheState_; }
        }

        public string TheState_Summary
        {
            // A null ViewValue becomes an empty string, so none of the *_Summary properties ever
            // returns null; Summary depends on that.
            get { return TheState_.ViewValue == null ? string.Empty : TheState_.ViewValue.ToString(); }
        }

        
        /// <summary>
        /// Reads and writes the referenced row through the field's Value; TheMode works the same
        /// way.
        /// </summary>
        public IRow TheState
        {
            get { return this.TheState_.Value; }
            set { this.TheState_.Value = value; }
        }


        #endregion

        #region Параметры для создания поля TheMode

        public const string F_N_TheMode = "TheMode";
        FieldRow TheMode_ = null;

        public Fields.FieldRow FIELD_TheMode
        {
            get { return TheMode_; }
        }

        public string TheMode_Summary
        {
            get { return TheMode_.ViewValue == null ? string.Empty : TheMode_.ViewValue.ToString(); }
        }

        
        public IRow TheMode
        {
            get { return this.TheMode_.Value; }
            set { this.TheMode_.Value = value; }
        }


        #endregion

        #region Параметры для создания поля AllowRead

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

        
        /// <summary>
        /// Converts between enumBoolean and the field's integer value in both directions; the other
        /// four Allow properties follow the same pattern.
        /// </summary>
        public enumBoolean AllowRead
        {
            get { return (enumBoolean)AllowRead_.Value; }
            set { this.AllowRead_.Value = (int)value; }
        }


        #endregion

        #region Параметры для создания поля AllowWrite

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

        #region Параметры для создания поля AllowDelete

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

        #region Параметры для создания поля AllowStatusChange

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

        #region Параметры для создания поля AllowAccessControlList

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
        /// Used for a brand-new row: it is marked new and, once the fields exist, receives IDnew as
        /// its ID. Because initRow ends by clearing onload, onload is raised again around the ID
        /// write so that the write happens in the same loading mode as field setup.
        /// </summary>
        public FDRolesDocumentState(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDRolesDocumentState";
			documentTypeName_ = "FDRoles";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The remaining constructors differ only in which base constructor they call; none of them
        /// assigns an ID or sets isNew.
        /// </summary>
        public FDRolesDocumentState(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDRolesDocumentState";
			documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public FDRolesDocumentState(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDRolesDocumentState";
			documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public FDRolesDocumentState(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow,
            IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDRolesDocumentState";
			documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public FDRolesDocumentState(BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDRolesDocumentState";
			documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public FDRolesDocumentState(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow,
            IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDRolesDocumentState";
			documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public FDRolesDocumentState(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, IRowCollection parent, IRow parentRow,
            bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FDRolesDocumentState";
			documentTypeName_ = "FDRoles";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        #endregion


        /// <summary>
        /// Reads Manager and Document, which the base constructor supplies; onload stays true from
        /// the start of field creation to the end of this method.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            
            rowDataType_ = RowDataType.Row;
            // The row caption is decoded from a Base64 constant.
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INGB0L7RgdGC0L7Rj9C90LjRjw==");
            // Template rows and rows without a document get no row template.
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("FDRolesDocumentState");
            onload = true;
            
            // An empty summary template makes Summary skip CalculatedSummary and build its text
            // from the fields.
            summary_template_ = "";

            // TheState is a required reference (AllowDBNull false) that starts at Guid.Empty;
            // TheMode below is built the same way but may be null.
            TheState_ = new FieldRow(F_N_TheState,  Guid.Empty,Manager,"TypeStatuses","FDTypeList",this);
            TheState_.CodeName = (@"RowReference");
            TheState_.AllowDBNull = false;
            TheState_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNC1");
            TheState_.ParentRow = this;


            fieldAdd(F_N_TheState, TheState_);

            // Attaches the handler that narrows the candidate rows offered for this field; TheMode
            // gets its own handler the same way.
            TheState_.OnFieldFilter += new FieldFilterEvent(TheState_OnFieldFilter);
            
            TheMode_ = new FieldRow(F_N_TheMode,  Guid.Empty,Manager,"TypeMode","FDTypeList",this);
            TheMode_.CodeName = (@"RowReference");
            TheMode_.AllowDBNull = true;
            TheMode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdC20LjQvA==");
            TheMode_.ParentRow = this;


            fieldAdd(F_N_TheMode, TheMode_);

            TheMode_.OnFieldFilter += new FieldFilterEvent(TheMode_OnFieldFilter);
            // Each Boolean enum field starts at -1 and gets its value list from the manager's
            // Boolean enumerator only when a Manager exists; without one, DataTable is left unset.
            AllowRead_ = new FieldEnum(F_N_AllowRead, -1);
            if (this.Manager != null) AllowRead_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowRead_.CodeName = (@"Boolean");
            AllowRead_.AllowDBNull = false;
            AllowRead_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KfRgtC10L3QuNC1");
            AllowRead_.ParentRow = this;
            fieldAdd(F_N_AllowRead, AllowRead_);


            AllowWrite_ = new FieldEnum(F_N_AllowWrite, -1);
            if (this.Manager != null) AllowWrite_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowWrite_.CodeName = (@"Boolean");
            AllowWrite_.AllowDBNull = false;
            AllowWrite_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNC/0LjRgdGM");
            AllowWrite_.ParentRow = this;
            fieldAdd(F_N_AllowWrite, AllowWrite_);


            AllowDelete_ = new FieldEnum(F_N_AllowDelete, -1);
            if (this.Manager != null) AllowDelete_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowDelete_.CodeName = (@"Boolean");
            AllowDelete_.AllowDBNull = false;
            AllowDelete_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPQtNCw0LvQtdC90LjQtQ==");
            AllowDelete_.ParentRow = this;
            fieldAdd(F_N_AllowDelete, AllowDelete_);


            AllowStatusChange_ = new FieldEnum(F_N_AllowStatusChange, -1);
            if (this.Manager != null) AllowStatusChange_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowStatusChange_.CodeName = (@"Boolean");
            AllowStatusChange_.AllowDBNull = false;
            AllowStatusChange_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvNC10L3QsCDRgdGC0LDRgtGD0YHQsA==");
            AllowStatusChange_.ParentRow = this;
            fieldAdd(F_N_AllowStatusChange, AllowStatusChange_);


            AllowAccessControlList_ = new FieldEnum(F_N_AllowAccessControlList, -1);
            if (this.Manager != null) AllowAccessControlList_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            AllowAccessControlList_.CodeName = (@"Boolean");
            AllowAccessControlList_.AllowDBNull = false;
            AllowAccessControlList_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30L3QsNGH0LXQvdC40LUg0L/RgNCw0LI=");
            AllowAccessControlList_.ParentRow = this;
            fieldAdd(F_N_AllowAccessControlList, AllowAccessControlList_);


            // ParentTreeRowID is written only if the row has such a field; a missing tree parent
            // is stored as Guid.Empty.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // A row whose document is not an IObjectSubscriber is not subscribed.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }

            onload = false;
        }
        

        

        /// <summary>
        /// ParentRow must be an FDRoleDocuments, or the cast throws InvalidCastException.
        /// </summary>
        private void TheState_OnFieldFilter(object sender, FieldFilterArgs e)
        {
            // The root group is fetched by a fixed key and combined with AND. The child group
            // limits candidates to rows whose Row_ParentRowID equals the RowID held in the
            // parent's TheDocument field.
            BELLERIA.IFDFilterGroup rootGroup = e.GetGroup( "8fa0011d0246402a978f21aadc507a28" , FDFilterGroup_operand.AND,true);
            BELLERIA.IFDFilterGroup childGroup = rootGroup.AddFilterGroup(FDFilterGroup_operand.AND, 1, String.Empty, "534a1a0cd2914992be31e536a08f03a5");
            childGroup.AddFilter("Row_ParentRowID", FDFilter_operand.equal, ((FDRoleDocuments)this.ParentRow).FIELD_TheDocument.RowID);

            Guid parentRowID = PropertiesHelper.GetParentRowID(this);

            // Leaves out the states that FDRolesDocumentState rows sharing this row's parent
            // already have (a values-list lookup over TheState).
            childGroup.AddFilter("RowID", FDFilter_operand.not_in_block, null)
                      .AddFilterValuesList("FDRolesDocumentState", F_N_TheState, "ParentRowID", FDFilter_operand.equal, parentRowID);
        }

        /// <summary>
        /// Applies the same document restriction as the TheState filter but excludes nothing, so
        /// several rows under one parent may share a mode.
        /// </summary>
        private void TheMode_OnFieldFilter(object sender, FieldFilterArgs e)
        {
            BELLERIA.IFDFilterGroup rootGroup = e.GetGroup("363eca00d37f4b1c811ec54cedc15468", FDFilterGroup_operand.AND, true);
            rootGroup.AddFilterGroup(FDFilterGroup_operand.AND, 1, String.Empty, "524ac594efa44cd88733aff47b5b2d6b")
                                .AddFilter("Row_ParentRowID", FDFilter_operand.equal, ((FDRoleDocuments)this.ParentRow).FIELD_TheDocument.RowID);
        }

        /// <summary>
        /// Рекурсивное сохранение.
        /// </summary>
        /// <param name="recursive"></param>
        public override bool Save(bool recursive)
        {
            // For a template row nothing is persisted and true is returned; both hooks run either
            // way.
            bool result = true;
            BeforeSave_ManualCode();

            // Не сохраняем строки шаблонов
            if (!isTemplate_)
            {
                result = base.Save(recursive);
            }

            // The parameter named result in AfterSave_ManualCode receives the recursive flag.
            AfterSave_ManualCode(recursive);

            return result;
        }

        /// <summary>
        /// Нерекурсивное сохранение.
        /// </summary>
        public override bool Save()
        {
            bool result = true;
            BeforeSave_ManualCode();

            // Не сохраняем строки шаблонов
            if (!isTemplate_)
            {
                result = base.Save();
            }

            // The non-recursive save passes false to the hook.
            AfterSave_ManualCode(false);

            return result;
        }



        /// <summary>
        /// Always returns null: the switch has only a default case, so this row exposes no child
        /// collection under any key.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;
            if (string.IsNullOrWhiteSpace(Key))
                return null;

            string stringKey = Key;
            switch (stringKey)
            {
                default:
                    return null;
            }
        }

        string IRow.Summary
        {
            get { return Summary; }
        }
        /// <summary>
        /// Template rows return TypeName. Otherwise the text joins the TheState, TheMode and
        /// AllowRead summaries, each followed by a space. For example, a TheState summary of Open,
        /// an empty TheMode and an AllowRead summary of Yes give "Open Yes " with the trailing
        /// space. AllowWrite and the other Allow fields never appear in it.
        /// </summary>
        public override string Summary
        {

            get
            {
                if (isTemplate_)
                    return TypeName;
                string result = string.Empty;
                // initRow sets summary_template_ to empty, so this branch applies only if it is
                // changed later, and only a non-blank calculated result is returned.
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                result = string.Empty
                     + (this.FIELD_TheState.IsEmpty ? string.Empty : TheState_Summary + " ") 
                     + (this.FIELD_TheMode.IsEmpty ? string.Empty : TheMode_Summary + " ") 
                     + (this.FIELD_AllowRead.IsEmpty ? string.Empty : AllowRead_Summary + " ") 
                  + string.Empty;

                // Used when the joined text is blank: the value of a field named Name if it exists
                // and is not null, otherwise TheState_Summary cut to at most 511 characters. A
                // 600-character summary yields its first 511 characters; a 511-character one is
                // kept whole. With no field keys at all, the result stays blank.
                if (string.IsNullOrWhiteSpace(result))
                {
                    if (FieldKeys.Count > 0)
                    {
                        IField field = FieldByName("Name");
                        if (field != null && field.FieldValue != null)
                        {
                            result = field.FieldValue.ToString();
                        }
                        else
                        {
                            if (TheState_Summary != null)
                                if (TheState_Summary.Length < 512)
                                    result = TheState_Summary;
                                else result = TheState_Summary.Substring(0, 511);
                        }
                    }
                }
                result = GetSummary_ManualCode(result);
                return result;
            }
        }

        /// <summary>
        /// The copy shares this row's manager, document, parent collection and parent rows, is
        /// never a template, and is flagged isCopy_ before CopyTo fills in its values.
        /// </summary>
        public override IRow Copy()
        {
            IRow destination = new FDRolesDocumentState(manager_, document_, parent_, this.ParentRow, ParentTreeRow, false, TypeName);
            (destination as FDRolesDocumentState).isCopy_ = true;
            CopyTo(destination);
            return destination;
        }

        public override  void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// Rebinds every typed field reference from fieldcollection by its F_N_ name, so the
        /// properties act on the field objects actually held there; an entry of another type throws
        /// InvalidCastException.
        /// </summary>
        protected override void loadFieldsBack()
        {
            TheState_ = (FieldRow)fieldcollection[F_N_TheState];
            TheMode_ = (FieldRow)fieldcollection[F_N_TheMode];
            AllowRead_ = (FieldEnum)fieldcollection[F_N_AllowRead];
            AllowWrite_ = (FieldEnum)fieldcollection[F_N_AllowWrite];
            AllowDelete_ = (FieldEnum)fieldcollection[F_N_AllowDelete];
            AllowStatusChange_ = (FieldEnum)fieldcollection[F_N_AllowStatusChange];
            AllowAccessControlList_ = (FieldEnum)fieldcollection[F_N_AllowAccessControlList];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {

            base.loadCollectionBack();
        }



        /// <summary>
        /// Both flags are fixed to false for this row type.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get
            {
                return false;
            }
        }
        public override bool IsLoggable
        {
            get
            {
                return false;
            }
        }

        

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

        #region ManualCode Partial methods

        /// <summary>
        /// The hook bodies are empty, and GetSummary_ManualCode returns its input unchanged, so
        /// Summary's text passes through as built.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {

        }
        protected void AfterConstructor_ManualCode()
        {

        }

        protected string GetSummary_ManualCode(string result)
        {

            return result;
        }

        protected void BeforeSave_ManualCode()
        {

            
        }

        protected void AfterSave_ManualCode(bool result)
        {

        }
        
        #endregion
    }
}
