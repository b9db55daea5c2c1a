/*
 * Defines the row object for entries of the "FDTypeList" document: a typed row with five fields (a
 * localized caption, a name, a default view and two Boolean enum flags) and four keyed child
 * collections. Every constructor calls initRow, which builds the fields, registers them under the
 * F_N_ keys, creates the child collections when the row belongs to a live collection, and
 * subscribes the row to its document. The typed properties read and write those same field
 * objects. loadFieldsBack and loadCollectionBack re-point the private references at the objects
 * stored under those keys, so the keys in initRow, the constants and these methods must stay
 * identical.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.FDTypeList
{
    //Объектная структура справочника "Список типов сущностей" 
	public class TypeList : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Template row fetched from the document in initRow; it stays null when the row has no
        /// document or is itself a template.
        /// </summary>
        protected IRow rowtemplate;

	    #region "Поля строки документа"
        /**
        * Наименование
        */
        private FieldStringLocalized Caption_ = null;
        /// <summary>
        /// Exposes the field object itself, for access to its metadata, IsEmpty and ViewValue
        /// rather than only the value.
        /// </summary>
        public FieldStringLocalized FIELD_Caption { get { return this.Caption_; } }
        /// <summary>
        /// Display text of the caption; a null ViewValue yields an empty string, which Summary
        /// relies on when it joins the parts.
        /// </summary>
        public string Caption_Summary { get { return this.Caption_.ViewValue == null ? string.Empty : this.Caption_.ViewValue.ToString(); } }
        public string Caption
        {
            get { return this.Caption_.Value; }
            // Null, empty or whitespace values are stored unchanged; any other value is cut to the
            // 512-character MaxLength set in initRow, so a 600-character caption keeps only its
            // first 512 characters.
            set { if (string.IsNullOrWhiteSpace(value)) this.Caption_.Value = value; else this.Caption_.Value = value.Length > 512 ? value.Substring(0, 512) : value; }
        }
        /**
        * Имя
        */
        private FieldString Name_ = null;
        public FieldString FIELD_Name { get { return this.Name_; } }
        public string Name_Summary { get { return this.Name_.ViewValue == null ? string.Empty : this.Name_.ViewValue.ToString(); } }
        public string Name
        {
            get { return this.Name_.Value; }
            // Same rule as Caption with a 255 limit: a 300-character name is stored as its first
            // 255 characters, while whitespace-only input is kept as given.
            set { if (string.IsNullOrWhiteSpace(value)) this.Name_.Value = value; else this.Name_.Value = value.Length > 255 ? value.Substring(0, 255) : value; }
        }
        /**
        * Представление по умолчанию
        */
        private FieldString DefView_ = null;
        public FieldString FIELD_DefView { get { return this.DefView_; } }
        public string DefView_Summary { get { return this.DefView_.ViewValue == null ? string.Empty : this.DefView_.ViewValue.ToString(); } }
        public string DefView
        {
            get { return this.DefView_.Value; }
            // Truncates to 255 characters like Name; unlike Name, this field accepts DB null
            // (AllowDBNull is true in initRow).
            set { if (string.IsNullOrWhiteSpace(value)) this.DefView_.Value = value; else this.DefView_.Value = value.Length > 255 ? value.Substring(0, 255) : value; }
        }
        /**
        * Отторабжать при ссылке на объект
        */
        private FieldEnum AllowRefToObject_ = null;
        public FieldEnum FIELD_AllowRefToObject { get { return this.AllowRefToObject_; } }
        public string AllowRefToObject_Summary { get { return this.AllowRefToObject_.ViewValue == null ? string.Empty : this.AllowRefToObject_.ViewValue.ToString(); } }
        public enumBoolean AllowRefToObject 
        { 
            // The field stores an int and the getter casts it back, so any int in the field, even
            // one with no named enumBoolean member, comes through unchanged.
            get { return (enumBoolean)this.AllowRefToObject_.Value; }
            set { this.AllowRefToObject_.Value = (int)value; }
        }
        /**
        * Является справочником
        */
        private FieldEnum IsDictionary_ = null;
        public FieldEnum FIELD_IsDictionary { get { return this.IsDictionary_; } }
        public string IsDictionary_Summary { get { return this.IsDictionary_.ViewValue == null ? string.Empty : this.IsDictionary_.ViewValue.ToString(); } }
        public enumBoolean IsDictionary 
        { 
            // Same int-to-enumBoolean round trip as AllowRefToObject.
            get { return (enumBoolean)this.IsDictionary_.Value; }
            set { this.IsDictionary_.Value = (int)value; }
        }
	    #endregion

	    #region "Коллекции строк"
        //Коллекция строк по ключу "PartList" 
        public string PartListCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQv9C40YHQvtC6INGH0LDRgdGC0LXQuQ==");
        /// <summary>
        /// Child collection objects; initRow creates them only when the row has a parent collection
        /// and is not a template, otherwise they stay null and the public getters return null.
        /// </summary>
        private PartListCollection PartListCollection_ = null;

        //Коллекция строк по ключу "TypeStatuses" 
        public string TypeStatusesCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0YLRg9GB0Ysg0YLQuNC/0LA=");
        private TypeStatusesCollection TypeStatusesCollection_ = null;

        //Коллекция строк по ключу "TypeMode" 
        public string TypeModeCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdC20LjQvNGLINC00L7QutGD0LzQtdC90YLQsA==");
        private TypeModeCollection TypeModeCollection_ = null;

        //Коллекция строк по ключу "TypeMethods" 
        public string TypeMethodsCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw==");
        private TypeMethodsCollection TypeMethodsCollection_ = null;

        /// <summary>
        /// Коллекция строк содержажащихся в строке  по главному ключу "PartList" 
        /// </summary>
        public PartListCollection PartListCollection { get { return this.PartListCollection_; } }
        /// <summary>
        /// Коллекция строк содержажащихся в строке  по главному ключу "TypeStatuses" 
        /// </summary>
        public TypeStatusesCollection TypeStatusesCollection { get { return this.TypeStatusesCollection_; } }
        /// <summary>
        /// Коллекция строк содержажащихся в строке  по главному ключу "TypeMode" 
        /// </summary>
        public TypeModeCollection TypeModeCollection { get { return this.TypeModeCollection_; } }
        /// <summary>
        /// Коллекция строк содержажащихся в строке  по главному ключу "TypeMethods" 
        /// </summary>
        public TypeMethodsCollection TypeMethodsCollection { get { return this.TypeMethodsCollection_; } }

	    #endregion

        //Конструктор строки с присвоением идентификатора 
        public TypeList(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
        {           
            // Runs before typeName_ is set and before any field exists, so code placed in this
            // hook cannot use the fields.
            BeforeConstructor_ManualCode();            
            this.typeName_ = "TypeList";         
            this.documentTypeName_  = "FDTypeList";          
            // This is the overload NewRow uses; it marks the row as new itself before the fields
            // are built.
            this.isNew = true; 
            this.initRow(parent, parentRow);
            this.onload = true; 
            // The ID is written after initRow, with onload raised as initRow does while filling
            // fields; the ID field must already exist from the base constructor, since initRow
            // adds no ID field.
            this.FieldByName("ID").FieldValue = IDnew;  
            this.onload = false;
            AfterConstructor_ManualCode();
        }

        //Создает объект "TypeList", и выполняет привязку к документу-владельцу
	    public TypeList(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        { 
            BeforeConstructor_ManualCode();            
            //Определение типа и типа документа
            this.typeName_ = "TypeList";            
            this.documentTypeName_  = "FDTypeList";            
		    // Unlike the ID overload, isNew and the ID are left as the base constructor set them.
		    this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
	    }
	
	    //Конструктор строки для записи 
	    public TypeList(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();            
            //Определение типа и типа документа            
            this.typeName_ = "TypeList";            
            this.documentTypeName_  = "FDTypeList";            
		    // The tree parent goes to the base only; initRow later copies ParentTreeRow's ID into
		    // ParentTreeRowID if that field exists.
		    this.initRow(parent, parentRow);
	        AfterConstructor_ManualCode();
	    }

	    //Создает объект "TypeList", и выполняет привязку к документу-владельцу (полная версия)
	    public TypeList(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();            
            //Определение типа и типа документа         
            this.typeName_ = "TypeList";            
		    this.documentTypeName_  = "FDTypeList";            
		    // The template flag goes to the base constructor; initRow reads isTemplate_ to skip
		    // the template lookup and the child collections.
		    this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
	    }
	
	    //Создает объект "TypeList", и выполняет привязку к документу-владельцу (частичный вариант)
	    public TypeList(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();            
            //Определение типа и типа документа            
            this.typeName_ = "TypeList";            
            this.documentTypeName_  = "FDTypeList";            
		    this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
	    }	

	    //Конструктор для создания из менеджера документа
        public TypeList(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();            
            //Определение типа и типа документа            
            this.typeName_ = "TypeList";            
            this.documentTypeName_  = "FDTypeList";            
		    // The typeName argument is passed to the base, then typeName_ is overwritten with
		    // "TypeList" whatever was passed.
		    this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
	    }
	
	    //Конструктор для создания из менеджера документа (частичный вариант)
        public TypeList(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();            
            //Определение типа и типа документа            
            this.typeName_ = "TypeList";            
            this.documentTypeName_  = "FDTypeList";            
		    this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
	    }	

        /// <summary>
        /// Builds the row's schema in a fixed order: template lookup, removal of ParentRowID, the
        /// five fields, the child collections, the ParentTreeRowID value and the document
        /// subscription, all with onload raised until the end.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            this.rowDataType_ = RowDataType.Row;
            this.current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("VHlwZUxpc3Q=");
            if (this.document_ != null && !this.isTemplate_) 
              this.rowtemplate = base.Document.GetRowTemplate("TypeList");
            this.fieldRemove("ParentRowID");
            this.onload = true;
            // An empty summary template makes Summary skip CalculatedSummary and build its text
            // from the field values.
            this.summary_template_ = "";

            object[] ExtensionProperty0 = {""};
            // Each field is created, configured, pointed back at this row and then registered
            // under the same key as its F_N_ constant, which loadFieldsBack depends on.
            Caption_ = new FieldStringLocalized("Caption", ExtensionProperty0);
            this.Caption_.MaxLength = 512;
            this.Caption_.CodeName = "MultiLanguageString";
            // Caption and Name reject DB null, while DefView below allows it.
            this.Caption_.AllowDBNull = false;
            this.Caption_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
            this.Caption_.ParentRow = (IRow)this;
            this.fieldAdd("Caption", this.Caption_);

            object[] ExtensionProperty1 = {""};
            Name_ = new FieldString("Name", ExtensionProperty1);
            this.Name_.MaxLength = 255;
            this.Name_.CodeName = "String";
            this.Name_.AllowDBNull = false;
            this.Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.Name_.ParentRow = (IRow)this;
            this.fieldAdd("Name", this.Name_);

            object[] ExtensionProperty2 = {""};
            DefView_ = new FieldString("DefView", ExtensionProperty2);
            this.DefView_.MaxLength = 255;
            this.DefView_.CodeName = "String";
            this.DefView_.AllowDBNull = true;
            this.DefView_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LUg0L/QviDRg9C80L7Qu9GH0LDQvdC40Y4=");
            this.DefView_.ParentRow = (IRow)this;
            this.fieldAdd("DefView", this.DefView_);

            //Поле перечислимого типа
            object[] ExtensionProperty3 = { -1 };
            // Enum fields get -1 as their extension value where the string fields get an empty
            // string.
            AllowRefToObject_ = new FieldEnum("AllowRefToObject", ExtensionProperty3);
            // The Boolean lookup table is attached only when a manager is present; without one no
            // DataTable is set here.
            if (base.Manager != null)
                this.AllowRefToObject_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
            this.AllowRefToObject_.CodeName = "Boolean";
            this.AllowRefToObject_.AllowDBNull = false;
            this.AllowRefToObject_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtC+0LHRgNCw0LbQsNGC0Ywg0L/RgNC4INGB0YHRi9C70LrQtSDQvdCwINC+0LHRitC10LrRgg==");
            this.AllowRefToObject_.ParentRow = (IRow)this; 
            this.fieldAdd("AllowRefToObject", this.AllowRefToObject_);

            //Поле перечислимого типа
            object[] ExtensionProperty4 = { -1 };
            IsDictionary_ = new FieldEnum("IsDictionary", ExtensionProperty4);
            if (base.Manager != null)
                this.IsDictionary_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("Boolean", false);
            this.IsDictionary_.CodeName = "Boolean";
            this.IsDictionary_.AllowDBNull = false;
            this.IsDictionary_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0K/QstC70Y/QtdGC0YHRjyDRgdC/0YDQsNCy0L7Rh9C90LjQutC+0Lw=");
            this.IsDictionary_.ParentRow = (IRow)this; 
            this.fieldAdd("IsDictionary", this.IsDictionary_);

            //Механизм коллекций строк документа         
            if (parent != null && !isTemplate_)
            {            
            //Объекты коллекций строк документа
            //Списко частей по ключу "PartList"
            PartListCollection_ = new PartListCollection(TypeList.PartListKey, (BELLERIA.BLL.Document.Document)parent.Document, (IRow)this);
            // Each collection is registered with the base under its key, which is how
            // loadCollectionBack and PieceByKey find it again; the casts of parent.Document to
            // Document throw InvalidCastException for any other IDocument implementation.
            base.PieceCollectionAdd(TypeList.PartListKey, PartListCollection_);
            //Стату сы типов по ключу "TypeStatuses"
            TypeStatusesCollection_ = new TypeStatusesCollection(TypeList.TypeStatusesKey, (BELLERIA.BLL.Document.Document)parent.Document, (IRow)this);
            base.PieceCollectionAdd(TypeList.TypeStatusesKey, TypeStatusesCollection_);
            //Режимы документа по ключу "TypeMode"
            TypeModeCollection_ = new TypeModeCollection(TypeList.TypeModeKey, (Document)parent.Document, (IRow)this);
            base.PieceCollectionAdd(TypeList.TypeModeKey, TypeModeCollection_);
            //Методы документа по ключу "TypeMethods"
            TypeMethodsCollection_ = new TypeMethodsCollection(TypeList.TypeMethodsKey, (Document)parent.Document, (IRow)this);
            base.PieceCollectionAdd(TypeList.TypeMethodsKey, TypeMethodsCollection_);            
            }
            if (FieldByName("ParentTreeRowID") != null)
            {
                // A row without a tree parent gets Guid.Empty rather than null.
                FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;
            }    
            //Подписка на события в строке
            if (this.Document is IObjectSubscriber)
            {                
                ((IObjectSubscriber)this.Document).SubScribe_Row(this);                              
            }      
            
            // Cleared last, after the subscription, so the whole build runs with onload set.
            this.onload = false;
        }      
                       
        /// <summary>
        /// The before and after hooks run for template and normal rows alike, but only a
        /// non-template row reaches base.Save; a template row reports true without saving.
        /// </summary>
        public override bool Save(bool recursive)
        {            
            //Возможность выполнения любого кода перед выполнением основного метода  
            bool result = true;            
            BeforeSave_ManualCode();
            //Выполнение основного метода
            if (!this.isTemplate_)
            {                
                result = base.Save(recursive);               
            }
            //Возможность выполнения любого кода после выполнения основного метода
            AfterSave_ManualCode(recursive);

            return result;
        }

        /// <summary>
        /// Same flow as Save(bool), with false passed to the after-hook in place of the recursive
        /// flag.
        /// </summary>
        public override bool Save()
        {            
            //Возможность выполнения любого кода перед выполнением основного метода  
            bool result = true;            
            BeforeSave_ManualCode();
            //Выполнение основного метода
            if(!this.isTemplate_)
            { 
                result = base.Save();
            }
            //Возможность выполнения любого кода после выполнения основного метода
            AfterSave_ManualCode(false);

            return result;   
        }

        //Возвращает коллекцию подстрок строки по ключу 
        public override IRowCollection PieceByKey(string Key)
        {
            //Отмена, если строка шаблонная
            if (isTemplate_)
                return null;
            
            //Отмена, если ключ не указан
            if (string.IsNullOrWhiteSpace(Key))
                return null;            
            //Выбор коллекции по ключу
             switch (Key)
             {                   
                // Keys are matched case-sensitively against the same strings as the *Key
                // constants; any other key, or a collection never created in initRow, yields null.
                case "PartList":
                    return this.PartListCollection_;                    
                case "TypeStatuses":
                    return this.TypeStatusesCollection_;                    
                case "TypeMode":
                    return this.TypeModeCollection_;                    
                case "TypeMethods":
                    return this.TypeMethodsCollection_;                    
                }            
            return null;
        }

        /// <summary>
        /// Explicit IRow implementation that forwards to the public override, so callers through
        /// the interface get the same text.
        /// </summary>
        string IRow.Summary
        {
            get
            {
                return Summary;
            }
        }
        //Сводная информация по объекту в виде строки
        public override string Summary
        {
            get
            {
                // A template row shows only its type name and never evaluates fields.
                if (isTemplate_)
                    return base.TypeName;
                string result = string.Empty;

                //Либо обрабатывает шаблон
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    // A template that produces only blanks falls through to the automatic text.
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {                        
                        return result;
                    }
                }
                //Либо формирует строку автоматически
                result = string.Empty + (this.FIELD_Caption.IsEmpty ? string.Empty : this.Caption_Summary + " ") + (this.FIELD_Name.IsEmpty ? string.Empty : this.Name_Summary + " ") + (this.FIELD_DefView.IsEmpty ? string.Empty : this.DefView_Summary + " ") + (this.FIELD_IsDictionary.IsEmpty ? string.Empty : this.IsDictionary_Summary + " ") + string.Empty;

                // The text above joins the view values of Caption, Name, DefView and IsDictionary,
                // each followed by a space; for Caption "Orders", Name "ORD", empty DefView and
                // IsDictionary showing "Y" it is "Orders ORD Y ". Only when all four are empty
                // does this fallback run.
                if (string.IsNullOrWhiteSpace(result))
                {
                    if (this.FieldKeys.Count > 0)
                    {
                        // Falls back to the raw value of Name rather than its view text; when Name
                        // has no value, the caption view text is used instead.
                        IField field = this.FieldByName("Name");
                        if (field != null && field.FieldValue != null)
                        {
                            result = field.FieldValue.ToString();
                        }
                        else
                        {
                            // A caption of 512 characters or more is cut to its first 511, so a
                            // 600-character caption yields 511 characters while a 511-character
                            // one is kept whole.
                            if (Caption_Summary != null)
                                if (Caption_Summary.Length < 512)
                                    result = Caption_Summary;
                                else
                                    result = Caption_Summary.Substring(0, 511); 
                        }
                    }
                }
                // Every non-template path ends in this hook, which returns its input unchanged.
                result = GetSummary_ManualCode(result);                
                return result;
            }
        }

        //Создает копию объекта
        public override IRow Copy()
        {
            // The copy is built through the manager constructor with template false and the same
            // parent, parent row, tree parent and type name, so it gets fresh fields and, under a
            // parent collection, its own new child collections before CopyTo runs.
            IRow row = new TypeList(this.manager_, this.document_, this.parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);
            ((TypeList)row).isCopy_ = true;
            this.CopyTo(row);
            return row;
        }

        //Копирует данные в другую строку
        public override void CopyTo(IRow row)
        {
            // Adds nothing to the base copy.
            base.CopyTo(row);
        }

        protected override void loadFieldsBack()
        {
            // Each cast must match the type created in initRow; a field stored under one of these
            // keys with another type throws InvalidCastException here.
            this.Caption_ = (FieldStringLocalized)this.fieldcollection[TypeList.F_N_Caption];
            this.Name_ = (FieldString)this.fieldcollection[TypeList.F_N_Name];
            this.DefView_ = (FieldString)this.fieldcollection[TypeList.F_N_DefView];
            this.AllowRefToObject_ = (FieldEnum)this.fieldcollection[TypeList.F_N_AllowRefToObject];
            this.IsDictionary_ = (FieldEnum)this.fieldcollection[TypeList.F_N_IsDictionary];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {                     
            // Re-reads the four collections by the keys initRow registered them under, before the
            // base runs its own reload.
            this.PartListCollection_ = (PartListCollection)this.PieceCollection_[TypeList.PartListKey];            
            this.TypeStatusesCollection_ = (TypeStatusesCollection)this.PieceCollection_[TypeList.TypeStatusesKey];            
            this.TypeModeCollection_ = (TypeModeCollection)this.PieceCollection_[TypeList.TypeModeKey];            
            this.TypeMethodsCollection_ = (TypeMethodsCollection)this.PieceCollection_[TypeList.TypeMethodsKey];            
            base.loadCollectionBack();
        }

		//Ключи полей
        public const string F_N_Caption = "Caption";        
        public const string F_N_Name = "Name";        
        public const string F_N_DefView = "DefView";        
        public const string F_N_AllowRefToObject = "AllowRefToObject";        
        public const string F_N_IsDictionary = "IsDictionary";        
        //Ключи коллекций строк 
        public const string PartListKey = "PartList";        
        public const string TypeStatusesKey = "TypeStatuses";        
        public const string TypeModeKey = "TypeMode";        
        public const string TypeMethodsKey = "TypeMethods";
        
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
                return false;
            }
        }

       /// <summary>
       /// Hands the copy these same four collection objects, so after this call both rows refer to
       /// shared collections rather than separate ones.
       /// </summary>
       protected override void setCollectionInCopy (Row row_in)       
       {        
            (row_in as TypeList).PartListCollection_ = this.PartListCollection_;        
            (row_in as TypeList).TypeStatusesCollection_ = this.TypeStatusesCollection_;        
            (row_in as TypeList).TypeModeCollection_ = this.TypeModeCollection_;        
            (row_in as TypeList).TypeMethodsCollection_ = this.TypeMethodsCollection_;        
            base.setCollectionInCopy(row_in);        
       } 
        
         /// <summary>
         /// Called first in every constructor, before the type names are set.
         /// </summary>
         protected void BeforeConstructor_ManualCode()         
         {                          
         }         
                           
         /// <summary>
         /// Called last in every constructor, after initRow has built the fields and collections.
         /// </summary>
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
         /// <summary>
         /// The argument is the recursive flag from Save(bool), or false when called from Save().
         /// </summary>
         protected void AfterSave_ManualCode(bool result)         
         {  
         }                           
	}
}
