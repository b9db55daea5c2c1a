/*
 * Defines one row type of the BRARELOR document, holding eleven typed fields plus one child
 * collection stored under the key RALDEVIK_CONTROLS_LNK. Every constructor follows the same order:
 * the before-constructor hook, setting the type names, initRow, then the after-constructor hook.
 * initRow builds each field, registers it in the base field collection under its F_N_ name, and
 * keeps a private reference to it. loadFieldsBack and loadCollectionBack re-point those references
 * when the base rebuilds its collections. Save, Summary and PieceByKey treat template rows
 * specially: a template is never saved by the base, gets no child collection, and reports its type
 * name as its summary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.BRARELOR
{
    public class RALDEVIK_CONTROLS : BELLERIA.BLL.Document.Row, IRow, IRowEvents
    {
        /// <summary>
        /// Holds the document's row template for this type; it is set in initRow only when a
        /// document exists and the row is not a template, and stays null otherwise.
        /// </summary>
        protected IRow rowtemplate;
        /// <summary>
        /// Creates a new row with a caller-chosen ID. initRow clears onload when it finishes, so
        /// the flag is raised again around the ID assignment and cleared afterwards.
        /// </summary>
        public RALDEVIK_CONTROLS(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_CONTROLS";
            documentTypeName_ = "BRARELOR";
            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Unlike the ID constructor, this one neither marks the row as new nor assigns an ID, so
        /// both keep whatever the base constructor gives them.
        /// </summary>
        public RALDEVIK_CONTROLS(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_CONTROLS";
            documentTypeName_ = "BRARELOR";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The tree parent goes to the base; initRow later copies its ID into ParentTreeRowID when
        /// that field exists.
        /// </summary>
        public RALDEVIK_CONTROLS(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_CONTROLS";
            documentTypeName_ = "BRARELOR";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// With template set to true, initRow skips both the row-template lookup and the creation
        /// of the child collection.
        /// </summary>
        public RALDEVIK_CONTROLS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_CONTROLS";
            documentTypeName_ = "BRARELOR";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public RALDEVIK_CONTROLS(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_CONTROLS";
            documentTypeName_ = "BRARELOR";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The typeName argument is passed to the base, but typeName_ is then overwritten with the
        /// fixed name. Copy builds new rows through this constructor.
        /// </summary>
        public RALDEVIK_CONTROLS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_CONTROLS";
            documentTypeName_ = "BRARELOR";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public RALDEVIK_CONTROLS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_CONTROLS";
            documentTypeName_ = "BRARELOR";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }


        /// <summary>
        /// Builds the row's schema: the row is marked as a collection row, the base ParentRowID
        /// field is removed, each field is created and added with onload raised, defaults are
        /// assigned, the child collection is attached, and the row is subscribed to the document.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow) 
        {
            rowDataType_ = RowDataType.Collection;
            current_caption_ = SystemUtils.StringFromBase64String("0JrQvtC90YLRgNC+0LvQuA==");
            // Document.GetRowTemplate is reached only when document_ is non-null, so rows built
            // without a document skip the lookup.
            if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("RALDEVIK_CONTROLS");
            fieldRemove("ParentRowID");
            // onload stays true across all field creation, default assignment and subscription,
            // and is cleared only at the end of this method.
            onload = true;
            // Because summary_template_ is empty, Summary never calls CalculatedSummary and falls
            // through to concatenating field values.
            summary_template_ = "";

        // Sequence starts at 0 and does not accept DBNull.
        Sequence_ = new FieldInt(F_N_Sequence, 0);
        Sequence_.CodeName = "Int";
        Sequence_.AllowDBNull = false;
        Sequence_.Caption = SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
        Sequence_.ParentRow = this;
        fieldAdd(F_N_Sequence, Sequence_);
        
        // The 512 maximum length here matches the truncation done in the Name property setter.
        Name_ = new FieldString(F_N_Name, string.Empty);
        Name_.MaxLength = 512;
        Name_.CodeName = "String";
        Name_.AllowDBNull = true;
        Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
        Name_.ParentRow = this;
        fieldAdd(F_N_Name, Name_);
        
        // Each enum field is created with -1 and gets its lookup table only when a Manager is
        // present. Without a Manager, DataTable is left as the field constructs it.
        ControleType_ = new FieldEnum(F_N_ControleType, -1);
        if (Manager != null) ControleType_.DataTable = Manager.EnumeratorToDataTable("IXRIFEN_CONTROLES_TYPE", false);
        ControleType_.CodeName = "IXRIFEN_CONTROLES_TYPE";
        ControleType_.AllowDBNull = false;
        ControleType_.Caption = SystemUtils.StringFromBase64String("0KLQuNC/INC60L7QvdGC0YDQvtC70Y8=");
        ControleType_.ParentRow = this;
        fieldAdd(F_N_ControleType, ControleType_);
        // The default is assigned after fieldAdd, so the field is already attached to this row
        // when the value is set.
        ControleType_.AssignValue(2);
        
        IsActive_ = new FieldEnum(F_N_IsActive, -1);
        if (Manager != null) IsActive_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
        IsActive_.CodeName = "Boolean";
        IsActive_.AllowDBNull = false;
        IsActive_.Caption = SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90L4=");
        IsActive_.ParentRow = this;
        fieldAdd(F_N_IsActive, IsActive_);
        IsActive_.AssignValue(-1);
        
        IsSummary_ = new FieldEnum(F_N_IsSummary, -1);
        if (Manager != null) IsSummary_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
        IsSummary_.CodeName = "Boolean";
        IsSummary_.AllowDBNull = false;
        IsSummary_.Caption = SystemUtils.StringFromBase64String("0KLQvtC70YzQutC+INGB0LLQvtC00L3QvtC1INC/0YDQsNCy0LjQu9C+");
        IsSummary_.ParentRow = this;
        fieldAdd(F_N_IsSummary, IsSummary_);
        IsSummary_.AssignValue(0);
        
        // Memo fields get no MaxLength and accept DBNull; their initial value is an empty string.
        LeftRuleCode_ = new FieldMemo(F_N_LeftRuleCode, string.Empty);
        LeftRuleCode_.CodeName = "Memo";
        LeftRuleCode_.AllowDBNull = true;
        LeftRuleCode_.Caption = SystemUtils.StringFromBase64String("0J/RgNCw0LLQuNC70L4gKNC40LvQuCDRj9GH0LXQudC60LAp");
        LeftRuleCode_.ParentRow = this;
        fieldAdd(F_N_LeftRuleCode, LeftRuleCode_);
        
        ComparsionOp_ = new FieldEnum(F_N_ComparsionOp, -1);
        if (Manager != null) ComparsionOp_.DataTable = Manager.EnumeratorToDataTable("Comparison_Operator", false);
        ComparsionOp_.CodeName = "Comparison_Operator";
        ComparsionOp_.AllowDBNull = false;
        ComparsionOp_.Caption = SystemUtils.StringFromBase64String("0J7Qv9C10YDQsNGC0L7RgCDRgdGA0LDQstC90LXQvdC40Y8=");
        ComparsionOp_.ParentRow = this;
        fieldAdd(F_N_ComparsionOp, ComparsionOp_);
        ComparsionOp_.AssignValue(4);
        
        RuleCode_ = new FieldMemo(F_N_RuleCode, string.Empty);
        RuleCode_.CodeName = "Memo";
        RuleCode_.AllowDBNull = true;
        RuleCode_.Caption = SystemUtils.StringFromBase64String("0J/RgNCw0LLQuNC70L4gKNGE0L7RgNC80YPQu9CwKQ==");
        RuleCode_.ParentRow = this;
        fieldAdd(F_N_RuleCode, RuleCode_);
        
        IsMutltiForm_ = new FieldEnum(F_N_IsMutltiForm, -1);
        if (Manager != null) IsMutltiForm_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
        IsMutltiForm_.CodeName = "Boolean";
        IsMutltiForm_.AllowDBNull = false;
        IsMutltiForm_.Caption = SystemUtils.StringFromBase64String("0JzQtdC20YTQvtGA0LzQtdC90L3Ri9C5");
        IsMutltiForm_.ParentRow = this;
        fieldAdd(F_N_IsMutltiForm, IsMutltiForm_);
        IsMutltiForm_.AssignValue(0);
        
        SourceOrComment_ = new FieldMemo(F_N_SourceOrComment, string.Empty);
        SourceOrComment_.CodeName = "Memo";
        SourceOrComment_.AllowDBNull = true;
        SourceOrComment_.Caption = SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lkv0JjRgdGF0L7QtNC90L7QtQ==");
        SourceOrComment_.ParentRow = this;
        fieldAdd(F_N_SourceOrComment, SourceOrComment_);
        
        IsMultiPeriod_ = new FieldEnum(F_N_IsMultiPeriod, -1);
        // Unlike the other Boolean fields, this one passes true to EnumeratorToDataTable and
        // allows DBNull. It gets no AssignValue call, so it keeps the -1 it was created with.
        if (Manager != null) IsMultiPeriod_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
        IsMultiPeriod_.CodeName = "Boolean";
        IsMultiPeriod_.AllowDBNull = true;
        IsMultiPeriod_.Caption = SystemUtils.StringFromBase64String("0JzQtdC20L/QtdGA0LjQvtC00L3Ri9C5");
        IsMultiPeriod_.ParentRow = this;
        fieldAdd(F_N_IsMultiPeriod, IsMultiPeriod_);
        // The linked-report collection exists only for a row with a parent collection that is not
        // a template; otherwise it stays null, and PieceByKey and the
        // RALDEVIK_CONTROLS_LNKCollection property return null.
        if (parent != null && !isTemplate_) 
        { 
            // The collection is built on the parent collection's Document and registered under
            // RALDEVIK_CONTROLS_LNKKey, the same key that PieceByKey and loadCollectionBack use to
            // find it.
            RALDEVIK_CONTROLS_LNKCollection_ = new RALDEVIK_CONTROLS_LNKCollection(RALDEVIK_CONTROLS_LNKKey, (Document)parent.Document, this); 
            PieceCollectionAdd(RALDEVIK_CONTROLS_LNKKey, RALDEVIK_CONTROLS_LNKCollection_); 
        }
        // The base may not define ParentTreeRowID. When it does, a row with no tree parent gets
        // Guid.Empty.
        if (FieldByName("ParentTreeRowID") != null) { 
            FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID; 
        }
        
        // Subscription comes last, so a subscribing document sees a row whose fields and child
        // collection are already in place.
        if (Document is IObjectSubscriber) { ((IObjectSubscriber)Document).SubScribe_Row(this); }
        ;
        onload = false;
        }
        public FieldInt FIELD_Sequence { get { return Sequence_; } }
        /// <summary>
        /// Each _Summary property turns a null ViewValue into an empty string, so Summary can
        /// concatenate the results without null checks.
        /// </summary>
        public string Sequence_Summary { get { return ((Sequence_.ViewValue == null) ? string.Empty : Sequence_.ViewValue.ToString()); } }
        public int Sequence { get { return Sequence_.Value; } set { Sequence_.Value = value; } }
        public FieldString FIELD_Name { get { return Name_; } }
        public string Name_Summary { get { return ((Name_.ViewValue == null) ? string.Empty : Name_.ViewValue.ToString()); } }
        /// <summary>
        /// Null or whitespace values are stored as given. Longer text is cut to its first 512
        /// characters, so a 600-character name is stored as 512 characters.
        /// </summary>
        public string Name { get { return Name_.Value; } set { if (string.IsNullOrWhiteSpace(value)) { Name_.Value = value; } else { Name_.Value = (value.Length > 512 ? value.Substring(0, 512) : value); } } }
        public FieldEnum FIELD_ControleType { get { return ControleType_; } }
        public string ControleType_Summary { get { return ((ControleType_.ViewValue == null) ? string.Empty : ControleType_.ViewValue.ToString()); } }
        /// <summary>
        /// The enum properties cast the stored int directly. The cast does no range check, so any
        /// int held by the field comes back as an enum value, named or not.
        /// </summary>
        public enumIXRIFEN_CONTROLES_TYPE ControleType { get { return (enumIXRIFEN_CONTROLES_TYPE)ControleType_.Value; } set { ControleType_.Value = (int)value; } }
        public FieldEnum FIELD_IsActive { get { return IsActive_; } }
        public string IsActive_Summary { get { return ((IsActive_.ViewValue == null) ? string.Empty : IsActive_.ViewValue.ToString()); } }
        public enumBoolean IsActive { get { return (enumBoolean)IsActive_.Value; } set { IsActive_.Value = (int)value; } }
        public FieldEnum FIELD_IsSummary { get { return IsSummary_; } }
        public string IsSummary_Summary { get { return ((IsSummary_.ViewValue == null) ? string.Empty : IsSummary_.ViewValue.ToString()); } }
        public enumBoolean IsSummary { get { return (enumBoolean)IsSummary_.Value; } set { IsSummary_.Value = (int)value; } }
        public FieldMemo FIELD_LeftRuleCode { get { return LeftRuleCode_; } }
        public string LeftRuleCode_Summary { get { return ((LeftRuleCode_.ViewValue == null) ? string.Empty : LeftRuleCode_.ViewValue.ToString()); } }
        /// <summary>
        /// The memo text is read and written through a FieldString cast of the memo field, so it
        /// goes through FieldString's Value property.
        /// </summary>
        public string LeftRuleCode { get { return ((FieldString)LeftRuleCode_).Value; } set { ((FieldString)LeftRuleCode_).Value = value; } }
        public FieldEnum FIELD_ComparsionOp { get { return ComparsionOp_; } }
        public string ComparsionOp_Summary { get { return ((ComparsionOp_.ViewValue == null) ? string.Empty : ComparsionOp_.ViewValue.ToString()); } }
        public enumComparison_Operator ComparsionOp { get { return (enumComparison_Operator)ComparsionOp_.Value; } set { ComparsionOp_.Value = (int)value; } }
        public FieldMemo FIELD_RuleCode { get { return RuleCode_; } }
        public string RuleCode_Summary { get { return ((RuleCode_.ViewValue == null) ? string.Empty : RuleCode_.ViewValue.ToString()); } }
        public string RuleCode { get { return ((FieldString)RuleCode_).Value; } set { ((FieldString)RuleCode_).Value = value; } }
        public FieldEnum FIELD_IsMutltiForm { get { return IsMutltiForm_; } }
        public string IsMutltiForm_Summary { get { return ((IsMutltiForm_.ViewValue == null) ? string.Empty : IsMutltiForm_.ViewValue.ToString()); } }
        public enumBoolean IsMutltiForm { get { return (enumBoolean)IsMutltiForm_.Value; } set { IsMutltiForm_.Value = (int)value; } }
        public FieldMemo FIELD_SourceOrComment { get { return SourceOrComment_; } }
        public string SourceOrComment_Summary { get { return ((SourceOrComment_.ViewValue == null) ? string.Empty : SourceOrComment_.ViewValue.ToString()); } }
        public string SourceOrComment { get { return ((FieldString)SourceOrComment_).Value; } set { ((FieldString)SourceOrComment_).Value = value; } }
        public FieldEnum FIELD_IsMultiPeriod { get { return IsMultiPeriod_; } }
        public string IsMultiPeriod_Summary { get { return ((IsMultiPeriod_.ViewValue == null) ? string.Empty : IsMultiPeriod_.ViewValue.ToString()); } }
        public enumBoolean IsMultiPeriod { get { return (enumBoolean)IsMultiPeriod_.Value; } set { IsMultiPeriod_.Value = (int)value; } }
        public RALDEVIK_CONTROLS_LNKCollection RALDEVIK_CONTROLS_LNKCollection { get { return this.RALDEVIK_CONTROLS_LNKCollection_; } }
        /// <summary>
        /// These constants are the keys used both by fieldAdd in initRow and by loadFieldsBack.
        /// Changing one changes the key under which the field is stored and found.
        /// </summary>
        public const string F_N_Sequence = "Sequence";
        public const string F_N_Name = "Name";
        public const string F_N_ControleType = "ControleType";
        public const string F_N_IsActive = "IsActive";
        public const string F_N_IsSummary = "IsSummary";
        public const string F_N_LeftRuleCode = "LeftRuleCode";
        public const string F_N_ComparsionOp = "ComparsionOp";
        public const string F_N_RuleCode = "RuleCode";
        public const string F_N_IsMutltiForm = "IsMutltiForm";
        public const string F_N_SourceOrComment = "SourceOrComment";
        public const string F_N_IsMultiPeriod = "IsMultiPeriod";
        public const string RALDEVIK_CONTROLS_LNKKey = "RALDEVIK_CONTROLS_LNK";
        private FieldInt Sequence_ = null;
        private FieldString Name_ = null;
        private FieldEnum ControleType_ = null;
        private FieldEnum IsActive_ = null;
        private FieldEnum IsSummary_ = null;
        private FieldMemo LeftRuleCode_ = null;
        private FieldEnum ComparsionOp_ = null;
        private FieldMemo RuleCode_ = null;
        private FieldEnum IsMutltiForm_ = null;
        private FieldMemo SourceOrComment_ = null;
        private FieldEnum IsMultiPeriod_ = null;
        /// <summary>
        /// A public caption field for the child collection, set once from a base64 string when the
        /// row is created.
        /// </summary>
        public string RALDEVIK_CONTROLS_LNKCaption = SystemUtils.StringFromBase64String("0KHQstGP0LfQsNC90L3Ri9C1INC+0YLRh9GR0YLRiw==");
        private RALDEVIK_CONTROLS_LNKCollection RALDEVIK_CONTROLS_LNKCollection_ = null;

        /// <summary>
        /// Both hooks run even for a template row. A template returns true without reaching
        /// base.Save, so nothing is persisted for it.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save(recursive);
            };
            AfterSave_ManualCode(recursive);
            return result;
        }

        /// <summary>
        /// Same flow as Save(bool), with false passed to the after-save hook.
        /// </summary>
        public override bool Save()
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_){
            result = base.Save();
            }
            AfterSave_ManualCode(false);
            return result;
        }

        /// <summary>
        /// Returns null for template rows and for blank keys. Otherwise only
        /// RALDEVIK_CONTROLS_LNKKey matches, and it returns the child collection, which is null if
        /// initRow did not create it.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_) return null;
            else if (string.IsNullOrWhiteSpace(Key)) return null;
            else
            {
                switch (Key)
                {
                    case RALDEVIK_CONTROLS_LNKKey : return RALDEVIK_CONTROLS_LNKCollection_;
                }
                // Any key other than RALDEVIK_CONTROLS_LNKKey yields null.
                return null;
            }
        }

        /// <summary>
        /// The explicit IRow implementation forwards to the overridable Summary property below.
        /// </summary>
        string IRow.Summary { get { return Summary; } }

        /// <summary>
        /// Resolution order: a template returns its type name; a non-blank result from the summary
        /// template wins; otherwise six fields are joined. For example, if only Sequence and Name
        /// are non-empty, with view values 3 and Alpha, the result is "3 Alpha " with a trailing
        /// space. The memo fields, IsMutltiForm and IsMultiPeriod are never part of this
        /// concatenation.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_) return base.TypeName;
                else
                {
                    String result = string.Empty;
                    if (!string.IsNullOrWhiteSpace(summary_template_))
                    {
                        result = CalculatedSummary(summary_template_);
                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            return result;
                        }
                    }
                    result = string.Empty 
                        + (FIELD_Sequence.IsEmpty ? string.Empty : (string)(Sequence_Summary + " "))
                        + (FIELD_Name.IsEmpty ? string.Empty : (string)(Name_Summary + " "))
                        + (FIELD_ControleType.IsEmpty ? string.Empty : (string)(ControleType_Summary + " "))
                        + (FIELD_IsActive.IsEmpty ? string.Empty : (string)(IsActive_Summary + " "))
                        + (FIELD_IsSummary.IsEmpty ? string.Empty : (string)(IsSummary_Summary + " "))
                        + (FIELD_ComparsionOp.IsEmpty ? string.Empty : (string)(ComparsionOp_Summary + " "))
                        ;
                    // This fallback runs only when the concatenation is blank and the row has at
                    // least one field. It uses the raw Name value when that is non-null; otherwise
                    // it uses Sequence_Summary, keeping it whole below 512 characters and cutting
                    // it to 511 characters from 512 up.
                    if (string.IsNullOrWhiteSpace(result)) 
                    {
                        if (FieldKeys.Count > 0)
                        {
                            IField field = FieldByName(F_N_Name);
                            if (field != null && field.FieldValue != null)
                            {
                                result = field.FieldValue.ToString();
                            }
                            else {
                                if (Sequence_Summary != null) if (Sequence_Summary.Length < 512) result = Sequence_Summary; else result = Sequence_Summary.Substring(0, 511);
                            }
                        }
                    }
                    // Every non-template summary passes through this hook, which currently returns
                    // it unchanged.
                    result = GetSummary_ManualCode(result);
                    return result;
                }
            }
        }

        /// <summary>
        /// The copy is built as a non-template row with the same manager, document, parents and
        /// type name. isCopy_ is set before CopyTo, so the flag is already in place while the base
        /// copies values.
        /// </summary>
        public override IRow Copy()
        {
            IRow row = new RALDEVIK_CONTROLS(manager_, document_, parent_, ParentRow, ParentTreeRow, false, this.TypeName);
            ((RALDEVIK_CONTROLS)row).isCopy_ = true;
            CopyTo(row);
            return row;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// Re-points each private field reference to the object now stored under its key. If a key
        /// holds a different field type, its cast throws InvalidCastException. The base runs after
        /// the references are restored.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Sequence_ = (FieldInt)fieldcollection[F_N_Sequence]; 
            Name_ = (FieldString)fieldcollection[F_N_Name]; 
            ControleType_ = (FieldEnum)fieldcollection[F_N_ControleType]; 
            IsActive_ = (FieldEnum)fieldcollection[F_N_IsActive]; 
            IsSummary_ = (FieldEnum)fieldcollection[F_N_IsSummary]; 
            LeftRuleCode_ = (FieldMemo)fieldcollection[F_N_LeftRuleCode]; 
            ComparsionOp_ = (FieldEnum)fieldcollection[F_N_ComparsionOp]; 
            RuleCode_ = (FieldMemo)fieldcollection[F_N_RuleCode]; 
            IsMutltiForm_ = (FieldEnum)fieldcollection[F_N_IsMutltiForm]; 
            SourceOrComment_ = (FieldMemo)fieldcollection[F_N_SourceOrComment]; 
            IsMultiPeriod_ = (FieldEnum)fieldcollection[F_N_IsMultiPeriod]; 
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            // A direct cast, so the entry under this key must be a
            // RALDEVIK_CONTROLS_LNKCollection.
            RALDEVIK_CONTROLS_LNKCollection_ = (RALDEVIK_CONTROLS_LNKCollection)PieceCollection_[RALDEVIK_CONTROLS_LNKKey]; 
            base.loadCollectionBack();
        }

        /// <summary>
        /// This row reports no multilanguage data whatever its field values are.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// This row is never reported as loggable.
        /// </summary>
        public override bool IsLoggable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The target row receives this row's collection reference, so both rows then point to the
        /// same collection object. The as-cast yields null for any other row type, and the
        /// assignment then throws NullReferenceException.
        /// </summary>
        protected override void setCollectionInCopy(Row row_in)
        {
            (row_in as RALDEVIK_CONTROLS).RALDEVIK_CONTROLS_LNKCollection_ = RALDEVIK_CONTROLS_LNKCollection_; 
            base.setCollectionInCopy(row_in);
        }

        /// <summary>
        /// Runs first in every constructor, before the type names are set; it is currently empty.
        /// </summary>
        protected void BeforeConstructor_ManualCode() 
        {
        }

        /// <summary>
        /// Runs last in every constructor, after initRow; it is currently empty.
        /// </summary>
        protected void AfterConstructor_ManualCode() 
        {
        }

        /// <summary>
        /// Receives the computed summary and returns the final one; it currently passes the summary
        /// through unchanged.
        /// </summary>
        protected string GetSummary_ManualCode(string result) 
        {
            return result;
        }

        /// <summary>
        /// Runs before the template check in both Save overloads; it is currently empty.
        /// </summary>
        protected void BeforeSave_ManualCode()
        {

        }
        /// <summary>
        /// Receives the recursive flag, not the save result: Save(bool) passes its argument and
        /// Save() passes false. It is currently empty.
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {

        }
    }
}
