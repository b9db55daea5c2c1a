/*
 * Defines one row of an OBJECTTYPE document that describes a single field. initRow creates twenty
 * typed field objects, registers each with fieldAdd and assigns defaults. For non-template rows
 * with a parent collection it also creates nine child piece collections, which PieceByKey serves.
 * Typed properties wrap those objects, and string setters truncate to each field's MaxLength.
 * Save, Summary and Copy wrap base Row behaviour with hooks from the manual partial. The later
 * members resolve the field's type chain by combining what the referenced FieldType row returns
 * through reflection with an optional base type named in XMLConfig, caching per row and per
 * manager; the enum and size helpers build on that chain.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using System.Data;

using BELLERIA.Common;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;

using BELLERIA.BLL.Fields;

using BELLERIA.BLL.Common.Utils;




namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    /// <summary>
    /// Row type "FIELD" of the document type "OBJECTTYPE"
    /// </summary>
    public partial class FIELD: BELLERIA.BLL.Document.Row, IRow, IRowEvents
    {
        /// <summary>
        /// Template row for the FIELD type. initRow fetches it from the document only when a
        /// document exists and this row is not itself a template; otherwise it stays null.
        /// </summary>
        protected IRow rowtemplate;
        
        /// <summary>
        /// Creates a new row with a caller-chosen ID; this is the only overload that sets isNew or
        /// writes the ID. The ID field is not one of those initRow adds, so its lookup depends on
        /// the base Row having registered it.
        /// </summary>
        public FIELD(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            
            // Manual hook, empty in the manual partial. It runs after the base constructor but
            // before the type names and fields exist, so code placed there cannot use any FIELD
            // field.
            BeforeConstructor_ManualCode();
            
            // Both type names are set before initRow, so they are already in place when it looks
            // up the row template and builds the fields.
            typeName_ = "FIELD";
            documentTypeName_ = "OBJECTTYPE";
            isNew = true;
            initRow(parent, parentRow); 
            // initRow clears onload on exit, so the flag is raised again here. The ID assignment
            // then happens under the same flag that covers the defaults written during initRow.
            onload = true;
            
            this.FieldByName("ID").FieldValue = IDnew;
            
            onload = false;
            
            // Runs after every field and piece collection exists, so manual code here may read or
            // change them; every constructor ends with this hook.
            AfterConstructor_ManualCode();
                
        }
        
        /// <summary>
        /// Overload that neither marks the row as new nor writes an ID, leaving both as the base
        /// constructor set them. Otherwise it runs the same hook, naming and initRow sequence.
        /// </summary>
        public FIELD(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            
            BeforeConstructor_ManualCode();
            
            typeName_ = "FIELD";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
                
        }
            
        /// <summary>
        /// Passes parentTreeRow to the base. initRow later copies the tree parent's ID into a
        /// ParentTreeRowID field when the base row exposes one, or writes Guid.Empty when
        /// ParentTreeRow is null.
        /// </summary>
        public FIELD(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            
            BeforeConstructor_ManualCode();
            
            typeName_ = "FIELD";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow); 
            
            AfterConstructor_ManualCode();
                
        }
        /// <summary>
        /// Overload with an explicit document and template flag. With template true, initRow skips
        /// the row template lookup and the piece collections, Save skips persistence, PieceByKey
        /// returns null and Summary returns the type name.
        /// </summary>
        public FIELD(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            
            BeforeConstructor_ManualCode();
            
            typeName_ = "FIELD";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow); 
            
            AfterConstructor_ManualCode();
                
        }
        
        /// <summary>
        /// Same as the previous overload, without a tree parent.
        /// </summary>
        public FIELD(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            
            BeforeConstructor_ManualCode();
            
            typeName_ = "FIELD";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
                
        }
        
        /// <summary>
        /// Overload used by Copy. The typeName argument reaches only the base constructor;
        /// typeName_ is overwritten with FIELD right after the hook, whatever was passed.
        /// </summary>
        public FIELD( IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, String typeName)
            : base( manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            
            BeforeConstructor_ManualCode();
            
            typeName_ = "FIELD";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow); 
            
            AfterConstructor_ManualCode();
                
        }
        
        /// <summary>
        /// Same as the previous overload, without a tree parent; typeName is likewise overridden by
        /// the fixed FIELD name.
        /// </summary>
        public FIELD( IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, String typeName)
            : base( manager, document, parent, parentRow, template, typeName)
        {
            
            BeforeConstructor_ManualCode();
            
            typeName_ = "FIELD";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent, parentRow);
            
            AfterConstructor_ManualCode();
                
        }
            
        /// <summary>
        /// Builds the row's contents in a fixed order under onload = true. First come the row kind,
        /// caption and optional row template. Then each field is created with an initial value,
        /// given CodeName, AllowDBNull and Caption, attached to this row, registered with fieldAdd
        /// and sometimes assigned a default. Last come the piece collections, the tree parent ID
        /// and the document subscription. Every constructor calls it exactly once.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            
            
            rowDataType_ = RowDataType.Collection;
            // Captions throughout this file are kept as Base64 text and decoded at construction
            // through SystemUtils.StringFromBase64String, so the displayed text appears only at
            // run time.
            current_caption_ = SystemUtils.StringFromBase64String(@"0J/QvtC70LU=");
            // Needs both a document and a non-template row, so a template row never looks up a
            // template of itself.
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("FIELD");

            onload = true;
            
            
            // With the summary template empty, Summary skips CalculatedSummary and builds its text
            // from Caption and Name.
            summary_template_ = "";
            
            
            // Required integer with initial value 0. Summary falls back to its view text when no
            // Name value is available.
            Sequence_ = new FieldInt( "Sequence", 0 );
            Sequence_.CodeName = @"Int";
            Sequence_.AllowDBNull = false;
            Sequence_.Caption = SystemUtils.StringFromBase64String(@"4oSWINC/L9C/");
            Sequence_.ParentRow = this;
            
            // The registration name must equal the matching F_N_ constant, because loadFieldsBack
            // looks every field up again by those constants.
            fieldAdd( "Sequence", Sequence_ );
            
            // Localized required string; MaxLength 512 matches the truncation done by the Caption
            // setter.
            Caption_ = new FieldStringLocalized( "Caption", string.Empty );
            Caption_.MaxLength = 512;
            Caption_.CodeName = @"MultiLanguageString";
            Caption_.AllowDBNull = false;
            Caption_.Caption = SystemUtils.StringFromBase64String(@"0J3QsNC00L/QuNGB0Yw=");
            Caption_.ParentRow = this;
            
            fieldAdd( "Caption", Caption_ );
            
            // Required string of at most 64 characters, also enforced by the Name setter's
            // truncation. Summary reads its raw value as a fallback through F_N_Name.
            Name_ = new FieldString( "Name", string.Empty );
            Name_.MaxLength = 64;
            Name_.CodeName = @"SystemCode";
            Name_.AllowDBNull = false;
            Name_.Caption = SystemUtils.StringFromBase64String(@"0JjQvNGPINC/0L7Qu9GP");
            Name_.ParentRow = this;
            
            fieldAdd( "Name", Name_ );
            
            // The validation pattern is set after registration and, like the captions, is stored
            // Base64-encoded and decoded here.
            Name_.ValidateRegexp = SystemUtils.StringFromBase64String(@"XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");

            
            // Required reference to a FIELDTYPE row, initially Guid.Empty. The type-chain members
            // below read Code, TypeStyle and BasedOnField from the row it points to, and invoke
            // its GetBaseTypesCodes and GetBaseTypes through reflection.
            FieldType_ = new FieldRow( "FieldType",  System.Guid.Empty, ((IRow)this).Manager, "FIELDTYPE", "FIELDTYPE", this );
            FieldType_.CodeName = @"RowReference";
            FieldType_.AllowDBNull = false;
            FieldType_.Caption = SystemUtils.StringFromBase64String(@"0KLQuNC/INC/0L7Qu9GP");
            FieldType_.ParentRow = this;
            
            fieldAdd( "FieldType", FieldType_ );
            

            
            // Boolean fields are FieldEnum objects whose choices come from the manager's Boolean
            // enumerator. The second argument to EnumeratorToDataTable is false here and true for
            // each nullable Boolean below, matching AllowDBNull in every case.
            IsBrief_ = new FieldEnum( "IsBrief", -1 );
            // Without a manager the choice table is simply not set, whereas the FieldRow
            // constructors receive Manager even when it is null.
            if (Manager != null)
                IsBrief_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
            IsBrief_.CodeName = @"Boolean";
            IsBrief_.AllowDBNull = false;
            IsBrief_.Caption = SystemUtils.StringFromBase64String(@"0JrRgNCw0YLQutCw0Y8g0LjQvdGE0L7RgNC80LDRhtC40Y8=");
            IsBrief_.ParentRow = this;
            
            fieldAdd( "IsBrief", IsBrief_ );
            
            // The default is written only after fieldAdd. IsBrief and AllowNull keep -1, their
            // constructor value, while every other Boolean field in this row is assigned 0.
            IsBrief_.AssignValue(-1);
            
            AllowNull_ = new FieldEnum( "AllowNull", -1 );
            if (Manager != null)
                AllowNull_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
            AllowNull_.CodeName = @"Boolean";
            AllowNull_.AllowDBNull = false;
            AllowNull_.Caption = SystemUtils.StringFromBase64String(@"0JzQvtC20LXRgiDQsdGL0YLRjCDQv9GD0YHRgtGL0Lw=");
            AllowNull_.ParentRow = this;
            
            fieldAdd( "AllowNull", AllowNull_ );
            
            AllowNull_.AssignValue(-1);
            
            // Optional integer size, default 0. GetActualSize returns the larger of this value and
            // the FieldSize found along the base type chain.
            DataSize_ = new FieldInt( "DataSize", 0 );
            DataSize_.CodeName = @"Int";
            DataSize_.AllowDBNull = true;
            DataSize_.Caption = SystemUtils.StringFromBase64String(@"0KDQsNC30LzQtdGAINC/0L7Qu9GP");
            DataSize_.ParentRow = this;
            
            fieldAdd( "DataSize", DataSize_ );
            
            DataSize_.AssignValue(0);
            
            // Optional reference. Across RefToType, RefToPart and NumberDateField the fourth
            // constructor string changes (OBJECTTYPE, PART, FIELD) while the fifth stays
            // OBJECTTYPE.
            RefToType_ = new FieldRow( "RefToType",  System.Guid.Empty, ((IRow)this).Manager, "OBJECTTYPE", "OBJECTTYPE", this );
            RefToType_.CodeName = @"RowReference";
            RefToType_.AllowDBNull = true;
            RefToType_.Caption = SystemUtils.StringFromBase64String(@"0KHRgdGL0LvQutCwINC90LAg0YLQuNC/");
            RefToType_.ParentRow = this;
            
            fieldAdd( "RefToType", RefToType_ );
            

            
            // Optional reference with PART as its fourth constructor string; unlike
            // NumberDateField, no filter is attached to it.
            RefToPart_ = new FieldRow( "RefToPart",  System.Guid.Empty, ((IRow)this).Manager, "PART", "OBJECTTYPE", this );
            RefToPart_.CodeName = @"RowReference";
            RefToPart_.AllowDBNull = true;
            RefToPart_.Caption = SystemUtils.StringFromBase64String(@"0KHRgdGL0LvQutCwINC90LAg0YDQsNC30LTQtdC7");
            RefToPart_.ParentRow = this;
            
            fieldAdd( "RefToPart", RefToPart_ );
            

            
            // Nullable Boolean, so its choice table is built with the second argument true; 0 is
            // assigned after registration.
            InternalReference_ = new FieldEnum( "InternalReference", -1 );
            if (Manager != null)
                InternalReference_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", true);
            InternalReference_.CodeName = @"Boolean";
            InternalReference_.AllowDBNull = true;
            InternalReference_.Caption = SystemUtils.StringFromBase64String(@"0KHRgdGL0LvQutCwINCyINC/0YDQtdC00LXQu9Cw0YUg0L7QsdGK0LXQutGC0LA=");
            InternalReference_.ParentRow = this;
            
            fieldAdd( "InternalReference", InternalReference_ );
            
            InternalReference_.AssignValue(0);
            
            CreateRefOnly_ = new FieldEnum( "CreateRefOnly", -1 );
            if (Manager != null)
                CreateRefOnly_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", true);
            CreateRefOnly_.CodeName = @"Boolean";
            CreateRefOnly_.AllowDBNull = true;
            CreateRefOnly_.Caption = SystemUtils.StringFromBase64String(@"0KLQvtC70YzQutC+INGB0L7Qt9C00LDQvdC40LUg0L7QsdGK0LXQutGC0LA=");
            CreateRefOnly_.ParentRow = this;
            
            fieldAdd( "CreateRefOnly", CreateRefOnly_ );
            
            CreateRefOnly_.AssignValue(0);
            
            IsAutoNumber_ = new FieldEnum( "IsAutoNumber", -1 );
            if (Manager != null)
                IsAutoNumber_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", true);
            IsAutoNumber_.CodeName = @"Boolean";
            IsAutoNumber_.AllowDBNull = true;
            IsAutoNumber_.Caption = SystemUtils.StringFromBase64String(@"0JDQstGC0L7QvdGD0LzQtdGA0LDRhtC40Y8=");
            IsAutoNumber_.ParentRow = this;
            
            fieldAdd( "IsAutoNumber", IsAutoNumber_ );
            
            IsAutoNumber_.AssignValue(0);
            
            // GalbeTec field that holds a reference to an STDNumerator document, initially
            // Guid.Empty. The TheNumerator property exposes it as an IDocument rather than an
            // IRow.
            TheNumerator_ = new GalbeTec( "TheNumerator", "STDNumerator", this, System.Guid.Empty );
            TheNumerator_.CodeName = @"DocumentReference";
            TheNumerator_.AllowDBNull = true;
            TheNumerator_.Caption = SystemUtils.StringFromBase64String(@"0J3Rg9C80LXRgNCw0YLQvtGA");
            TheNumerator_.ParentRow = this;
            
            fieldAdd( "TheNumerator", TheNumerator_ );
            

            
            // Optional string capped at 255 characters, both here and in its setter.
            ZoneTemplate_ = new FieldString( "ZoneTemplate", string.Empty );
            ZoneTemplate_.MaxLength = 255;
            ZoneTemplate_.CodeName = @"String";
            ZoneTemplate_.AllowDBNull = true;
            ZoneTemplate_.Caption = SystemUtils.StringFromBase64String(@"0KjQsNCx0LvQvtC9INC30L7QvdGLINC90YPQvNC10YDQsNGG0LjQuA==");
            ZoneTemplate_.ParentRow = this;
            
            fieldAdd( "ZoneTemplate", ZoneTemplate_ );
            

            
            // Optional reference to another FIELD row. Its choices are narrowed twice: by a
            // default filter fixed now, and by filters added through NumberDateField_OnFieldFilter
            // each time the field is filtered.
            NumberDateField_ = new FieldRow( "NumberDateField",  System.Guid.Empty, ((IRow)this).Manager, "FIELD", "OBJECTTYPE", this );
            // DocumentID is read when initRow runs. The default filter therefore compares against
            // the document this row had at construction, with an equal test on DocumentID.
            NumberDateField_.AddDefaultFilterGroup(FDFilterGroup_operand.OR, 0, "", "DocumentID", FDFilter_operand.equal, DocumentID);
            NumberDateField_.CodeName = @"RowReference";
            NumberDateField_.AllowDBNull = true;
            NumberDateField_.Caption = SystemUtils.StringFromBase64String(@"0J/QvtC70LUg0LTQu9GPINGA0LDRgdGH0LXRgtCwINC00LDRgtGL");
            NumberDateField_.ParentRow = this;
            
            fieldAdd( "NumberDateField", NumberDateField_ );
            
            // The handler is attached once, during initRow, after the field has been registered.
            NumberDateField_.OnFieldFilter += new FieldFilterEvent(NumberDateField_OnFieldFilter);
            

            
            // Localized memo with no MaxLength, so its setter does not truncate.
            TheComment_ = new FieldMemoLocalized( "TheComment", string.Empty );
            TheComment_.CodeName = @"MultiLanguageMemo";
            TheComment_.AllowDBNull = true;
            TheComment_.Caption = SystemUtils.StringFromBase64String(@"0J7Qv9C40YHQsNC90LjQtQ==");
            TheComment_.ParentRow = this;
            
            fieldAdd( "TheComment", TheComment_ );
            

            
            // Optional string capped at 512 characters, both here and in its setter.
            shablonBrief_ = new FieldString( "shablonBrief", string.Empty );
            shablonBrief_.MaxLength = 512;
            shablonBrief_.CodeName = @"String";
            shablonBrief_.AllowDBNull = true;
            shablonBrief_.Caption = SystemUtils.StringFromBase64String(@"0KjQsNCx0LvQvtC9INC00LvRjyDQutGA0LDRgtC60L7Qs9C+INC+0YLQvtCx0YDQsNC20LXQvdC40Y8=");
            shablonBrief_.ParentRow = this;
            
            fieldAdd( "shablonBrief", shablonBrief_ );
            

            
            // Required Boolean built the same way as IsBrief, but assigned 0 instead of -1.
            UIReadOnly_ = new FieldEnum( "UIReadOnly", -1 );
            if (Manager != null)
                UIReadOnly_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
            UIReadOnly_.CodeName = @"Boolean";
            UIReadOnly_.AllowDBNull = false;
            UIReadOnly_.Caption = SystemUtils.StringFromBase64String(@"0KLQvtC70YzQutC+INC00LvRjyDRh9GC0LXQvdC40Y8=");
            UIReadOnly_.ParentRow = this;
            
            fieldAdd( "UIReadOnly", UIReadOnly_ );
            
            UIReadOnly_.AssignValue(0);
            
            IsHidden_ = new FieldEnum( "IsHidden", -1 );
            if (Manager != null)
                IsHidden_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
            IsHidden_.CodeName = @"Boolean";
            IsHidden_.AllowDBNull = false;
            IsHidden_.Caption = SystemUtils.StringFromBase64String(@"0KHQutGA0YvRgtC+0LU=");
            IsHidden_.ParentRow = this;
            
            fieldAdd( "IsHidden", IsHidden_ );
            
            IsHidden_.AssignValue(0);
            
            // Localized memo. When it is not blank, GetBaseTypesCodes and GetBaseTypes parse it as
            // XML to find a basecode element that names an extra base field type.
            XMLConfig_ = new FieldMemoLocalized( "XMLConfig", string.Empty );
            XMLConfig_.CodeName = @"MultiLanguageMemo";
            XMLConfig_.AllowDBNull = true;
            XMLConfig_.Caption = SystemUtils.StringFromBase64String(@"WE1MINCa0L7QvdGE0LjQsw==");
            XMLConfig_.ParentRow = this;
            
            fieldAdd( "XMLConfig", XMLConfig_ );
            
            
            // Piece collections exist only for non-template rows with a parent collection.
            // Otherwise all nine backing fields stay null, and their properties, PieceByKey and
            // setCollectionInCopy hand out null.
            if (parent != null && !isTemplate_)
            {
                // Each collection gets its key, the parent's document cast to Document, and this
                // row as owner. It is then registered under the same key so loadCollectionBack can
                // find it again. A parent document that is not a Document makes the cast throw
                // InvalidCastException.
                FIELDMENUCollection_ = new FIELDMENUCollection(FIELDMENUKey, (Document)parent.Document, this);
                PieceCollectionAdd(FIELDMENUKey, FIELDMENUCollection_);
                
                FIELDVALIDATORCollection_ = new FIELDVALIDATORCollection(FIELDVALIDATORKey, (Document)parent.Document, this);
                PieceCollectionAdd(FIELDVALIDATORKey, FIELDVALIDATORCollection_);
                
                FIELDSRCDEFCollection_ = new FIELDSRCDEFCollection(FIELDSRCDEFKey, (Document)parent.Document, this);
                PieceCollectionAdd(FIELDSRCDEFKey, FIELDSRCDEFCollection_);
                
                FldExtendersCollection_ = new FldExtendersCollection(FldExtendersKey, (Document)parent.Document, this);
                PieceCollectionAdd(FldExtendersKey, FldExtendersCollection_);
                
                FIELDEVENTSCollection_ = new FIELDEVENTSCollection(FIELDEVENTSKey, (Document)parent.Document, this);
                PieceCollectionAdd(FIELDEVENTSKey, FIELDEVENTSCollection_);
                
                FIELDFILTERGROUPCollection_ = new FIELDFILTERGROUPCollection(FIELDFILTERGROUPKey, (Document)parent.Document, this);
                PieceCollectionAdd(FIELDFILTERGROUPKey, FIELDFILTERGROUPCollection_);
                
                FIELDUIEVENTSCollection_ = new FIELDUIEVENTSCollection(FIELDUIEVENTSKey, (Document)parent.Document, this);
                PieceCollectionAdd(FIELDUIEVENTSKey, FIELDUIEVENTSCollection_);
                
                FLDDEFAULTCollection_ = new FLDDEFAULTCollection(FLDDEFAULTKey, (Document)parent.Document, this);
                PieceCollectionAdd(FLDDEFAULTKey, FLDDEFAULTCollection_);
                
                FIELD_BACKREFCollection_ = new FIELD_BACKREFCollection(FIELD_BACKREFKey, (Document)parent.Document, this);
                PieceCollectionAdd(FIELD_BACKREFKey, FIELD_BACKREFCollection_);
                
            }

            // Only rows whose base exposes a ParentTreeRowID field get this value: the tree
            // parent's ID, or Guid.Empty when there is no tree parent.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Subscription comes last, after every field and collection exists, so the subscriber
            // receives a fully built row.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }
            // Ends the onload phase begun above; every default written inside it was assigned
            // while the flag was true.
            onload = false;
        }
        
        /// <summary>
        /// Runs whenever NumberDateField is filtered. It fetches an OR group from the event
        /// arguments by a fixed identifier and adds a nested OR group under another fixed
        /// identifier. Into that group it puts a RowID not-equal filter on this row's ID and a
        /// Row_ParentRowID equal filter on this row's parent row ID.
        /// </summary>
        private void NumberDateField_OnFieldFilter(object sender, BELLERIA.BLL.Document.Events.FieldFilterArgs e)
        {
            IFDFilterGroup group = e.GetGroup("856d7bfe3084489e84424263a02ae30a", FDFilterGroup_operand.OR, true);
            
            IFDFilterGroup g = group.AddFilterGroup(FDFilterGroup_operand.OR, 1, string.Empty, "e6c0529dce19495294642446a17846d0");
            
            object value;
            // Both IDs are read each time the handler runs, not captured at construction, so they
            // reflect the row's state at filter time.
            value = PropertiesHelper.GetRowID(this);
            g.AddFilter("RowID", FDFilter_operand.not_equal, value);
            
            value = PropertiesHelper.GetParentRowID(this);
            g.AddFilter("Row_ParentRowID", FDFilter_operand.equal, value);
        }

        /// <summary>
        /// Manual hooks run for template rows too. For a template, base.Save is skipped and the
        /// result stays true. AfterSave_ManualCode receives recursive, although its parameter in
        /// the manual partial is named result.
        /// </summary>
        public override bool Save(bool recursive)
        {
           
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);
            
            return result;
        }
        
        /// <summary>
        /// Same flow without recursion; the after-save hook receives false here.
        /// </summary>
        public override bool Save()
        {
          	
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save();
            }
            AfterSave_ManualCode(false);

            return result;
        }
        
        /// <summary>
        /// Returns null for a template row, for a null or whitespace key and for any key outside
        /// the switch. For a known key it returns the backing collection, which is itself null when
        /// initRow created none.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_) return null;            
            if (string.IsNullOrWhiteSpace(Key)) return null;
            
            switch (Key)
            {
                
                case FIELDMENUKey: return FIELDMENUCollection_;
                
                case FIELDVALIDATORKey: return FIELDVALIDATORCollection_;
                
                case FIELDSRCDEFKey: return FIELDSRCDEFCollection_;
                
                case FldExtendersKey: return FldExtendersCollection_;
                
                case FIELDEVENTSKey: return FIELDEVENTSCollection_;
                
                case FIELDFILTERGROUPKey: return FIELDFILTERGROUPCollection_;
                
                case FIELDUIEVENTSKey: return FIELDUIEVENTSCollection_;
                
                case FLDDEFAULTKey: return FLDDEFAULTCollection_;
                
                case FIELD_BACKREFKey: return FIELD_BACKREFCollection_;
                
            } return null;
        }
        
        /// <summary>
        /// Explicit interface member that forwards to the overriding Summary below, so both access
        /// paths give the same text.
        /// </summary>
        string IRow.Summary
        {
            get
            {
                return Summary;
            }
        }

        /// <summary>
        /// Builds the display text in stages. It uses a computed summary when summary_template_ is
        /// set and yields text. Otherwise it joins the Caption and Name view texts, each followed
        /// by a space. If that is blank and the row has fields, it takes the raw Name value or,
        /// failing that, the Sequence view text. Finally the manual hook may rewrite the result,
        /// and template rows short-circuit to the type name.
        /// </summary>
        public override string Summary
        {
            get
            {
                
                if (isTemplate_) return this.TypeName;
                    
                string result = string.Empty;
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                   
                   result = CalculatedSummary(summary_template_);
                   if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                    
                }
                
                // Example: Caption view text Price and Name view text price give Price price with
                // a trailing space. With both empty the result is an empty string, which sends
                // control to the fallback.
                result = string.Empty + (FIELD_Caption.IsEmpty ? string.Empty : Caption_Summary + " ") + (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ") + string.Empty ;

                if (string.IsNullOrWhiteSpace(result))
                {
                    if (this.FieldKeys.Count > 0)
                    {
                        // The fallback reads the Name field through FieldByName rather than Name_.
                        // The Sequence branch runs only when that field is missing or its value is
                        // null.
                        IField fld = FieldByName(F_N_Name);

                        if (fld != null && fld.FieldValue != null)
                        {
                            result = fld.FieldValue.ToString();
                        }
                        else
                        {
                            // Sequence view text shorter than 512 characters is kept as is, while
                            // a 512-character text is cut to its first 511.
                            if (Sequence_Summary != null)
                                if (Sequence_Summary.Length < 512) result = Sequence_Summary;
                                else result = Sequence_Summary.Substring(0, 511);
                        }
                    }
                }
                
                // The manual partial's hook returns its argument unchanged.
                result = GetSummary_ManualCode(result);

                return result;
            }
        }
        
        public override IRow Copy()
        {
            // The copy is always built with template false, so copying a template yields a
            // non-template row that gets its own piece collections when parent_ is set. isCopy_ is
            // set only after the constructor, so initRow runs without it; the field values then
            // come from CopyTo.
            IRow r = new FIELD(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
            (r as FIELD).isCopy_ = true;
            CopyTo(r);
            return r;
        }

        /// <summary>
        /// Adds nothing to the base copy; the sharing of piece collections is handled in
        /// setCollectionInCopy.
        /// </summary>
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }
        
        #region Fields
        /// <summary>
        /// Headers.FIELD.Sequence field name
        /// </summary>
        
        public const string F_N_Sequence = "Sequence";
        
        /// <summary>
        /// Backing field for the Sequence field object, set in initRow and reassigned by
        /// loadFieldsBack from the field collection; every backing field below follows the same
        /// pattern.
        /// </summary>
        private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;

        /// <summary>
        // get Headers.FIELD.Sequence FieldInt field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence
        {
            get { return Sequence_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.Sequence value as string
        /// </summary>
        public string Sequence_Summary
        {
            // Returns an empty string when the view value is null, otherwise its ToString; every
            // _Summary property below works the same way.
            get { return Sequence_.ViewValue == null ? string.Empty : ((FieldInt)Sequence_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.Sequence value
        /// </summary>
        public int Sequence
        {
            get
            {
                // Reads the typed value straight from the field object; the setter writes it back
                // without a range check.
                return ((FieldInt)Sequence_).Value;
            }
            set
            {
                ((FieldInt)Sequence_).Value = value;
            }
        }
        
        /// <summary>
        /// Headers.FIELD.Caption field name
        /// </summary>
        
        public const string F_N_Caption = "Caption";
        
        private BELLERIA.BLL.Fields.FieldStringLocalized Caption_ = null;

        /// <summary>
        // get Headers.FIELD.Caption FieldStringLocalized field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Caption
        {
            get { return Caption_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.Caption value as string
        /// </summary>
        public string Caption_Summary
        {
            get { return Caption_.ViewValue == null ? string.Empty : ((FieldString)Caption_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.Caption value
        /// </summary>
        public string Caption
        {
            get
            {
                return ((FieldString)Caption_).Value;
            }
            set
            {
                // Null or whitespace is stored unchanged; longer text is cut to 512 characters, so
                // a 600-character caption keeps its first 512.
                if (string.IsNullOrWhiteSpace(value))
                {
                    ((FieldString)Caption_).Value = value;
                }
                else
                {
                    ((FieldString)Caption_).Value = value.Length > 512 ? value.Substring(0, 512) : value;
                }
            }
        }
        
        /// <summary>
        /// Headers.FIELD.Name field name
        /// </summary>
        
        public const string F_N_Name = "Name";
        
        private BELLERIA.BLL.Fields.FieldString Name_ = null;

        /// <summary>
        // get Headers.FIELD.Name FieldString field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldString FIELD_Name
        {
            get { return Name_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.Name value as string
        /// </summary>
        public string Name_Summary
        {
            get { return Name_.ViewValue == null ? string.Empty : ((FieldString)Name_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.Name value
        /// </summary>
        public string Name
        {
            get
            {
                return Name_.Value;
            }
            set
            {
                // Same rule as Caption with a 64-character limit: a 70-character name is stored as
                // its first 64 characters, while null or whitespace passes through untouched.
                if (string.IsNullOrWhiteSpace(value))
                {
                    Name_.Value = value;
                }
                else
                {
                    Name_.Value = value.Length > 64 ? value.Substring(0, 64) : value;
                }
            }
        }
        
        /// <summary>
        /// Headers.FIELD.FieldType field name
        /// </summary>
        
        public const string F_N_FieldType = "FieldType";
        
        private BELLERIA.BLL.Fields.FieldRow FieldType_ = null;

        /// <summary>
        // get Headers.FIELD.FieldType FieldRow field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldRow FIELD_FieldType
        {
            get { return FieldType_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.FieldType value as string
        /// </summary>
        public string FieldType_Summary
        {
            get { return FieldType_.ViewValue == null ? string.Empty : ((FieldRow)FieldType_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.FieldType value
        /// </summary>
        public BELLERIA.BLL.Document.IRow FieldType
        {
            get
            {
                // Returns the referenced FIELDTYPE row. The type-chain members below need this to
                // return a row, since they read its fields directly.
                return FieldType_.Value;
            }
            set
            {
                FieldType_.Value = value;
            }
        }
        
        /// <summary>
        /// Headers.FIELD.IsBrief field name
        /// </summary>
        
        public const string F_N_IsBrief = "IsBrief";
        
        private BELLERIA.BLL.Fields.FieldEnum IsBrief_ = null;

        /// <summary>
        // get Headers.FIELD.IsBrief FieldEnum field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldEnum FIELD_IsBrief
        {
            get { return IsBrief_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.IsBrief value as string
        /// </summary>
        public string IsBrief_Summary
        {
            get { return IsBrief_.ViewValue == null ? string.Empty : ((FieldEnum)IsBrief_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.IsBrief value
        /// </summary>
        public enumBoolean IsBrief
        {
            get
            {
                // Casts the stored int to enumBoolean. The -1 default of IsBrief is cast the same
                // way as any other stored number.
                return (enumBoolean)IsBrief_.Value;
            }
            set
            {
                // Stores the enum's integer value in the field object.
                IsBrief_.Value = (int)value;
            }
        }
        
        /// <summary>
        /// Headers.FIELD.AllowNull field name
        /// </summary>
        
        public const string F_N_AllowNull = "AllowNull";
        
        private BELLERIA.BLL.Fields.FieldEnum AllowNull_ = null;

        /// <summary>
        // get Headers.FIELD.AllowNull FieldEnum field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldEnum FIELD_AllowNull
        {
            get { return AllowNull_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.AllowNull value as string
        /// </summary>
        public string AllowNull_Summary
        {
            get { return AllowNull_.ViewValue == null ? string.Empty : ((FieldEnum)AllowNull_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.AllowNull value
        /// </summary>
        public enumBoolean AllowNull
        {
            get
            {
                return (enumBoolean)AllowNull_.Value;
            }
            set
            {
                // Same integer round trip as IsBrief.
                AllowNull_.Value = (int)value;
            }
        }
        
        /// <summary>
        /// Headers.FIELD.DataSize field name
        /// </summary>
        
        public const string F_N_DataSize = "DataSize";
        
        private BELLERIA.BLL.Fields.FieldInt DataSize_ = null;

        /// <summary>
        // get Headers.FIELD.DataSize FieldInt field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldInt FIELD_DataSize
        {
            get { return DataSize_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.DataSize value as string
        /// </summary>
        public string DataSize_Summary
        {
            get { return DataSize_.ViewValue == null ? string.Empty : ((FieldInt)DataSize_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.DataSize value
        /// </summary>
        public int DataSize
        {
            get
            {
                // Reads the size. GetActualSize reads the same field through
                // FieldByName(F_N_DataSize) and unboxes its FieldValue instead.
                return DataSize_.Value;
            }
            set
            {
                DataSize_.Value = value;
            }
        }
        
        /// <summary>
        /// Headers.FIELD.RefToType field name
        /// </summary>
        
        public const string F_N_RefToType = "RefToType";
        
        private BELLERIA.BLL.Fields.FieldRow RefToType_ = null;

        /// <summary>
        // get Headers.FIELD.RefToType FieldRow field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldRow FIELD_RefToType
        {
            get { return RefToType_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.RefToType value as string
        /// </summary>
        public string RefToType_Summary
        {
            get { return RefToType_.ViewValue == null ? string.Empty : ((FieldRow)RefToType_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.RefToType value
        /// </summary>
        public BELLERIA.BLL.Document.IRow RefToType
        {
            get
            {
                return RefToType_.Value;
            }
            set
            {
                RefToType_.Value = value;
            }
        }
        
        /// <summary>
        /// Headers.FIELD.RefToPart field name
        /// </summary>
        
        public const string F_N_RefToPart = "RefToPart";
        
        private BELLERIA.BLL.Fields.FieldRow RefToPart_ = null;

        /// <summary>
        // get Headers.FIELD.RefToPart FieldRow field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldRow FIELD_RefToPart
        {
            get { return RefToPart_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.RefToPart value as string
        /// </summary>
        public string RefToPart_Summary
        {
            get { return RefToPart_.ViewValue == null ? string.Empty : ((FieldRow)RefToPart_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.RefToPart value
        /// </summary>
        public BELLERIA.BLL.Document.IRow RefToPart
        {
            get
            {
                return RefToPart_.Value;
            }
            set
            {
                RefToPart_.Value = value;
            }
        }
        
        /// <summary>
        /// Headers.FIELD.InternalReference field name
        /// </summary>
        
        public const string F_N_InternalReference = "InternalReference";
        
        private BELLERIA.BLL.Fields.FieldEnum InternalReference_ = null;

        /// <summary>
        // get Headers.FIELD.InternalReference FieldEnum field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldEnum FIELD_InternalReference
        {
            get { return InternalReference_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.InternalReference value as string
        /// </summary>
        public string InternalReference_Summary
        {
            get { return InternalReference_.ViewValue == null ? string.Empty : ((FieldEnum)InternalReference_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.InternalReference value
        /// </summary>
        public enumBoolean InternalReference
        {
            get
            {
                return (enumBoolean)InternalReference_.Value;
            }
            set
            {
                // Stores the enum's integer value; 0 is the default written in initRow.
                InternalReference_.Value = (int)value;
            }
        }
        
        /// <summary>
        /// Headers.FIELD.CreateRefOnly field name
        /// </summary>
        
        public const string F_N_CreateRefOnly = "CreateRefOnly";
        
        private BELLERIA.BLL.Fields.FieldEnum CreateRefOnly_ = null;

        /// <summary>
        // get Headers.FIELD.CreateRefOnly FieldEnum field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldEnum FIELD_CreateRefOnly
        {
            get { return CreateRefOnly_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.CreateRefOnly value as string
        /// </summary>
        public string CreateRefOnly_Summary
        {
            get { return CreateRefOnly_.ViewValue == null ? string.Empty : ((FieldEnum)CreateRefOnly_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.CreateRefOnly value
        /// </summary>
        public enumBoolean CreateRefOnly
        {
            get
            {
                return (enumBoolean)CreateRefOnly_.Value;
            }
            set
            {
                CreateRefOnly_.Value = (int)value;
            }
        }
        
        /// <summary>
        /// Headers.FIELD.IsAutoNumber field name
        /// </summary>
        
        public const string F_N_IsAutoNumber = "IsAutoNumber";
        
        private BELLERIA.BLL.Fields.FieldEnum IsAutoNumber_ = null;

        /// <summary>
        // get Headers.FIELD.IsAutoNumber FieldEnum field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldEnum FIELD_IsAutoNumber
        {
            get { return IsAutoNumber_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.IsAutoNumber value as string
        /// </summary>
        public string IsAutoNumber_Summary
        {
            get { return IsAutoNumber_.ViewValue == null ? string.Empty : ((FieldEnum)IsAutoNumber_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.IsAutoNumber value
        /// </summary>
        public enumBoolean IsAutoNumber
        {
            get
            {
                return (enumBoolean)IsAutoNumber_.Value;
            }
            set
            {
                IsAutoNumber_.Value = (int)value;
            }
        }
        
        /// <summary>
        /// Headers.FIELD.TheNumerator field name
        /// </summary>
        
        public const string F_N_TheNumerator = "TheNumerator";
        
        private BELLERIA.BLL.Fields.GalbeTec TheNumerator_ = null;

        /// <summary>
        // get Headers.FIELD.TheNumerator GalbeTec field
        /// </summary>
        public BELLERIA.BLL.Fields.GalbeTec FIELD_TheNumerator
        {
            get { return TheNumerator_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.TheNumerator value as string
        /// </summary>
        public string TheNumerator_Summary
        {
            get { return TheNumerator_.ViewValue == null ? string.Empty : ((GalbeTec)TheNumerator_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.TheNumerator value
        /// </summary>
        public BELLERIA.BLL.Document.IDocument TheNumerator
        {
            get
            {
                // Returns the referenced document itself, unlike the FieldRow properties, which
                // return rows.
                return TheNumerator_.Value;
            }
            set
            {
                TheNumerator_.Value = value;
            }
        }
        
        /// <summary>
        /// Headers.FIELD.ZoneTemplate field name
        /// </summary>
        
        public const string F_N_ZoneTemplate = "ZoneTemplate";
        
        private BELLERIA.BLL.Fields.FieldString ZoneTemplate_ = null;

        /// <summary>
        // get Headers.FIELD.ZoneTemplate FieldString field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldString FIELD_ZoneTemplate
        {
            get { return ZoneTemplate_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.ZoneTemplate value as string
        /// </summary>
        public string ZoneTemplate_Summary
        {
            get { return ZoneTemplate_.ViewValue == null ? string.Empty : ((FieldString)ZoneTemplate_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.ZoneTemplate value
        /// </summary>
        public string ZoneTemplate
        {
            get
            {
                return ZoneTemplate_.Value;
            }
            set
            {
                // Null or whitespace is stored unchanged; longer text is cut to 255 characters.
                if (string.IsNullOrWhiteSpace(value))
                {
                    ZoneTemplate_.Value = value;
                }
                else
                {
                    ZoneTemplate_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
                }
            }
        }
        
        /// <summary>
        /// Headers.FIELD.NumberDateField field name
        /// </summary>
        
        public const string F_N_NumberDateField = "NumberDateField";
        
        private BELLERIA.BLL.Fields.FieldRow NumberDateField_ = null;

        /// <summary>
        // get Headers.FIELD.NumberDateField FieldRow field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldRow FIELD_NumberDateField
        {
            get { return NumberDateField_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.NumberDateField value as string
        /// </summary>
        public string NumberDateField_Summary
        {
            get { return NumberDateField_.ViewValue == null ? string.Empty : ((FieldRow)NumberDateField_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.NumberDateField value
        /// </summary>
        public BELLERIA.BLL.Document.IRow NumberDateField
        {
            get
            {
                // Returns the selected FIELD row. Choices for it are narrowed by the default
                // filter and the handler set up in initRow.
                return NumberDateField_.Value;
            }
            set
            {
                NumberDateField_.Value = value;
            }
        }
        
        /// <summary>
        /// Headers.FIELD.TheComment field name
        /// </summary>
        
        public const string F_N_TheComment = "TheComment";
        
        private BELLERIA.BLL.Fields.FieldMemoLocalized TheComment_ = null;

        /// <summary>
        // get Headers.FIELD.TheComment FieldMemoLocalized field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldMemoLocalized FIELD_TheComment
        {
            get { return TheComment_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.TheComment value as string
        /// </summary>
        public string TheComment_Summary
        {
            get { return TheComment_.ViewValue == null ? string.Empty : ((FieldMemoLocalized)TheComment_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.TheComment value
        /// </summary>
        public string TheComment
        {
            get
            {
                // Reads through a FieldString cast, as Caption does; the setter applies no length
                // limit.
                return ((FieldString)TheComment_).Value;
            }
            set
            {
                ((FieldString)TheComment_).Value = value;
            }
        }
        
        /// <summary>
        /// Headers.FIELD.shablonBrief field name
        /// </summary>
        
        public const string F_N_shablonBrief = "shablonBrief";
        
        private BELLERIA.BLL.Fields.FieldString shablonBrief_ = null;

        /// <summary>
        // get Headers.FIELD.shablonBrief FieldString field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldString FIELD_shablonBrief
        {
            get { return shablonBrief_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.shablonBrief value as string
        /// </summary>
        public string shablonBrief_Summary
        {
            get { return shablonBrief_.ViewValue == null ? string.Empty : ((FieldString)shablonBrief_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.shablonBrief value
        /// </summary>
        public string shablonBrief
        {
            get
            {
                return shablonBrief_.Value;
            }
            set
            {
                // Truncates to 512 characters, like Caption; null or whitespace is stored
                // unchanged.
                if (string.IsNullOrWhiteSpace(value))
                {
                    shablonBrief_.Value = value;
                }
                else
                {
                    shablonBrief_.Value = value.Length > 512 ? value.Substring(0, 512) : value;
                }
            }
        }
        
        /// <summary>
        /// Headers.FIELD.UIReadOnly field name
        /// </summary>
        
        public const string F_N_UIReadOnly = "UIReadOnly";
        
        private BELLERIA.BLL.Fields.FieldEnum UIReadOnly_ = null;

        /// <summary>
        // get Headers.FIELD.UIReadOnly FieldEnum field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldEnum FIELD_UIReadOnly
        {
            get { return UIReadOnly_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.UIReadOnly value as string
        /// </summary>
        public string UIReadOnly_Summary
        {
            get { return UIReadOnly_.ViewValue == null ? string.Empty : ((FieldEnum)UIReadOnly_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.UIReadOnly value
        /// </summary>
        public enumBoolean UIReadOnly
        {
            get
            {
                return (enumBoolean)UIReadOnly_.Value;
            }
            set
            {
                UIReadOnly_.Value = (int)value;
            }
        }
        
        /// <summary>
        /// Headers.FIELD.IsHidden field name
        /// </summary>
        
        public const string F_N_IsHidden = "IsHidden";
        
        private BELLERIA.BLL.Fields.FieldEnum IsHidden_ = null;

        /// <summary>
        // get Headers.FIELD.IsHidden FieldEnum field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldEnum FIELD_IsHidden
        {
            get { return IsHidden_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.IsHidden value as string
        /// </summary>
        public string IsHidden_Summary
        {
            get { return IsHidden_.ViewValue == null ? string.Empty : ((FieldEnum)IsHidden_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.IsHidden value
        /// </summary>
        public enumBoolean IsHidden
        {
            get
            {
                return (enumBoolean)IsHidden_.Value;
            }
            set
            {
                IsHidden_.Value = (int)value;
            }
        }
        
        /// <summary>
        /// Headers.FIELD.XMLConfig field name
        /// </summary>
        
        public const string F_N_XMLConfig = "XMLConfig";
        
        private BELLERIA.BLL.Fields.FieldMemoLocalized XMLConfig_ = null;

        /// <summary>
        // get Headers.FIELD.XMLConfig FieldMemoLocalized field
        /// </summary>
        public BELLERIA.BLL.Fields.FieldMemoLocalized FIELD_XMLConfig
        {
            get { return XMLConfig_; } 
            
        }


        /// <summary>
        // get Headers.FIELD.XMLConfig value as string
        /// </summary>
        public string XMLConfig_Summary
        {
            get { return XMLConfig_.ViewValue == null ? string.Empty : ((FieldMemoLocalized)XMLConfig_).ViewValue.ToString(); }
        }
        
        /// <summary>
        /// get and set Headers.FIELD.XMLConfig value
        /// </summary>
        public string XMLConfig
        {
            get
            {
                // The setter stores raw XML text. It is parsed only when GetBaseTypesCodes or
                // GetBaseTypes run while their caches are still empty.
                return ((FieldString)XMLConfig_).Value;
            }
            set
            {
                ((FieldString)XMLConfig_).Value = value;
            }
        }
        
        #endregion
        
        #region Pieces
        
        /// <summary>
        /// This key is used by PieceCollectionAdd in initRow, by the PieceByKey switch and by
        /// loadCollectionBack, and all three must agree.
        /// </summary>
        public const string FIELDMENUKey = "FIELDMENU";
        /// <summary>
        /// Caption is an instance field decoded from Base64 each time a row is constructed, not a
        /// constant.
        /// </summary>
        public string FIELDMENUCaption = SystemUtils.StringFromBase64String(@"0JzQtdGC0L7QtNGLINC/0L7Qu9GP");		
        /// <summary>
        /// Null until initRow creates it; it stays null for template rows and for rows without a
        /// parent collection.
        /// </summary>
        private FIELDMENUCollection FIELDMENUCollection_ = null;



        /// <summary>
        /// FIELDMENU Collection get method
        /// </summary>
        public FIELDMENUCollection FIELDMENUCollection
        {
            get
            {
                return FIELDMENUCollection_;
            }
        }
        
        public const string FIELDVALIDATORKey = "FIELDVALIDATOR";
        public string FIELDVALIDATORCaption = SystemUtils.StringFromBase64String(@"0JvQvtCz0LjQutCwINC/0L7Qu9GPINC90LAg0YTQvtGA0LzQtQ==");		
        private FIELDVALIDATORCollection FIELDVALIDATORCollection_ = null;



        /// <summary>
        /// FIELDVALIDATOR Collection get method
        /// </summary>
        public FIELDVALIDATORCollection FIELDVALIDATORCollection
        {
            get
            {
                return FIELDVALIDATORCollection_;
            }
        }
        
        public const string FIELDSRCDEFKey = "FIELDSRCDEF";
        public string FIELDSRCDEFCaption = SystemUtils.StringFromBase64String(@"0J7Qv9C40YHQsNC90LjQtSDQuNGB0YLQvtGH0L3QuNC60LAg0LTQsNC90L3Ri9GF");		
        private FIELDSRCDEFCollection FIELDSRCDEFCollection_ = null;



        /// <summary>
        /// FIELDSRCDEF Collection get method
        /// </summary>
        public FIELDSRCDEFCollection FIELDSRCDEFCollection
        {
            get
            {
                return FIELDSRCDEFCollection_;
            }
        }
        
        public const string FldExtendersKey = "FldExtenders";
        public string FldExtendersCaption = SystemUtils.StringFromBase64String(@"0JjQvdGC0LXRgNGE0LXQudGB0Ysg0YDQsNGB0YjQuNGA0LXQvdC40Y8=");		
        private FldExtendersCollection FldExtendersCollection_ = null;



        /// <summary>
        /// FldExtenders Collection get method
        /// </summary>
        public FldExtendersCollection FldExtendersCollection
        {
            get
            {
                return FldExtendersCollection_;
            }
        }
        
        public const string FIELDEVENTSKey = "FIELDEVENTS";
        public string FIELDEVENTSCaption = SystemUtils.StringFromBase64String(@"0KHQvtCx0YvRgtC40Y8=");		
        private FIELDEVENTSCollection FIELDEVENTSCollection_ = null;



        /// <summary>
        /// FIELDEVENTS Collection get method
        /// </summary>
        public FIELDEVENTSCollection FIELDEVENTSCollection
        {
            get
            {
                return FIELDEVENTSCollection_;
            }
        }
        
        public const string FIELDFILTERGROUPKey = "FIELDFILTERGROUP";
        public string FIELDFILTERGROUPCaption = SystemUtils.StringFromBase64String(@"0JPRgNGD0L/Qv9CwINC00LjQvdCw0LzQuNGH0LXRgdC60L7Qs9C+INGE0LjQu9GM0YLRgNCw");		
        private FIELDFILTERGROUPCollection FIELDFILTERGROUPCollection_ = null;



        /// <summary>
        /// FIELDFILTERGROUP Collection get method
        /// </summary>
        public FIELDFILTERGROUPCollection FIELDFILTERGROUPCollection
        {
            get
            {
                return FIELDFILTERGROUPCollection_;
            }
        }
        
        public const string FIELDUIEVENTSKey = "FIELDUIEVENTS";
        public string FIELDUIEVENTSCaption = SystemUtils.StringFromBase64String(@"0KHQvtCx0YvRgtC40Y8gVUk=");		
        private FIELDUIEVENTSCollection FIELDUIEVENTSCollection_ = null;



        /// <summary>
        /// FIELDUIEVENTS Collection get method
        /// </summary>
        public FIELDUIEVENTSCollection FIELDUIEVENTSCollection
        {
            get
            {
                return FIELDUIEVENTSCollection_;
            }
        }
        
        public const string FLDDEFAULTKey = "FLDDEFAULT";
        public string FLDDEFAULTCaption = SystemUtils.StringFromBase64String(@"0JfQvdCw0YfQtdC90LjQtSDQv9C+INGD0LzQvtC70YfQsNC90LjRjg==");		
        private FLDDEFAULTCollection FLDDEFAULTCollection_ = null;



        /// <summary>
        /// FLDDEFAULT Collection get method
        /// </summary>
        public FLDDEFAULTCollection FLDDEFAULTCollection
        {
            get
            {
                return FLDDEFAULTCollection_;
            }
        }
        
        /// <summary>
        /// Last of the nine keys; each key follows the same create, register and restore path.
        /// </summary>
        public const string FIELD_BACKREFKey = "FIELD_BACKREF";
        public string FIELD_BACKREFCaption = SystemUtils.StringFromBase64String(@"0J7QsdGA0LDRgtC90LDRjyDRgdGB0YvQu9C60LA=");		
        private FIELD_BACKREFCollection FIELD_BACKREFCollection_ = null;



        /// <summary>
        /// FIELD_BACKREF Collection get method
        /// </summary>
        public FIELD_BACKREFCollection FIELD_BACKREFCollection
        {
            get
            {
                return FIELD_BACKREFCollection_;
            }
        }
        
        #endregion
        
        
        #region LoadBack
        /// <summary>
        /// Rebinds every typed backing field to the object stored in fieldcollection under its F_N_
        /// key, so the properties use the objects the collection holds. Each cast expects the same
        /// field class that initRow created for that name.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_Sequence];
            Caption_ = (BELLERIA.BLL.Fields.FieldStringLocalized)fieldcollection[F_N_Caption];
            Name_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Name];
            FieldType_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_FieldType];
            IsBrief_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsBrief];
            AllowNull_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_AllowNull];
            DataSize_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_DataSize];
            RefToType_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_RefToType];
            RefToPart_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_RefToPart];
            InternalReference_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_InternalReference];
            CreateRefOnly_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_CreateRefOnly];
            IsAutoNumber_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsAutoNumber];
            TheNumerator_ = (BELLERIA.BLL.Fields.GalbeTec)fieldcollection[F_N_TheNumerator];
            ZoneTemplate_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_ZoneTemplate];
            NumberDateField_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_NumberDateField];
            TheComment_ = (BELLERIA.BLL.Fields.FieldMemoLocalized)fieldcollection[F_N_TheComment];
            shablonBrief_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_shablonBrief];
            UIReadOnly_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_UIReadOnly];
            IsHidden_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsHidden];
            XMLConfig_ = (BELLERIA.BLL.Fields.FieldMemoLocalized)fieldcollection[F_N_XMLConfig];
            
            // The base implementation runs after the typed fields have been rebound.
            base.loadFieldsBack();
        }
        
        /// <summary>
        /// Same rebinding for the nine piece collections through PieceCollection_, using the keys
        /// initRow registered them under.
        /// </summary>
        protected override void loadCollectionBack()
        {
            FIELDMENUCollection_ = (FIELDMENUCollection)PieceCollection_[FIELDMENUKey];
            
            FIELDVALIDATORCollection_ = (FIELDVALIDATORCollection)PieceCollection_[FIELDVALIDATORKey];
            
            FIELDSRCDEFCollection_ = (FIELDSRCDEFCollection)PieceCollection_[FIELDSRCDEFKey];
            
            FldExtendersCollection_ = (FldExtendersCollection)PieceCollection_[FldExtendersKey];
            
            FIELDEVENTSCollection_ = (FIELDEVENTSCollection)PieceCollection_[FIELDEVENTSKey];
            
            FIELDFILTERGROUPCollection_ = (FIELDFILTERGROUPCollection)PieceCollection_[FIELDFILTERGROUPKey];
            
            FIELDUIEVENTSCollection_ = (FIELDUIEVENTSCollection)PieceCollection_[FIELDUIEVENTSKey];
            
            FLDDEFAULTCollection_ = (FLDDEFAULTCollection)PieceCollection_[FLDDEFAULTKey];
            
            FIELD_BACKREFCollection_ = (FIELD_BACKREFCollection)PieceCollection_[FIELD_BACKREFKey];
            
            // The base implementation runs after the typed collection references have been
            // rebound.
            base.loadCollectionBack();
        }
        #endregion
        
    

        public override bool IsHaveMultilanguageData
        {
          // Always true for this row type; Caption, TheComment and XMLConfig are localized fields.
          get { return true; }
        }
        
        /// <summary>
        /// Returns a semicolon-separated chain of type codes and caches it in
        /// last_known_base_ftypes_code_. Without XMLConfig, the chain is whatever FieldType's own
        /// GetBaseTypesCodes returns. With a basecode in XMLConfig, it is FieldType's Code, a
        /// semicolon, and the chain of the type found by that code. Example: Code Ref and
        /// &lt;childfield&gt;&lt;basecode&gt;Money&lt;/basecode&gt;&lt;/childfield&gt;, where the
        /// Money row returns Money;Decimal, give Ref;Money;Decimal.
        /// </summary>
        public string GetBaseTypesCodes()
        {
        	// A non-blank cached value wins, and nothing in this class clears that cache, so later
        	// changes to FieldType or XMLConfig are not seen by this row.
        	if (!string.IsNullOrWhiteSpace(last_known_base_ftypes_code_)) return last_known_base_ftypes_code_;
        	
        	// Invokes GetBaseTypesCodes on the FieldType row by reflection. A null result returns
        	// an empty string without caching, so the next call tries again.
        	object o = ReflectionUtils.GetProperty(this.FieldType, "GetBaseTypesCodes", BindingFlags.InvokeMethod, null, false);
            if (o == null) return string.Empty;

            if (string.IsNullOrWhiteSpace(this.XMLConfig))
            {
                last_known_base_ftypes_code_ = o.ToString();
                return last_known_base_ftypes_code_;
            }
            string result = o.ToString();
            // Code of the directly referenced type; it becomes the first element of the combined
            // chain.
            string name = this.FieldType.FieldByName("Code").FieldValue.ToString();

            // Per-manager cache from basecode to the resolved FIELDTYPE row. It is shared by every
            // FIELD row using the same manager and by GetBaseTypes, and is created and registered
            // on first use.
            Dictionary<string, IRow> cd = (Dictionary<string, IRow>)Manager.CustomObject("GENERATOR_FT_DICT");

            IRow new_ft = null;

            if (cd == null)
            {
            	cd = new Dictionary<string, IRow>();
            	Manager.CustomObjectAdd(cd, "GENERATOR_FT_DICT");
            }

            XmlDocument fd = new XmlDocument();
            // LoadXml throws XmlException on malformed XMLConfig, and the method then exits
            // without caching anything.
            fd.LoadXml(this.XMLConfig);
            // Only the document's top-level nodes are inspected, so childfield must be the root
            // element. Names are compared after trimming and lower-casing, so ChildField also
            // matches. Only the first basecode child of the first childfield is used.
            foreach (XmlNode xn in fd.ChildNodes)
            {
                if (xn.Name.Trim().ToLower() == "childfield")
                {
                    foreach (XmlNode xn1 in xn.ChildNodes)
                    {
                        if (xn1.Name.Trim().ToLower() == "basecode")
                        {
                            string basecode = xn1.InnerText;
                            // These assignments are temporary: every path after the loop
                            // overwrites last_known_base_ftypes_code_ with the final chain.
                            last_known_base_ftypes_code_ = basecode;
                            last_known_base_ft_code_ = basecode;
                            // A cached entry is used as is, including null for a code that was
                            // looked up earlier without a match.
                            if (cd.ContainsKey(basecode))
                            {
                                new_ft = cd[basecode];
                                real_refered_ft = new_ft;
                                break;
                            }
                            // Looks up FIELDTYPE rows whose Code equals the basecode and loads the
                            // first match; real_refered_ft remembers it for gen__GetEnumFT.
                            IFDFilter fltr = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("Code", FDFilter_operand.equal, basecode);

                            DataView ftd = Manager.RowDefView("FIELDTYPE", fltr);
                            if (ftd != null && ftd.Count > 0)
                            {
                                IRowInfo ri = BELLERIA.BLL.Common.Utils.PropertiesHelper.RowInfoFromRowView(ftd[0]);
                                new_ft = Manager.GetRow(ri.ID, ri.TypeName, ri.DocumentID, ri.DocumentTypeName, true);
                                real_refered_ft = new_ft;
                            }
                            // The result is cached even when no row matched, storing null, so an
                            // unknown code is queried only once per manager. The ContainsKey check
                            // above keeps Add from meeting a duplicate key.
                            cd.Add(basecode, new_ft);
                            break;
                        }
                    }
                    break;
                }
            }
            // With no resolved base type, the result falls back to FieldType's own chain.
            if (new_ft == null)
            {
            	last_known_base_ftypes_code_ = result;
            	return result;
            }           
            // The base type's chain is also fetched by reflection, and a null result falls back
            // the same way.
            object o_new_ft = ReflectionUtils.GetProperty(new_ft, "GetBaseTypesCodes", BindingFlags.InvokeMethod, null, false);
            if (o_new_ft == null)
            {
            	last_known_base_ftypes_code_ = result;
            	return result;
            }
            result = result.Substring(name.Length + 1);   
            string new_ft_name = o_new_ft.ToString();
            // Final chain: the direct type's Code followed by the base type's whole chain.
            // FieldType's own chain beyond its Code is not included.
            result = (name + ";" + new_ft_name);
            
            
        	last_known_base_ftypes_code_ = result;
            return result;
        }
        
        /// <summary>
        /// Drops the first element and its separator. With chain Ref;Money;Decimal and Code Ref,
        /// the first 3 plus 1 characters are skipped, leaving Money;Decimal. A blank Code returns
        /// the whole chain. The cut is positional, so it requires the chain to begin with that
        /// Code.
        /// </summary>
        public string GetBaseTypesCodesExcludeFirst()
        {
            string result = GetBaseTypesCodes();
            string exclude = FieldType.FieldByName("Code").FieldValue.ToString();

            if (!string.IsNullOrWhiteSpace(exclude)) result = result.Substring(exclude.Length + 1);

            return result;
        }
        
        /// <summary>
        /// Records the most recent basecode read from XMLConfig by either chain method.
        /// </summary>
        private string last_known_base_ft_code_ = string.Empty;
        /// <summary>
        /// Cached result of GetBaseTypesCodes, also read directly by gen__IsEnumHas.
        /// </summary>
        private string last_known_base_ftypes_code_ = string.Empty;
        /// <summary>
        /// Base FIELDTYPE row resolved from XMLConfig by GetBaseTypesCodes or GetBaseTypes;
        /// gen__GetEnumFT starts its walk from it when it is set.
        /// </summary>
        private IRow real_refered_ft = null;
        
        /// <summary>
        /// know_is_enum says whether result_is_enum already holds a computed answer for
        /// gen__IsEnumHas.
        /// </summary>
        private bool know_is_enum = false;
        private bool result_is_enum = false;
        
        /// <summary>
        /// Cache for gen__GetEnumFT. Once know_ft_enumtype is true, ft_enum_irow is the answer even
        /// when it is null.
        /// </summary>
        private bool know_ft_enumtype = false;
        private IRow ft_enum_irow = null;
        
        /// <summary>
        /// Code of the enum type row found by gen__GetEnumFT; it stays empty until a row with
        /// TypeStyle 2 is found.
        /// </summary>
        private string known_first_enum_name = string.Empty;
        /// <summary>
        /// True when FieldType's TypeStyle is 2, or when the cached type chain contains ;Enum; with
        /// separators on both sides. Ref;Enum;Base counts, but a chain that starts or ends with
        /// Enum, such as Ref;Enum, does not. Both outcomes are cached for the life of the row.
        /// </summary>
        public bool gen__IsEnumHas
        {
        	get 
        	{
        	    if (know_is_enum) return result_is_enum;
        	    
        	    if ((int)this.FieldType.FieldByName("TypeStyle").FieldValue == 2)
        	    {
        	    	know_is_enum = true;
        	    	result_is_enum = true;
        	        return true;
        	    }
        	    // Fills the chain cache on demand. If GetBaseTypesCodes produces nothing, the
        	    // cache stays empty and the check below is false.
        	    if (string.IsNullOrWhiteSpace(last_known_base_ftypes_code_))
        	    {
        	    	GetBaseTypesCodes();
        	    }
        	    if (last_known_base_ftypes_code_.Contains(";Enum;"))
                {
        	    	know_is_enum = true;
        	    	result_is_enum = true;
                    return true;
                }
                know_is_enum = false;
        	    result_is_enum = false;
                return false;
        	}
        }
        
        /// <summary>
        /// Finds the nearest FIELDTYPE row with TypeStyle 2 and caches the answer, including null.
        /// FieldType is checked first. The walk then starts from real_refered_ft's document when a
        /// chain method resolved one earlier, otherwise from FieldType's BasedOnField, so the
        /// result can depend on whether those methods ran before this property.
        /// </summary>
        public IRow gen__GetEnumFT
        {
        	get
        	{
        		if (know_ft_enumtype) return ft_enum_irow;
				if ((int)this.FieldType.FieldByName("TypeStyle").FieldValue == 2)
				{
					known_first_enum_name = this.FieldType.FieldByName("Code").FieldValue.ToString();
					know_ft_enumtype = true;
					ft_enum_irow = this.FieldType;
					return ft_enum_irow;
				}
				IDocument doc = null;
                if (real_refered_ft != null) doc = real_refered_ft.Document;
                else
                    doc = (this.FieldType.FieldByName("BasedOnField") as GalbeTec).Document;
				// The walk ends when a document has no FIELDTYPE row or no BasedOnField document,
				// or when the chain loops back to a document already walked.
				List<Guid> walked = new List<Guid>();
				while (doc != null && !walked.Contains(doc.DocumentID))
                {
				    walked.Add(doc.DocumentID);
				    // Takes the first row of the document's FIELDTYPE piece. Its TypeStyle decides
				    // the outcome, and its BasedOnField document is the next step.
				    IRow ft_row = (doc as BELLERIA.BLL.Document.PieceCollection).PieceByKey("FIELDTYPE")[0, true];
				
				    // A document without a FIELDTYPE row ends the search with a cached null.
				    if (ft_row == null)
				    {
				    	know_ft_enumtype = true;
				    	ft_enum_irow = null;
				    	return ft_enum_irow;
				    }
				    if ((int)ft_row.FieldByName("TypeStyle").FieldValue == 2)
					{
						known_first_enum_name = ft_row.FieldByName("Code").FieldValue.ToString();
						know_ft_enumtype = true;
					    ft_enum_irow = ft_row;
					    return ft_enum_irow;
					}
				    doc = (ft_row.FieldByName("BasedOnField") as GalbeTec).Document;
                }
		    	// Reached when the chain ends or revisits a document; null is cached as the
		    	// answer.
		    	know_ft_enumtype = true;
		    	ft_enum_irow = null;
				return ft_enum_irow;
        	}
        }

        //return empty string if no parents with Type Style 2
        public string gen__GetEnumName
        {
        	get
        	{
        		// Once gen__GetEnumFT has run, the cached name is returned directly, even when it
        		// is empty.
        		if (know_ft_enumtype)
				{
					return known_first_enum_name;
				}

				// Reading gen__GetEnumFT fills known_first_enum_name as a side effect, and only
				// that name is returned.
				IRow f = gen__GetEnumFT;
				return known_first_enum_name;
        	}
        }

        /// <summary>
        /// Cached result of GetBaseTypes, returned unchanged once set. Without XMLConfig it is the
        /// very list object that FieldType's GetBaseTypes returned.
        /// </summary>
        private List<IRow> known_base_types = null;
        /// <summary>
        /// Returns the ordered FIELDTYPE rows that GetActualFieldString and GetActualFieldInt
        /// search. Without a resolvable XMLConfig basecode it uses FieldType's own list. With one,
        /// it builds FieldType followed by the base type's list. Example: FieldType Ref and base
        /// Money, whose list is Money, Decimal, give Ref, Money, Decimal.
        /// </summary>
        public List<IRow> GetBaseTypes()
        {

            if (known_base_types != null) return known_base_types;


            object o = ReflectionUtils.GetProperty(this.FieldType, "GetBaseTypes", BindingFlags.InvokeMethod, null, false);
            // A null reflection result gives a new empty list on each call, without caching.
            if (o == null) return new List<IRow>();

            if (string.IsNullOrWhiteSpace(this.XMLConfig))
            {
                known_base_types = (List<IRow>)o;
                return known_base_types;
            }

            List<IRow> result = new List<IRow>();

            IRow new_ft = null;
            result.Add(this.FieldType);
            // Same shared per-manager cache as GetBaseTypesCodes, so a basecode resolved by either
            // method is reused by the other.
            Dictionary<string, IRow> cd = (Dictionary<string, IRow>)Manager.CustomObject("GENERATOR_FT_DICT");

            if (cd == null)
            {
                cd = new Dictionary<string, IRow>();
                Manager.CustomObjectAdd(cd, "GENERATOR_FT_DICT");
            }

            XmlDocument fd = new XmlDocument();
            fd.LoadXml(this.XMLConfig);
            foreach (XmlNode xn in fd.ChildNodes)
            {
                if (xn.Name.Trim().ToLower() == "childfield")
                {
                    foreach (XmlNode xn1 in xn.ChildNodes)
                    {
                        if (xn1.Name.Trim().ToLower() == "basecode")
                        {
                            string basecode = xn1.InnerText;
                            // Unlike GetBaseTypesCodes, only the basecode is recorded here;
                            // last_known_base_ftypes_code_ is left unchanged.
                            last_known_base_ft_code_ = basecode;
                            if (cd.ContainsKey(basecode))
                            {
                                new_ft = cd[basecode];
                                real_refered_ft = new_ft;
                                break;
                            }
                            IFDFilter fltr = BELLERIA.BLL.Common.FilterHelper.CreateSimpleFilter("Code", FDFilter_operand.equal, basecode);
                            DataView ftd = Manager.RowDefView("FIELDTYPE", fltr);
                            if (ftd != null && ftd.Count > 0)
                            {
                                IRowInfo ri = BELLERIA.BLL.Common.Utils.PropertiesHelper.RowInfoFromRowView(ftd[0]);
                                new_ft = Manager.GetRow(ri.ID, ri.TypeName, ri.DocumentID, ri.DocumentTypeName, true);
                                real_refered_ft = new_ft;
                            }
                            cd.Add(basecode, new_ft);
                           
                            break;
                        }
                    }
                    break;
                }
            }
            if (new_ft == null)
            {
                // With no resolved base type, FieldType's own list becomes the cached result and
                // the list built above is dropped.
                known_base_types = (List<IRow>)o;
                return known_base_types;
            }            
            // Appends the base type's list after FieldType, then caches the combined list.
            result.AddRange((List<IRow>)ReflectionUtils.GetProperty(new_ft, "GetBaseTypes", BindingFlags.InvokeMethod, null, false));
            known_base_types = result;
            return result;
        }


        /// <summary>
        /// Searches the base types in order and returns the first non-blank text of the named
        /// field, so a value on the direct type overrides one further down. Example: Ref has a
        /// blank Format and Money has N2, so N2 is returned. Returns empty when no type has text.
        /// </summary>
        public string GetActualFieldString(string fieldName)
        {
            string result = string.Empty;
            List<IRow> base_types = this.GetBaseTypes();
            foreach (IRow type in base_types)
            {

                IField fld = type.FieldByName(fieldName);

                if (fld != null && fld.FieldValue != null)
                {
                    if (!string.IsNullOrWhiteSpace(fld.FieldValue.ToString()))
                        return fld.FieldValue.ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// Same search for integers: the first non-zero value wins, and 0 means none was found.
        /// Each found field is cast to FieldInt, so the name must denote an integer field on every
        /// type that has it.
        /// </summary>
        public int GetActualFieldInt(string fieldName)
        {
            int result = 0;
            List<IRow> base_types = this.GetBaseTypes();
            foreach (IRow type in base_types)
            {

                IField fld = type.FieldByName(fieldName);

                if (fld != null && fld.FieldValue != null)
                {
                    if (((FieldInt)fld).Value != 0)
                    {
                        return ((FieldInt)fld).Value;					
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Both GetActualSize overloads return this value whenever it is not -1.
        /// </summary>
        private int checkedSize = -1;

        /// <summary>
        /// Returns the larger of the chain's FieldSize and the DataSize of the given row. Example:
        /// FieldSize 10 with DataSize 20 gives 20, and with DataSize 5 it gives 10. A null row, or
        /// a row without DataSize, gives the chain's FieldSize alone.
        /// </summary>
        public int GetActualSize(IRow Field)
        {
            if (checkedSize != -1) return checkedSize;
            int result = this.GetActualFieldInt("FieldSize");
            if (Field == null) return result;
            IField realfld = Field.FieldByName(F_N_DataSize);
            if (realfld == null) return result;
            // Unboxes the DataSize value, which must hold an int.
            int intValue = (int)realfld.FieldValue;
            if (intValue > result) return intValue;
            return result;

        }
        
        /// <summary>
        /// Same rule as the overload above, using this row's own DataSize.
        /// </summary>
        public int GetActualSize()
        {
            if (checkedSize != -1) return checkedSize;
            int result = this.GetActualFieldInt("FieldSize");
            IField realfld = this.FieldByName(F_N_DataSize);
            if (realfld == null) return result;
            int intValue = (int)realfld.FieldValue;
            if (intValue > result) return intValue;
            return result;
        }
        
        public override bool IsLoggable
        {
            // Always false for this row type.
            get { return false; }
        }


        /// <summary>
        /// Gives the copy references to this row's nine piece collections, so the original and the
        /// copy share the same collection objects; the base method runs afterwards.
        /// </summary>
        protected override void setCollectionInCopy(Row row_in)
        {
            (row_in as FIELD).FIELDMENUCollection_ = FIELDMENUCollection_;
            (row_in as FIELD).FIELDVALIDATORCollection_ = FIELDVALIDATORCollection_;
            (row_in as FIELD).FIELDSRCDEFCollection_ = FIELDSRCDEFCollection_;
            (row_in as FIELD).FldExtendersCollection_ = FldExtendersCollection_;
            (row_in as FIELD).FIELDEVENTSCollection_ = FIELDEVENTSCollection_;
            (row_in as FIELD).FIELDFILTERGROUPCollection_ = FIELDFILTERGROUPCollection_;
            (row_in as FIELD).FIELDUIEVENTSCollection_ = FIELDUIEVENTSCollection_;
            (row_in as FIELD).FLDDEFAULTCollection_ = FLDDEFAULTCollection_;
            (row_in as FIELD).FIELD_BACKREFCollection_ = FIELD_BACKREFCollection_;        
            
            base.setCollectionInCopy(row_in);
        }

    }
}
