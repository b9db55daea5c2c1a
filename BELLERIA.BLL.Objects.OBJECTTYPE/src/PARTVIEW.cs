/*
 * Defines one row type of the OBJECTTYPE document: a collection row holding a localized name, an
 * alias with a validation pattern, an enum-backed flag, four free-text filter strings and two
 * child row collections. Every constructor runs the before hook, sets the type and document names,
 * calls initRow and then runs the after hook. initRow builds each field object, sets its limits
 * and caption, and registers it with fieldAdd under its F_N_ key. Typed properties read and write
 * through those field objects, while loadFieldsBack and loadCollectionBack re-point the private
 * references when the base class reloads its stores. Template rows skip base saving, get no child
 * collections and summarise as their type name.
 */
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    public class PARTVIEW : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
    {
        /// <summary>
        /// Filled in initRow from the owning document's template for this type, and only when a
        /// document exists and this row is not itself a template; otherwise it stays null.
        /// </summary>
        protected BELLERIA.BLL.Document.IRow rowtemplate;
        /// <summary>
        /// Keys naming each field in the base row's field store: fieldAdd registers under them and
        /// loadFieldsBack reads back by them, so both sides always agree. PARTVIEW_Constants
        /// repeats the same strings as separate literals.
        /// </summary>
        public const System.String F_N_Name = "Name";
        public const System.String F_N_the_Alias = "the_Alias";
        public const System.String F_N_ForChoose = "ForChoose";
        public const System.String F_N_FilterField0 = "FilterField0";
        public const System.String F_N_FilterField1 = "FilterField1";
        public const System.String F_N_FilterField2 = "FilterField2";
        public const System.String F_N_FilterField3 = "FilterField3";
        /// <summary>
        /// Child-collection keys shared by PieceCollectionAdd in initRow, the PieceByKey switch and
        /// loadCollectionBack.
        /// </summary>
        public const System.String ViewColumnKey = "ViewColumn";
        public const System.String PARTVIEW_LNKKey = "PARTVIEW_LNK";

        public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Name
        {
            get { return Name_; }
        }
        /// <summary>
        /// Returns the field's ViewValue as text, or an empty string when ViewValue is null, so
        /// Summary never gets null from here.
        /// </summary>
        public System.String Name_Summary
        {
            get { return FIELD_Name.ViewValue == null ? System.String.Empty : FIELD_Name.ViewValue.ToString(); }
        }
        public System.String Name
        {
            // The value is reached through a cast to FieldString rather than through
            // FieldStringLocalized itself.
            get { return ((BELLERIA.BLL.Fields.FieldString)Name_).Value; }
            set
            {
                // Null, empty and whitespace-only input is stored as given; anything else is cut
                // to its first 255 characters, matching MaxLength in initRow. A 300-character name
                // keeps characters 0 to 254.
                if (System.String.IsNullOrWhiteSpace(value))
                    ((BELLERIA.BLL.Fields.FieldString)Name_).Value = value;
                else
                    ((BELLERIA.BLL.Fields.FieldString)Name_).Value = value.Length > 255 ? value.Substring(0, 255) : value;
            }
        }

        public BELLERIA.BLL.Fields.FieldString FIELD_the_Alias
        {
            get { return the_Alias_; }
        }
        public System.String the_Alias_Summary
        {
            get { return FIELD_the_Alias.ViewValue == null ? System.String.Empty : FIELD_the_Alias.ViewValue.ToString(); }
        }
        public System.String the_Alias
        {
            get { return the_Alias_.Value; }
            set
            {
                // Same rule with a 512-character cap, matching the alias MaxLength: a
                // 600-character alias is stored as its first 512 characters.
                if (System.String.IsNullOrWhiteSpace(value))
                    the_Alias_.Value = value;
                else
                    the_Alias_.Value = value.Length > 512 ? value.Substring(0, 512) : value;
            }
        }

        public BELLERIA.BLL.Fields.FieldEnum FIELD_ForChoose
        {
            get { return ForChoose_; }
        }
        public System.String ForChoose_Summary
        {
            get { return FIELD_ForChoose.ViewValue == null ? System.String.Empty : FIELD_ForChoose.ViewValue.ToString(); }
        }
        /// <summary>
        /// Stored as an Int32 and cast back to enumBoolean on read. C# allows any integer in that
        /// cast, so whatever number the field holds, including its initial value, comes back as an
        /// enumBoolean.
        /// </summary>
        public enumBoolean ForChoose
        {
            get { return (enumBoolean)ForChoose_.Value; }
            set { ForChoose_.Value = (System.Int32)value; }
        }

        public BELLERIA.BLL.Fields.FieldString FIELD_FilterField0
        {
            get { return FilterField0_; }
        }
        public System.String FilterField0_Summary
        {
            get { return FIELD_FilterField0.ViewValue == null ? System.String.Empty : FIELD_FilterField0.ViewValue.ToString(); }
        }
        public System.String FilterField0
        {
            get { return FilterField0_.Value; }
            set
            {
                // Same 255-character cut as Name. FilterField1 to FilterField3 below repeat this
                // rule exactly, so a change to one limit should be made in all four setters and in
                // initRow.
                if (System.String.IsNullOrWhiteSpace(value))
                    FilterField0_.Value = value;
                else
                    FilterField0_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
            }
        }

        public BELLERIA.BLL.Fields.FieldString FIELD_FilterField1
        {
            get { return FilterField1_; }
        }
        public System.String FilterField1_Summary
        {
            get { return FIELD_FilterField1.ViewValue == null ? System.String.Empty : FIELD_FilterField1.ViewValue.ToString(); }
        }
        public System.String FilterField1
        {
            get { return FilterField1_.Value; }
            set
            {
                if (System.String.IsNullOrWhiteSpace(value))
                    FilterField1_.Value = value;
                else
                    FilterField1_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
            }
        }

        public BELLERIA.BLL.Fields.FieldString FIELD_FilterField2
        {
            get { return FilterField2_; }
        }
        public System.String FilterField2_Summary
        {
            get { return FIELD_FilterField2.ViewValue == null ? System.String.Empty : FIELD_FilterField2.ViewValue.ToString(); }
        }
        public System.String FilterField2
        {
            get { return FilterField2_.Value; }
            set
            {
                if (System.String.IsNullOrWhiteSpace(value))
                    FilterField2_.Value = value;
                else
                    FilterField2_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
            }
        }

        public BELLERIA.BLL.Fields.FieldString FIELD_FilterField3
        {
            get { return FilterField3_; }
        }
        public System.String FilterField3_Summary
        {
            get { return FIELD_FilterField3.ViewValue == null ? System.String.Empty : FIELD_FilterField3.ViewValue.ToString(); }
        }
        public System.String FilterField3
        {
            get { return FilterField3_.Value; }
            set
            {
                if (System.String.IsNullOrWhiteSpace(value))
                    FilterField3_.Value = value;
                else
                    FilterField3_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
            }
        }

        /// <summary>
        /// Both collections stay null for template rows and for rows built with a null parent
        /// collection, because initRow creates them only outside those cases.
        /// </summary>
        public ViewColumnCollection ViewColumnCollection
        {
            get { return ViewColumnCollection_; }
        }
        public PARTVIEW_LNKCollection PARTVIEW_LNKCollection
        {
            get { return PARTVIEW_LNKCollection_; }
        }

        /// <summary>
        /// Backing field objects: null until initRow creates them, and replaced by loadFieldsBack.
        /// Every typed property above dereferences them, so they must not be read before initRow
        /// has run.
        /// </summary>
        private BELLERIA.BLL.Fields.FieldStringLocalized Name_ = null;
        private BELLERIA.BLL.Fields.FieldString the_Alias_ = null;
        private BELLERIA.BLL.Fields.FieldEnum ForChoose_ = null;
        private BELLERIA.BLL.Fields.FieldString FilterField0_ = null;
        private BELLERIA.BLL.Fields.FieldString FilterField1_ = null;
        private BELLERIA.BLL.Fields.FieldString FilterField2_ = null;
        private BELLERIA.BLL.Fields.FieldString FilterField3_ = null;
        /// <summary>
        /// Captions for the two child collections, decoded by field initialisers before any
        /// constructor body runs.
        /// </summary>
        public System.String ViewColumnCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60LA=");
        private ViewColumnCollection ViewColumnCollection_ = null;
        public System.String PARTVIEW_LNKCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQstGP0LfQsNC90L3Ri9C1INC/0YDQtdC00YHRgtCw0LLQu9C10L3QuNGP");
        private PARTVIEW_LNKCollection PARTVIEW_LNKCollection_ = null;

        /// <summary>
        /// The only constructor that marks the row as new and assigns its ID. isNew is set before
        /// initRow. The ID is written afterwards, inside its own onload window, once initRow has
        /// cleared the flag it raised for field setup.
        /// </summary>
        public PARTVIEW(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "PARTVIEW";
            documentTypeName_ = "OBJECTTYPE";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// This and the remaining constructors differ only in which base constructor they call.
        /// None of them sets isNew or the ID.
        /// </summary>
        public PARTVIEW(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "PARTVIEW";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public PARTVIEW(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "PARTVIEW";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public PARTVIEW(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, System.Boolean template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "PARTVIEW";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public PARTVIEW(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Boolean template) : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "PARTVIEW";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public PARTVIEW(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, System.Boolean template, System.String typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "PARTVIEW";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public PARTVIEW(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Boolean template, System.String typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "PARTVIEW";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Builds the row's schema in a fixed order: type data, the template lookup, each field
        /// with its limits and caption before fieldAdd registers it, then the child collections,
        /// the tree link and the subscriber call. onload stays true for the whole run and is
        /// cleared only at the end.
        /// </summary>
        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
        {
            rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LU=");
            // Template rows and rows without a document skip the lookup.
            if (document_ != null && !isTemplate_) rowtemplate = base.Document.GetRowTemplate("PARTVIEW");
            onload = true;
            // An empty summary template makes Summary skip CalculatedSummary and fall back to the
            // name.
            summary_template_ = "";

            // Each field gets a one-element array of initial values; the text fields start as an
            // empty string.
            Name_ = new BELLERIA.BLL.Fields.FieldStringLocalized(F_N_Name, new System.Object[] { System.String.Empty });
            Name_.MaxLength = 255;
            Name_.CodeName = "MultiLanguageString";
            Name_.AllowDBNull = false;
            Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            Name_.ParentRow = this;
            fieldAdd(F_N_Name, Name_);

            the_Alias_ = new BELLERIA.BLL.Fields.FieldString(F_N_the_Alias, new System.Object[] { System.String.Empty });
            the_Alias_.MaxLength = 512;
            the_Alias_.CodeName = "SystemCode";
            the_Alias_.AllowDBNull = false;
            the_Alias_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgdC10LLQtNC+0L3QuNC8");
            the_Alias_.ParentRow = this;
            fieldAdd(F_N_the_Alias, the_Alias_);
            // Unlike the other settings, the alias validation pattern is assigned after fieldAdd
            // has registered the field.
            the_Alias_.ValidateRegexp = BELLERIA.Common.SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");

            ForChoose_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_ForChoose, new System.Object[] { -1 });
            // The choice table is loaded only when a manager is present; without a manager the
            // field is registered with no DataTable.
            if (base.Manager != null) ForChoose_.DataTable = ((BELLERIA.BLL.Document.IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
            ForChoose_.CodeName = "Boolean";
            ForChoose_.AllowDBNull = false;
            ForChoose_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQu9GPINC/0L7QuNGB0LrQsA==");
            ForChoose_.ParentRow = this;
            fieldAdd(F_N_ForChoose, ForChoose_);

            FilterField0_ = new BELLERIA.BLL.Fields.FieldString(F_N_FilterField0, new System.Object[] { System.String.Empty });
            FilterField0_.MaxLength = 255;
            FilterField0_.CodeName = "String";
            // The four filter fields allow database nulls, whereas Name, the_Alias and ForChoose
            // do not.
            FilterField0_.AllowDBNull = true;
            FilterField0_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LUgLSDRhNC40LvRjNGC0YAgMA==");
            FilterField0_.ParentRow = this;
            fieldAdd(F_N_FilterField0, FilterField0_);

            FilterField1_ = new BELLERIA.BLL.Fields.FieldString(F_N_FilterField1, new System.Object[] { System.String.Empty });
            FilterField1_.MaxLength = 255;
            FilterField1_.CodeName = "String";
            FilterField1_.AllowDBNull = true;
            FilterField1_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LUgLSDRhNC40LvRjNGC0YAgMQ==");
            FilterField1_.ParentRow = this;
            fieldAdd(F_N_FilterField1, FilterField1_);

            FilterField2_ = new BELLERIA.BLL.Fields.FieldString(F_N_FilterField2, new System.Object[] { System.String.Empty });
            FilterField2_.MaxLength = 255;
            FilterField2_.CodeName = "String";
            FilterField2_.AllowDBNull = true;
            FilterField2_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LUgLSDRhNC40LvRjNGC0YAgMg==");
            FilterField2_.ParentRow = this;
            fieldAdd(F_N_FilterField2, FilterField2_);

            FilterField3_ = new BELLERIA.BLL.Fields.FieldString(F_N_FilterField3, new System.Object[] { System.String.Empty });
            FilterField3_.MaxLength = 255;
            FilterField3_.CodeName = "String";
            FilterField3_.AllowDBNull = true;
            FilterField3_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LUgLSDRhNC40LvRjNGC0YAgMw==");
            FilterField3_.ParentRow = this;
            fieldAdd(F_N_FilterField3, FilterField3_);

            // The document for both collections comes from the parent collection and is cast to
            // this namespace's Document type, so a parent whose document is of another type throws
            // an InvalidCastException here.
            if (parent != null && !isTemplate_)
            {
                ViewColumnCollection_ = new ViewColumnCollection(ViewColumnKey, (BELLERIA.BLL.Objects.OBJECTTYPE.Document)parent.Document, this);
                PieceCollectionAdd(ViewColumnKey, ViewColumnCollection_);
                PARTVIEW_LNKCollection_ = new PARTVIEW_LNKCollection(PARTVIEW_LNKKey, (BELLERIA.BLL.Objects.OBJECTTYPE.Document)parent.Document, this);
                PieceCollectionAdd(PARTVIEW_LNKKey, PARTVIEW_LNKCollection_);
            }
            // Written only when the base row defines a ParentTreeRowID field; a row with no tree
            // parent gets Guid.Empty.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID;
            }
            // When the owning document implements IObjectSubscriber, the row registers itself only
            // after its fields and collections exist.
            if (base.Document is BELLERIA.BLL.Document.IObjectSubscriber subscriber)
            {
                subscriber.SubScribe_Row(this);
            }
            onload = false;
        }

        /// <summary>
        /// Runs the before hook, saves through the base class only for non-template rows, then runs
        /// the after hook with the recursive flag. A template row therefore returns true without
        /// saving anything.
        /// </summary>
        public override System.Boolean Save(System.Boolean recursive)
        {
            System.Boolean result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);
            return result;
        }
        /// <summary>
        /// Same sequence without recursion; the after hook always receives false.
        /// </summary>
        public override System.Boolean Save()
        {
            System.Boolean result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save();
            }
            AfterSave_ManualCode(false);
            return result;
        }

        /// <summary>
        /// Templates, blank keys and unknown keys all return null. A known key can also yield null
        /// when initRow never created that collection.
        /// </summary>
        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(System.String Key)
        {
            if (isTemplate_) return null;
            if (System.String.IsNullOrWhiteSpace(Key)) return null;
            switch (Key)
            {
                case ViewColumnKey:
                    return ViewColumnCollection_;
                case PARTVIEW_LNKKey:
                    return PARTVIEW_LNKCollection_;
            }
            return null;
        }

        /// <summary>
        /// The explicit IRow.Summary forwards to the public override, so both access paths return
        /// the same text.
        /// </summary>
        System.String BELLERIA.BLL.Document.IRow.Summary
        {
            get { return Summary; }
        }
        /// <summary>
        /// Picks text in this order: the type name for templates; a non-blank result of the summary
        /// template; the name's display text plus a space; or, when that is blank and the row has
        /// fields, the raw Name value or the display text capped at 511 characters. The result then
        /// passes through GetSummary_ManualCode. A name displayed as Main gives "Main " with a
        /// trailing space.
        /// </summary>
        public override System.String Summary
        {
            get
            {
                if (isTemplate_) return base.TypeName;
                System.String result = System.String.Empty;
                if (!System.String.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!System.String.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                result = FIELD_Name.IsEmpty ? System.String.Empty : Name_Summary + " ";
                if (System.String.IsNullOrWhiteSpace(result))
                {
                    if (FieldKeys.Count > 0)
                    {
                        // Reached only when the display text is blank, so a non-null raw Name
                        // value can still supply the summary.
                        BELLERIA.BLL.Document.IField field = FieldByName(F_N_Name);
                        if (field != null && field.FieldValue != null)
                        {
                            result = field.FieldValue.ToString();
                        }
                        else if (Name_Summary != null)
                        {
                            result = Name_Summary.Length < 512 ? Name_Summary : Name_Summary.Substring(0, 511);
                        }
                    }
                }
                result = GetSummary_ManualCode(result);
                return result;
            }
        }

        /// <summary>
        /// Builds a fresh non-template row with the same manager, document, parents and type name.
        /// It is marked as a copy before CopyTo fills it. The constructor used sets neither isNew
        /// nor a new ID.
        /// </summary>
        public override BELLERIA.BLL.Document.IRow Copy()
        {
            BELLERIA.BLL.Document.IRow copy = new PARTVIEW(manager_, document_, parent_, ParentRow, ParentTreeRow, false, base.TypeName);
            ((PARTVIEW)copy).isCopy_ = true;
            ((BELLERIA.BLL.Document.IRow)this).CopyTo(copy);
            return copy;
        }
        public override void CopyTo(BELLERIA.BLL.Document.IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// Re-points the private references at the objects now in the base field store. Each cast
        /// requires the key to hold the same field type initRow created. The base call runs last.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Name_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_Name];
            the_Alias_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_the_Alias];
            ForChoose_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_ForChoose];
            FilterField0_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_FilterField0];
            FilterField1_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_FilterField1];
            FilterField2_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_FilterField2];
            FilterField3_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_FilterField3];
            base.loadFieldsBack();
        }
        /// <summary>
        /// Same re-pointing for the two child collections. An absent key leaves the reference as
        /// the store's indexer returns it.
        /// </summary>
        protected override void loadCollectionBack()
        {
            ViewColumnCollection_ = (ViewColumnCollection)PieceCollection_[ViewColumnKey];
            PARTVIEW_LNKCollection_ = (PARTVIEW_LNKCollection)PieceCollection_[PARTVIEW_LNKKey];
            base.loadCollectionBack();
        }

        public override System.Boolean IsHaveMultilanguageData
        {
            get { return true; }
        }
        public override System.Boolean IsLoggable
        {
            get { return false; }
        }

        /// <summary>
        /// The copy receives this row's collection objects by reference, so both rows share the
        /// same child collections rather than separate copies.
        /// </summary>
        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
            (row_in as PARTVIEW).ViewColumnCollection_ = ViewColumnCollection_;
            (row_in as PARTVIEW).PARTVIEW_LNKCollection_ = PARTVIEW_LNKCollection_;
            base.setCollectionInCopy(row_in);
        }

        /// <summary>
        /// Hooks with empty bodies, called from the constructors, Save and Summary; as written they
        /// change nothing, and GetSummary_ManualCode returns its input unchanged.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }
        protected void AfterConstructor_ManualCode()
        {
        }
        protected System.String GetSummary_ManualCode(System.String result)
        {
            return result;
        }
        protected void BeforeSave_ManualCode()
        {
        }
        protected void AfterSave_ManualCode(System.Boolean result)
        {
        }
    }
}
