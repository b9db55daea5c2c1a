/*
 * Defines a typed row for the "OBJECTTYPE" document type on top of the Row base class. Every
 * constructor sets the type names and calls initRow, which creates eleven field objects,
 * configures them and registers each one with fieldAdd under its F_N_ name. The typed properties
 * read and write through private references to those field objects, and each _Summary property
 * renders its field's ViewValue as text. loadFieldsBack re-reads those references from
 * fieldcollection by the same names, so the constants tie registration, lookup and restoration
 * together. Save skips base persistence for template rows but always runs the before and after
 * hooks. Summary builds a display string from a template, from Package and Caption, or from a
 * fallback.
 */
using System;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    public class OBJECTTYPE : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
    {
        /// <summary>
        /// Hides the base rowtemplate. initRow fills it only when a document is attached and the
        /// row is not a template, so in every other case it stays null.
        /// </summary>
        protected new BELLERIA.BLL.Document.IRow rowtemplate; //OBJECTTYPE

        /// системное имя поля Package
        public const string F_N_Package = "Package";
        /// <summary>
        /// Exposes the field object itself, not its value, so callers can reach its caption,
        /// emptiness and view value.
        /// </summary>
        public new GalbeTec FIELD_Package
        {//Принадлежность
            get { return Package_; }
        }
        /// <summary>
        /// Yields an empty string when ViewValue is null and otherwise its ToString(). Summary
        /// concatenates this text.
        /// </summary>
        public string Package_Summary
        {
            get { return FIELD_Package.ViewValue == null ? String.Empty : FIELD_Package.ViewValue.ToString(); }
        }
        /// <summary>
        /// Stays null until initRow runs and is reassigned by loadFieldsBack. Package,
        /// FIELD_Package and Package_Summary all dereference it, so none of them works before
        /// construction completes.
        /// </summary>
        private GalbeTec Package_ = null;
        /// <summary>
        /// Passes straight through to the field object's Value. Unlike the string properties below,
        /// it applies no trimming.
        /// </summary>
        public BELLERIA.BLL.Document.IDocument Package
        {
            get
            {
                return Package_.Value;
            }
            set
            {
                Package_.Value = value;
            }
        }

        /// системное имя поля Caption
        public const string F_N_Caption = "Caption";
        public new FieldStringLocalized FIELD_Caption
        {
            get { return Caption_; }
        }
        public string Caption_Summary
        {
            get { return FIELD_Caption.ViewValue == null ? String.Empty : FIELD_Caption.ViewValue.ToString(); }
        }
        private FieldStringLocalized Caption_ = null;
        public string Caption
        {
            get
            {
                return Caption_.Value;
            }
            // Null, empty and whitespace-only input is stored unchanged. Longer text is cut to the
            // 255 characters that initRow also sets as MaxLength, so a 300-character caption keeps
            // only its first 255 characters.
            set
            {
                if (String.IsNullOrWhiteSpace(value) == true)
                    Caption_.Value = value;
                else
                    Caption_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
            }
        }

        /// системное имя поля Name
        public const string F_N_Name = "Name";
        public new FieldString FIELD_Name
        {//}Системное имя Кодовое
            get { return Name_; }
        }
        public string Name_Summary
        {
            get { return FIELD_Name.ViewValue == null ? String.Empty : FIELD_Name.ViewValue.ToString(); }
        }
        private FieldString Name_ = null;
        public string Name
        {
            get
            {
                return Name_.Value;
            }
            set
            {
                // Applies the same 255-character cut as Caption, matching Name_.MaxLength. The
                // regular expression set in initRow is not checked here.
                if (String.IsNullOrWhiteSpace(value) == true)
                    Name_.Value = value;
                else
                    Name_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
            }
        }

        /// системное имя поля IsSingleInstance
        public const string F_N_IsSingleInstance = "IsSingleInstance";
        public new FieldEnum FIELD_IsSingleInstance
        {//Делает тольк одим объектом
            get { return IsSingleInstance_; }
        }
        public string IsSingleInstance_Summary
        {
            get { return FIELD_IsSingleInstance.ViewValue == null ? String.Empty : FIELD_IsSingleInstance.ViewValue.ToString(); }
        }
        private FieldEnum IsSingleInstance_ = null;
        /// <summary>
        /// The field stores an int, so the getter casts it to enumBoolean and the setter casts it
        /// back. Right after initRow the stored value is -1 from AssignValue(-1), and the getter
        /// returns that cast.
        /// </summary>
        public enumBoolean IsSingleInstance
        {
            get
            {
                return (enumBoolean)IsSingleInstance_.Value;
            }
            set
            {
                IsSingleInstance_.Value = (int)value;
            }
        }

        /// системное имя поля ChooseView
        public const string F_N_ChooseView = "ChooseView";
        public new FieldRow FIELD_ChooseView
        {//Представление для выбора
            get { return ChooseView_; }
        }
        public string ChooseView_Summary
        {
            get { return FIELD_ChooseView.ViewValue == null ? String.Empty : FIELD_ChooseView.ViewValue.ToString(); }
        }
        private FieldRow ChooseView_ = null;
        /// <summary>
        /// Reads and writes the referenced row through the FieldRow. The values it can choose from
        /// are filtered by the DocumentID filter that initRow adds.
        /// </summary>
        public BELLERIA.BLL.Document.IRow ChooseView
        {
            get
            {
                return ChooseView_.Value;
            }
            set
            {
                ChooseView_.Value = value;
            }
        }

        /// системное имя поля AllowRefToObject
        public const string F_N_AllowRefToObject = "AllowRefToObject";
        public new FieldEnum FIELD_AllowRefToObject
        {
            get { return AllowRefToObject_; }
        }
        public string AllowRefToObject_Summary
        {
            get { return FIELD_AllowRefToObject.ViewValue == null ? String.Empty : FIELD_AllowRefToObject.ViewValue.ToString(); }
        }
        private FieldEnum AllowRefToObject_ = null;
        /// <summary>
        /// Same int-to-enumBoolean round trip as IsSingleInstance. This field allows DB null, and
        /// it gets no explicit AssignValue call in initRow.
        /// </summary>
        public enumBoolean AllowRefToObject
        {
            get
            {
                return (enumBoolean)AllowRefToObject_.Value;
            }
            set
            {
                AllowRefToObject_.Value = (int)value;
            }
        }

        /// системное имя поля AllowSearch
        public const string F_N_AllowSearch = "AllowSearch";
        public new FieldEnum FIELD_AllowSearch
        {//Разрешить поиск
            get { return AllowSearch_; }
        }
        public string AllowSearch_Summary
        {
            get { return FIELD_AllowSearch.ViewValue == null ? String.Empty : FIELD_AllowSearch.ViewValue.ToString(); }
        }
        private FieldEnum AllowSearch_ = null;
        public enumBoolean AllowSearch
        {
            get
            {
                return (enumBoolean)AllowSearch_.Value;
            }
            set
            {
                AllowSearch_.Value = (int)value;
            }
        }

        /// системное имя поля ReplicaType
        public const string F_N_ReplicaType = "ReplicaType";
        public new FieldEnum FIELD_ReplicaType
        {//Тип репликации
            get { return ReplicaType_; }
        }
        public string ReplicaType_Summary
        {
            get { return FIELD_ReplicaType.ViewValue == null ? String.Empty : FIELD_ReplicaType.ViewValue.ToString(); }
        }
        private FieldEnum ReplicaType_ = null;
        /// <summary>
        /// Casts between the stored int and enumReplicationType. The field starts at the -1 passed
        /// to its FieldEnum constructor.
        /// </summary>
        public enumReplicationType ReplicaType
        {
            get
            {
                return (enumReplicationType)ReplicaType_.Value;
            }
            set
            {
                ReplicaType_.Value = (int)value;
            }
        }

        /// системное имя поля TheComment
        public const string F_N_TheComment = "TheComment";
        public new FieldMemoLocalized FIELD_TheComment
        {//Описание
            get { return TheComment_; }
        }
        public string TheComment_Summary
        {
            get { return FIELD_TheComment.ViewValue == null ? String.Empty : FIELD_TheComment.ViewValue.ToString(); }
        }
        private FieldMemoLocalized TheComment_ = null;
        /// <summary>
        /// Unlike Caption and shablonBrief, this property applies no length cut before storing the
        /// memo text.
        /// </summary>
        public string TheComment
        {
            get
            {
                return TheComment_.Value;
            }
            set
            {
                TheComment_.Value = value;
            }
        }

        /// системное имя поля shablonBrief
        public const string F_N_shablonBrief = "shablonBrief";
        public new FieldStringLocalized FIELD_shablonBrief
        {//Шаблон для краткого отображения
            get { return shablonBrief_; }
        }
        public string shablonBrief_Summary
        {
            get { return FIELD_shablonBrief.ViewValue == null ? String.Empty : FIELD_shablonBrief.ViewValue.ToString(); }
        }
        private FieldStringLocalized shablonBrief_ = null;
        public string shablonBrief
        {
            get
            {
                return shablonBrief_.Value;
            }
            // Cuts non-blank input to 512 characters, matching shablonBrief_.MaxLength. For
            // example, a 600-character template keeps its first 512 characters; blank input is
            // stored as given.
            set
            {
                if (String.IsNullOrWhiteSpace(value) == true)
                    shablonBrief_.Value = value;
                else
                    shablonBrief_.Value = value.Length > 512 ? value.Substring(0, 512) : value;
            }
        }

        /// системное имя поля IsJournalChange
        public const string F_N_IsJournalChange = "IsJournalChange";
        public new FieldEnum FIELD_IsJournalChange
        {//Вести журнал изменений
            get { return IsJournalChange_; }
        }
        public string IsJournalChange_Summary
        {
            get { return FIELD_IsJournalChange.ViewValue == null ? String.Empty : FIELD_IsJournalChange.ViewValue.ToString(); }
        }
        private FieldEnum IsJournalChange_ = null;
        /// <summary>
        /// Stores the flag as an int like the other enum fields. initRow assigns it 0, whereas
        /// IsSingleInstance gets -1.
        /// </summary>
        public enumBoolean IsJournalChange
        {
            get
            {
                return (enumBoolean)IsJournalChange_.Value;
            }
            set
            {
                IsJournalChange_.Value = (int)value;
            }
        }



        /// <summary>
        /// Builds a brand-new row with a caller-supplied ID. It is the only constructor that sets
        /// isNew, and it does so before initRow runs.
        /// </summary>
        public OBJECTTYPE(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "OBJECTTYPE";
            documentTypeName_ = "OBJECTTYPE";
            isNew = true;
            initRow(parent, parentRow);
                      
            // initRow has already lowered onload, so the flag is raised again around the ID write
            // to match how initRow assigns its defaults. The ID field must already exist in the
            // base field set, or FieldByName would not find it.
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;

            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Like all the constructors below, it runs the before hook, fixes both type names to
        /// "OBJECTTYPE", builds the fields and then runs the after hook. Each one differs only in
        /// which base constructor receives the arguments.
        /// </summary>
        public OBJECTTYPE(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "OBJECTTYPE";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }
        public OBJECTTYPE(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "OBJECTTYPE";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
        }
        public OBJECTTYPE(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "OBJECTTYPE";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }
        public OBJECTTYPE(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "OBJECTTYPE";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Copy uses this constructor, passing the current manager, document, parents and TypeName
        /// with template set to false. The typeName argument goes to the base, but typeName_ is
        /// then overwritten with "OBJECTTYPE".
        /// </summary>
        public OBJECTTYPE(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "OBJECTTYPE";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }
        public OBJECTTYPE(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "OBJECTTYPE";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Sets up the row's field set and must run after the base constructor so that Manager,
        /// Document and DocumentID are available. The order matters: onload goes up first, the
        /// fields are created and added, the special fields are set, the row subscribes to the
        /// document, and onload goes back down.
        /// </summary>
        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
            // The display caption comes from decoding a Base64 literal through SystemUtils. The
            // field captions below are set the same way.
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC+0LHRitC10LrRgtCw");

            // Only a non-template row that is attached to a document asks the document for the
            // shared "OBJECTTYPE" template.
            if (document_ != null && isTemplate_ == false) rowtemplate = Document.GetRowTemplate("OBJECTTYPE");

            // Removes ParentRowID from the base field set, so this row type carries no such field
            // among its fields.
            fieldRemove("ParentRowID");

            // Stays true for every field creation and default assignment below and is cleared at
            // the end of the method.
            onload = true;
            isdefault_objectname = true;
            // An empty template makes Summary skip CalculatedSummary and build its text from
            // Package and Caption instead.
            summary_template_ = "";

            // The GalbeTec object is constructed from an argument array holding "FDApplication",
            // this row and Guid.Empty. It is then configured and registered like every other
            // field.
            Package_ = new GalbeTec(F_N_Package, new object[] { "FDApplication", this, Guid.Empty });
            Package_.CodeName = @"DocumentReference";
            Package_.AllowDBNull = true;
            Package_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40LU=");
            Package_.ParentRow = this;
            fieldAdd(F_N_Package, Package_);

            Caption_ = new FieldStringLocalized(F_N_Caption, string.Empty);
            Caption_.MaxLength = 255;
            Caption_.CodeName = @"MultiLanguageString";
            Caption_.AllowDBNull = false;
            Caption_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            Caption_.ParentRow = this;
            fieldAdd(F_N_Caption, Caption_);

            Name_ = new FieldString(F_N_Name, string.Empty);
            Name_.MaxLength = 255;
            Name_.CodeName = @"SystemCode";
            Name_.AllowDBNull = false;
            Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            Name_.ParentRow = this;
            fieldAdd(F_N_Name, Name_);
            // The validation pattern is decoded from Base64 and set after fieldAdd, so the
            // registered field object receives it by reference.
            Name_.ValidateRegexp = BELLERIA.Common.SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");

            IsSingleInstance_ = new FieldEnum(F_N_IsSingleInstance, -1);
            // A lookup table is attached only when a manager exists, so rows built without one get
            // enum fields with no DataTable. Here and for each enum field below, the second
            // EnumeratorToDataTable argument equals the AllowDBNull value set on the same field.
            if (Manager != null) IsSingleInstance_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
            IsSingleInstance_.CodeName = @"Boolean";
            IsSingleInstance_.AllowDBNull = false;
            IsSingleInstance_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC/0YPRgdC60LDQtdGC0YHRjyDRgtC+0LvRjNC60L4g0L7QtNC40L0g0L7QsdGK0LXQutGC");
            IsSingleInstance_.ParentRow = this;
            fieldAdd(F_N_IsSingleInstance, IsSingleInstance_);
            // Assigns -1 again after registration, so the registered field holds the same initial
            // value it was constructed with.
            IsSingleInstance_.AssignValue(-1);

            // Creates a reference to a PARTVIEW row, constructed with the manager, "OBJECTTYPE"
            // and this row as its owner.
            ChooseView_ = new FieldRow(F_N_ChooseView, Guid.Empty, ((IRow)this).Manager, "PARTVIEW", "OBJECTTYPE", this);
            // The candidate rows are filtered to DocumentID equal to this row's DocumentID. The
            // value is read once here, so a later DocumentID change does not update the filter.
            ChooseView_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, DocumentID);
            ChooseView_.CodeName = @"RowReference";
            ChooseView_.AllowDBNull = true;
            ChooseView_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LUg0LTQu9GPINCy0YvQsdC+0YDQsA==");
            ChooseView_.ParentRow = this;
            fieldAdd(F_N_ChooseView, ChooseView_);

            AllowRefToObject_ = new FieldEnum(F_N_AllowRefToObject, -1);
            if (Manager != null) AllowRefToObject_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", true);
            AllowRefToObject_.CodeName = @"Boolean";
            // This field and the three after it allow DB null, whereas Caption, Name,
            // IsSingleInstance and IsJournalChange do not.
            AllowRefToObject_.AllowDBNull = true;
            AllowRefToObject_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQsNGC0Ywg0L/RgNC4INCy0YvQsdC+0YDQtSDRgdGB0YvQu9C60Lg=");
            AllowRefToObject_.ParentRow = this;
            fieldAdd(F_N_AllowRefToObject, AllowRefToObject_);

            AllowSearch_ = new FieldEnum(F_N_AllowSearch, -1);
            if (Manager != null) AllowSearch_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", true);
            AllowSearch_.CodeName = @"Boolean";
            AllowSearch_.AllowDBNull = true;
            AllowSearch_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQsNGC0Ywg0L/RgNC4INC/0L7QuNGB0LrQtQ==");
            AllowSearch_.ParentRow = this;
            fieldAdd(F_N_AllowSearch, AllowSearch_);

            ReplicaType_ = new FieldEnum(F_N_ReplicaType, -1);
            if (Manager != null) ReplicaType_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("ReplicationType", true);
            ReplicaType_.CodeName = @"ReplicationType";
            ReplicaType_.AllowDBNull = true;
            ReplicaType_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INGA0LXQv9C70LjQutCw0YbQuNC4");
            ReplicaType_.ParentRow = this;
            fieldAdd(F_N_ReplicaType, ReplicaType_);

            TheComment_ = new FieldMemoLocalized(F_N_TheComment, string.Empty);
            TheComment_.CodeName = @"MultiLanguageMemo";
            TheComment_.AllowDBNull = true;
            TheComment_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
            TheComment_.ParentRow = this;
            fieldAdd(F_N_TheComment, TheComment_);

            shablonBrief_ = new FieldStringLocalized(F_N_shablonBrief, string.Empty);
            shablonBrief_.MaxLength = 512;
            shablonBrief_.CodeName = @"MultiLanguageString";
            shablonBrief_.AllowDBNull = true;
            shablonBrief_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KjQsNCx0LvQvtC9INC00LvRjyDQutGA0LDRgtC60L7Qs9C+INC+0YLQvtCx0YDQsNC20LXQvdC40Y8=");
            shablonBrief_.ParentRow = this;
            fieldAdd(F_N_shablonBrief, shablonBrief_);

            IsJournalChange_ = new FieldEnum(F_N_IsJournalChange, -1);
            if (Manager != null) IsJournalChange_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
            IsJournalChange_.CodeName = @"Boolean";
            IsJournalChange_.AllowDBNull = false;
            IsJournalChange_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGB0YLQuCDQttGD0YDQvdCw0Lsg0LjQt9C80LXQvdC10L3QuNC5");
            IsJournalChange_.ParentRow = this;
            fieldAdd(F_N_IsJournalChange, IsJournalChange_);
            // Gives the journal flag a starting value of 0 after registration, unlike the -1 used
            // for IsSingleInstance.
            IsJournalChange_.AssignValue(0);


            /// Особенные поля
            if (FieldByName("ParentTreeRowID") != null)
            {
                // The field is written only if the base created it. It gets the tree parent's ID,
                // or Guid.Empty when the row has no tree parent.
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // A document that implements IObjectSubscriber is handed this row once its fields are
            // complete.
            if (Document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }

            onload = false;
        }

        /// <summary>
        /// A template row returns true without calling base.Save. BeforeSave_ManualCode and
        /// AfterSave_ManualCode run in both cases, and the after hook receives the recursive flag,
        /// not the save result.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool retVal = true;
            BeforeSave_ManualCode();
            if (isTemplate_ == false)
            {
                retVal = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);
            return retVal;
        }
        /// <summary>
        /// Mirrors Save(bool) for the non-recursive base call, passing false to
        /// AfterSave_ManualCode.
        /// </summary>
        public override bool Save()
        {
            bool retVal = true;
            BeforeSave_ManualCode();
            if (isTemplate_ == false)
            {
                retVal = base.Save();
            }
            AfterSave_ManualCode(false);
            return retVal;
        }
        

        #region piece constructors

        /// <summary>
        /// This type resolves no child collection by key. A template row, a blank key and any other
        /// key all yield null, so callers must handle a null result.
        /// </summary>
        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_ == true)
                return null;

            if (String.IsNullOrWhiteSpace(Key) == true)
                return null;

            return null;
        }
        #endregion
        #region summary
        /// <summary>
        /// Routes the explicit IRow.Summary to the public override, so both paths give the same
        /// text.
        /// </summary>
        string BELLERIA.BLL.Document.IRow.Summary
        {
            get
            {
                return this.Summary;
            }
        }
        /// <summary>
        /// A template row returns its TypeName. Otherwise the computed template text wins if it is
        /// non-blank. Next come Package and then Caption, each followed by a space when present, so
        /// a row with no Package and a Caption of "Order" yields "Order ".
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_ == true)
                    return TypeName;

                string sumres = string.Empty;

                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    sumres = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(sumres))
                    {
                        return sumres;
                    }
                }
                sumres = string.Empty + 
                    (FIELD_Package.IsEmpty == true ? string.Empty : Package_Summary + " ") +
                    (FIELD_Caption.IsEmpty == true ? string.Empty : Caption_Summary + " ") +
                    string.Empty;
                // If both Package and Caption are empty, the Name field's value is tried when the
                // row has any fields. Because Name starts as string.Empty rather than null, that
                // branch can produce an empty string.
                if (string.IsNullOrWhiteSpace(sumres))
                {
                    if (FieldKeys.Count > 0)
                    {
                        var fld = FieldByName(F_N_Name);
                        if (fld != null && fld.FieldValue != null)
                        {
                            sumres = fld.FieldValue.ToString();
                        }
                        else
                        {
                            // Package_Summary is never null, since the property returns
                            // String.Empty instead. Text of 512 or more characters is cut to 511,
                            // so a 600-character summary yields its first 511 characters.
                            if (Package_Summary != null)
                                if (Package_Summary.Length < 512) sumres = Package_Summary; else sumres = Package_Summary.Substring(0, 512 - 1);
                        }
                    }
                }


                // GetSummary_ManualCode returns its argument unchanged, so the computed text is
                // what callers get.
                sumres = GetSummary_ManualCode(sumres);

                return sumres;
            }
        }
        #endregion
        
        #region other

        /// <summary>
        /// Builds a non-template sibling with the same manager, document and parents, and marks it
        /// as a copy before CopyTo runs, so the copy flag is already set while values are
        /// transferred.
        /// </summary>
        public override BELLERIA.BLL.Document.IRow Copy()
        {
            IRow retrow = new OBJECTTYPE(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((OBJECTTYPE)retrow).isCopy_ = true;
            CopyTo(retrow);
            return retrow;
        }

        /// <summary>
        /// Adds nothing to the base copy. Field values move through the base implementation.
        /// </summary>
        public override void CopyTo(BELLERIA.BLL.Document.IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// Restores the typed references from fieldcollection after the base replaces the
        /// collection. Every name must match what initRow registered, and a field of a different
        /// type under that name makes its cast throw.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Package_ = (GalbeTec)fieldcollection[F_N_Package];
            Caption_ = (FieldStringLocalized)fieldcollection[F_N_Caption];
            Name_ = (FieldString)fieldcollection[F_N_Name];
            IsSingleInstance_ = (FieldEnum)fieldcollection[F_N_IsSingleInstance];
            ChooseView_ = (FieldRow)fieldcollection[F_N_ChooseView];
            AllowRefToObject_ = (FieldEnum)fieldcollection[F_N_AllowRefToObject];
            AllowSearch_ = (FieldEnum)fieldcollection[F_N_AllowSearch];
            ReplicaType_ = (FieldEnum)fieldcollection[F_N_ReplicaType];
            TheComment_ = (FieldMemoLocalized)fieldcollection[F_N_TheComment];
            shablonBrief_ = (FieldStringLocalized)fieldcollection[F_N_shablonBrief];
            IsJournalChange_ = (FieldEnum)fieldcollection[F_N_IsJournalChange];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        /// <summary>
        /// Returns true unconditionally. Caption, TheComment and shablonBrief are the localized
        /// field types in this row.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get { return true; }
        }

        /// <summary>
        /// Returns false regardless of what the IsJournalChange field holds.
        /// </summary>
        public override bool IsLoggable
        {
            get { return false; }
        }

        /// <summary>
        /// Only forwards to the base class, with the argument cast to Row.
        /// </summary>
        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
            base.setCollectionInCopy((BELLERIA.BLL.Document.Row)row_in);
        }

        #endregion

        /// <summary>
        /// Runs at the start of every constructor, after the base constructor but before the type
        /// names and fields exist.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {

        }
        /// <summary>
        /// Runs at the end of every constructor, once initRow has finished and onload is false.
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {

        }
        /// <summary>
        /// Receives the summary computed so far and returns it as the final result.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }
        /// <summary>
        /// Called by both Save overloads before the template check, so it also runs for template
        /// rows.
        /// </summary>
        protected void BeforeSave_ManualCode()
        {

        }
        /// <summary>
        /// Called after any base save, with the recursive flag (false from the parameterless Save),
        /// not with the save result.
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {

        }

    }

}
