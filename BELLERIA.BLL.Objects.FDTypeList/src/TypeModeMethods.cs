using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;

using BELLERIA.Constants;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;




namespace BELLERIA.BLL.Objects.FDTypeList
{
    /// <summary>
    /// класс строки объекта TypeModeMethods
    /// 
    /// Атрибуты объекта: 
    /// </summary>

    public class TypeModeMethods  : Row, IRow, IRowEvents
    {
        #region поля-члены класса

        /// <summary>
        /// Row template taken from the document in initRow; it stays null for template rows or rows
        /// without a document.
        /// </summary>
        protected IRow rowtemplate;


        public new const string F_N_Sequence = "Sequence",
                                F_N_TheMethod = "TheMethod",
                                F_N_AllowIt = "AllowIt";


        #endregion поля-члены класса

        #region Создатели

        /// <summary>
        /// Создатель строки с указанием IDnew
        /// Вызывается только из коллекции методом NewRow()
        /// </summary>
        /// <param name="parent">коллекция в котором создаётся строка</param>
        /// <param name="IDnew">ID, задаваемый создаваемой строке. 
        ///                     Используется коллекцией.
        /// </param>
        public TypeModeMethods(IRowCollection parent, IRow parentRow, System.Guid IDnew)
            : base(parent, parentRow)
        {
            // The manual-code hooks run before and after the generated setup, and onload is raised
            // around the ID assignment so setting it is treated as loading, not as an edit.
            BeforeConstructor_ManualCode();
            typeName_ = "TypeModeMethods";
            documentTypeName_ = "FDTypeList";
            isNew = true;
            initRow(parent, parentRow);
            // onload stays set only while the given ID is written into the ID field.
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }



        /// <summary>
        /// Создатель строки
        /// </summary>
        /// <param name="parent">коллекция в котором создаётся строка</param>
        public TypeModeMethods(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "TypeModeMethods";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Создатель строки
        /// </summary>
        /// <param name="parent">коллекция в котором создаётся строка</param>
        public TypeModeMethods(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "TypeModeMethods";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        #endregion


        #region Создатели для Template

        public TypeModeMethods(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "TypeModeMethods";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        public TypeModeMethods(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "TypeModeMethods";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public TypeModeMethods(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, String typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "TypeModeMethods";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }


        public TypeModeMethods(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, String typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "TypeModeMethods";
            documentTypeName_ = "FDTypeList";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        #endregion

        


        #region Поля

        #endregion Поля

        #region Sequence_
        private FieldInt Sequence_ = null;
        public FieldInt FIELD_Sequence { get { return Sequence_; } }


        public string Sequence_Summary
        {
          get 
          {
            // Summary properties return an empty string rather than null when the field has no
            // display value.
            return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); 
          }
        }


        public Int32 Sequence
        {
            get { return Sequence_.Value; }
            set { Sequence_.Value = value; }
          
        }


        #endregion Sequence
        #region TheMethod_
        private FieldRow TheMethod_ = null;
        public FieldRow FIELD_TheMethod { get { return TheMethod_; } }


        public string TheMethod_Summary
        {
          get 
          {
            return FIELD_TheMethod.ViewValue == null ? string.Empty : FIELD_TheMethod.ViewValue.ToString(); 
          }
        }


        public IRow TheMethod
        {
            get { return TheMethod_.Value; }
            set { TheMethod_.Value = value; }
          
        }


        #endregion TheMethod
        #region AllowIt_
        private FieldEnum AllowIt_ = null;
        public FieldEnum FIELD_AllowIt { get { return AllowIt_; } }


        public string AllowIt_Summary
        {
          get 
          {
            return FIELD_AllowIt.ViewValue == null ? string.Empty : FIELD_AllowIt.ViewValue.ToString(); 
          }
        }


        public enumBoolean AllowIt
        {
            // The enum field stores an Int32, so the value is cast both ways; the initial -1 in
            // initRow lies outside ordinary true/false values until one is chosen.
            get { return (enumBoolean)AllowIt_.Value; }
            set { AllowIt_.Value = (Int32)value; }
          
          }
        #endregion AllowIt
        

        #region Методы
        /// <summary>
        /// Метод инициализации строки.
        ///
        /// Вызывается только в конструкторе.
        /// 
        /// </summary>
        /// <param name="parent">коллекция в котором создаётся строка</param>
        void initRow(IRowCollection parent, IRow parentRow)
        {
            
            // Field creation order below is Sequence, TheMethod, AllowIt; loadFieldsBack reads the
            // same names back from the field collection.
            this.rowDataType_ = RowDataType.Collection;

            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINC00L7QutGD0LzQtdC90YLQsA==");

            //Если это не "пустышка" объекта - берём шаблон строки.
            if (document_ != null && !isTemplate_)
                rowtemplate = this.Document.GetRowTemplate("TypeModeMethods");

            // onload stays true for the whole field setup, so default values and ParentTreeRowID
            // are not treated as user edits.
            onload = true;







            #region sequence
            // With an empty summary template, Summary skips CalculatedSummary and builds the text
            // from fields.
            summary_template_ = @"";

              	
            object[] FIELD_Sequence_initValues = new object[] { // FIELD_Sequence_initValues содержит начальные
                /* 1*/		0 // int  DefaultValue
                /* 2*/  };// значения для FieldLink-a

            Sequence_ = new FieldInt("Sequence", FIELD_Sequence_initValues);
            Sequence_.CodeName = @"Int";
            // Sequence is not nullable; it starts at 0 and the collection assigns a numerator
            // value when a row is created outside filling.
            Sequence_.AllowDBNull = false;
            Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");

              

            Sequence_.ParentRow = this;

            fieldAdd(F_N_Sequence, Sequence_);

            #endregion

            #region theMethod

              	
            object[] FIELD_TheMethod_initValues = new object[] { // FIELD_TheMethod_initValues содержит начальные
                /* 1*/		System.Guid.Empty, // System.Guid  DefaultValue
                /* 2*/		this.Manager,// IDocumentManager
                /* 3*/		@"TypeMethods", // string  Row typeName
                /* 4*/		@"FDTypeList", // string  Document typeName
                /* 5*/		this // IRow Parent Row
                /* 6*/  };// значения для FieldLink-a

            
            TheMethod_ = new FieldRow(F_N_TheMethod, FIELD_TheMethod_initValues);
            // By default the method reference is limited to rows whose DocumentID equals this
            // row's document.
            TheMethod_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0,  string.Empty,"DocumentID", FDFilter_operand.equal, DocumentID);




            TheMethod_.CodeName = @"RowReference";
            TheMethod_.AllowDBNull = false;
            TheMethod_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtCDQtNC+0LrRg9C80LXQvdGC0LA=");

              

            TheMethod_.ParentRow = this;

            fieldAdd(F_N_TheMethod, TheMethod_);
            // The filter handler is attached after fieldAdd and adds a narrower filter on top of
            // the default group.
            TheMethod_.OnFieldFilter += TheMethod_OnFieldFilter;
            #endregion

            #region AllowIt

              	
            object[] FIELD_AllowIt_initValues = new object[] { // FIELD_AllowIt_initValues содержит начальные
                /* 1*/		-1  	}; // Int32 EnumTypeValue// значения для FieldLink-a

            AllowIt_ = new FieldEnum(F_N_AllowIt, FIELD_AllowIt_initValues);
            // Without a manager, AllowIt gets no enum table to choose from.
            if (Manager!=null)
               AllowIt_.DataTable = this.Manager.EnumeratorToDataTable(@"Boolean", false); 
            AllowIt_.CodeName = @"Boolean";
            AllowIt_.AllowDBNull = false;
            AllowIt_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvQ==");

               
            
            AllowIt_.ParentRow = this;

            fieldAdd(F_N_AllowIt, AllowIt_);

            #endregion

	        // ParentTreeRowID is filled only if the base row defines that field, with Guid.Empty
	        // when there is no tree parent.
	        if(FieldByName("ParentTreeRowID") != null) 
	        {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
	        }
            #region Регистрация полей
            // Rows register with the document the same way collections do, and only if it
            // implements IObjectSubscriber.
            if(Document is IObjectSubscriber) {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }
            #endregion
    
            onload = false;

        }


        /// <summary>
        ///  Фильтрация поля 'TheMethod'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TheMethod_OnFieldFilter(object sender, FieldFilterArgs e)
        {

          // Fetches or creates the filter group under a fixed key and nests a group under a second
          // fixed key inside it.
          var g = e.GetGroup("00053f2a68cd456495fce738d316cac3", FDFilterGroup_operand.AND, true);
          IFDFilterGroup f = g.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "49398d986d3847be95587a1ca3c9bb4d");
          // Candidate methods must belong to the TypeList row that owns this mode; this casts the
          // parent row to TypeMode and its parent to TypeList, so it fails for rows attached
          // elsewhere.
          f.AddFilter("Row_ParentRowID", FDFilter_operand.equal, ((TypeList)((TypeMode)this.ParentRow).ParentRow).ID);
          // The RowID not_in_block filter, paired with a values list of TheMethod from sibling
          // TypeModeMethods rows of the same mode, is the condition used to keep out methods
          // already listed for that mode.
          f.AddFilter("RowID", FDFilter_operand.not_in_block, null).AddFilterValuesList("TypeModeMethods", F_N_TheMethod, "ParentRowID", FDFilter_operand.equal, ((TypeMode)this.ParentRow).ID);

        }
        #endregion Методы

        #region Cross Table Reference Methods

        

        #endregion

        /// <summary>
        /// Сохранение строки
        /// </summary>
        /// <returns>состояние удачной записи</returns>
        /// <param name="recursive">признак рекурсии</param>
        public override bool Save(bool recursive)
        {

            bool br = true;
            BeforeSave_ManualCode();

            // Template rows are never written; Save then returns true, while the manual hooks
            // still run.
            if (!isTemplate_)
            {
                br = base.Save(recursive);
            }
            
            AfterSave_ManualCode(recursive);
            return br;
        }

        /// <summary>
        /// Сохранение строки
        /// </summary>
        /// <returns>состояние удачной записи</returns>
        public override bool Save()
        {
            bool br = true;
            BeforeSave_ManualCode();

            if (!isTemplate_)
            {
                br = base.Save();
            }

            // The parameterless Save passes false to the after-save hook, as with a non-recursive
            // save.
            AfterSave_ManualCode(false);
            return br;
        }

        /// <summary>
        /// Функция довавления коллекций строк, в случае, если коллекции ещё не есть в строке, 
        /// но их необходимо добавить в процессе работы.
        ///
        /// Структура коллекций строки может быть разная и для каждого случая может быть разная.
        /// При переопределении этой функции всегда следует проверять имя создаваемой коллекции.
        ///   
        /// </summary>
        /// <param name="Key">Имя создаваемой коллекции</param>
        /// <returns>созданная в процессе работы функции коллекция рядов</returns>
        public override IRowCollection PieceByKey(string Key)
        {
            if(isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key))
                return null;


            // This row has no child collections, so every key yields null.
            return null; 
        }
        

        #region Summary

				string IRow.Summary { get { return this.Summary; } }

        public override string Summary
        {
            get
            {
                // Template rows show only their type name.
                if (isTemplate_) return base.TypeName;
                string result = string.Empty;


                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    // A computed template result is used only when it is not blank; otherwise the
                    // field-based summary follows.
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {

                        return result;
                    }

                }
                result = string.Empty;




              	// The referenced method's display text plus a trailing space makes up the default
              	// summary.
              	result = result + ( FIELD_TheMethod.IsEmpty ? string.Empty : TheMethod_Summary + @" ");
              result = result + string.Empty;
#region AdditionsSummary



#endregion AdditionsSummary


              	
              	if (string.IsNullOrWhiteSpace(result))
                {
                  // A Name field is tried first; then Sequence text, cut to 511 characters once it
                  // reaches 512 or more.
                  if (FieldKeys.Count > 0)
                  {
                    IField f = FieldByName("Name");
                    if (f != null && f.FieldValue != null)
                    {
                      result = f.FieldValue.ToString();
                    }
                    else
                    {

                      if (Sequence_Summary!=null)
if (Sequence_Summary.Length < 512) result = Sequence_Summary; else result = Sequence_Summary.Substring(0, 511);


                    }
                  }
                }
                result = GetSummary_ManualCode(result);

                return result;

            }

        }


        #endregion Summary
        #region Copy
        /// <summary>
        /// Функция строит копию строки
        /// </summary>
        /// <returns>копия строки</returns>

        public override IRow Copy()
        {
            IRow copy = new TypeModeMethods(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);
            (copy as TypeModeMethods).isCopy_ = true;
            this.CopyTo(copy);
            return copy;
        }


        public override void CopyTo(IRow row) 
        {
          base.CopyTo(row);


        }
        #endregion Copy
        #region loadFieldsBack
        /// <summary>
        /// Функция задаёт поля объекту.
        /// </summary>
        protected override void loadFieldsBack()
        {
            // After field data is reloaded, the typed field references are rebound from the
            // collection by name; the casts fail if a field has another type.
            Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
		        TheMethod_ = (FieldRow)fieldcollection[F_N_TheMethod];
		        AllowIt_ = (FieldEnum)fieldcollection[F_N_AllowIt];
		
            base.loadFieldsBack(); // Проверка по полям.
        }
        #endregion loadFieldsBack

        #region loadCollectionBack
        /// <summary>
        /// Функция собирает обратные ссылки объекта.
        /// </summary>
        protected override void loadCollectionBack()
        {

            //загрузка методом родителя.
            base.loadCollectionBack();
        }
        #endregion loadCollectionBack
        #region Флаги полей

        public override bool IsHaveMultilanguageData
        {
          get { return false; }
        }

  			/// <summary> Признак, ведущия ли строка лога  </summary>
			public override bool IsLoggable
        {
			    get
			    {
				  return false;
				}
			    
			}

            #endregion Флаги полей

        /// <summary>
        /// Функция довавления коллекций строк, в случае, если коллекции ещё не есть в строке, 
        /// но их необходимо добавить в процессе работы.
        /// 
        /// Функция должна Переопределяться при создании структуры строки, а потом 
        /// вызываться в структуре. Это связано, с тем, что при копировании строки 
        /// у новой строки будут коллекции из объекта - копии и заполненные коллекции 
        /// из оригинального объекта и возможно с ними будут проблемы.
        /// Структура коллекций строки может быть разная и для каждого случая может быть разная.
        /// При переопределении этой функции всегда следует проверять имя создаваемой коллекции.
        /// </summary>
        /// <param name="row_in">строка источник</param>        
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);

        }

            #region=== Code manual edit.  не удалять эту строку ===



        protected void BeforeConstructor_ManualCode()
        {
        }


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


        protected void AfterSave_ManualCode(bool result)
        {

        }

        #endregion Code manual edit.  не удалять эту строку

    }
    public static class TypeModeMethods_Constants
    {
      public const  string TypeModeMethods_TypeName = "TypeModeMethods";

      public const string Sequence = "Sequence";
      /// <summary>
      /// Sequence filters on its own name, while row-reference and enum columns filter on an
      /// ID-suffixed name.
      /// </summary>
      public const string  Sequence_Filter =  "Sequence";
       

      public const string TheMethod = "TheMethod";
      public const string  TheMethod_Filter =  "TheMethod_ID";
       

      public const string AllowIt = "AllowIt";
      public const string  AllowIt_Filter =  "AllowIt_ID";
       




      #region TypeModeMethods_Caption

      public static string TypeModeMethods_Caption(CultureInfo Culture)
      {
    	System.Resources.ResourceManager resourceManager;

    	resourceManager = BELLERIA.BLL.Objects.FDTypeList.Resources.Document.ResourceManager;

        string strResult = resourceManager.GetString(@"Caption", Culture);

              	

	return strResult;
	}
      #endregion TypeModeMethods_Caption
      #region GetDefaultViewColumns

      public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
      {
        IFDJournalParameterColumn columnView = null;

	// Starts from the system default columns and appends this row's three columns after them.
	List<IFDJournalParameterColumn> DefaultViewColumns = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false); // Скопируем список полей по умолчанию

        System.Resources.ResourceManager resourceManager;


	    resourceManager = BELLERIA.BLL.Objects.FDTypeList.Resources.TypeModeMethods_DefView.ResourceManager;

	// Sequence sorts as a number; the culture name is null when no
	// culture is given.
	columnView = new FDJournalParameterColumn(@"Sequence", resourceManager.GetString(@"Sequence", culture), ColumnSortType.AsNumeric, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int64, typeof(FieldInt));
	DefaultViewColumns.Add(columnView);
	// Reference and enum columns are typed as strings in the view; their custom attributes name
	// the target row type or enum for display.
	columnView = new FDJournalParameterColumn(@"TheMethod", resourceManager.GetString(@"TheMethod", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldRow));
		columnView.CustomAttributeSet(@"DocumentTypeName", @"FDTypeList");
		columnView.CustomAttributeSet(@"RowTypeName", @"TypeMethods");
	DefaultViewColumns.Add(columnView);
	columnView = new FDJournalParameterColumn(@"AllowIt", resourceManager.GetString(@"AllowIt", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(FieldEnum));
		columnView.CustomAttributeSet(@"EnumName", @"Boolean");
	DefaultViewColumns.Add(columnView);
	return DefaultViewColumns;

      }
      #endregion GetDefaultViewColumns
    }




    /// <summary>
    /// Представление коллекции строк объекта TypeModeMethods
    ///
    /// </summary> 
    ///
    public class TypeModeMethodsCollection : RowCollection, IRowCollection
    {

      private bool registered = false;

      
  		  
      #region Создатели
      /// <summary>
      /// Конструктор коллекции TypeModeMethods
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Документ - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      public TypeModeMethodsCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow)
      {
        initRowCollection();
      }

      /// <summary>
      /// Конструктор коллекции TypeModeMethods
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Документ - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      /// <param name="parentTreeRow">Родительская строка для списка в дереве</param>
      public TypeModeMethodsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
        : base(name, document, parentRow, parentTreeRow)
      {
          initRowCollection();
      }

      /// <summary>
      /// Конструктор коллекции TypeModeMethods
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Строка - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      public TypeModeMethodsCollection(string name, IRow row, IRow parentRow)
        : base(name, row, parentRow)
      {
          initRowCollection();
      }

      /// <summary>
      /// Конструктор коллекции TypeModeMethods
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Строка - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      /// <param name="parentTreeRow">Родительская строка для списка в дереве</param>
      public TypeModeMethodsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
        : base(name, row, parentRow, parentTreeRow)
      {
          initRowCollection();
      }
		  
      /// <summary>
      /// Конструктор коллекции TypeModeMethods
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Документ - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      public TypeModeMethodsCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template)
      {
        initRowCollection();
      }
		  
      /// <summary>
      /// Конструктор коллекции TypeModeMethods
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Документ - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      /// <param name="parentTreeRow">Родительская строка для списка в дереве</param>
      public TypeModeMethodsCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
        : base(name, document, parentRow, parentTreeRow, template)
      {
          initRowCollection();
      }
		  
      /// <summary>
      /// Конструктор коллекции TypeModeMethods
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Строка - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      public TypeModeMethodsCollection(string name, IRow row, IRow parentRow, bool template)
        : base(name, row, parentRow, template)
      {
          initRowCollection();
      }

      /// <summary>
      /// Конструктор коллекции TypeModeMethods
      /// </summary>
      /// <param name="name">Имя коллекции строк</param>
      /// <param name="document">Строка - владелец коллекции</param>
      /// <param name="parentRow">Строка - владелец коллекции</param>
      /// <param name="parentTreeRow">Родительская строка для списка в дереве</param>
      public TypeModeMethodsCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
        : base(name, row, parentRow, parentTreeRow, template)
      {
          initRowCollection();
      }
    

        #endregion
        
				
    	/// <summary>
      /// Инициализация коллекции
      /// </summary>
      private void initRowCollection()
      {
				registerRowCollection();
			

      }
      /// <summary>
      ///  Регистратор коллекции перед событиями
      /// </summary>
      private void registerRowCollection()
      {
          if (registered) return;

          if(document is IObjectSubscriber) {
              ((IObjectSubscriber)document).SubScribe_RowCollection(this);
          }
          registered = true;
      }


      #region Свойства коллекции



      public override int Version { get { return 1; 
      	} }

      
      #endregion
      
   

        

      #region Методы     
      protected override string getTypeNameCaption()
      {
          return BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINC00L7QutGD0LzQtdC90YLQsA==");
      }
      #endregion


      /// <summary>
      /// Функция отрабатывает перед удалением строки из коллекции.
      /// Может быть переопределена и использована в конкретном объекте.
      /// </summary>
      /// <param name="row">удаляемая строка</param>
      /// <returns></returns>
      public override bool Remove(IRow row) 
      {

        if (virtual_) 
          return false;

        if (document == null || document.ReadOnly) return false;
        // Only unsaved rows give their Sequence back to the numerator; saved rows keep their
        // number.
        if (row.IsNew)
        {
                long numv;
                // The number is released only if the field text parses as a long, so a null field
                // value would throw here instead.
                if (long.TryParse(((TypeModeMethods)row).FIELD_Sequence.FieldValue.ToString(), out numv))
                {
                    // The numerator key is the same fixed GUID used by NewRow to hand out the
                    // number.
                    document.Manager.NumeratorReleaseNumber(row, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"),  numv);
                }
        }
                

        return base.Remove(row);
      }



        IRow IRowCollection.NewRow()
        {
            return this.NewRow();
        }

        IRow IRowCollection.NewRow(Guid rowID)
        {
            return this.NewRow(rowID);
        }

        public TypeModeMethods NewRow()
        {
            if(isTemplate_) return null;
            return this.NewRow(System.Guid.NewGuid());
        }

        public TypeModeMethods NewRow(Guid rowID)
        {
            if (isTemplate_) return null;

            if (virtual_) return null;

            if (document == null) return null;


           

            if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
            {
                return null; 
            }

            bool res = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                res = false;
            }

        	TypeModeMethods r = new TypeModeMethods(this, base.ParentRow, rowID);

            if(res)
            {
                RowCancelArgs newRowArgs;
                newRowArgs = new RowCancelArgs(r);
                Rise_OnBeforeNewRow(this, newRowArgs);

                if (newRowArgs.Cancel)
                {
                  Rise_OnInformation(this, new InfoEventArg(newRowArgs.Reason, InfoEventArg.InfoEventType.error));
                  r.Dispose();
                  r = null;
                  return null;
                }
            }

            r.IsNew = true;

            //Добавляем строку в коллекцию
            Add(r);

            // Numbers are drawn only outside filling, after Add, so loaded rows keep their stored
            // Sequence.
            if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
            {
                object retVal;
                retVal = document.Manager.NumeratorGetNewNumber(r, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"), @"PCS%P");
                // The numerator result is cast straight to Int32; a value of another boxed type
                // would throw.
                r.FIELD_Sequence.Value = (Int32)retVal;
            }

              
              if (res)
              {
                Rise_OnNewRow(this, new RowArgs(r));
                r.Rise_OnNewRow(r, new RowArgs(r));
              }

            return r;
        }

        public override IRow getTemplateRow
        {
            get { TypeModeMethods r = new TypeModeMethods(this, base.ParentRow, base.ParentTreeRow); return r; }
        }
        
        #region Индексаторы



        public new TypeModeMethods this[Guid id]
        {
            get
            {
                if(isTemplate_) return null;

                return (TypeModeMethods)base[id];
            }
        }
        public new TypeModeMethods this[Guid id, bool unfiltered]
        {
            get 
            {
                if(isTemplate_) return null;

							return (TypeModeMethods)base[id, unfiltered];
           
            }
        }

        public new TypeModeMethods this[int index]
        {
            get 
            {
                if(isTemplate_) return null;

                return (TypeModeMethods)base[index];

            }
        }

        public new TypeModeMethods this[int index, bool unfiltered]
        {
            get 
            {
                if(isTemplate_) return null;

								return (TypeModeMethods)base[index, unfiltered];
            
            }
        }
        public new TypeModeMethods this[string key]
        {
            get 
            {
                if(isTemplate_) return null;
                
                return (TypeModeMethods)base[key];
            
            }

        }


        #endregion

        #region флаги объекта

        public override bool AllowMultiRows
        {
            get { return true; }
        }
      

        public override bool AllowChildRows
        {
          get { return false; }
        }
        #endregion					

        protected override bool FreeRowResources(IRow row)
        {
            // Also releases an unsaved row's number when its resources are freed, using the same
            // key as Remove, so a row going through both paths may release its number twice.
            if (row.IsNew)
            {
                long numv;
                if (long.TryParse(((TypeModeMethods)row).FIELD_Sequence.FieldValue.ToString(), out numv))
                {
                    document.Manager.NumeratorReleaseNumber(row, new Guid("773a0ba2-6669-4657-a5af-2466214217e4"),  numv);
                }
            }
            #region  Код процедуры

            return true;
            #endregion
        }


     #region ILinq



            /// <summary>
            /// IQueryble<T> представление коллекции
            /// </summary>
            public IQueryable<TypeModeMethods> RowsQueryable { get { return Rows.Cast<TypeModeMethods>().AsQueryable(); } }

        #endregion
     }

}
