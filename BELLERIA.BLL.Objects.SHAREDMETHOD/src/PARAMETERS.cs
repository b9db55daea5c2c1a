/*
 * Defines the PARAMETERS row type of the SHAREDMETHOD document, a collection row of ten typed
 * fields: an integer order, a name and caption each capped at 80 characters, a FIELDTYPE
 * reference, a size, two Boolean enums, a reference-type enum and references to OBJECTTYPE and
 * PART. Every constructor follows the same path: the BeforeConstructor hook runs, then the type
 * and document names are set, then initRow builds and registers the fields, then the
 * AfterConstructor hook runs. The public properties read and write through the private field
 * objects. initRow registers those objects under the F_N_ name constants, and loadFieldsBack looks
 * them up again under the same names. Save, Summary and Copy add template handling and ManualCode
 * hooks around the base Row behaviour.
 */
namespace BELLERIA.BLL.Objects.SHAREDMETHOD {
    using BELLERIA.Common;
    using BELLERIA.Constants;
    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Fields;
    using BELLERIA.BLL.Document;
    using System;
    
    
    /// <summary>
    ///   Инфологическая модель данных: SHAREDMETHOD
    /// </summary>
    public class PARAMETERS : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents {
        
        /// <summary>
        /// Поле sequence
        /// </summary>
        private BELLERIA.BLL.Fields.FieldInt sequence_ = null;
        
        /// <summary>
        /// Поле Name
        /// </summary>
        private BELLERIA.BLL.Fields.FieldString Name_ = null;
        
        /// <summary>
        /// Поле Caption
        /// </summary>
        private BELLERIA.BLL.Fields.FieldString Caption_ = null;
        
        /// <summary>
        /// Поле TypeOfParm
        /// </summary>
        private BELLERIA.BLL.Fields.FieldRow TypeOfParm_ = null;
        
        /// <summary>
        /// Поле DataSize
        /// </summary>
        private BELLERIA.BLL.Fields.FieldInt DataSize_ = null;
        
        /// <summary>
        /// Поле AllowNull
        /// </summary>
        private BELLERIA.BLL.Fields.FieldEnum AllowNull_ = null;
        
        /// <summary>
        /// Поле OutParam
        /// </summary>
        private BELLERIA.BLL.Fields.FieldEnum OutParam_ = null;
        
        /// <summary>
        /// Поле ReferenceType
        /// </summary>
        private BELLERIA.BLL.Fields.FieldEnum ReferenceType_ = null;
        
        /// <summary>
        /// Поле RefToType
        /// </summary>
        private BELLERIA.BLL.Fields.FieldRow RefToType_ = null;
        
        /// <summary>
        /// Поле RefToPart
        /// </summary>
        private BELLERIA.BLL.Fields.FieldRow RefToPart_ = null;
        
        /// <summary>
        /// Row template fetched from the owning document in initRow, and only when a document
        /// exists and this row is not itself a template; otherwise it stays null.
        /// </summary>
        protected BELLERIA.BLL.Document.IRow rowtemplate;
        
        /// <summary>
        /// Key under which initRow registers the field with fieldAdd and under which loadFieldsBack
        /// reads it back from fieldcollection, so each F_N_ value must match in both places.
        /// </summary>
        public const string F_N_sequence = "sequence";
        
        public const string F_N_Name = "Name";
        
        public const string F_N_Caption = "Caption";
        
        public const string F_N_TypeOfParm = "TypeOfParm";
        
        public const string F_N_DataSize = "DataSize";
        
        public const string F_N_AllowNull = "AllowNull";
        
        public const string F_N_OutParam = "OutParam";
        
        public const string F_N_ReferenceType = "ReferenceType";
        
        public const string F_N_RefToType = "RefToType";
        
        public const string F_N_RefToPart = "RefToPart";
        
        /// <summary>
        ///   Оболочка для поля "Порядок"
        /// </summary>
        public BELLERIA.BLL.Fields.FieldInt FIELD_sequence {
            get {
                return this.sequence_;
            }
        }
        
        /// <summary>
        /// Display text of the field: the field's ViewValue turned into a string, or an empty
        /// string when ViewValue is null, so callers such as Summary never get null.
        /// </summary>
        public string sequence_Summary {
            get {
                return this.FIELD_sequence.ViewValue ==null?string.Empty: this.FIELD_sequence.ViewValue.ToString();
            }
        }
        
        /// <summary>
        ///   Значение поля "Порядок"
        /// </summary>
        public int sequence {
            // Reads and writes the FieldInt directly, with no range check on this side.
            get {
                return this.sequence_.Value;
            }
            set {
                this.sequence_.Value = value;
            }
        }
        
        /// <summary>
        ///   Оболочка для поля "Имя параметра"
        /// </summary>
        public BELLERIA.BLL.Fields.FieldString FIELD_Name {
            get {
                return this.Name_;
            }
        }
        
        public string Name_Summary {
            get {
                return this.FIELD_Name.ViewValue ==null?string.Empty: this.FIELD_Name.ViewValue.ToString();
            }
        }
        
        /// <summary>
        ///   Значение поля "Имя параметра"
        /// </summary>
        public string Name {
            get {
                return this.Name_.Value;
            }
            // Blank or null input is stored as given, and longer text is cut to the first 80
            // characters to match the field's MaxLength set in initRow; a 100-character name is
            // stored as its first 80 characters, and an 80-character one is stored unchanged.
            set {
                if (string.IsNullOrWhiteSpace(value)) {
                    this.Name_.Value = value;
                }
                else {
                    this.Name_.Value = ((((value.Length > 80) 
                                == true) 
                                ? value.Substring(0, 80) 
                                : value));
                }
            }
        }
        
        /// <summary>
        ///   Оболочка для поля "Заголовок параметра"
        /// </summary>
        public BELLERIA.BLL.Fields.FieldString FIELD_Caption {
            get {
                return this.Caption_;
            }
        }
        
        public string Caption_Summary {
            get {
                return this.FIELD_Caption.ViewValue ==null?string.Empty: this.FIELD_Caption.ViewValue.ToString();
            }
        }
        
        /// <summary>
        ///   Значение поля "Заголовок параметра"
        /// </summary>
        public string Caption {
            get {
                return this.Caption_.Value;
            }
            // Same rule as Name: null or whitespace is stored as given, and anything over 80
            // characters is cut to its first 80.
            set {
                if (string.IsNullOrWhiteSpace(value)) {
                    this.Caption_.Value = value;
                }
                else {
                    this.Caption_.Value = ((((value.Length > 80) 
                                == true) 
                                ? value.Substring(0, 80) 
                                : value));
                }
            }
        }
        
        /// <summary>
        ///   Оболочка для поля "Тип данных"
        /// </summary>
        public BELLERIA.BLL.Fields.FieldRow FIELD_TypeOfParm {
            get {
                return this.TypeOfParm_;
            }
        }
        
        public string TypeOfParm_Summary {
            get {
                return this.FIELD_TypeOfParm.ViewValue ==null?string.Empty: this.FIELD_TypeOfParm.ViewValue.ToString();
            }
        }
        
        /// <summary>
        ///   Значение поля "Тип данных"
        /// </summary>
        public BELLERIA.BLL.Document.IRow TypeOfParm {
            get {
                return this.TypeOfParm_.Value;
            }
            set {
                this.TypeOfParm_.Value = value;
            }
        }
        
        /// <summary>
        ///   Оболочка для поля "Размер"
        /// </summary>
        public BELLERIA.BLL.Fields.FieldInt FIELD_DataSize {
            get {
                return this.DataSize_;
            }
        }
        
        public string DataSize_Summary {
            get {
                return this.FIELD_DataSize.ViewValue ==null?string.Empty: this.FIELD_DataSize.ViewValue.ToString();
            }
        }
        
        /// <summary>
        ///   Значение поля "Размер"
        /// </summary>
        public int DataSize {
            get {
                return this.DataSize_.Value;
            }
            set {
                this.DataSize_.Value = value;
            }
        }
        
        /// <summary>
        ///   Оболочка для поля "Можно не заадавать"
        /// </summary>
        public BELLERIA.BLL.Fields.FieldEnum FIELD_AllowNull {
            get {
                return this.AllowNull_;
            }
        }
        
        public string AllowNull_Summary {
            get {
                return this.FIELD_AllowNull.ViewValue ==null?string.Empty: this.FIELD_AllowNull.ViewValue.ToString();
            }
        }
        
        /// <summary>
        ///   Значение поля "Можно не заадавать"
        /// </summary>
        public enumBoolean AllowNull {
            // The enum field holds an int; the getter casts it to enumBoolean and the setter casts
            // back to int, so any int stored in the field comes out as an enumBoolean value even
            // if no named member has that number.
            get {
                return ((enumBoolean)(this.AllowNull_.Value));
            }
            set {
                this.AllowNull_.Value = ((int)(value));
            }
        }
        
        /// <summary>
        ///   Оболочка для поля "Передавать значение"
        /// </summary>
        public BELLERIA.BLL.Fields.FieldEnum FIELD_OutParam {
            get {
                return this.OutParam_;
            }
        }
        
        public string OutParam_Summary {
            get {
                return this.FIELD_OutParam.ViewValue ==null?string.Empty: this.FIELD_OutParam.ViewValue.ToString();
            }
        }
        
        /// <summary>
        ///   Значение поля "Передавать значение"
        /// </summary>
        public enumBoolean OutParam {
            get {
                return ((enumBoolean)(this.OutParam_.Value));
            }
            set {
                this.OutParam_.Value = ((int)(value));
            }
        }
        
        /// <summary>
        ///   Оболочка для поля "Тип ссылки"
        /// </summary>
        public BELLERIA.BLL.Fields.FieldEnum FIELD_ReferenceType {
            get {
                return this.ReferenceType_;
            }
        }
        
        public string ReferenceType_Summary {
            get {
                return this.FIELD_ReferenceType.ViewValue ==null?string.Empty: this.FIELD_ReferenceType.ViewValue.ToString();
            }
        }
        
        /// <summary>
        ///   Значение поля "Тип ссылки"
        /// </summary>
        public enumReferenceType ReferenceType {
            // Round-trips through int like the Boolean fields, but against enumReferenceType,
            // whose lookup table initRow loads from the "ReferenceType" enumerator.
            get {
                return ((enumReferenceType)(this.ReferenceType_.Value));
            }
            set {
                this.ReferenceType_.Value = ((int)(value));
            }
        }
        
        /// <summary>
        ///   Оболочка для поля "Ссылка на тип"
        /// </summary>
        public BELLERIA.BLL.Fields.FieldRow FIELD_RefToType {
            get {
                return this.RefToType_;
            }
        }
        
        public string RefToType_Summary {
            get {
                return this.FIELD_RefToType.ViewValue ==null?string.Empty: this.FIELD_RefToType.ViewValue.ToString();
            }
        }
        
        /// <summary>
        ///   Значение поля "Ссылка на тип"
        /// </summary>
        public BELLERIA.BLL.Document.IRow RefToType {
            get {
                return this.RefToType_.Value;
            }
            set {
                this.RefToType_.Value = value;
            }
        }
        
        /// <summary>
        ///   Оболочка для поля "Ссылка на раздел"
        /// </summary>
        public BELLERIA.BLL.Fields.FieldRow FIELD_RefToPart {
            get {
                return this.RefToPart_;
            }
        }
        
        public string RefToPart_Summary {
            get {
                return this.FIELD_RefToPart.ViewValue ==null?string.Empty: this.FIELD_RefToPart.ViewValue.ToString();
            }
        }
        
        /// <summary>
        ///   Значение поля "Ссылка на раздел"
        /// </summary>
        public BELLERIA.BLL.Document.IRow RefToPart {
            get {
                return this.RefToPart_.Value;
            }
            set {
                this.RefToPart_.Value = value;
            }
        }
        
        /// <summary>
        /// Constructor for a new row with a caller-given ID; unlike the other constructors it marks
        /// the row isNew and then writes the ID after initRow has created the fields.
        /// </summary>
        public PARAMETERS(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew) : 
                base(parent, parentRow) {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = "PARAMETERS";
            this.documentTypeName_ = "SHAREDMETHOD";
            this.isNew = true;
            this.initRow(parent, parentRow);
            this.onload = true;
            // The ID is written with onload raised, the same flag initRow raises while it fills in
            // default field values, and onload is lowered again at once.
            this.FieldByName("ID").FieldValue = IDnew;
            this.onload = false;
            this.AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// Constructor for an existing row: isNew is left as the base set it and no ID is written
        /// here.
        /// </summary>
        public PARAMETERS(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) : 
                base(parent, parentRow) {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = "PARAMETERS";
            this.documentTypeName_ = "SHAREDMETHOD";
            this.initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// Passes a tree parent to the base; initRow later copies that parent's ID into
        /// ParentTreeRowID when such a field exists.
        /// </summary>
        public PARAMETERS(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : 
                base(parent, parentRow, parentTreeRow) {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = "PARAMETERS";
            this.documentTypeName_ = "SHAREDMETHOD";
            this.initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// Passes an explicit document and template flag to the base; a template row skips the row
        /// template lookup in initRow and skips the base save in Save.
        /// </summary>
        public PARAMETERS(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : 
                base(document, parent, parentRow, parentTreeRow, template) {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = "PARAMETERS";
            this.documentTypeName_ = "SHAREDMETHOD";
            this.initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }
        
        public PARAMETERS(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template) : 
                base(document, parent, parentRow, template) {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = "PARAMETERS";
            this.documentTypeName_ = "SHAREDMETHOD";
            this.initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// The typeName argument goes to the base, but typeName_ is then overwritten with
        /// "PARAMETERS", as in every constructor here.
        /// </summary>
        public PARAMETERS(BELLERIA.BLL.IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName) : 
                base(manager, document, parent, parentRow, parentTreeRow, template, typeName) {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = "PARAMETERS";
            this.documentTypeName_ = "SHAREDMETHOD";
            this.initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }
        
        public PARAMETERS(BELLERIA.BLL.IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName) : 
                base(manager, document, parent, parentRow, template, typeName) {
            this.BeforeConstructor_ManualCode();
            this.typeName_ = "PARAMETERS";
            this.documentTypeName_ = "SHAREDMETHOD";
            this.initRow(parent, parentRow);
            this.AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// Builds all ten fields in the order the view columns list them. Each field gets a default
        /// value, a CodeName, a nullability flag, a caption and this row as parent, and is then
        /// registered with fieldAdd. Afterwards initRow sets the tree parent ID and subscribes the
        /// row to its document.
        /// </summary>
        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) {
            this.rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
            // Row caption, decoded from a Base64 literal at run time; each field caption below is
            // set the same way.
            this.current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QsNGA0LDQvNC10YLRgNGL");
            if (((this.document_ != null) 
                        && (this.isTemplate_ != true))) {
                this.rowtemplate = this.Document.GetRowTemplate("PARAMETERS");
            }
            // onload stays true until the end of initRow, so all field setup and the
            // ParentTreeRowID write happen with this flag raised.
            this.onload = true;
            // An empty summary template makes Summary skip CalculatedSummary and build its text
            // from Name and Caption, unless the template is set later.
            this.summary_template_ = "";
            // Each field gets its initial value through an object array: 0 for integers,
            // string.Empty for strings, -1 for enums, and Guid.Empty plus the manager, two type
            // names and this row for references.
            object[] sequence_args = new object[] {
                    0};
            this.sequence_ = new BELLERIA.BLL.Fields.FieldInt(F_N_sequence, sequence_args);
            this.sequence_.CodeName = "Int";
            this.sequence_.AllowDBNull = false;
            this.sequence_.Caption = SystemUtils.StringFromBase64String("0J/QvtGB0LvQtdC00L7QstCw0YLQtdC70YzQvdC+0YHRgtGM");
            this.sequence_.ParentRow = this;
            this.fieldAdd(F_N_sequence, this.sequence_);
            object[] Name_args = new object[] {
                    string.Empty};
            this.Name_ = new BELLERIA.BLL.Fields.FieldString(F_N_Name, Name_args);
            // This MaxLength matches the 80-character cut in the Name and Caption setters.
            this.Name_.MaxLength = 80;
            this.Name_.CodeName = "String";
            this.Name_.AllowDBNull = false;
            this.Name_.Caption = SystemUtils.StringFromBase64String("0JjQvNGP");
            this.Name_.ParentRow = this;
            this.fieldAdd(F_N_Name, this.Name_);
            object[] Caption_args = new object[] {
                    string.Empty};
            this.Caption_ = new BELLERIA.BLL.Fields.FieldString(F_N_Caption, Caption_args);
            this.Caption_.MaxLength = 80;
            this.Caption_.CodeName = "String";
            this.Caption_.AllowDBNull = true;
            this.Caption_.Caption = SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
            this.Caption_.ParentRow = this;
            this.fieldAdd(F_N_Caption, this.Caption_);
            // Reference arguments: an empty Guid as the starting value, the manager, two type
            // names and the owning row. For RefToPart the strings are "PART" then "OBJECTTYPE",
            // and GetDefaultViewColumns pairs the same names as RowTypeName PART and
            // DocumentTypeName OBJECTTYPE.
            object[] TypeOfParm_args = new object[] {
                    System.Guid.Empty, 
                    this.Manager, 
                    "FIELDTYPE", 
                    "FIELDTYPE", 
                    this};
            this.TypeOfParm_ = new BELLERIA.BLL.Fields.FieldRow(F_N_TypeOfParm, TypeOfParm_args);
            this.TypeOfParm_.CodeName = "RowReference";
            this.TypeOfParm_.AllowDBNull = false;
            this.TypeOfParm_.Caption = SystemUtils.StringFromBase64String("0KLQuNC/INC00LDQvdC90YvRhQ==");
            this.TypeOfParm_.ParentRow = this;
            this.fieldAdd(F_N_TypeOfParm, this.TypeOfParm_);
            object[] DataSize_args = new object[] {
                    0};
            this.DataSize_ = new BELLERIA.BLL.Fields.FieldInt(F_N_DataSize, DataSize_args);
            this.DataSize_.CodeName = "Int";
            this.DataSize_.AllowDBNull = true;
            this.DataSize_.Caption = SystemUtils.StringFromBase64String("0KDQsNC30LzQtdGA");
            this.DataSize_.ParentRow = this;
            this.fieldAdd(F_N_DataSize, this.DataSize_);
            object[] AllowNull_args = new object[] {
                    -1};
            this.AllowNull_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_AllowNull, AllowNull_args);
            // The enum lookup table is filled only when a manager is present; without one the
            // field has no DataTable from this code.
            if ((this.Manager != null)) {
                this.AllowNull_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", false);
            }
            this.AllowNull_.CodeName = "Boolean";
            this.AllowNull_.AllowDBNull = false;
            this.AllowNull_.Caption = SystemUtils.StringFromBase64String("0JzQvtC20L3QviDQvdC1INC30LDQtNCw0LLQsNGC0Yw=");
            this.AllowNull_.ParentRow = this;
            this.fieldAdd(F_N_AllowNull, this.AllowNull_);
            object[] OutParam_args = new object[] {
                    -1};
            this.OutParam_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_OutParam, OutParam_args);
            if ((this.Manager != null)) {
                this.OutParam_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", false);
            }
            this.OutParam_.CodeName = "Boolean";
            this.OutParam_.AllowDBNull = false;
            this.OutParam_.Caption = SystemUtils.StringFromBase64String("0JLQvtC30LLRgNCw0YnQsNC10YIg0LfQvdCw0YfQtdC90LjQtQ==");
            this.OutParam_.ParentRow = this;
            this.fieldAdd(F_N_OutParam, this.OutParam_);
            object[] ReferenceType_args = new object[] {
                    -1};
            this.ReferenceType_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_ReferenceType, ReferenceType_args);
            if ((this.Manager != null)) {
                this.ReferenceType_.DataTable = this.Manager.EnumeratorToDataTable("ReferenceType", false);
            }
            this.ReferenceType_.CodeName = "ReferenceType";
            this.ReferenceType_.AllowDBNull = false;
            this.ReferenceType_.Caption = SystemUtils.StringFromBase64String("0KLQuNC/INGB0YHRi9C70LrQuA==");
            this.ReferenceType_.ParentRow = this;
            this.fieldAdd(F_N_ReferenceType, this.ReferenceType_);
            object[] RefToType_args = new object[] {
                    System.Guid.Empty, 
                    this.Manager, 
                    "OBJECTTYPE", 
                    "OBJECTTYPE", 
                    this};
            this.RefToType_ = new BELLERIA.BLL.Fields.FieldRow(F_N_RefToType, RefToType_args);
            this.RefToType_.CodeName = "RowReference";
            this.RefToType_.AllowDBNull = true;
            this.RefToType_.Caption = SystemUtils.StringFromBase64String("0KHRgdGL0LvQutCwINC90LAg0YLQuNC/");
            this.RefToType_.ParentRow = this;
            this.fieldAdd(F_N_RefToType, this.RefToType_);
            object[] RefToPart_args = new object[] {
                    System.Guid.Empty, 
                    this.Manager, 
                    "PART", 
                    "OBJECTTYPE", 
                    this};
            this.RefToPart_ = new BELLERIA.BLL.Fields.FieldRow(F_N_RefToPart, RefToPart_args);
            this.RefToPart_.CodeName = "RowReference";
            this.RefToPart_.AllowDBNull = true;
            this.RefToPart_.Caption = SystemUtils.StringFromBase64String("0KHRgdGL0LvQutCwINC90LAg0YDQsNC30LTQtdC7");
            this.RefToPart_.ParentRow = this;
            this.fieldAdd(F_N_RefToPart, this.RefToPart_);
            if (((parent != null) 
                        && (this.isTemplate_ != true))) {
            }
            // Only rows whose field set contains ParentTreeRowID get it; with no tree parent the
            // value is Guid.Empty.
            if ((this.FieldByName("ParentTreeRowID") != null)) {
                this.FieldByName("ParentTreeRowID").FieldValue = ((this.ParentTreeRow == null) 
                            ? System.Guid.Empty
                            : this.ParentTreeRow.ID);
            }
            // If the document implements IObjectSubscriber, it is told about the row once all of
            // its fields exist.
            if ((this.Document is IObjectSubscriber)) {
                ((IObjectSubscriber)(this.Document)).SubScribe_Row(this);
            }
            this.onload = false;
        }
        
        /// <summary>
        /// Template rows never reach base.Save and report true. The Before and After hooks run in
        /// both cases, and recursive is passed on to the After hook.
        /// </summary>
        public override bool Save(bool recursive) {
            bool result = true;
            this.BeforeSave_ManualCode();
            if ((this.isTemplate_ != true)) {
                result = base.Save(recursive);
            }
            this.AfterSave_ManualCode(recursive);
            return result;
        }
        
        /// <summary>
        /// Same as Save(recursive) for the non-recursive base save; the After hook always receives
        /// false here.
        /// </summary>
        public override bool Save() {
            bool result = true;
            this.BeforeSave_ManualCode();
            if ((this.isTemplate_ != true)) {
                result = base.Save();
            }
            this.AfterSave_ManualCode(false);
            return result;
        }
        
        /// <summary>
        /// Returns null whether the row is a template, the key is blank or any other key is given.
        /// </summary>
        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key) {
            if ((this.isTemplate_ == true)) {
                return null;
            }
            else {
                if (string.IsNullOrWhiteSpace(Key)) {
                    return null;
                }
                else {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Explicit IRow implementation that forwards to the public Summary override, so both paths
        /// give the same text.
        /// </summary>
        string BELLERIA.BLL.Document.IRow.Summary {
            get {
                return this.Summary;
            }
        }
        
        /// <summary>
        /// Builds the display text in order: the type name for templates, then the calculated
        /// template text if it is not blank, then Name and Caption, then the raw Name value or the
        /// order number, and finally the GetSummary hook.
        /// </summary>
        public override string Summary {
            get {
                if ((this.isTemplate_ == true)) {
                    return this.TypeName;
                }
                else {
                    string result = string.Empty;
                    if ((string.IsNullOrWhiteSpace(this.summary_template_) != true)) {
                        result = this.CalculatedSummary(this.summary_template_);
                        if ((string.IsNullOrWhiteSpace(result) != true)) {
                            return result;
                        }
                    }
                    // Each non-empty field adds its display text plus a space; with Name "Count"
                    // and Caption "Total" the result is "Count Total ", with a trailing space, and
                    // with both empty it is an empty string.
                    result = (string.Empty
                                + ((((this.FIELD_Name.IsEmpty == true) 
                                    == true) 
                                    ? string.Empty
                                    : (this.Name_Summary + " ")) 
                                + ((((this.FIELD_Caption.IsEmpty == true) 
                                    == true) 
                                    ? string.Empty
                                    : (this.Caption_Summary + " ")) 
                                + string.Empty)));
                    // Fallback used only when Name and Caption give nothing and the row has
                    // fields: it uses the Name field's raw value when that value is not null, and
                    // otherwise the order number's display text.
                    if (string.IsNullOrWhiteSpace(result)) {
                        if ((this.FieldKeys.Count > 0)) {
                            BELLERIA.BLL.Document.IField nameField = this.FieldByName(F_N_Name);
                            if (((nameField != null) 
                                        && (nameField.FieldValue != null))) {
                                result = nameField.FieldValue.ToString();
                            }
                            else {
                                // Caps the order number's display text: text of 512 or more
                                // characters is cut to its first 511, and shorter text is used
                                // whole.
                                if ((this.sequence_Summary != null)) {
                                    if ((this.sequence_Summary.Length < 512)) {
                                        result = this.sequence_Summary;
                                    }
                                    else {
                                        result = this.sequence_Summary.Substring(0, 511);
                                    }
                                }
                            }
                        }
                    }
                    // Every non-template summary passes through this hook, which returns its input
                    // unchanged.
                    result = this.GetSummary_ManualCode(result);
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Creates a non-template PARAMETERS row with the same manager, document, parents and type
        /// name, marks it isCopy_, then copies this row's data into it with CopyTo. A copy made
        /// from a template is therefore not a template.
        /// </summary>
        public override BELLERIA.BLL.Document.IRow Copy() {
            BELLERIA.BLL.Document.IRow result = new PARAMETERS(this.manager_, this.document_, this.parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
            ((PARAMETERS)(result)).isCopy_ = true;
            this.CopyTo(result);
            return result;
        }
        
        public override void CopyTo(BELLERIA.BLL.Document.IRow row) {
            base.CopyTo(row);
        }
        
        /// <summary>
        /// Re-binds each typed field reference to the object now held in fieldcollection under its
        /// F_N_ key, so the properties read the collection's current fields. Each cast requires
        /// that key to hold the field type initRow created for it.
        /// </summary>
        protected override void loadFieldsBack() {
            this.sequence_ = ((BELLERIA.BLL.Fields.FieldInt)(this.fieldcollection[F_N_sequence]));
            this.Name_ = ((BELLERIA.BLL.Fields.FieldString)(this.fieldcollection[F_N_Name]));
            this.Caption_ = ((BELLERIA.BLL.Fields.FieldString)(this.fieldcollection[F_N_Caption]));
            this.TypeOfParm_ = ((BELLERIA.BLL.Fields.FieldRow)(this.fieldcollection[F_N_TypeOfParm]));
            this.DataSize_ = ((BELLERIA.BLL.Fields.FieldInt)(this.fieldcollection[F_N_DataSize]));
            this.AllowNull_ = ((BELLERIA.BLL.Fields.FieldEnum)(this.fieldcollection[F_N_AllowNull]));
            this.OutParam_ = ((BELLERIA.BLL.Fields.FieldEnum)(this.fieldcollection[F_N_OutParam]));
            this.ReferenceType_ = ((BELLERIA.BLL.Fields.FieldEnum)(this.fieldcollection[F_N_ReferenceType]));
            this.RefToType_ = ((BELLERIA.BLL.Fields.FieldRow)(this.fieldcollection[F_N_RefToType]));
            this.RefToPart_ = ((BELLERIA.BLL.Fields.FieldRow)(this.fieldcollection[F_N_RefToPart]));
            // The base loadFieldsBack runs after the typed references are re-bound.
            base.loadFieldsBack();
        }
        
        protected override void loadCollectionBack() {
            base.loadCollectionBack();
        }
        
        /// <summary>
        /// Always false: this row type reports no multilingual data.
        /// </summary>
        public override bool IsHaveMultilanguageData {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Always false: this row type reports itself as not loggable.
        /// </summary>
        public override bool IsLoggable {
            get {
                return false;
            }
        }
        
        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in) {
            base.setCollectionInCopy(row_in);
        }
        
        #region PrivateCodeSection
        
        /// <summary>
        /// Empty hook; every constructor calls it first, before typeName_ and the fields exist, so
        /// code placed here must not use the fields.
        /// </summary>
        protected void BeforeConstructor_ManualCode() {
        }
        
        /// <summary>
        /// Empty hook called last in every constructor, when all fields and the document
        /// subscription are in place.
        /// </summary>
        protected void AfterConstructor_ManualCode() {
        }
        
        /// <summary>
        /// Receives the summary Summary has built and returns it unchanged.
        /// </summary>
        protected string GetSummary_ManualCode(string result) {
            return result;
        }
        
        protected void BeforeSave_ManualCode() {
        }
        
        /// <summary>
        /// Called after every Save, including template rows that skip the base save. The parameter
        /// holds the recursive flag, not the save result.
        /// </summary>
        protected void AfterSave_ManualCode(bool result) {
        }
        
        #endregion
    }
}
