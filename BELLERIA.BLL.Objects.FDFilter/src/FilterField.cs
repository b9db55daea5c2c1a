/*
 * Defines the row type "FilterField" of the "FDFilter" document. Each row holds eleven typed field
 * objects: sequence, name, caption, field type, size, three reference settings and three
 * enumerated flags. Every constructor runs the same steps: before-hook, set the type names,
 * initRow, after-hook. initRow builds each field with its defaults, caption and null rule, then
 * registers it with fieldAdd, with the onload flag raised throughout. Each field is exposed three
 * ways: the field object itself, a display string built from its ViewValue, and a typed value that
 * reads and writes the field's Value. Save and Summary treat template rows specially, and
 * loadFieldsBack rebinds the private references from the shared field collection.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using System;
using System.Data;

namespace BELLERIA.BLL.Objects.FDFilter
{

    public class FilterField : Row, IRow, IRowEvents
    {

        /// <summary>
        /// Holds the document's "FilterField" row template. initRow fills it only when the row
        /// belongs to a document and is not itself a template; otherwise it stays null.
        /// </summary>
        protected IRow rowtemplate;

        /// <summary>
        /// Порядковый номер
        /// </summary>
       public const string F_N_Sequence = "Sequence";

        public FieldInt FIELD_Sequence
        {
            get
            {
                return Sequence_;
            }
        }

        /// <summary>
        /// Gives an empty string when ViewValue is null, otherwise its ToString text. Summary falls
        /// back to this text when the name is missing.
        /// </summary>
        public string Sequence_Summary
        {
            get
            {
                return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString();
            }
        }

       

        /// <summary>
        /// Reads and writes the integer in Sequence_. A new row holds 0, the default given in
        /// initRow.
        /// </summary>
        public int Sequence
        {
            get
            {
                       return Sequence_.Value;
            }
            set
            {
                        Sequence_.Value = value;
            }
        }

        /// <summary>
        /// Starts null and is assigned in initRow. loadFieldsBack later points it at the instance
        /// held in fieldcollection, so the property and the collection stay on one object.
        /// </summary>
        private FieldInt Sequence_ = null;

        /// <summary>
        /// Поле
        /// </summary>
       public const string F_N_Name = "Name";

        public FieldString FIELD_Name
        {
            get
            {
                return Name_;
            }
        }

        public string Name_Summary
        {
            get
            {
                return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString();
            }
        }

       

        /// <summary>
        /// Null, empty and whitespace-only values are stored unchanged. Longer text is cut to 255
        /// characters to match the MaxLength set in initRow, so a 300-character name is stored as
        /// its first 255 characters.
        /// </summary>
        public string Name
        {
            get
            {
                       return Name_.Value ;
            }
            set
            {

                if (string.IsNullOrWhiteSpace(value))
                {
                      Name_.Value = value;
                }
                else
                {
                      Name_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
                }

            }
        }

        private FieldString Name_ = null;

        /// <summary>
        /// Заголовок
        /// </summary>
       public const string F_N_Caption = "Caption";

        public FieldStringLocalized FIELD_Caption
        {
            get
            {
                return Caption_;
            }
        }

        public string Caption_Summary
        {
            get
            {
                return FIELD_Caption.ViewValue == null ? string.Empty : FIELD_Caption.ViewValue.ToString();
            }
        }

       

        /// <summary>
        /// Reads and writes through a FieldString cast of the localized field and applies the same
        /// 255-character cut as Name. Blank values pass through uncut.
        /// </summary>
        public string Caption
        {
            get
            {
                return ((FieldString)Caption_).Value;
            }
            set
            {

                if (string.IsNullOrWhiteSpace(value))
                {
                      ((FieldString)Caption_).Value = value;
                }
                else
                {
                      ((FieldString)Caption_).Value = value.Length > 255 ? value.Substring(0, 255) : value;
                }

            }
        }

        /// <summary>
        /// Built in initRow as a localized string field that allows DB nulls.
        /// IsHaveMultilanguageData returns true to match this field.
        /// </summary>
        private FieldStringLocalized Caption_ = null;

        /// <summary>
        /// Тип поля
        /// </summary>
       public const string F_N_FieldType = "FieldType";

        public GalbeTec FIELD_FieldType
        {
            get
            {
                return FieldType_;
            }
        }

        public string FieldType_Summary
        {
            get
            {
                return FIELD_FieldType.ViewValue == null ? string.Empty : FIELD_FieldType.ViewValue.ToString();
            }
        }

       

        /// <summary>
        /// Gets and sets the referenced IDocument directly through the value of the GalbeTec field.
        /// </summary>
        public BELLERIA.BLL.Document.IDocument FieldType
        {
            get
            {
                       return FieldType_.Value ;
            }
            set
            {
                        FieldType_.Value = value;
            }
        }

        private GalbeTec FieldType_ = null;

        /// <summary>
        /// Размер
        /// </summary>
       public const string F_N_FieldSize = "FieldSize";

        public FieldInt FIELD_FieldSize
        {
            get
            {
                return FieldSize_;
            }
        }

        public string FieldSize_Summary
        {
            get
            {
                return FIELD_FieldSize.ViewValue == null ? string.Empty : FIELD_FieldSize.ViewValue.ToString();
            }
        }

       

        public int FieldSize
        {
            get
            {
                       return FieldSize_.Value;
            }
            set
            {
                        FieldSize_.Value = value;
            }
        }

        private FieldInt FieldSize_ = null;

        /// <summary>
        /// Тип ссылки
        /// </summary>
       public const string F_N_RefType = "RefType";

        public FieldEnum FIELD_RefType
        {
            get
            {
                return RefType_;
            }
        }

        public string RefType_Summary
        {
            get
            {
                return FIELD_RefType.ViewValue == null ? string.Empty : FIELD_RefType.ViewValue.ToString();
            }
        }

       

        /// <summary>
        /// Converts between the enum and the int stored in the field. A new row holds -1, which the
        /// getter casts to enumReferenceType without any check.
        /// </summary>
        public enumReferenceType RefType
        {
            get
            {
                       return ((enumReferenceType)RefType_.Value) ;
            }
            set
            {
                        RefType_.Value = (int)value;
            }
        }

        private FieldEnum RefType_ = null;

        /// <summary>
        /// Тип, куда ссылается
        /// </summary>
       public const string F_N_RefToType = "RefToType";

        public FieldRow FIELD_RefToType
        {
            get
            {
                return RefToType_;
            }
        }

        public string RefToType_Summary
        {
            get
            {
                return FIELD_RefToType.ViewValue == null ? string.Empty : FIELD_RefToType.ViewValue.ToString();
            }
        }

       

        public IRow RefToType
        {
            get
            {
                       return RefToType_.Value ;
            }
            set
            {
                        RefToType_.Value = value;
            }
        }

        private FieldRow RefToType_ = null;

        /// <summary>
        /// Поле, куда ссылается
        /// </summary>
       public const string F_N_RefToPart = "RefToPart";

        public FieldRow FIELD_RefToPart
        {
            get
            {
                return RefToPart_;
            }
        }

        public string RefToPart_Summary
        {
            get
            {
                return FIELD_RefToPart.ViewValue == null ? string.Empty : FIELD_RefToPart.ViewValue.ToString();
            }
        }

       

        public IRow RefToPart
        {
            get
            {
                       return RefToPart_.Value ;
            }
            set
            {
                        RefToPart_.Value = value;
            }
        }

        private FieldRow RefToPart_ = null;

        /// <summary>
        /// Интервальный стиль
        /// </summary>
       public const string F_N_TheIntervalStyle = "TheIntervalStyle";

        public FieldEnum FIELD_TheIntervalStyle
        {
            get
            {
                return TheIntervalStyle_;
            }
        }

        public string TheIntervalStyle_Summary
        {
            get
            {
                return FIELD_TheIntervalStyle.ViewValue == null ? string.Empty : FIELD_TheIntervalStyle.ViewValue.ToString();
            }
        }

       

        /// <summary>
        /// Stored as an int in a FieldEnum that starts at -1. This is the only enum field here that
        /// disallows DB nulls, and it is also the only enum field that takes part in the Summary
        /// text.
        /// </summary>
        public enumBoolean TheIntervalStyle
        {
            get
            {
                       return ((enumBoolean)TheIntervalStyle_.Value) ;
            }
            set
            {
                        TheIntervalStyle_.Value = (int)value;
            }
        }

        private FieldEnum TheIntervalStyle_ = null;

        /// <summary>
        /// Массив значений
        /// </summary>
       public const string F_N_ValueArray = "ValueArray";

        public FieldEnum FIELD_ValueArray
        {
            get
            {
                return ValueArray_;
            }
        }

        public string ValueArray_Summary
        {
            get
            {
                return FIELD_ValueArray.ViewValue == null ? string.Empty : FIELD_ValueArray.ViewValue.ToString();
            }
        }

       

        /// <summary>
        /// Uses the same int-to-enumBoolean conversion as TheIntervalStyle, but the field behind it
        /// allows DB nulls.
        /// </summary>
        public enumBoolean ValueArray
        {
            get
            {
                       return ((enumBoolean)ValueArray_.Value) ;
            }
            set
            {
                        ValueArray_.Value = (int)value;
            }
        }

        private FieldEnum ValueArray_ = null;

        /// <summary>
        /// Стандартные поля вью
        /// </summary>
       public const string F_N_StandardViewFields = "StandardViewFields";

        public FieldEnum FIELD_StandardViewFields
        {
            get
            {
                return StandardViewFields_;
            }
        }

        public string StandardViewFields_Summary
        {
            get
            {
                return FIELD_StandardViewFields.ViewValue == null ? string.Empty : FIELD_StandardViewFields.ViewValue.ToString();
            }
        }

       

        /// <summary>
        /// The enumerator table, the CodeName and the field name all come from the constant
        /// F_N_StandardViewFields, so renaming that constant changes all three.
        /// </summary>
        public enumStandardViewFields StandardViewFields
        {
            get
            {
                       return ((enumStandardViewFields)StandardViewFields_.Value) ;
            }
            set
            {
                        StandardViewFields_.Value = (int)value;
            }
        }

        private FieldEnum StandardViewFields_ = null;

         /// <summary>
         /// Creates a new row with a given identity. isNew is set only here, and the ID is written
         /// after initRow under the onload flag, the same flag that is raised while the fields are
         /// set up.
         /// </summary>
         public FilterField(IRowCollection parent, IRow parentRow, Guid IDnew)
             : base(parent, parentRow)
         {
            BeforeConstructor_ManualCode();

            typeName_ = "FilterField";
            documentTypeName_ = "FDFilter";
 
            isNew = true;
 
            initRow(parent, parentRow);
            
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            

            AfterConstructor_ManualCode();
         }

         /// <summary>
         /// Builds the row through the base (parent, parentRow) constructor. It leaves isNew and
         /// the ID to the base class.
         /// </summary>
         public FilterField(IRowCollection parent, IRow parentRow)
             : base(parent, parentRow)
         {
            BeforeConstructor_ManualCode();

            typeName_ = "FilterField";
            documentTypeName_ = "FDFilter";
 

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
         }

         /// <summary>
         /// Passes the tree parent to the base. initRow then copies the tree parent's ID into
         /// ParentTreeRowID when that field exists.
         /// </summary>
         public FilterField(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
             : base(parent, parentRow , parentTreeRow)
         {
            BeforeConstructor_ManualCode();

            typeName_ = "FilterField";
            documentTypeName_ = "FDFilter";
 

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
         }

         /// <summary>
         /// The template flag goes to the base. initRow reads it back as isTemplate_ to decide
         /// whether to fetch rowtemplate.
         /// </summary>
         public FilterField(IDocument document, IRowCollection parent, IRow parentRow , IRow parentTreeRow,  bool template)
             : base(document, parent, parentRow, parentTreeRow, template)
         {
            BeforeConstructor_ManualCode();

            typeName_ = "FilterField";
            documentTypeName_ = "FDFilter";
 

            initRow(parent, parentRow);
    
            AfterConstructor_ManualCode();
        }

         /// <summary>
         /// Same as the document-and-template constructor, without a tree parent.
         /// </summary>
         public FilterField(IDocument document, IRowCollection parent, IRow parentRow, bool template)
             : base(document, parent, parentRow, template)
         {
            BeforeConstructor_ManualCode();

            typeName_ = "FilterField";
            documentTypeName_ = "FDFilter";
 

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

         /// <summary>
         /// The typeName argument reaches the base, but typeName_ is overwritten with "FilterField"
         /// straight afterwards. Copy uses this overload.
         /// </summary>
         public FilterField(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
             : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
         {
            BeforeConstructor_ManualCode();

            typeName_ = "FilterField";
            documentTypeName_ = "FDFilter";
 

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

         /// <summary>
         /// Same as the previous overload, without a tree parent. typeName_ is again forced to
         /// "FilterField".
         /// </summary>
         public FilterField(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
             : base(manager, document, parent, parentRow, template, typeName)
         {
            BeforeConstructor_ManualCode();

            typeName_ = "FilterField";
            documentTypeName_ = "FDFilter";
 

            initRow(parent, parentRow);
             AfterConstructor_ManualCode();
        }


        //  <summary>
        //  Инициализация строки
        //  </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            // Marks the row as a collection row. The caption line below decodes its text at
            // runtime from Base64.
            rowDataType_ = RowDataType.Collection;
            current_caption_ = SystemUtils.StringFromBase64String("0J/QvtC70LUg0YTQuNC70YzRgtGA0LA=");

            // Template rows and rows with no document skip the template lookup.
            if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("FilterField");

            // Stays raised until the end of initRow, so every field creation and assignment below
            // happens while onload is true.
            onload = true;

            // An empty template makes Summary skip CalculatedSummary and build its text from the
            // fields.
            summary_template_ = "";

              // Sequence starts at 0 and does not allow DB nulls. Each field follows the same
              // pattern: create, set CodeName and null rule, set caption, attach to this row, then
              // register under its F_N_ name.
              Sequence_ = new FieldInt(F_N_Sequence, 0 );
              Sequence_.CodeName = "Int";
              Sequence_.AllowDBNull = false;
              Sequence_.Caption = SystemUtils.StringFromBase64String("0J/QvtGB0LvQtdC00L7QstCw0YLQtdC70YzQvdC+0YHRgtGM");
              Sequence_.ParentRow = this;
              fieldAdd( F_N_Sequence, Sequence_);

              Name_ = new FieldString(F_N_Name, string.Empty );
              Name_.MaxLength = 255;
              Name_.CodeName = "String";
              Name_.AllowDBNull = false;
              Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
              Name_.ParentRow = this;
              fieldAdd( F_N_Name, Name_);

              Caption_ = new FieldStringLocalized(F_N_Caption, string.Empty );
              Caption_.MaxLength = 255;
              Caption_.CodeName = "MultiLanguageString";
              Caption_.AllowDBNull = true;
              Caption_.Caption = SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
              Caption_.ParentRow = this;
              fieldAdd( F_N_Caption, Caption_);

              // The reference field is built with the "FIELDTYPE" name, this row as owner and
              // Guid.Empty as its starting value.
              FieldType_ = new GalbeTec(F_N_FieldType, "FIELDTYPE", this , Guid.Empty);
              FieldType_.CodeName = "DocumentReference";
              FieldType_.AllowDBNull = true;
              FieldType_.Caption = SystemUtils.StringFromBase64String("0KLQuNC/INC/0L7Qu9GP");
              FieldType_.ParentRow = this;
              fieldAdd( F_N_FieldType, FieldType_);

              FieldSize_ = new FieldInt(F_N_FieldSize, 0 );
              FieldSize_.CodeName = "Int";
              FieldSize_.AllowDBNull = true;
              FieldSize_.Caption = SystemUtils.StringFromBase64String("0KDQsNC30LzQtdGA");
              FieldSize_.ParentRow = this;
              fieldAdd( F_N_FieldSize, FieldSize_);

              // Enum fields start at -1. They get a lookup DataTable only when Manager is
              // non-null, so rows without a manager carry no value list. In each of the four enum
              // fields, the second EnumeratorToDataTable argument matches that field's AllowDBNull
              // setting.
              RefType_ = new FieldEnum(F_N_RefType, -1 );
              if(Manager != null) RefType_.DataTable = Manager.EnumeratorToDataTable("ReferenceType", true);
              RefType_.CodeName = "ReferenceType";
              RefType_.AllowDBNull = true;
              RefType_.Caption = SystemUtils.StringFromBase64String("0KLQuNC/INGB0YHRi9C70LrQuA==");
              RefType_.ParentRow = this;
              fieldAdd( F_N_RefType, RefType_);

              // This row reference and RefToPart both start at Guid.Empty and both pass
              // "OBJECTTYPE" as the last string argument. Their second string differs:
              // "OBJECTTYPE" here and "PART" for RefToPart.
              RefToType_ = new FieldRow(F_N_RefToType,  Guid.Empty, Manager, "OBJECTTYPE", "OBJECTTYPE" , this);
              RefToType_.CodeName = "RowReference";
              RefToType_.AllowDBNull = true;
              RefToType_.Caption = SystemUtils.StringFromBase64String("0KLQuNC/LCDQutGD0LTQsCDRgdGB0YvQu9Cw0LXQvNGB0Y8=");
              RefToType_.ParentRow = this;
              fieldAdd( F_N_RefToType, RefToType_);

              RefToPart_ = new FieldRow(F_N_RefToPart,  Guid.Empty, Manager, "PART", "OBJECTTYPE" , this);
              RefToPart_.CodeName = "RowReference";
              RefToPart_.AllowDBNull = true;
              RefToPart_.Caption = SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7LCDQutGD0LTQsCDRgdGB0YvQu9Cw0LXQvNGB0Y8=");
              RefToPart_.ParentRow = this;
              fieldAdd( F_N_RefToPart, RefToPart_);

              // The Boolean enum table here is requested with false, matching AllowDBNull false on
              // this field.
              TheIntervalStyle_ = new FieldEnum(F_N_TheIntervalStyle, -1 );
              if(Manager != null) TheIntervalStyle_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
              TheIntervalStyle_.CodeName = "Boolean";
              TheIntervalStyle_.AllowDBNull = false;
              TheIntervalStyle_.Caption = SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNCy0LDQuyDQt9C90LDRh9C10L3QuNGP");
              TheIntervalStyle_.ParentRow = this;
              fieldAdd( F_N_TheIntervalStyle, TheIntervalStyle_);

              ValueArray_ = new FieldEnum(F_N_ValueArray, -1 );
              if(Manager != null) ValueArray_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
              ValueArray_.CodeName = "Boolean";
              ValueArray_.AllowDBNull = true;
              ValueArray_.Caption = SystemUtils.StringFromBase64String("0JzQsNGB0YHQuNCyINC30L3QsNGH0LXQvdC40Lk=");
              ValueArray_.ParentRow = this;
              fieldAdd( F_N_ValueArray, ValueArray_);

              StandardViewFields_ = new FieldEnum(F_N_StandardViewFields, -1 );
              if(Manager != null) StandardViewFields_.DataTable = Manager.EnumeratorToDataTable(F_N_StandardViewFields, true);
              StandardViewFields_.CodeName = F_N_StandardViewFields;
              StandardViewFields_.AllowDBNull = true;
              StandardViewFields_.Caption = SystemUtils.StringFromBase64String("0KHRgtCw0L3QtNCw0YDRgtC90YvQtSDQv9C+0LvRjyDQktGM0Y4=");
              StandardViewFields_.ParentRow = this;
              fieldAdd( F_N_StandardViewFields, StandardViewFields_);

             if(parent != null && !isTemplate_)
             {
             }

             // Sets ParentTreeRowID only when the base row has such a field. It writes Guid.Empty
             // when there is no tree parent.
             if (FieldByName("ParentTreeRowID") != null)
             {
                FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? System.Guid.Empty : this.ParentTreeRow.ID; 
             }
 
             // Registers the row with its document when the document implements IObjectSubscriber.
             // This happens while onload is still true.
             if (Document is IObjectSubscriber)
             {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
             }

             onload = false;
        }

        //  <summary>
        //  Сохраняет строку в базу
        //  </summary>
        public override bool Save(bool recursive)
        {

            // Starts as true, so a template row reports success without calling the base save. The
            // manual hooks still run either way.
            bool result = true;

            BeforeSave_ManualCode();

            if (!isTemplate_)
            {
                result = base.Save(recursive);
            }

            // The hook receives the recursive flag, although its parameter is named result.
            AfterSave_ManualCode(recursive);
            
            return result;
        }

        //  <summary>
        //  Сохраняет строку в базу
        //  </summary>
        public override bool Save()
        {

            // Same flow as Save(bool), calling the parameterless base save and passing false to
            // the after-hook.
            bool result = true;

            BeforeSave_ManualCode();

            if (!isTemplate_)
            {
                result = base.Save();
            }

            AfterSave_ManualCode(false);
            
            return result;
        }
        //  <summary>
        //  Возвращает строчную часть строки по ключу
        //  </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            // Every path returns null because this row type has no child collections. Template
            // rows and blank keys simply return earlier.
            if (isTemplate_)
                return null;
            

            if (string.IsNullOrWhiteSpace(Key))
                return null;

            string key;

            key = Key;


            return null;
        }

        //  <summary>
        //  Возвращает суммарную информацию по строке
        //  </summary>
         string IRow.Summary
         {
              // Routes the interface member to the overridable Summary so both return the same
              // text.
              get{return Summary;}
         }
         public override string Summary
         {
              get
              {

                  // A template row is summarised by its type name alone.
                  if (isTemplate_)
                      return TypeName;
                  
                  string result = string.Empty;

                  // A non-blank result from CalculatedSummary wins. A blank result falls through
                  // to the field-based text.
                  if (!string.IsNullOrWhiteSpace(summary_template_))
                  {
                      result = CalculatedSummary(summary_template_);
                      if (!string.IsNullOrWhiteSpace(result))
                      {
                          return result;
                      }
                  }

                // Joins the display text of Name, Caption and TheIntervalStyle, skipping empty
                // fields and adding a space after each one. For example, name "Amount", caption
                // "Sum" and an empty interval give "Amount Sum " with the trailing space kept.
                result = string.Empty

 + (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ")

 + (FIELD_Caption.IsEmpty ? string.Empty : Caption_Summary + " ")

 + (FIELD_TheIntervalStyle.IsEmpty ? string.Empty : TheIntervalStyle_Summary + " ")

 + string.Empty;

                       // Runs only when all three fields add nothing and the row has fields. It
                       // uses the Name field's value text if that value is non-null; otherwise it
                       // uses the sequence text, with texts of 512 or more characters cut to 511
                       // (600 characters become 511).
                       if (string.IsNullOrWhiteSpace(result))
                       {
 
                          if(FieldKeys.Count > 0 )
                          {
                             IField fld = FieldByName("Name");
                             if (fld != null && fld.FieldValue != null)
                             {
                                 result = fld.FieldValue.ToString();
                    
                             }else
                             {
                                 string sequenceSummary = Sequence_Summary;
                                 if (sequenceSummary != null)
                                 {
                                     result = sequenceSummary.Length < 512 ? sequenceSummary : sequenceSummary.Substring(0, 511);
                                 }
                             }
                             
                          }
                    
                       }

                       // The summary hook gets the last word; as shown it returns its input
                       // unchanged.
                       result = GetSummary_ManualCode(result);

                       return result; 
             }
        }

        //  <summary>
        //  Создает копию строки
        //  </summary>
        public override IRow Copy()
        {
            // The copy shares the manager, document, parent and parent rows, and is never a
            // template even when the source is. isCopy_ is set before CopyTo transfers the values.
            IRow newDoc = new FilterField(manager_, document_, parent_, ParentRow, ParentTreeRow, false, this.TypeName);
            ((FilterField)newDoc).isCopy_ = true;
            this.CopyTo(newDoc);
            return newDoc;

        }

        /// <summary>
        /// Adds nothing to the base copy; the field values are copied by Row.
        /// </summary>
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }
        //  <summary>
        //  Производит насыщение массива полей
        //  </summary>

        protected override void loadFieldsBack()
        {
                // Rebinds each private reference to the instance stored under its name. Each cast
                // requires the stored object to be of the type that initRow registered.
                Sequence_ = (FieldInt)fieldcollection[(object)F_N_Sequence];
                Name_ = (FieldString)fieldcollection[(object)F_N_Name];
                Caption_ = (FieldStringLocalized)fieldcollection[(object)F_N_Caption];
                FieldType_ = (GalbeTec)fieldcollection[(object)F_N_FieldType];
                FieldSize_ = (FieldInt)fieldcollection[(object)F_N_FieldSize];
                RefType_ = (FieldEnum)fieldcollection[(object)F_N_RefType];
                RefToType_ = (FieldRow)fieldcollection[(object)F_N_RefToType];
                RefToPart_ = (FieldRow)fieldcollection[(object)F_N_RefToPart];
                TheIntervalStyle_ = (FieldEnum)fieldcollection[(object)F_N_TheIntervalStyle];
                ValueArray_ = (FieldEnum)fieldcollection[(object)F_N_ValueArray];
                StandardViewFields_ = (FieldEnum)fieldcollection[(object)F_N_StandardViewFields];

            base.loadFieldsBack();
        }



        //  <summary>
        //  Производит насыщение массива строчных частей
        //  </summary>

        protected override void loadCollectionBack()
        {

            // This row type has no child collections of its own, so only the base runs.
            base.loadCollectionBack();
        }

        public override bool IsHaveMultilanguageData
        {
            get
            {
               // True because Caption is a FieldStringLocalized field.
               return true;
            }
        }

        public override bool IsLoggable
        {
            get
            {
               // Returns false to mark this row type as not loggable.
               return false;
            }
        }


        /// <summary>
        /// No collections to set on a copy here; the base handles the rest.
        /// </summary>
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }
        /// <summary>
        /// Runs first in every constructor, before typeName_ and documentTypeName_ are set and
        /// before any field exists.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {

        }

        /// <summary>
        /// Runs last in every constructor, after initRow has built the fields and onload is back to
        /// false.
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {

        }

        /// <summary>
        /// Receives the composed summary and returns it unchanged, so Summary's result passes
        /// straight through.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }

        /// <summary>
        /// Called at the start of both Save overloads, for template rows too.
        /// </summary>
        protected void BeforeSave_ManualCode()
        {

        }

        /// <summary>
        /// Called after both Save overloads. The parameter carries the recursive flag, not the save
        /// result.
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {

        }

    }
}
