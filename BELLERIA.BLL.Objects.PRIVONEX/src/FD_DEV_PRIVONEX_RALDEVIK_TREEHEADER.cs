/*
 * Defines the PRIVONEX tree row type RALDEVIK_TREEHEADER and a static class of its field names,
 * filter names and default journal columns. A constructor calls initRow, which builds ten typed
 * fields with defaults, nullability and encoded captions, registers them by name, creates the
 * nested child collection, links the row to its tree parent and subscribes it to the document.
 * Typed properties read and write those field objects directly. loadFieldsBack and
 * loadCollectionBack rebind the private references from the base class's name-keyed stores. Save,
 * Summary and the constructors call empty ManualCode hooks at fixed points. Template rows skip
 * persistence and the child collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Resources;
using System.Globalization;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
    public class RALDEVIK_TREEHEADER : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
    {
        /// <summary>
        /// Set by initRow only when the row has a document and is not a template, from the
        /// document's template for this type name; otherwise it stays null.
        /// </summary>
        protected BELLERIA.BLL.Document.IRow rowtemplate;
        //!Add-Start : RALDEVIK_TREEHEADER!//
        public const string F_N_Sequence = "Sequence";
        public const string F_N_HeaderRef = "HeaderRef";
        public const string F_N_LowLevelCount = "LowLevelCount";
        public const string F_N_MaxLevels = "MaxLevels";
        public const string F_N_Caption = "Caption";
        public const string F_N_VMerge = "VMerge";
        public const string F_N_RMerge = "RMerge";
        public const string F_N_JSystemSettings = "JSystemSettings";
        public const string F_N_PreferedWidths = "PreferedWidths";
        public const string F_N_PreferedHeights = "PreferedHeights";
        /// <summary>
        /// loadCollectionBack looks up the child collection with this constant, but initRow and
        /// PieceByKey use the literal "RALDEVIK_TREEHEADER", so all three must keep the same text.
        /// </summary>
        public const string RALDEVIK_TREEHEADERKey = "RALDEVIK_TREEHEADER";
        public const string RALDEVIK_TREEHEADERCaption = "RALDEVIK_TREEHEADER";
        //!Add-Finish : RALDEVIK_TREEHEADER!//

        //!Add-Start : RALDEVIK_TREEHEADER._Fields!//
        public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence
        {
            get { return Sequence_; }
        }

        /// <summary>
        /// Each _Summary property returns the field's ViewValue as text and returns string.Empty
        /// instead of null when there is no view value, so callers such as Summary can concatenate
        /// it without null checks.
        /// </summary>
        public string Sequence_Summary
        {
            get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_Sequence).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_Sequence).ViewValue.ToString(); }
        }

        public int Sequence
        {
            // The typed accessors go straight to the backing field objects, so they throw a
            // NullReferenceException if used before initRow or loadFieldsBack has assigned them.
            get { return Sequence_.Value; }
            set { Sequence_.Value = value; }
        }

        public BELLERIA.BLL.Fields.FieldRow FIELD_HeaderRef
        {
            get { return HeaderRef_; }
        }

        public string HeaderRef_Summary
        {
            get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_HeaderRef).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_HeaderRef).ViewValue.ToString(); }
        }

        public BELLERIA.BLL.Document.IRow HeaderRef
        {
            // Holds a reference to a LORRANIA_REPORT_TABLE_HEADER row through the FieldRow, which
            // initRow creates with Guid.Empty as its starting value.
            get { return HeaderRef_.Value; }
            set { HeaderRef_.Value = value; }
        }

        public BELLERIA.BLL.Fields.FieldInt FIELD_LowLevelCount
        {
            get { return LowLevelCount_; }
        }

        public string LowLevelCount_Summary
        {
            get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_LowLevelCount).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_LowLevelCount).ViewValue.ToString(); }
        }

        public int LowLevelCount
        {
            get { return LowLevelCount_.Value; }
            set { LowLevelCount_.Value = value; }
        }

        public BELLERIA.BLL.Fields.FieldInt FIELD_MaxLevels
        {
            get { return MaxLevels_; }
        }

        public string MaxLevels_Summary
        {
            get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_MaxLevels).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_MaxLevels).ViewValue.ToString(); }
        }

        public int MaxLevels
        {
            get { return MaxLevels_.Value; }
            set { MaxLevels_.Value = value; }
        }

        public BELLERIA.BLL.Fields.FieldString FIELD_Caption
        {
            get { return Caption_; }
        }

        public string Caption_Summary
        {
            get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_Caption).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_Caption).ViewValue.ToString(); }
        }

        public string Caption
        {
            get { return Caption_.Value; }
            set 
            {
               	// Null, empty and whitespace-only values are stored unchanged; any other value is
               	// cut to 1024 characters, the MaxLength given to this field in initRow. For
               	// example, a 1500-character caption is stored as its first 1024 characters, and a
               	// 20-character one is stored whole.
               	if (string.IsNullOrWhiteSpace(value))
    			{
        			Caption_.Value = value;
    			} else
            	Caption_.Value = (value.Length > 1024 ? value.Substring(0, 1024) : value); 
            }
        }

        public BELLERIA.BLL.Fields.FieldInt FIELD_VMerge
        {
            get { return VMerge_; }
        }

        public string VMerge_Summary
        {
            get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_VMerge).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_VMerge).ViewValue.ToString(); }
        }

        public int VMerge
        {
            get { return VMerge_.Value; }
            set { VMerge_.Value = value; }
        }

        public BELLERIA.BLL.Fields.FieldInt FIELD_RMerge
        {
            get { return RMerge_; }
        }

        public string RMerge_Summary
        {
            get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_RMerge).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_RMerge).ViewValue.ToString(); }
        }

        public int RMerge
        {
            get { return RMerge_.Value; }
            set { RMerge_.Value = value; }
        }

        public BELLERIA.BLL.Fields.FieldMemo FIELD_JSystemSettings
        {
            get { return JSystemSettings_; }
        }

        public string JSystemSettings_Summary
        {
            get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_JSystemSettings).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_JSystemSettings).ViewValue.ToString(); }
        }

        public string JSystemSettings
        {
            // The backing field is a FieldMemo, and the value is read and written through its
            // FieldString view; CodeName marks it as JSON, but no parsing or validation happens
            // here.
            get { return ((BELLERIA.BLL.Fields.FieldString)JSystemSettings_).Value; }
            set { ((BELLERIA.BLL.Fields.FieldString)JSystemSettings_).Value = value; }
        }

        public BELLERIA.BLL.Fields.FieldInt FIELD_PreferedWidths
        {
            get { return PreferedWidths_; }
        }

        public string PreferedWidths_Summary
        {
            get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_PreferedWidths).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_PreferedWidths).ViewValue.ToString(); }
        }

        public int PreferedWidths
        {
            get { return PreferedWidths_.Value; }
            set { PreferedWidths_.Value = value; }
        }

        public BELLERIA.BLL.Fields.FieldInt FIELD_PreferedHeights
        {
            get { return PreferedHeights_; }
        }

        public string PreferedHeights_Summary
        {
            get { return ((BELLERIA.BLL.Fields.FieldBase)FIELD_PreferedHeights).ViewValue == null ? string.Empty : ((BELLERIA.BLL.Fields.FieldBase)FIELD_PreferedHeights).ViewValue.ToString(); }
        }

        public int PreferedHeights
        {
            get { return PreferedHeights_.Value; }
            set { PreferedHeights_.Value = value; }
        }

        /// <summary>
        /// Null for template rows and for rows built without a parent collection, as initRow only
        /// creates the collection in the other case.
        /// </summary>
        public RALDEVIK_TREEHEADERCollection RALDEVIK_TREEHEADERCollection
        {
            get { return RALDEVIK_TREEHEADERCollection_; }
        }

        /// <summary>
        /// Every field reference starts as null; initRow assigns a new field object and
        /// loadFieldsBack reassigns it from fieldcollection by the matching F_N_ key.
        /// </summary>
        private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;

        private BELLERIA.BLL.Fields.FieldRow HeaderRef_ = null;

        private BELLERIA.BLL.Fields.FieldInt LowLevelCount_ = null;

        private BELLERIA.BLL.Fields.FieldInt MaxLevels_ = null;

        private BELLERIA.BLL.Fields.FieldString Caption_ = null;

        private BELLERIA.BLL.Fields.FieldInt VMerge_ = null;

        private BELLERIA.BLL.Fields.FieldInt RMerge_ = null;

        private BELLERIA.BLL.Fields.FieldMemo JSystemSettings_ = null;

        private BELLERIA.BLL.Fields.FieldInt PreferedWidths_ = null;

        private BELLERIA.BLL.Fields.FieldInt PreferedHeights_ = null;

        private RALDEVIK_TREEHEADERCollection RALDEVIK_TREEHEADERCollection_ = null;
        //!Add-Finish : RALDEVIK_TREEHEADER._Fields!//

        //!Add-Start : RALDEVIK_TREEHEADER._.Constructors!//
        /// <summary>
        /// Public constructor
        /// </summary>
        public RALDEVIK_TREEHEADER(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, Guid IDnew)
            			: base(parent, parentRow, parentTreeRow)
        {
            // All constructors share one order: the before hook, the fixed type and document
            // names, initRow, then the after hook, so the hooks run before and after the fields
            // exist.
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TREEHEADER";
            documentTypeName_ = "PRIVONEX";
            // Only the two constructors that take IDnew mark the row as new and assign an ID; the
            // others leave both to the base class.
            isNew = true;
            initRow(parent, parentRow);
            
            onload = true;
            // The ID is written with onload raised, the same flag initRow holds while it builds
            // the fields, and lowered right after.
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            
            
            AfterConstructor_ManualCode();
        
        }

        /// <summary>
        /// Public constructor
        /// </summary>
        public RALDEVIK_TREEHEADER(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew)
            			: base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TREEHEADER";
            documentTypeName_ = "PRIVONEX";
            isNew = true;
            initRow(parent, parentRow);
            
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            
            
            AfterConstructor_ManualCode();
        
        }

        /// <summary>
        /// Builds the row without a new ID or the isNew flag; otherwise it runs the same
        /// initialisation as the ID-taking constructors.
        /// </summary>
        public RALDEVIK_TREEHEADER(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
            			: base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TREEHEADER";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        
        }
        public RALDEVIK_TREEHEADER(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            			: base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TREEHEADER";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        
        }

        /// <summary>
        /// The template flag goes to the base class; initRow, Save, PieceByKey and Summary then
        /// branch on isTemplate_ rather than on this argument.
        /// </summary>
        public RALDEVIK_TREEHEADER(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
            			:base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TREEHEADER";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        
        }

        public RALDEVIK_TREEHEADER(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
            			:base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TREEHEADER";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Used by Copy. typeName_ is overwritten with the fixed type name after the base
        /// constructor runs, whatever typeName the base received.
        /// </summary>
        public RALDEVIK_TREEHEADER(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
            :base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TREEHEADER";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        
        }

        /// <summary>
        /// Same as the manager constructor above but with no tree parent row, so only the
        /// two-argument base path is taken.
        /// </summary>
        public RALDEVIK_TREEHEADER(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
            :base(manager, document, parent, parentRow, template, typeName)
       
        {
            BeforeConstructor_ManualCode();
            typeName_ = "RALDEVIK_TREEHEADER";
            documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        
        }

        /// <summary>
        /// Must run once per construction. It marks the row as tree data, creates and registers
        /// every field in a fixed order, then wires the child collection, the tree parent link and
        /// the document subscription.
        /// </summary>
        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
        {
            rowDataType_ = BELLERIA.BLL.Document.RowDataType.Tree;
            // Display captions here are stored as Base64 text and turned back into strings at run
            // time by SystemUtils.StringFromBase64String.
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQtdGA0LXQstC+INCz0YDQsNGE");
			// Template rows and rows without a document never look up a row template, so
			// rowtemplate stays null for them.
			if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("RALDEVIK_TREEHEADER");
            onload = true;            
 
            //String Template
            summary_template_ = "";
            
            
            {
                // The parameter array carries the field's default value, here 0, and is passed to
                // the field constructor together with the field name.
                var parameters = new object[] {0};
                Sequence_ = new BELLERIA.BLL.Fields.FieldInt("Sequence", parameters);
                Sequence_.CodeName = "Int";
                // Sequence, LowLevelCount, MaxLevels and Caption are created with AllowDBNull
                // false; the other six fields allow null even though most start at 0 or an empty
                // string.
                Sequence_.AllowDBNull = false;            
                
                
                Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");            
                Sequence_.ParentRow = this;                
                
                // fieldAdd keys the field by the F_N_ constant, which is what FieldByName and
                // loadFieldsBack later look up.
                fieldAdd(F_N_Sequence, Sequence_);
                
            }
            
            
            {
                // The reference points at rows of type LORRANIA_REPORT_TABLE_HEADER in the PRIVONEX
                // document and starts out as Guid.Empty.
                var parameters = new object[] {Guid.Empty, Manager, "LORRANIA_REPORT_TABLE_HEADER", "PRIVONEX", this};
                HeaderRef_ = new BELLERIA.BLL.Fields.FieldRow("HeaderRef", parameters);
                HeaderRef_.CodeName = "RowReference";
                HeaderRef_.AllowDBNull = true;            
                
                
                HeaderRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6INCi0LDQsdC70LjRhtGL");            
                HeaderRef_.ParentRow = this;                
                
                fieldAdd(F_N_HeaderRef, HeaderRef_);
                
            }
            
            
            {
                var parameters = new object[] {0};
                LowLevelCount_ = new BELLERIA.BLL.Fields.FieldInt("LowLevelCount", parameters);
                LowLevelCount_.CodeName = "Int";
                LowLevelCount_.AllowDBNull = false;            
                
                
                LowLevelCount_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70LjRh9C10YHRgtCy0L4g0LrQvtC90LXRh9C90YvRhSDQu9C40YHRgtGM0LXQsg==");            
                LowLevelCount_.ParentRow = this;                
                
                fieldAdd(F_N_LowLevelCount, LowLevelCount_);
                
            }
            
            
            {
                var parameters = new object[] {0};
                MaxLevels_ = new BELLERIA.BLL.Fields.FieldInt("MaxLevels", parameters);
                MaxLevels_.CodeName = "Int";
                MaxLevels_.AllowDBNull = false;            
                
                
                MaxLevels_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQsNC60YHQuNC80LDQu9GM0L3QsNGPINCz0LvRg9Cx0LjQvdCw");            
                MaxLevels_.ParentRow = this;                
                
                fieldAdd(F_N_MaxLevels, MaxLevels_);
                
            }
            
            
            {
                // Starts as string.Empty, and the 1024 limit below matches the truncation in the
                // Caption setter.
                var parameters = new object[] {string.Empty};
                Caption_ = new BELLERIA.BLL.Fields.FieldString("Caption", parameters);
                Caption_.MaxLength = 1024;
                Caption_.CodeName = "String";
                Caption_.AllowDBNull = false;            
                
                
                Caption_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");            
                Caption_.ParentRow = this;                
                
                fieldAdd(F_N_Caption, Caption_);
                
            }
            
            
            {
                var parameters = new object[] {0};
                VMerge_ = new BELLERIA.BLL.Fields.FieldInt("VMerge", parameters);
                VMerge_.CodeName = "Int";
                VMerge_.AllowDBNull = true;            
                
                
                VMerge_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YLQuNC60LDQu9GM0L3QvtC1INC+0LHRitC10LTQuNC90LXQvdC40LU=");            
                VMerge_.ParentRow = this;                
                
                fieldAdd(F_N_VMerge, VMerge_);
                
            }
            
            
            {
                var parameters = new object[] {0};
                RMerge_ = new BELLERIA.BLL.Fields.FieldInt("RMerge", parameters);
                RMerge_.CodeName = "Int";
                RMerge_.AllowDBNull = true;            
                
                
                RMerge_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtGA0LjQt9C+0L3RgtCw0LvRjNC90L7QtSDQvtCx0YrQtdC00LjQvdC10L3QuNC1");            
                RMerge_.ParentRow = this;                
                
                fieldAdd(F_N_RMerge, RMerge_);
                
            }
            
            
            {
                var parameters = new object[] {string.Empty};
                // A memo field rather than a plain string field, tagged with the JSON code name,
                // and nullable.
                JSystemSettings_ = new BELLERIA.BLL.Fields.FieldMemo("JSystemSettings", parameters);
                JSystemSettings_.CodeName = "JSON";
                JSystemSettings_.AllowDBNull = true;            
                
                
                JSystemSettings_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQuNGB0YLQtdC80L3Ri9C1INC90LDRgdGC0YDQvtC50LrQuA==");            
                JSystemSettings_.ParentRow = this;                
                
                fieldAdd(F_N_JSystemSettings, JSystemSettings_);
                
            }
            
            
            {
                var parameters = new object[] {0};
                PreferedWidths_ = new BELLERIA.BLL.Fields.FieldInt("PreferedWidths", parameters);
                PreferedWidths_.CodeName = "Int";
                PreferedWidths_.AllowDBNull = true;            
                
                
                PreferedWidths_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KjQuNGA0LjQvdCwINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO");            
                PreferedWidths_.ParentRow = this;                
                
                fieldAdd(F_N_PreferedWidths, PreferedWidths_);
                
            }
            
            
            {
                var parameters = new object[] {0};
                PreferedHeights_ = new BELLERIA.BLL.Fields.FieldInt("PreferedHeights", parameters);
                PreferedHeights_.CodeName = "Int";
                PreferedHeights_.AllowDBNull = true;            
                
                
                PreferedHeights_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLRi9GB0L7RgtCwINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO");            
                PreferedHeights_.ParentRow = this;                
                
                fieldAdd(F_N_PreferedHeights, PreferedHeights_);
                
            }
            
            // The child collection is created only for a row that has a parent collection and is
            // not a template. For any other row RALDEVIK_TREEHEADERCollection and PieceByKey
            // return null.
            if (parent != null && !isTemplate_) { 
                 //Set the Piece Collection
                 RALDEVIK_TREEHEADERCollection_ = new RALDEVIK_TREEHEADERCollection("RALDEVIK_TREEHEADER", (Document)parent.Document, this.ParentRow, this);
                 // Registered under the literal key that PieceByKey switches on and that
                 // loadCollectionBack reads through RALDEVIK_TREEHEADERKey.
                 PieceCollectionAdd("RALDEVIK_TREEHEADER", RALDEVIK_TREEHEADERCollection_);
            
            }

            // ParentTreeRowID is not one of the fields added above, so it is only set when the
            // base class provides it; with no tree parent it becomes Guid.Empty.
            if (FieldByName("ParentTreeRowID") != null)
                {FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;}

            // The document is told about the row only if it implements IObjectSubscriber; other
            // documents get no call.
            if (Document is IObjectSubscriber)
            {((IObjectSubscriber)Document).SubScribe_Row(this);}

            // Lowered only after every field, the collection and the subscription are in place, so
            // all of that setup happens with onload raised.
            onload = false;
        }
        //!Add-Finish : RALDEVIK_TREEHEADER._.Constructors!//

        //!Add-Start : RALDEVIK_TREEHEADER.Save!sequence(138733;true)!//
        public override bool Save(bool recursive)
        {
            
            // A template row is never passed to base.Save and reports true, but both ManualCode
            // hooks still run for it.
            bool result = true;
            /*Befor save*/BeforeSave_ManualCode(); 
            if(!isTemplate_){
            result = base.Save(recursive);}
            // The hook receives the recursive flag, not the result of the save.
            AfterSave_ManualCode(recursive);
            return result;
        }

        public override bool Save()
        {
            // Same as Save(bool) but calls the parameterless base Save and passes false to the
            // after-save hook.
            bool result = true;
            /*Befor save*/BeforeSave_ManualCode(); 
            if(!isTemplate_){
            result = base.Save();}
            AfterSave_ManualCode(false);
            return result;
        }
        //!Add-Finish : RALDEVIK_TREEHEADER.Save!sequence(138733;true)!//

        //!Add-Start : RALDEVIK_TREEHEADER.PieceByKey/FieldByKey/typedFieldByKey/!sequence(158694;true)!//
        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
            // Template rows answer null for every key. A null, empty or whitespace key also gives
            // null, and only "RALDEVIK_TREEHEADER" maps to the child collection; any other key
            // gives null.
            if (isTemplate_) return null; //for lazy - speed.
            if (string.IsNullOrWhiteSpace(Key)) { return null; };
            switch (Key)
            {
                
                
            case "RALDEVIK_TREEHEADER":
                return RALDEVIK_TREEHEADERCollection_;
            
            }
            return null;
            
        }
        //!Add-Finish : RALDEVIK_TREEHEADER.PieceByKey/FieldByKey/typedFieldByKey/!sequence(158694;true)!//

        //!Add-Start : RALDEVIK_TREEHEADER.Summary!raccess(143825;false)!//
        string BELLERIA.BLL.Document.IRow.Summary { get { return Summary; } }
        /// <summary>
        /// Template rows return their type name. Otherwise a non-blank CalculatedSummary result
        /// wins; failing that, the HeaderRef and Caption view texts are joined, each followed by a
        /// space. For example, HeaderRef "H1" and Caption "Top" give "H1 Top ". If both are empty,
        /// a field named "Name" is used when present, else the Sequence text. The manual hook gets
        /// the final word.
        /// </summary>
        public override string Summary
        {
            get
            {
            if (isTemplate_) return TypeName;
            {
            
            string result = string.Empty;
            
            if (!string.IsNullOrWhiteSpace(summary_template_))
            {
                result = CalculatedSummary(summary_template_);
                if (!string.IsNullOrWhiteSpace(result))
                {
                    return result;
                }
            }
            
            // An empty field adds nothing, so a row with only a caption "Top" yields "Top " with
            // its trailing space.
            result = string.Empty
            	 + (FIELD_HeaderRef.IsEmpty ? string.Empty : (HeaderRef_Summary + " "))
            	 + (FIELD_Caption.IsEmpty ? string.Empty : (Caption_Summary + " "))
            	 + string.Empty;

            if (string.IsNullOrWhiteSpace(result))
            {

            	// With no registered fields, the result stays empty before the manual hook.
            	if (FieldKeys.Count > 0)
            	{
                	var fName1 = FieldByName("Name");
                	if (fName1 != null && fName1.FieldValue != null)
                	{result = fName1.FieldValue.ToString();}
                	else
                	{if (Sequence_Summary != null)
					if (Sequence_Summary.Length < 512)
                    result = Sequence_Summary;
                	else
                    result = Sequence_Summary.Substring(0, 511);}
            	}
            
            }

            // The hook receives the computed text and may replace it; as written it returns it
            // unchanged.
            result = GetSummary_ManualCode(result);

            return result;
            }
            }
        }
        //!Add-Finish : RALDEVIK_TREEHEADER.Summary!raccess(143825;false)!//

        //!Add-Start : RALDEVIK_TREEHEADER._.Copy!sequence(138780;true)!//
        public override BELLERIA.BLL.Document.IRow Copy()
        {
            // The copy gets the same manager, document, parent collection, parent and tree parent
            // rows, and is built as a non-template row. It is flagged with isCopy_ before CopyTo
            // runs, so the base copy logic sees that flag.
            RALDEVIK_TREEHEADER row = new RALDEVIK_TREEHEADER(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            row.isCopy_ = true;
            CopyTo(row);
            return row;
        }

        public override void CopyTo(BELLERIA.BLL.Document.IRow row)
        {
            // Adds nothing to the base copy; the typed fields are not handled separately here.
            base.CopyTo(row);
        }
        //!Add-Finish : RALDEVIK_TREEHEADER._.Copy!sequence(138780;true)!//

        //!Add-Start : RALDEVIK_TREEHEADER._.Load/Save/LoadCollectionBack/CopyToNewObject/SetCollection!sequence(142950;true)!//
        protected override void loadFieldsBack()
        {
            // The casts must match the field classes created in initRow; a different class under
            // any of these keys throws InvalidCastException before base.loadFieldsBack runs.
            Sequence_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_Sequence];
            HeaderRef_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_HeaderRef];
            LowLevelCount_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_LowLevelCount];
            MaxLevels_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_MaxLevels];
            Caption_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Caption];
            VMerge_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_VMerge];
            RMerge_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_RMerge];
            JSystemSettings_ = (BELLERIA.BLL.Fields.FieldMemo)fieldcollection[F_N_JSystemSettings];
            PreferedWidths_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_PreferedWidths];
            PreferedHeights_ = (BELLERIA.BLL.Fields.FieldInt)fieldcollection[F_N_PreferedHeights];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            // Rebinds the typed reference to the collection stored under RALDEVIK_TREEHEADERKey,
            // which must be the key used by PieceCollectionAdd in initRow.
            RALDEVIK_TREEHEADERCollection_ = (RALDEVIK_TREEHEADERCollection)PieceCollection_[RALDEVIK_TREEHEADERKey];
            base.loadCollectionBack();
        }
        
        /// <summary>
        /// This row type reports no multilanguage data.
        /// </summary>
        public override bool IsHaveMultilanguageData { get { return false; } }
        
        /// <summary>
        /// This row type reports itself as not loggable.
        /// </summary>
        public override bool IsLoggable { get{ return false; } }
        
        //Move row collections to copy.
        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
            (row_in as RALDEVIK_TREEHEADER).RALDEVIK_TREEHEADERCollection_ = RALDEVIK_TREEHEADERCollection_;
            // Before this call, the copy's child collection field is set to this row's collection,
            // so the copy reports the same collection object as the source.
            base.setCollectionInCopy(row_in);
        }
        //!Add-Finish : RALDEVIK_TREEHEADER._.Load/Save/LoadCollectionBack/CopyToNewObject/SetCollection!sequence(142950;true)!//

        //!Add-Start : RALDEVIK_TREEHEADER.ManualCode!sequence(138740;true)!//
        protected void BeforeConstructor_ManualCode()
        {
            /*Дополнительный код выполняемый перед выполнением конструктора класса*/
        }

        /// <summary>
        /// Called as the last step of every constructor, after initRow, so any code added here can
        /// use the fields and the child collection.
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {
            /*Дополнительный код выполняемый после выполнением конструктора класса*/
        }

        /// <summary>
        /// Receives the text Summary built and returns what Summary reports; as written it passes
        /// it through.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            /*Дополнительная перегрузка кода для выполнения после обновления Summary*/
            return result;
        }

        /// <summary>
        /// Runs before every save, including for template rows that skip base.Save.
        /// </summary>
        protected void BeforeSave_ManualCode()
        {
           /*Дополнительный код выполняемый перед сохранением строки*/
        }

        /// <summary>
        /// Despite its name, the parameter carries the recursive flag from Save(bool), or false
        /// from Save(); it is never the save result.
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
           /*Дополнительный код выполняемый после сохранения строки*/
        }
        //!Add-Finish : RALDEVIK_TREEHEADER.ManualCode!sequence(138740;true)!//
    }


//<RALDEVIK_TREEHEADER>
    public static class RALDEVIK_TREEHEADER_Constants
    {
        /// <summary>
        /// Name strings for journal and filter code; each value matches the F_N_ key of the same
        /// field in RALDEVIK_TREEHEADER.
        /// </summary>
        public const string RALDEVIK_TREEHEADER_TypeName = "RALDEVIK_TREEHEADER";
        public const string Sequence = "Sequence";
        public const string Sequence_Filter = "Sequence";        
        public const string HeaderRef = "HeaderRef";
        /// <summary>
        /// The only filter name that differs from its field name: filters on the reference use the
        /// "HeaderRef_ID" column.
        /// </summary>
        public const string HeaderRef_Filter = "HeaderRef_ID";        
        public const string LowLevelCount = "LowLevelCount";
        public const string LowLevelCount_Filter = "LowLevelCount";        
        public const string MaxLevels = "MaxLevels";
        public const string MaxLevels_Filter = "MaxLevels";        
        public const string Caption = "Caption";
        public const string Caption_Filter = "Caption";        
        public const string VMerge = "VMerge";
        public const string VMerge_Filter = "VMerge";        
        public const string RMerge = "RMerge";
        public const string RMerge_Filter = "RMerge";        
        public const string JSystemSettings = "JSystemSettings";
        public const string JSystemSettings_Filter = "JSystemSettings";        
        public const string PreferedWidths = "PreferedWidths";
        public const string PreferedWidths_Filter = "PreferedWidths";        
        public const string PreferedHeights = "PreferedHeights";
        public const string PreferedHeights_Filter = "PreferedHeights";    
        
        /// <summary>
        /// Reads the "Caption" entry from the shared Document resources, not from the resources of
        /// this row type, in the given culture.
        /// </summary>
        public static string RALDEVIK_TREEHEADER_Caption(CultureInfo Culture)
        {
            ResourceManager l_rm  = (ResourceManager)Resources.Document.ResourceManager;
            return l_rm.GetString("Caption", Culture);
        }     
        
        /// <summary>
        /// Starts from the system columns given by RowViewHelper and adds one column per field in
        /// initRow order. Each column's header comes from this row type's resources for the
        /// culture, and its type follows the field's class.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn fdcol =  null;
            List<IFDJournalParameterColumn> result =  BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            System.Resources.ResourceManager l_rm  = (System.Resources.ResourceManager)Objects.PRIVONEX.Resources.RALDEVIK_TREEHEADER.ResourceManager;
            
            
            // Integer fields are exposed as Int64 and sort as numbers, while text fields sort as
            // text. A null culture passes a null culture name.
            fdcol = new FDJournalParameterColumn("Sequence", l_rm.GetString("Sequence", culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            result.Add(fdcol);
            
            
            // Uses the HeaderRef constant of this class as both column name and resource key. The
            // column is typed as String, and the two custom attributes carry the same document and
            // row type names given to the FieldRow in initRow.
            fdcol = new FDJournalParameterColumn(HeaderRef, l_rm.GetString(HeaderRef, culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            fdcol.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
            fdcol.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE_HEADER");
            result.Add(fdcol);
            
            
            fdcol = new FDJournalParameterColumn("LowLevelCount", l_rm.GetString("LowLevelCount", culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            result.Add(fdcol);
            
            
            fdcol = new FDJournalParameterColumn("MaxLevels", l_rm.GetString("MaxLevels", culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            result.Add(fdcol);
            
            
            fdcol = new FDJournalParameterColumn("Caption", l_rm.GetString("Caption", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            result.Add(fdcol);
            
            
            fdcol = new FDJournalParameterColumn("VMerge", l_rm.GetString("VMerge", culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            result.Add(fdcol);
            
            
            fdcol = new FDJournalParameterColumn("RMerge", l_rm.GetString("RMerge", culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            result.Add(fdcol);
            
            
            // The memo field sorts and is typed as text, like Caption.
            fdcol = new FDJournalParameterColumn("JSystemSettings", l_rm.GetString("JSystemSettings", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
            result.Add(fdcol);
            
            
            fdcol = new FDJournalParameterColumn("PreferedWidths", l_rm.GetString("PreferedWidths", culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            result.Add(fdcol);
            
            
            fdcol = new FDJournalParameterColumn("PreferedHeights", l_rm.GetString("PreferedHeights", culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, DbType.Int64, typeof(BELLERIA.BLL.Fields.FieldInt));
            result.Add(fdcol);

            // The returned list holds the system columns first, followed by the ten field columns.
            return result;
        }
    }
//</RALDEVIK_TREEHEADER>
}
