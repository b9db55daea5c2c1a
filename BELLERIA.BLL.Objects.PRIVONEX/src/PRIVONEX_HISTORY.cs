/*
 * Defines a row type of the PRIVONEX document that carries ten typed fields: an account reference,
 * a creation timestamp, a date range, five JSON memo texts and a file. Every constructor sets the
 * type and document names and then calls initRow, which builds the field objects, registers each
 * one with fieldAdd, assigns defaults and subscribes the row to the document when the document
 * implements IObjectSubscriber. The typed properties read and write through the private field
 * objects, and loadFieldsBack rebinds those objects from the field collection. Save, Summary and
 * the constructors wrap their work in the ManualCode hooks, and template rows skip the base save
 * and report only their type name as summary.
 */
namespace BELLERIA.BLL.Objects.PRIVONEX {
    using System;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Runtime.CompilerServices;
    using System.Linq.Expressions;
    using BELLERIA.Common;
    using BELLERIA.Constants;
    using BELLERIA.BLL.Fields;
    using BELLERIA.BLL.Document;

    /// <summary>
    /// PRIVONEX_HISTORY (Истории отчётов по статистике)
    /// </summary>
    public class PRIVONEX_HISTORY : Row, IRow, IRowEvents {

        /// <summary>
        /// Holds the document's row template for "PRIVONEX_HISTORY"; initRow sets it only when the
        /// row has a document and is not itself a template, so it stays null otherwise.
        /// </summary>
        protected IRow rowtemplate;
        
        /// <summary>
        /// Поле CreatedByRef
        /// </summary>
        public const string F_N_CreatedByRef = "CreatedByRef";
        
        /// <summary>
        /// field CreatedByRef (row, link to STD.Acc_Account)
        /// </summary>
        public FieldRow FIELD_CreatedByRef { get { return CreatedByRef_; } }
        /// <summary>
        /// Stays null until initRow creates it, so every property that dereferences it would throw
        /// if it were used before construction finishes.
        /// </summary>
        private FieldRow CreatedByRef_ = null;

        /// <summary>
        /// caption( read-only) = property value.Summary
        /// (read description in property of field - FIELD_CreatedByRef)
        /// </summary>        
        public string CreatedByRef_Summary { get { return CreatedByRef_.ViewValue == null ? string.Empty : CreatedByRef_.ViewValue.ToString(); } }
        
        /// <summary>
        /// Позволяет получить/установить значение (CreatedByRef)
        /// </summary>
        public IRow CreatedByRef {
            get {
                // Returns the referenced row held by the FieldRow; in a new row initRow has
                // already assigned the current logged account to it.
                return CreatedByRef_.Value;
            }
            set {
                // Writes the row reference through the field object, so the change goes through
                // the field rather than a local variable.
                CreatedByRef_.Value = value;
            }
        }
        
        /// <summary>
        /// Поле CreatedDT
        /// </summary>
        public const string F_N_CreatedDT = "CreatedDT";
        
        /// <summary>
        /// field CreatedDT (datetime)
        /// </summary>
        public FieldDateTime FIELD_CreatedDT { get { return CreatedDT_; } }
        /// <summary>
        /// Created in initRow with DateTime.MinValue and then assigned DateTime.Now, so a freshly
        /// built row carries the moment of construction.
        /// </summary>
        private FieldDateTime CreatedDT_ = null;

        /// <summary>
        /// caption( read-only) = property value.Summary
        /// (read description in property of field - FIELD_CreatedDT)
        /// </summary>        
        public string CreatedDT_Summary { get { return CreatedDT_.ViewValue == null ? string.Empty : CreatedDT_.ViewValue.ToString(); } }
        
        /// <summary>
        /// Позволяет получить/установить значение (CreatedDT)
        /// </summary>
        public DateTime CreatedDT {
            get {
                // Reads the field value directly; before any load or assignment this is the
                // DateTime.Now stamped in initRow.
                return CreatedDT_.Value;
            }
            set {
                CreatedDT_.Value = value;
            }
        }
        
        /// <summary>
        /// Поле DateFrom
        /// </summary>
        public const string F_N_DateFrom = "DateFrom";
        
        /// <summary>
        /// field DateFrom (date)
        /// </summary>
        public FieldDate FIELD_DateFrom { get { return DateFrom_; } }
        private FieldDate DateFrom_ = null;

        /// <summary>
        /// caption( read-only) = property value.Summary
        /// (read description in property of field - FIELD_DateFrom)
        /// </summary>        
        public string DateFrom_Summary { get { return DateFrom_.ViewValue == null ? string.Empty : DateFrom_.ViewValue.ToString(); } }
        
        /// <summary>
        /// Позволяет получить/установить значение (DateFrom)
        /// </summary>
        public DateTime DateFrom {
            get {
                // Reads the date field through a FieldDateTime cast, so the value comes back as a
                // full DateTime whose time part is midnight whenever it was stored through this
                // setter.
                return ((FieldDateTime)DateFrom_).Value;
            }
            // Strips the time of day before storing: a value at 15:30 on some day is stored as
            // 00:00 on that same day, so the field only ever receives a whole date from here.
            set {
                ((FieldDateTime)DateFrom_).Value = new DateTime(value.Year, value.Month, value.Day);
            }
        }
        
        /// <summary>
        /// Поле DateTo
        /// </summary>
        public const string F_N_DateTo = "DateTo";
        
        /// <summary>
        /// field DateTo (date)
        /// </summary>
        public FieldDate FIELD_DateTo { get { return DateTo_; } }
        private FieldDate DateTo_ = null;

        /// <summary>
        /// caption( read-only) = property value.Summary
        /// (read description in property of field - FIELD_DateTo)
        /// </summary>        
        public string DateTo_Summary { get { return DateTo_.ViewValue == null ? string.Empty : DateTo_.ViewValue.ToString(); } }
        
        /// <summary>
        /// Позволяет получить/установить значение (DateTo)
        /// </summary>
        public DateTime DateTo {
            get {
                // Same FieldDateTime cast as DateFrom, returning the stored date as a DateTime.
                return ((FieldDateTime)DateTo_).Value;
            }
            // Keeps only year, month and day, so two values on the same day with different times
            // store the same date.
            set {
                ((FieldDateTime)DateTo_).Value = new DateTime(value.Year, value.Month, value.Day);
            }
        }
        
        /// <summary>
        /// Поле PreparedJSONReport
        /// </summary>
        public const string F_N_PreparedJSONReport = "PreparedJSONReport";
        
        /// <summary>
        /// field PreparedJSONReport (memo)
        /// </summary>
        public FieldMemo FIELD_PreparedJSONReport { get { return PreparedJSONReport_; } }
        /// <summary>
        /// Created in initRow with an empty string and AllowDBNull false, so the report text starts
        /// empty rather than null.
        /// </summary>
        private FieldMemo PreparedJSONReport_ = null;

        /// <summary>
        /// caption( read-only) = property value.Summary
        /// (read description in property of field - FIELD_PreparedJSONReport)
        /// </summary>        
        public string PreparedJSONReport_Summary { get { return PreparedJSONReport_.ViewValue == null ? string.Empty : PreparedJSONReport_.ViewValue.ToString(); } }
        
        /// <summary>
        /// Позволяет получить/установить значение (PreparedJSONReport)
        /// </summary>
        public string PreparedJSONReport {
            get {
                // Casts the memo field to FieldString to reach its string Value; the four other
                // JSON properties read their text the same way.
                return ((FieldString)PreparedJSONReport_).Value;
            }
            // Writes the text through the FieldString view of the memo field without any
            // validation of the JSON content.
            set {
                ((FieldString)PreparedJSONReport_).Value = value;
            }
        }
        
        /// <summary>
        /// Поле PreparedJSONStruct
        /// </summary>
        public const string F_N_PreparedJSONStruct = "PreparedJSONStruct";
        
        /// <summary>
        /// field PreparedJSONStruct (memo)
        /// </summary>
        public FieldMemo FIELD_PreparedJSONStruct { get { return PreparedJSONStruct_; } }
        /// <summary>
        /// Like the report memo, this one starts as an empty string and has AllowDBNull false.
        /// </summary>
        private FieldMemo PreparedJSONStruct_ = null;

        /// <summary>
        /// caption( read-only) = property value.Summary
        /// (read description in property of field - FIELD_PreparedJSONStruct)
        /// </summary>        
        public string PreparedJSONStruct_Summary { get { return PreparedJSONStruct_.ViewValue == null ? string.Empty : PreparedJSONStruct_.ViewValue.ToString(); } }
        
        /// <summary>
        /// Позволяет получить/установить значение (PreparedJSONStruct)
        /// </summary>
        public string PreparedJSONStruct {
            get {
                return ((FieldString)PreparedJSONStruct_).Value;
            }
            set {
                ((FieldString)PreparedJSONStruct_).Value = value;
            }
        }
        
        /// <summary>
        /// Поле PreparedJSONRules
        /// </summary>
        public const string F_N_PreparedJSONRules = "PreparedJSONRules";
        
        /// <summary>
        /// field PreparedJSONRules (memo)
        /// </summary>
        public FieldMemo FIELD_PreparedJSONRules { get { return PreparedJSONRules_; } }
        /// <summary>
        /// Unlike the report and structure memos, this memo and the two after it are created with
        /// AllowDBNull true.
        /// </summary>
        private FieldMemo PreparedJSONRules_ = null;

        /// <summary>
        /// caption( read-only) = property value.Summary
        /// (read description in property of field - FIELD_PreparedJSONRules)
        /// </summary>        
        public string PreparedJSONRules_Summary { get { return PreparedJSONRules_.ViewValue == null ? string.Empty : PreparedJSONRules_.ViewValue.ToString(); } }
        
        /// <summary>
        /// Позволяет получить/установить значение (PreparedJSONRules)
        /// </summary>
        public string PreparedJSONRules {
            get {
                return ((FieldString)PreparedJSONRules_).Value;
            }
            set {
                ((FieldString)PreparedJSONRules_).Value = value;
            }
        }
        
        /// <summary>
        /// Поле PreparedJSONMethodics
        /// </summary>
        public const string F_N_PreparedJSONMethodics = "PreparedJSONMethodics";
        
        /// <summary>
        /// field PreparedJSONMethodics (memo)
        /// </summary>
        public FieldMemo FIELD_PreparedJSONMethodics { get { return PreparedJSONMethodics_; } }
        private FieldMemo PreparedJSONMethodics_ = null;

        /// <summary>
        /// caption( read-only) = property value.Summary
        /// (read description in property of field - FIELD_PreparedJSONMethodics)
        /// </summary>        
        public string PreparedJSONMethodics_Summary { get { return PreparedJSONMethodics_.ViewValue == null ? string.Empty : PreparedJSONMethodics_.ViewValue.ToString(); } }
        
        /// <summary>
        /// Позволяет получить/установить значение (PreparedJSONMethodics)
        /// </summary>
        public string PreparedJSONMethodics {
            get {
                return ((FieldString)PreparedJSONMethodics_).Value;
            }
            set {
                ((FieldString)PreparedJSONMethodics_).Value = value;
            }
        }
        
        /// <summary>
        /// Поле PreparedJSONControles
        /// </summary>
        public const string F_N_PreparedJSONControles = "PreparedJSONControles";
        
        /// <summary>
        /// field PreparedJSONControles (memo)
        /// </summary>
        public FieldMemo FIELD_PreparedJSONControles { get { return PreparedJSONControles_; } }
        private FieldMemo PreparedJSONControles_ = null;

        /// <summary>
        /// caption( read-only) = property value.Summary
        /// (read description in property of field - FIELD_PreparedJSONControles)
        /// </summary>        
        public string PreparedJSONControles_Summary { get { return PreparedJSONControles_.ViewValue == null ? string.Empty : PreparedJSONControles_.ViewValue.ToString(); } }
        
        /// <summary>
        /// Позволяет получить/установить значение (PreparedJSONControles)
        /// </summary>
        public string PreparedJSONControles {
            get {
                return ((FieldString)PreparedJSONControles_).Value;
            }
            set {
                ((FieldString)PreparedJSONControles_).Value = value;
            }
        }
        
        /// <summary>
        /// Поле ExcelFile
        /// </summary>
        public const string F_N_ExcelFile = "ExcelFile";
        
        /// <summary>
        /// field ExcelFile (file)
        /// </summary>
        public FieldFile FIELD_ExcelFile { get { return ExcelFile_; } }
        /// <summary>
        /// Created in initRow with the row's TypeName and a reference to this row, so the file
        /// field knows which row type and row it belongs to.
        /// </summary>
        private FieldFile ExcelFile_ = null;

        /// <summary>
        /// caption( read-only) = property value.Summary
        /// (read description in property of field - FIELD_ExcelFile)
        /// </summary>        
        public string ExcelFile_Summary { get { return ExcelFile_.ViewValue == null ? string.Empty : ExcelFile_.ViewValue.ToString(); } }
        
        /// <summary>
        /// Позволяет получить/установить значение (ExcelFile)
        /// </summary>
        public byte[] ExcelFile {
            get {
                // Casts the stored field value to a byte array; the cast passes through null if
                // the field holds no value.
                return (byte[])ExcelFile_.Value;
            }
            set {
                // Stores the byte array as the field value; passing null is allowed at this level
                // because the field has AllowDBNull true.
                ExcelFile_.Value = value;
            }
        }
        
        /// <summary>
        /// Конструктор для новой записи
        /// </summary>
        public PRIVONEX_HISTORY(IRowCollection parent, IRow parentRow, Guid IDnew) : 
                base(parent, parentRow) {
            
            // Runs the pre-construction hook before any field exists, so code placed in it must
            // not touch the typed properties.
            this.BeforeConstructor_ManualCode();
            // The type name is assigned before initRow runs, and initRow passes this.TypeName into
            // the file field.
            this.typeName_ = "PRIVONEX_HISTORY";
            this.documentTypeName_ = "PRIVONEX";
            // Only this constructor marks the row as new; the others leave isNew at the base class
            // value.
            this.isNew = true;
            initRow(parent, parentRow);
            // initRow clears onload at its end, so it is raised again here around the ID
            // assignment so the write is done in load mode.
            this.onload = true;
            // Writes the caller's new Guid into the ID field, which the base row supplies since
            // initRow does not create it.
            FieldByName("ID").FieldValue = IDnew;
            this.onload = false;
            // Runs after initRow and the ID write, so the hook sees a fully built row with its ID
            // set.
            this.AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// Конструктор для существующей записи (prearranged 3)
        /// </summary>
        public PRIVONEX_HISTORY(IRowCollection parent, IRow parentRow) : 
                base(parent, parentRow) {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = "PRIVONEX_HISTORY";
            this.documentTypeName_ = "PRIVONEX";
            // Builds the same fields and defaults as for a new row; the row is not marked new and
            // no ID is written here.
            initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// Конструктор для существующей записи
        /// </summary>
        public PRIVONEX_HISTORY(
                    IRowCollection parent, 
                    IRow parentRow, 
                    IRow parentTreeRow) : 
                base(parent, parentRow, parentTreeRow) {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = "PRIVONEX_HISTORY";
            this.documentTypeName_ = "PRIVONEX";
            // Passes parentTreeRow to the base only; initRow later copies ParentTreeRow's ID into
            // ParentTreeRowID if that field exists.
            initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// Конструктор  виртуальной записи для незадействованных коллекций
        /// </summary>
        public PRIVONEX_HISTORY(
                    IDocument document, 
                    IRowCollection parent,
                    IRow parentRow,
                    IRow parentTreeRow,
                    bool template) 
                : base(document, parent, parentRow, parentTreeRow, template) {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = "PRIVONEX_HISTORY";
            this.documentTypeName_ = "PRIVONEX";
            // Also used for template rows; when template is true, initRow does not fetch a row
            // template from the document.
            initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// Конструктор  виртуальной записи для незадействованных коллекций
        /// </summary>
        public PRIVONEX_HISTORY(
                    IDocument document, 
                    IRowCollection parent,
                    IRow parentRow,
                    bool template) 
                : base(document, parent, parentRow, template) {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = "PRIVONEX_HISTORY";
            this.documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// Конструктор документа и любой записи с указанием имени типа и предка
        /// </summary>
        public PRIVONEX_HISTORY(
                    IDocumentManager manager, 
                    IDocument document, 
                    IRowCollection parent,
                    IRow parentRow,
                    IRow parentTreeRow,
                    bool template, 
                    string typeName) 
                : base(manager, document, parent, parentRow, parentTreeRow, template, typeName) {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = "PRIVONEX_HISTORY";
            this.documentTypeName_ = "PRIVONEX";
            // Whatever typeName the caller passed to the base, typeName_ is overwritten with
            // "PRIVONEX_HISTORY" here; Copy uses this constructor.
            initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// Конструктор документа и любой записи с указанием имени типа и предка
        /// </summary>
        public PRIVONEX_HISTORY(
                    IDocumentManager manager, 
                    IDocument document, 
                    IRowCollection parent,
                    IRow parentRow,
                    bool template, 
                    string typeName) 
                : base(manager, document, parent, parentRow, template, typeName) {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = "PRIVONEX_HISTORY";
            this.documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// Builds every typed field in a fixed sequence: create with a default, set CodeName,
        /// AllowDBNull and caption, attach to this row, then register it under its F_N_ name. All
        /// of this happens with onload raised, which is cleared only at the very end.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow) {

            this.rowDataType_ = RowDataType.Collection;
            // The caption is decoded from a Base64 string by SystemUtils at run time.
            this.current_caption_ = SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNGPINGE0L7RgNC80Ysg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");

            // Requires both a document and a non-template row; a template row never looks up a
            // template for itself.
            if (this.document_ != null && !isTemplate_) this.rowtemplate = this.Document.GetRowTemplate("PRIVONEX_HISTORY");

            // Removes the ParentRowID field inherited from the base row, so this row type keeps no
            // such field in its collection.
            this.fieldRemove("ParentRowID");

            this.onload = true;
            this.summary_template_ = "";

            
            // The constructor arguments begin with an empty Guid and include the manager and this
            // row, so the reference starts unset.
            this.CreatedByRef_ = new FieldRow(F_N_CreatedByRef, new object[] { Guid.Empty, this.Manager, "STDAcc_Account", "STDAccount", this });
            this.CreatedByRef_.CodeName = "RowReference";
            // CreatedByRef and CreatedDT, together with DateFrom, DateTo and the report and
            // structure memos, are created with AllowDBNull false.
            this.CreatedByRef_.AllowDBNull = false;
            this.CreatedByRef_.Caption = 
                SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7")
                ;
            this.CreatedByRef_.ParentRow = this;
            this.fieldAdd(F_N_CreatedByRef, this.CreatedByRef_);
            
            // Fills the creator with the manager's current logged account on every construction
            // path, template rows included.
            this.CreatedByRef_.AssignValue(this.Manager.CurrentLoggedAccount);

            
            this.CreatedDT_ = new FieldDateTime(F_N_CreatedDT, new object[] { DateTime.MinValue });
            this.CreatedDT_.CodeName = "DateTime";
            this.CreatedDT_.AllowDBNull = false;
            this.CreatedDT_.Caption = 
                SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==")
                ;
            this.CreatedDT_.ParentRow = this;
            this.fieldAdd(F_N_CreatedDT, this.CreatedDT_);
            
            // Stamps the local current time through AssignValue while onload is still raised.
            this.CreatedDT_.AssignValue(DateTime.Now);

            
            // Both date fields start with a null default, although AllowDBNull is false for them.
            this.DateFrom_ = new FieldDate(F_N_DateFrom, new object[] { null });
            this.DateFrom_.CodeName = "Date";
            this.DateFrom_.AllowDBNull = false;
            this.DateFrom_.Caption = 
                SystemUtils.StringFromBase64String("0JTQtdC50YHRgtCy0L7QstCw0Lsg0L7RgiDQtNCw0YLRiw==")
                ;
            this.DateFrom_.ParentRow = this;
            this.fieldAdd(F_N_DateFrom, this.DateFrom_);

            
            this.DateTo_ = new FieldDate(F_N_DateTo, new object[] { null });
            this.DateTo_.CodeName = "Date";
            this.DateTo_.AllowDBNull = false;
            this.DateTo_.Caption = 
                SystemUtils.StringFromBase64String("0JTQtdC50YHRgtCy0L7QstCw0Lsg0LTQvg==")
                ;
            this.DateTo_.ParentRow = this;
            this.fieldAdd(F_N_DateTo, this.DateTo_);

            
            // Each JSON memo starts as string.Empty, so their text properties return empty text
            // rather than null on a fresh row.
            this.PreparedJSONReport_ = new FieldMemo(F_N_PreparedJSONReport, new object[] { string.Empty });
            this.PreparedJSONReport_.CodeName = "JSON";
            this.PreparedJSONReport_.AllowDBNull = false;
            this.PreparedJSONReport_.Caption = 
                SystemUtils.StringFromBase64String("0J/QvtC00LPQvtGC0L7QstC70LXQvdC90YvQuSDRiNCw0LHQu9C+0L0g0L7RgtGH0ZHRgtCw")
                ;
            this.PreparedJSONReport_.ParentRow = this;
            this.fieldAdd(F_N_PreparedJSONReport, this.PreparedJSONReport_);

            
            this.PreparedJSONStruct_ = new FieldMemo(F_N_PreparedJSONStruct, new object[] { string.Empty });
            this.PreparedJSONStruct_.CodeName = "JSON";
            this.PreparedJSONStruct_.AllowDBNull = false;
            this.PreparedJSONStruct_.Caption = 
                SystemUtils.StringFromBase64String("0J/QvtC00LPQvtGC0L7QstC70LXQvdC90YvQtSBKU09OINGB0YLRgNGD0LrRgtGD0YDRiw==")
                ;
            this.PreparedJSONStruct_.ParentRow = this;
            this.fieldAdd(F_N_PreparedJSONStruct, this.PreparedJSONStruct_);

            
            this.PreparedJSONRules_ = new FieldMemo(F_N_PreparedJSONRules, new object[] { string.Empty });
            this.PreparedJSONRules_.CodeName = "JSON";
            this.PreparedJSONRules_.AllowDBNull = true;
            this.PreparedJSONRules_.Caption = 
                SystemUtils.StringFromBase64String("0J/QvtC00LPQvtGC0L7QstC70LXQvdC90YvQtSDQv9GA0LDQstC40LvQsA==")
                ;
            this.PreparedJSONRules_.ParentRow = this;
            this.fieldAdd(F_N_PreparedJSONRules, this.PreparedJSONRules_);

            
            this.PreparedJSONMethodics_ = new FieldMemo(F_N_PreparedJSONMethodics, new object[] { string.Empty });
            this.PreparedJSONMethodics_.CodeName = "JSON";
            this.PreparedJSONMethodics_.AllowDBNull = true;
            this.PreparedJSONMethodics_.Caption = 
                SystemUtils.StringFromBase64String("0JTQsNC90L3Ri9C1INC80LXRgtC+0LTQuNC6INGA0LDRgdGH0ZHRgtCw")
                ;
            this.PreparedJSONMethodics_.ParentRow = this;
            this.fieldAdd(F_N_PreparedJSONMethodics, this.PreparedJSONMethodics_);

            
            this.PreparedJSONControles_ = new FieldMemo(F_N_PreparedJSONControles, new object[] { string.Empty });
            this.PreparedJSONControles_.CodeName = "JSON";
            this.PreparedJSONControles_.AllowDBNull = true;
            this.PreparedJSONControles_.Caption = 
                SystemUtils.StringFromBase64String("0JTQsNC90L3Ri9C1INC60L7QvdGC0YDQvtC70LXQuSAo0J7Qv9C40YHQsNC90LjQtSk=")
                ;
            this.PreparedJSONControles_.ParentRow = this;
            this.fieldAdd(F_N_PreparedJSONControles, this.PreparedJSONControles_);

            
            // The file field receives this.TypeName, which the constructor set to
            // "PRIVONEX_HISTORY" before calling initRow, plus two empty strings and this row.
            this.ExcelFile_ = new FieldFile(F_N_ExcelFile, new object[] { this.TypeName, string.Empty, string.Empty, this });
            this.ExcelFile_.CodeName = "File";
            this.ExcelFile_.AllowDBNull = true;
            this.ExcelFile_.Caption = 
                SystemUtils.StringFromBase64String("0KTQsNC50Lsg0YjQsNCx0LvQvtC90LAgRXhjZWw=")
                ;
            this.ExcelFile_.ParentRow = this;
            this.fieldAdd(F_N_ExcelFile, this.ExcelFile_);
            
            // The ParentTreeRowID field is optional here; when it exists it gets the tree parent's
            // ID, or Guid.Empty when there is no tree parent.
            if (FieldByName("ParentTreeRowID") != null) {
                FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID);
            }

            // Subscription happens only after every field is registered, so the document receives
            // a complete row.
            if (this.Document is IObjectSubscriber) {
                ((IObjectSubscriber)this.Document).SubScribe_Row(this);
            }

            
            // Clearing onload last ends load mode for all the default assignments above.
            this.onload = false;
        }

        /// <summary>
        /// Runs BeforeSave, then the base save only for non-template rows, then AfterSave with the
        /// recursive flag; a template row returns true without being written.
        /// </summary>
        public override bool Save(bool recursive) {
            bool result = true;
            this.BeforeSave_ManualCode();
            if (!this.isTemplate_) {
                // The result comes only from the base save; neither hook can change it.
                result = base.Save(recursive);
            }
            
            this.AfterSave_ManualCode(recursive);
            return result;
        }
        
        /// <summary>
        /// Same sequence as Save(bool), except that the after-save hook always receives false.
        /// </summary>
        public override bool Save() {
            bool result = true;
            this.BeforeSave_ManualCode();
            if (!this.isTemplate_) {
                result = base.Save();
            }
            
            this.AfterSave_ManualCode(false);
            return result;
        }
        
        /// <summary>
        /// get piece of collection by key
        /// </summary>
        /// <param name="Key"> </param>
        public override IRowCollection PieceByKey(string Key) {
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;
            return null;
        }

        string IRow.Summary {
            get {
                return Summary;
            }
        }
        
        /// <summary>
        /// caption (read-only) = csv of non empty source fields (read descriptions of its properties)
        /// </summary>
        public override string Summary {
            // Chooses the first non-blank source: template rows return the type name; then the
            // summary template; then the four base fields; then a Name field or the creator
            // summary; the result finally passes through GetSummary_ManualCode.
            get {
                // Template rows stop here and return the type name, never reaching the manual
                // summary hook.
                if (isTemplate_) return base.TypeName;
                string result = string.Empty;
                
                // using summary template
                if (!string.IsNullOrWhiteSpace(summary_template_)) {
                    // initRow sets summary_template_ to an empty string, so this branch runs only
                    // if something later assigns a non-blank template.
                    result = CalculatedSummary(summary_template_);
                    
                    // A blank calculated result does not end the lookup; control falls through to
                    // the field-based summary.
                    if (!string.IsNullOrWhiteSpace(result)) {
                        return result;
                    }
                }
                
                // without summary template
                // by group of base fields
                result =
                    string.Empty
                        + (FIELD_CreatedByRef.IsEmpty ? string.Empty : CreatedByRef_Summary + " ")
                       + (FIELD_CreatedDT.IsEmpty ? string.Empty : CreatedDT_Summary + " ")
                       + (FIELD_DateFrom.IsEmpty ? string.Empty : DateFrom_Summary + " ")
                       + (FIELD_DateTo.IsEmpty ? string.Empty : DateTo_Summary + " ")
                        + string.Empty
                    ;
                // default for undefined fields
                if (string.IsNullOrWhiteSpace(result) && FieldKeys.Count > 0) {
                    
                    // Looks up a Name field by name; initRow defines none, so this finds one only
                    // if the base row or a later step adds it.
                    IField @field = FieldByName("Name");
                    if (@field != null && @field.FieldValue != null) {
                        result = @field.FieldValue.ToString();
                    } else
                    {
                        // Falls back to the creator summary, cut to 511 characters when it is 512
                        // or longer: a 600-character summary yields its first 511, while a
                        // 511-character one is kept whole.
                        if (CreatedByRef_Summary != null)
                            if (CreatedByRef_Summary.Length < 512) result = CreatedByRef_Summary;
                            else result = CreatedByRef_Summary.Substring(0, 511);
                    }
                }
                
                // Every non-template path passes through this hook, which currently returns its
                // argument unchanged.
                result = GetSummary_ManualCode(result);

                return result;
            }
        }

        /// <summary>
        /// Builds a sibling row with the same manager, document, parents and type name, forcing
        /// template to false so the copy is a real row.
        /// </summary>
        public override IRow Copy() {           
            IRow result = new PRIVONEX_HISTORY(manager_, document_, this.parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName );
            ((PRIVONEX_HISTORY)result).isCopy_ = true;
            this.CopyTo(result);
            return result;
        }

        public override void CopyTo(IRow row) {
            // Adds nothing to the base copy; the typed fields are handled by the base
            // implementation.
            base.CopyTo(row);
        }
        
        /// <summary>
        /// Points each private typed field back at the matching entry in fieldcollection, so the
        /// typed properties and the collection refer to the same field objects again.
        /// </summary>
        protected override void loadFieldsBack() {
            // Each lookup uses its F_N_ name and casts to the type initRow created; an entry of a
            // different type would make the cast throw.
            CreatedByRef_ = (FieldRow)fieldcollection[F_N_CreatedByRef];
            CreatedDT_ = (FieldDateTime)fieldcollection[F_N_CreatedDT];
            DateFrom_ = (FieldDate)fieldcollection[F_N_DateFrom];
            DateTo_ = (FieldDate)fieldcollection[F_N_DateTo];
            PreparedJSONReport_ = (FieldMemo)fieldcollection[F_N_PreparedJSONReport];
            PreparedJSONStruct_ = (FieldMemo)fieldcollection[F_N_PreparedJSONStruct];
            PreparedJSONRules_ = (FieldMemo)fieldcollection[F_N_PreparedJSONRules];
            PreparedJSONMethodics_ = (FieldMemo)fieldcollection[F_N_PreparedJSONMethodics];
            PreparedJSONControles_ = (FieldMemo)fieldcollection[F_N_PreparedJSONControles];
            ExcelFile_ = (FieldFile)fieldcollection[F_N_ExcelFile];

            // The base step runs after all ten typed references have been restored.
            base.loadFieldsBack();
        }
        
        protected override void loadCollectionBack() {
            
            // No row-specific collections exist here, so only the base logic runs.
            base.loadCollectionBack();
        }

        public override bool IsHaveMultilanguageData {
            get {
                // Reports that this row holds no multilanguage data.
                return false;
            }
        }

        public override bool IsLoggable {
            get {
                // Reports that changes to this row are not logged.
                return false;
            }
        }
        
        protected override void setCollectionInCopy(Row row_in) {
            // Adds nothing to the base behaviour when collections are set on a copy.
            base.setCollectionInCopy(row_in);
        }

        
        #region ManualCode

        /// <summary>
        /// Empty hook called first in every constructor, before the type names are set and before
        /// any field exists.
        /// </summary>
        protected void BeforeConstructor_ManualCode() {
        }
        
        /// <summary>
        /// Empty hook called last in every constructor, after initRow has built all fields.
        /// </summary>
        protected void AfterConstructor_ManualCode() {
        }
        
        /// <summary>
        /// Receives the summary already chosen by Summary for non-template rows and returns it
        /// unchanged; whatever it returns becomes the final summary.
        /// </summary>
        protected string GetSummary_ManualCode(string result) {
            return result;
        }
        
        /// <summary>
        /// Empty hook called before every save, template rows included, even though a template's
        /// base save is skipped.
        /// </summary>
        protected void BeforeSave_ManualCode() {
        }
        
        /// <summary>
        /// Empty hook called after every save; despite its name, the parameter receives the
        /// recursive flag, not the save result.
        /// </summary>
        protected void AfterSave_ManualCode(bool result) {
        }
        
        #endregion ManualCode
    }
}
