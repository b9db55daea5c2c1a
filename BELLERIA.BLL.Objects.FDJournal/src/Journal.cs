/*
 * Defines a document row with five typed fields: a localized name, an alias, a localized memo, a
 * reference to a document, and an enum type. Each value lives in a field object that the base row
 * stores by name. Every constructor sets the type names and then calls initRow, which builds the
 * field objects, registers them with fieldAdd, and subscribes the row to its document when the
 * document supports that, all inside an onload window. String setters cut text to 255 characters,
 * matching the fields' MaxLength. loadFieldsBack re-reads the private field references from
 * fieldcollection, and Summary builds display text from the name and type.
 */
using System;
using System.Collections.Generic;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using Properties = BELLERIA.BLL.Objects.FDJournal.Resources.Journal_DefView;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.FDJournal.Resources;
using BELLERIA.BLL.Objects.FDJournal;
using BELLERIA.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDJournal
{
    public class Journal : BELLERIA.BLL.Document.Row, IRow, IRowEvents
    {

          


         /// <summary>
         /// Set in initRow from Document.GetRowTemplate("Journal") only when the row has a document
         /// and is not itself a template; otherwise it stays null.
         /// </summary>
         protected IRow rowtemplate;

            /// <summary>
            /// The F_N_ constants are the keys passed to fieldAdd, FieldByName and fieldcollection,
            /// so renaming one changes the key under which that field is stored and looked up.
            /// </summary>
            public const string F_N_Name = "Name";
        /// <summary>
        /// Наименование
        /// </summary>
        public FieldStringLocalized FIELD_Name
        {
            get { return Name_; }
        }

        public string Name_Summary
        {
            get
            {
                
                // Returns an empty string instead of null when the field has no view value, so
                // Summary can test its Length without a null check.
                return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString();

            }
        }
      
        /// <summary>
        /// Наименование (Наименование)
        /// </summary>
        public string Name
        {

            get
            {

                return Name_.Value;
            }
            set
            {
                // Null, empty and whitespace-only values are stored as given and never truncated,
                // so even a 300-space string is kept whole.
                if (string.IsNullOrWhiteSpace(value))
                {
                    Name_.Value = value;
                    return;
                }
                // Non-blank text longer than 255 characters keeps only its first 255 to match
                // Name_.MaxLength; for example, a 300-character name stores characters 0 to 254.
                Name_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
            }
        }
         
            public const string F_N_the_Alias = "the_Alias";
        /// <summary>
        /// Псевдоним
        /// </summary>
        public FieldString FIELD_the_Alias
        {
            get { return the_Alias_; }
        }

        public string the_Alias_Summary
        {
            get
            {
                
                return FIELD_the_Alias.ViewValue == null ? string.Empty : FIELD_the_Alias.ViewValue.ToString();

            }
        }
      
        /// <summary>
        /// Псевдоним (the_Alias)
        /// </summary>
        public string the_Alias
        {

            get
            {

                return the_Alias_.Value;
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    the_Alias_.Value = value;
                    return;
                }
                // Same 255-character cut as Name, matching the MaxLength set on the alias field in
                // initRow.
                the_Alias_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
            }
        }
         
            public const string F_N_TheComment = "TheComment";
        /// <summary>
        /// Описание
        /// </summary>
        public FieldMemoLocalized FIELD_TheComment
        {
            get { return TheComment_; }
        }

        public string TheComment_Summary
        {
            get
            {
                
                return FIELD_TheComment.ViewValue == null ? string.Empty : FIELD_TheComment.ViewValue.ToString();

            }
        }
      
        /// <summary>
        /// Описание (Описание)
        /// </summary>
        public string TheComment
        {

            get
            {

                return TheComment_.Value;
            }
            set
            {
                // No length limit is applied here, and initRow sets no MaxLength on the memo
                // field.
                TheComment_.Value = value;
            }
        }
         
            public const string F_N_DefaultFilter = "DefaultFilter";
        /// <summary>
        /// Фильтр по умолчанию
        /// </summary>
        public GalbeTec FIELD_DefaultFilter
        {
            get { return DefaultFilter_; }
        }

        public string DefaultFilter_Summary
        {
            get
            {
                
                return FIELD_DefaultFilter.ViewValue == null ? string.Empty : FIELD_DefaultFilter.ViewValue.ToString();

            }
        }
      
        /// <summary>
        /// Фильтр по умолчанию (DefaultFilter)
        /// </summary>
        public IDocument DefaultFilter
        {

            get
            {

                // Reads and writes the referenced document through the field object, which initRow
                // creates with the "FDFilter" type name and an empty Guid.
                return DefaultFilter_.Value;
            }
            set
            {
                DefaultFilter_.Value = value;
            }
        }
         
            public const string F_N_TheType = "TheType";
        /// <summary>
        /// Тип журнала
        /// </summary>
        public FieldEnum FIELD_TheType
        {
            get { return TheType_; }
        }

        public string TheType_Summary
        {
            get
            {
                
                return FIELD_TheType.ViewValue == null ? string.Empty : FIELD_TheType.ViewValue.ToString();

            }
        }
      
        /// <summary>
        /// Тип журнала (TheType)
        /// </summary>
        public enumFDJournalType TheType
        {

            get
            {

                // The field holds an int, so any stored int is cast straight to the enum; new rows
                // read as the enum member with value 0 because initRow assigns 0.
                return (enumFDJournalType)TheType_.Value;
            }
            set
            {
                TheType_.Value = (int)value;
            }
        }
          
      
      
              /// <summary>
              /// These backing fields stay null until initRow runs, and loadFieldsBack later
              /// replaces them with the instances held in fieldcollection.
              /// </summary>
              private FieldStringLocalized Name_ = null;
      
              private FieldString the_Alias_ = null;
      
              private FieldMemoLocalized TheComment_ = null;
      
              private GalbeTec DefaultFilter_ = null;
      
              private FieldEnum TheType_ = null;
      
        /// <summary>
        /// This constructor alone marks the row as new and sets the ID after initRow, raising
        /// onload around that assignment as initRow does around its field set-up.
        /// </summary>
        public Journal(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "Journal";
            
                documentTypeName_ = "FDJournal";
                       
            isNew = true;
            initRow(parent, parentRow);
            onload = true ;
            FieldByName("ID").FieldValue = IDnew;
            onload = false ;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// This and the remaining constructors differ only in the base constructor they call; none
        /// of them sets isNew or assigns an ID.
        /// </summary>
        public Journal(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "Journal";
            
                documentTypeName_ = "FDJournal";
                       
            
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public Journal(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "Journal";
            
                documentTypeName_ = "FDJournal";
                       
            
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public Journal(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "Journal";
            
                documentTypeName_ = "FDJournal";
                       
            
            
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public Journal(IDocument document, IRowCollection parent, IRow parentRow, bool template): base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "Journal";
            
                documentTypeName_ = "FDJournal";
                       
            
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public Journal(IDocumentManager manager, IDocument document,IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "Journal";
            
                documentTypeName_ = "FDJournal";
                       
            
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public Journal(IDocumentManager manager, IDocument document,IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "Journal";
            
                documentTypeName_ = "FDJournal";
                       
            
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Called once from each constructor, after typeName_ and documentTypeName_ are set and
        /// between the two constructor hooks.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {

                   
              rowDataType_ = RowDataType.Row;
             
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7");
            // The template lookup is skipped for template rows and for rows without a document.
            if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("Journal");
            // ParentRowID is removed before this row's own fields are added, so
            // FieldByName("ParentRowID") will not find it on this row.
            fieldRemove("ParentRowID");
            onload = true;
            
            isdefault_objectname = true;
            
            summary_template_ = "";
                        
            Name_ = new FieldStringLocalized(F_N_Name,  string.Empty);
            
            // This limit matches the 255-character cut in the Name setter.
            Name_.MaxLength = 255;
            
            Name_.CodeName = "MultiLanguageString";
            
                       // Name, alias and type do not allow DB nulls, while the memo and the filter
                       // reference below do.
                       Name_.AllowDBNull = false;
                      
            Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
                        Name_.ParentRow = this;
            fieldAdd(F_N_Name, Name_);
            
            the_Alias_ = new FieldString(F_N_the_Alias,  string.Empty);
            
            the_Alias_.MaxLength = 255;
            
            the_Alias_.CodeName = "String";
            
                       the_Alias_.AllowDBNull = false;
                      
            the_Alias_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgdC10LLQtNC+0L3QuNC8");
                        the_Alias_.ParentRow = this;
            fieldAdd(F_N_the_Alias, the_Alias_);
            
            TheComment_ = new FieldMemoLocalized(F_N_TheComment,  string.Empty);
            
            
            TheComment_.CodeName = "MultiLanguageMemo";
            
                       TheComment_.AllowDBNull = true;
                      
            TheComment_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
                        TheComment_.ParentRow = this;
            fieldAdd(F_N_TheComment, TheComment_);
            
            // The reference field is built with the "FDFilter" type name, this row as owner, and
            // an empty Guid as its starting reference.
            DefaultFilter_ = new GalbeTec(F_N_DefaultFilter, "FDFilter", this, System.Guid.Empty);
            
            
            DefaultFilter_.CodeName = "DocumentReference";
            
                       DefaultFilter_.AllowDBNull = true;
                      
            DefaultFilter_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQuNC70YzRgtGAINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO");
                        DefaultFilter_.ParentRow = this;
            fieldAdd(F_N_DefaultFilter, DefaultFilter_);
            
            // The enum field starts at -1, and its value table is filled only when a Manager is
            // available, so rows built without one have no value list.
            TheType_ = new FieldEnum(F_N_TheType, -1);
            if (Manager != null) TheType_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("FDJournalType", false);
            TheType_.CodeName = "FDJournalType";
            
                       TheType_.AllowDBNull = false;
                      
            TheType_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC20YPRgNC90LDQu9Cw");
                        TheType_.ParentRow = this;
            fieldAdd(F_N_TheType, TheType_);
            // Assigned after fieldAdd, so new rows start with 0 rather than the -1 passed to the
            // constructor.
            TheType_.AssignValue(0);
            // The tree-parent ID is written only if that field exists, using Guid.Empty when the
            // row has no parent tree row.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = base.ParentTreeRow == null ? System.Guid.Empty : base.ParentTreeRow.ID;
            }
            // Subscription happens after all five fields are added, so the document sees a fully
            // built row.
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }
            // Clears the flag set before the fields were created; everything from that point up to
            // here ran with onload set.
            onload = false;
        }

        
        /// <summary>
        /// Template rows never reach base.Save, so the result stays true for them; both hooks still
        /// run either way.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
            result = base.Save(recursive);
            }
            // The hook receives the recursive flag, not the outcome of the save.
            AfterSave_ManualCode(recursive);
            return result;
        }

        public override bool Save()
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
            result = base.Save();
            }
            // The parameterless overload always passes false to the after-save hook.
            AfterSave_ManualCode(false);
            return result;
        }
        
        /// <summary>
        /// Возвращает коллекцию строк по ключу
        /// </summary>
        /// <param name="Key">Ключ</param>
        /// <returns>Коллекция строк</returns>
        public override IRowCollection PieceByKey(string Key)
        {
                                
            // Every path returns null: templates, blank keys, and any other key through the
            // default branch of the switch.
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;

            
                        string key = Key;
            switch (key)
            {
            default:
                return null;
            }
                                }        
       string IRow.Summary { get { return Summary; } }
        
        public override string Summary
        {
            get
            {
                // Template rows show only their type name.
                if (isTemplate_) return TypeName;
                string result = string.Empty;
                // initRow sets summary_template_ to an empty string, so this branch runs only if
                // it is changed elsewhere.
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                    return result;
                    }
                }
                
            // Non-empty parts are each followed by a space; for example, a name view value "Main"
            // and a type view value "Sales" give "Main Sales " with a trailing space.
            result = ""
                        + String.Empty
                        + (FIELD_Name.IsEmpty ? String.Empty : Name_Summary + " ")
                        + (FIELD_TheType.IsEmpty ? String.Empty : TheType_Summary + " ")
                        + String.Empty
                        + "";
                // This fallback runs only when both parts are empty, and it uses the raw Name
                // value when the field exists and is not null.
                if (String.IsNullOrWhiteSpace(result)) { 
                    if (FieldKeys.Count > 0)
                    {
                        IField field = FieldByName(F_N_Name);
                        if (field != null && field.FieldValue != null)
                        {
                            result = field.FieldValue.ToString();
                        }
                        else { 
                          
                                 // Name_Summary never returns null; text of 512 characters or more
                                 // is cut to its first 511.
                                 if (Name_Summary != null) if (Name_Summary.Length < 512) result = Name_Summary; else result = Name_Summary.Substring(0, 511);
                             }
                    }
                }
                // The hook currently returns its input unchanged, so this is the final summary.
                result = GetSummary_ManualCode(result);
                return result;
            }
        }

        public override IRow Copy()
        {
            // Builds a non-template Journal with the same manager, document and parents, marks it
            // as a copy, and then copies the values into it with CopyTo.
            IRow result = new Journal(manager_, document_, parent_, ParentRow, ParentTreeRow,false, TypeName);
            {
            ((Journal)result).isCopy_ = true;
            ((IRow)this).CopyTo(result);
            }
            return result;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }
        protected override void loadFieldsBack()
        {
          
            // Each cast expects the stored field to have the type that initRow created; a
            // different type throws InvalidCastException before base.loadFieldsBack runs.
            Name_ = (FieldStringLocalized)fieldcollection[F_N_Name];
              
            the_Alias_ = (FieldString)fieldcollection[F_N_the_Alias];
              
            TheComment_ = (FieldMemoLocalized)fieldcollection[F_N_TheComment];
              
            DefaultFilter_ = (GalbeTec)fieldcollection[F_N_DefaultFilter];
              
            TheType_ = (FieldEnum)fieldcollection[F_N_TheType];
            
            base.loadFieldsBack();
            
        }
        
        protected override void loadCollectionBack()
        {
              
            
              
            base.loadCollectionBack();
        }
        /// <summary>
        /// Получить признак наличия многоязычных данных
        /// </summary>
        public override bool IsHaveMultilanguageData { get { return true; } }

       

        

                /// <summary>
        /// Получить признак журналируемости
        /// </summary>
        public override bool IsLoggable { get { return false; } }

       

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
            
              
        }
                
        #region Codeblock ManualCode

        /// <summary>
        /// The constructors call this hook before any field exists and AfterConstructor_ManualCode
        /// after initRow; both are empty here.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {

        }
        protected void AfterConstructor_ManualCode()
        {

        }
        /// <summary>
        /// Генерация заголовка текущей строки
        /// </summary>
        protected string GetSummary_ManualCode(string result) {return result;}

        /// <summary>
        /// Действия перед сохранением строки
        /// </summary>
        protected void BeforeSave_ManualCode()
        {

        }

        /// <summary>
        /// Действия после сохранения строки
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
        }
        #endregion

    }
}
