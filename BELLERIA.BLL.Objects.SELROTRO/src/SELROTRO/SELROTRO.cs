/*
 * Defines a row type with a sequence number, a name, a note, low and high decimal bounds and a
 * Boolean-enum flag, plus one child collection of SELROTRO_PERIOD rows. Every constructor sets the
 * type names and calls initRow. initRow builds each field with its default, caption and
 * nullability, adds it to the base row under its name constant and, for non-template rows with a
 * parent collection, creates and registers the child collection. The typed properties read and
 * write through those field objects, and loadFieldsBack and loadCollectionBack re-fetch the cached
 * references from the base row's dictionaries by the same keys.
 */
using System;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using static BELLERIA.Common.SystemUtils;
            

namespace BELLERIA.BLL.Objects.SELROTRO
{
    /// <summary>
    /// Inherits storage, saving and copying from Row; the names under which this class registers
    /// its fields and child collection are the keys its reload methods later look up.
    /// </summary>
    public class SELROTRO : Row, IRow, IRowEvents
    {
        #region Определения констант для полей

        /// <summary>
        /// Fetched from the document in initRow only when the row has a document and is not itself
        /// a template; otherwise it stays null.
        /// </summary>
        protected IRow rowtemplate;

        /// <summary>
        /// These names are the keys passed to fieldAdd in initRow and read back in loadFieldsBack,
        /// so each must stay identical in both places or the casts there fail.
        /// </summary>
        public const string F_N_Sequence = "Sequence"; //Порядок расчета, по умолчанию	
        public const string F_N_Name = "Name"; //Наименование	
        public const string F_N_TheNote = "TheNote"; //Комментарий	
        public const string F_N_LowValue = "LowValue"; //Нижнее значение	
        public const string F_N_HighValue = "HighValue"; //Верхнее значение	
        public const string F_N_IsSummary = "IsSummary"; //Для всех периодов отчетности		

        #endregion

        #region Поля строки
        
		#region Частные переменные хранения значений полей строки
		/// <summary>
		/// Backing field objects are null until initRow creates them and are replaced by
		/// loadFieldsBack; the typed properties below dereference them without checks, so using
		/// them before initRow throws NullReferenceException.
		/// </summary>
		private FieldInt Sequence_=null;
		private FieldString Name_=null;
		private FieldMemo TheNote_=null;
		private FieldDecimal LowValue_=null;
		private FieldDecimal HighValue_=null;
		private FieldEnum IsSummary_=null;
		#endregion
		#region Получение полей строки
        public  FieldInt FIELD_Sequence
        {
            get { return Sequence_; }
        }
        public String Sequence_Summary 
        {
            // A null ViewValue becomes an empty string rather than null, so Summary can
            // concatenate these texts without null checks.
            get { return FIELD_Sequence.ViewValue == null ? String.Empty : FIELD_Sequence.ViewValue.ToString(); }
        }
        
        
        /// <summary>
        /// Passes straight through to the FieldInt object's Value in both directions.
        /// </summary>
        public  int Sequence
        {
            get { return Sequence_.Value; }
            set { Sequence_.Value=value;}
        }
        
        public  FieldString FIELD_Name
        {
            get { return Name_; }
        }
        public String Name_Summary 
        {
            get { return FIELD_Name.ViewValue == null ? String.Empty : FIELD_Name.ViewValue.ToString(); }
        }
        
        
        public  string Name
        {
            get { return Name_.Value; }
			set
			    {
			        // Null, empty or whitespace-only values are stored exactly as given, without
			        // trimming or truncation.
			        if (String.IsNullOrWhiteSpace(value))
			        {
			            Name_.Value = value;
			        }
			        else
			        {
			            // Longer text is cut to the 512-character MaxLength set in initRow; a
			            // 600-character name keeps its first 512 characters.
			            Name_.Value = value.Length > 512 ? value.Substring(0, 512) : value;
			        }
			    }
        }
        
        public  FieldMemo FIELD_TheNote
        {
            get { return TheNote_; }
        }
        public String TheNote_Summary 
        {
            get { return FIELD_TheNote.ViewValue == null ? String.Empty : FIELD_TheNote.ViewValue.ToString(); }
        }
        
        
        public  string TheNote
        {
            get { return TheNote_.Value; }
			set { TheNote_.Value = value; }
        }
        
        public  FieldDecimal FIELD_LowValue
        {
            get { return LowValue_; }
        }
        public String LowValue_Summary 
        {
            get { return FIELD_LowValue.ViewValue == null ? String.Empty : FIELD_LowValue.ViewValue.ToString(); }
        }
        
        
        public  decimal LowValue
        {
            get { return LowValue_.Value; }
            set { LowValue_.Value=value;}
        }
        
        public  FieldDecimal FIELD_HighValue
        {
            get { return HighValue_; }
        }
        public String HighValue_Summary 
        {
            get { return FIELD_HighValue.ViewValue == null ? String.Empty : FIELD_HighValue.ViewValue.ToString(); }
        }
        
        
        public  decimal HighValue
        {
            get { return HighValue_.Value; }
            set { HighValue_.Value=value;}
        }
        
        public  FieldEnum FIELD_IsSummary
        {
            get { return IsSummary_; }
        }
        public String IsSummary_Summary 
        {
            get { return FIELD_IsSummary.ViewValue == null ? String.Empty : FIELD_IsSummary.ViewValue.ToString(); }
        }
        
        public  enumBoolean IsSummary
        {
            // The enum field stores an Int32, so the getter casts it to enumBoolean and the setter
            // casts the enum back to Int32.
            get { return (enumBoolean)IsSummary_.Value; }
            set { IsSummary_.Value=(Int32)value;}
        }
		#endregion
		#endregion

        #region Коллекции дочерних строк
        
		#region Объявления констант для коллекций дочерних строк
		/// <summary>
		/// Key used to register the child collection with PieceCollectionAdd and to find it again
		/// in PieceByKey and loadCollectionBack.
		/// </summary>
		public const string SELROTRO_PERIODKey ="SELROTRO_PERIOD";
		#endregion
		#region Объявления наименований коллекций дочерних строк
		/// <summary>
		/// Display caption of the child collection, decoded at construction by
		/// StringFromBase64String.
		/// </summary>
		public  string SELROTRO_PERIODCaption =StringFromBase64String("0JfQvdCw0YfQtdC90LjRjyDQv9C10YDQuNC+0LTQvtCy");
		#endregion
		#region Частные переменные для коллекций дочерних строк
		/// <summary>
		/// Stays null for template rows and for rows built without a parent collection, because
		/// initRow creates it only in the other case.
		/// </summary>
		private SELROTRO_PERIODCollection SELROTRO_PERIODCollection_=null;
		#endregion
		#region Свойства коллекций дочерних строк
		public SELROTRO_PERIODCollection SELROTRO_PERIODCollection
		{
			get { return SELROTRO_PERIODCollection_; }
		}
		#endregion
		#endregion

        #region Конструкторы строки

        /// <summary>
        /// Constructor used by SELROTROCollection.NewRow. initRow clears onload when it finishes,
        /// so the flag is set again around the ID assignment and cleared afterwards. The given Guid
        /// becomes the row's ID.
        /// </summary>
        public SELROTRO(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "SELROTRO";
			documentTypeName_="SELROTRO";
			
            isNew = true;
			initRow(parent, parentRow);
			onload = true;

			base.FieldByName("ID").FieldValue = IDnew;
			
			onload = false;
			AfterConstructor_ManualCode();
        }
        /// <summary>
        /// The remaining constructors differ only in the base constructor they call; each one then
        /// runs the before hook, sets both type names, calls initRow and runs the after hook.
        /// </summary>
        public SELROTRO(IRowCollection parent, IRow parentRow):
            base(parent,parentRow)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "SELROTRO";
			documentTypeName_="SELROTRO";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }
		
        public SELROTRO(IRowCollection parent, IRow parentRow, IRow parentTreeRow):
            base(parent, parentRow, parentTreeRow)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "SELROTRO";
			documentTypeName_="SELROTRO";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }
        
        public SELROTRO(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "SELROTRO";
			documentTypeName_="SELROTRO";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }

        public SELROTRO(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "SELROTRO";
			documentTypeName_="SELROTRO";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }
		
        /// <summary>
        /// The typeName argument reaches the base constructor, but typeName_ is then overwritten
        /// with SELROTRO.
        /// </summary>
        public SELROTRO(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow ,bool template, string typeName)
			: base(manager,document, parent, parentRow, parentTreeRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "SELROTRO";
			documentTypeName_="SELROTRO";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }

        public SELROTRO(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow,bool template, string typeName)
			: base(manager,document, parent, parentRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
            typeName_ = "SELROTRO";
			documentTypeName_="SELROTRO";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }


        /// <summary>
        /// Builds the fields in a fixed order and wires them and the child collection to this row.
        /// It reads document_, isTemplate_ and Manager as the base constructor left them.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
			current_caption_ = StringFromBase64String("0J/QvtC60LDQt9Cw0YLQtdC70Lg=");

			// A template does not fetch a template of itself, and a row without a document has
			// nowhere to fetch one from.
			if (document_ != null && !isTemplate_)
                rowtemplate = Document.GetRowTemplate("SELROTRO");
			
				
						// Удаление полей родительской строки
						
			base.fieldRemove("ParentRowID");
			// onload stays true for the whole field setup and is cleared only at the end of this
			// method.
			onload = true;
			// Формирование шаблона сводки
			summary_template_="";

			
			// инициализация полей
			object[] Sequence__cst = new object[] {0};
			// Each field receives a one-element default array: 0 for Sequence, empty strings for
			// the text fields and 0.00 for the decimal bounds.
			Sequence_ = new FieldInt(F_N_Sequence, Sequence__cst);
			#region инициализация свойств поля Sequence_
			Sequence_.CodeName="Int";
			Sequence_.AllowDBNull=false;
			Sequence_.Caption=StringFromBase64String("4oSW");
			Sequence_.ParentRow=this;
            base.fieldAdd(F_N_Sequence, Sequence_);
			#endregion

			object[] Name__cst = new object[] {string.Empty};
			Name_ = new FieldString(F_N_Name, Name__cst);
			#region инициализация свойств поля Name_
			// This MaxLength matches the 512-character truncation done in the Name setter.
			Name_.MaxLength=512;
			Name_.CodeName="String";
			Name_.AllowDBNull=false;
			Name_.Caption=StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			Name_.ParentRow=this;
            base.fieldAdd(F_N_Name, Name_);
			#endregion

			object[] TheNote__cst = new object[] {string.Empty};
			TheNote_ = new FieldMemo(F_N_TheNote, TheNote__cst);
			#region инициализация свойств поля TheNote_
			TheNote_.CodeName="Memo";
			// TheNote is the only field of this row that allows a database null.
			TheNote_.AllowDBNull=true;
			TheNote_.Caption=StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lk=");
			TheNote_.ParentRow=this;
            base.fieldAdd(F_N_TheNote, TheNote_);
			#endregion

			object[] LowValue__cst = new object[] {0.00M};
			LowValue_ = new FieldDecimal(F_N_LowValue, LowValue__cst);
			#region инициализация свойств поля LowValue_
			LowValue_.CodeName="Decimal";
			LowValue_.AllowDBNull=false;
			LowValue_.Caption=StringFromBase64String("0J3QuNC20L3QtdC1INC30L3QsNGH0LXQvdC40LU=");
			LowValue_.ParentRow=this;
            base.fieldAdd(F_N_LowValue, LowValue_);
			#endregion

			object[] HighValue__cst = new object[] {0.00M};
			HighValue_ = new FieldDecimal(F_N_HighValue, HighValue__cst);
			#region инициализация свойств поля HighValue_
			HighValue_.CodeName="Decimal";
			HighValue_.AllowDBNull=false;
			HighValue_.Caption=StringFromBase64String("0JLQtdGA0YXQvdC10LUg0LfQvdCw0YfQtdC90LjQtQ==");
			HighValue_.ParentRow=this;
            base.fieldAdd(F_N_HighValue, HighValue_);
			#endregion

			object[] IsSummary__cst = new object[] {-1}; // DefaulValue для перечислений должно передаваться значение, чтобы создать DataTable
			IsSummary_ = new FieldEnum(F_N_IsSummary, IsSummary__cst);
			#region инициализация свойств поля IsSummary_
			// The table of Boolean enum values comes from the manager; a row without a manager
			// gets no DataTable assigned to this field here.
			if (this.Manager != null) IsSummary_.DataTable = this.Manager.EnumeratorToDataTable("Boolean", false); 
			IsSummary_.CodeName="Boolean";
			IsSummary_.AllowDBNull=false;
			IsSummary_.Caption=StringFromBase64String("0JTQu9GPINCy0YHQtdGFINC/0LXRgNC40L7QtNC+0LIg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
			IsSummary_.ParentRow=this;
            base.fieldAdd(F_N_IsSummary, IsSummary_);
			// Although the default array holds -1, the field is assigned 0 after it is registered,
			// so a new row starts at enum value 0.
			IsSummary_.AssignValue(0);
			#endregion


            // Template rows and rows without a parent collection get no child collection, so
            // SELROTRO_PERIODCollection stays null for them.
            if (parent != null && !isTemplate_)
            {
			
				
				// The child collection takes the parent collection's document, cast to the
				// concrete Document class, and this row as its owner.
				SELROTRO_PERIODCollection_ = new SELROTRO_PERIODCollection(SELROTRO_PERIODKey, (Document)parent.Document, this);
				
				
				// Registering under SELROTRO_PERIODKey is what lets PieceByKey and
				// loadCollectionBack find this collection again.
				PieceCollectionAdd(SELROTRO_PERIODKey, SELROTRO_PERIODCollection_);
            }
            // Set only when the base row defines a ParentTreeRowID field; a row with no tree
            // parent stores Guid.Empty.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }
            // A subscribing document is notified only after all fields and the child collection
            // exist.
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }
			// Clears the flag set at the start of field setup.
			onload = false;
        }
        #endregion

        /// <summary>
        /// Виртуальный, для шаблонов, запрещён доступ
        /// </summary>
        public override bool Save(bool recursive)
        {
            // Template rows skip the base save and report true; the before and after hooks run in
            // both cases.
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
        /// Виртуальный, для шаблонов, запрещён доступ
        /// </summary>
        public override bool Save()
        {
            // Same flow as Save(bool), but it calls the parameterless base Save and passes false
            // to the after hook.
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
        /// Returns the child collection only for its exact key; templates, blank keys and any other
        /// key give null. A switch on a string compares case-sensitively, so a key that differs
        /// only in letter case gives null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;
            
            if (String.IsNullOrWhiteSpace(Key))
                return null;
            
            switch (Key)
            {
				case SELROTRO_PERIODKey:
					return SELROTRO_PERIODCollection_;

                default:
                    return null;
            }
        }

        /// <summary>
        /// The explicit interface member forwards to the overridden Summary, so callers holding an
        /// IRow get the same text.
        /// </summary>
        string IRow.Summary
        {
            get { return Summary; }
        }
        public override string Summary
        {
            get
            {
                // Template rows show their type name instead of field values.
                if (isTemplate_)
                    return base.TypeName;
				
                string result = String.Empty;
                // initRow sets summary_template_ to empty, so this branch runs only if non-blank
                // template text is assigned later; a blank calculated result falls through to the
                // field-based text.
                if (!String.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!String.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                
                // Joins the non-empty fields other than TheNote, each followed by a space. If only
                // Sequence 3 and Name Base are non-empty, the result is "3 Base " with the
                // trailing space kept.
                result = String.Empty
                    + (Sequence_.IsEmpty ? String.Empty : Sequence_Summary + " ")
                    + (Name_.IsEmpty ? String.Empty : Name_Summary + " ")
                    + (LowValue_.IsEmpty ? String.Empty : LowValue_Summary + " ")
                    + (HighValue_.IsEmpty ? String.Empty : HighValue_Summary + " ")
                    + (IsSummary_.IsEmpty ? String.Empty : IsSummary_Summary + " ")
                     +String.Empty;
                // Fallback when every field was empty: use the raw Name value if it is not null,
                // otherwise Sequence's display text. Text of 512 characters or more is cut to 511,
                // so 600 characters become 511.
                if (String.IsNullOrWhiteSpace(result))
                {
                    // When FieldKeys is empty nothing is tried and the result stays an empty
                    // string.
                    if (FieldKeys.Count > 0)
                    {
						IField keyField = FieldByName(F_N_Name);
                        if (keyField != null && keyField.FieldValue!=null)
                        {
                            result = keyField.FieldValue.ToString();
                        }
                        else
                        {
							if (Sequence_Summary != null)
								if (Sequence_Summary.Length < 512)
									result = Sequence_Summary;
								else
									result = Sequence_Summary.Substring(0, 511);
                        }
                    }
                }
                // The hook receives the finished text and decides what is returned.
                result = GetSummary_ManualCode(result); 
                return result;
            }
        }
		
		#region Функции обработки


        /// <summary>
        /// Builds a fresh row with the same manager, document, parent collection and parents, marks
        /// it as a copy and lets CopyTo move the content. The copy is never a template, because
        /// false is passed for the template flag.
        /// </summary>
        public override IRow Copy()
        {
			IRow result = new SELROTRO(manager_, document_, parent_, ParentRow, ParentTreeRow ,false, TypeName);
            ((SELROTRO)result).isCopy_ = true;
			this.CopyTo(result);
			return result;
        }
        /// <summary>
        /// Adds nothing to the base copy.
        /// </summary>
        public override void CopyTo(IRow row)
        {
			base.CopyTo(row);
        }

		#endregion
        
        /// <summary>
        /// Re-reads every cached field reference from fieldcollection by its name constant. Each
        /// field created in initRow must appear here, or its typed property keeps pointing at an
        /// old object; a stored field of another class makes the cast throw InvalidCastException.
        /// </summary>
        protected override void loadFieldsBack()
        {
			Sequence_ = (FieldInt) fieldcollection[F_N_Sequence];
			Name_ = (FieldString) fieldcollection[F_N_Name];
			TheNote_ = (FieldMemo) fieldcollection[F_N_TheNote];
			LowValue_ = (FieldDecimal) fieldcollection[F_N_LowValue];
			HighValue_ = (FieldDecimal) fieldcollection[F_N_HighValue];
			IsSummary_ = (FieldEnum) fieldcollection[F_N_IsSummary];
            base.loadFieldsBack();
        }
		
        /// <summary>
        /// Refreshes the cached child collection from PieceCollection_ by its key before the base
        /// performs its own reload.
        /// </summary>
        protected override void loadCollectionBack()
        {
			SELROTRO_PERIODCollection_ = (SELROTRO_PERIODCollection)PieceCollection_[SELROTRO_PERIODKey];
            base.loadCollectionBack();
        }

        /// <summary>
        /// Признак наличия таблиц мультиязычных данных
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get { return false; }
        }	
	
        /// <summary>
        /// Признак записи изменений в журнал изменений
        /// </summary>
        public override bool IsLoggable
        {
            get { return false; }
        }			
		
        /// <summary>
        /// Перегружаем метод установки коллекции в копии строки. Требуется указать правильный тип строки коллекции,
        /// - тот, который вернет метод getTemplateRow для конкретной строки коллекции
        /// </summary>
        /// <param name="row_in"></param>
        protected override void setCollectionInCopy(Row row_in)
        {
            (row_in as SELROTRO).SELROTRO_PERIODCollection_=SELROTRO_PERIODCollection_;
            // Runs after the copy has been given this row's child collection object itself, so
            // both rows refer to the same collection rather than separate ones.
            base.setCollectionInCopy(row_in);
        }


		#region Методы для ручного кода

        /// <summary>
        /// Ручной код в конструкторе, ставить в начале конструктора
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }

        /// <summary>
        /// Ручной код в конструкторе, ставить в конце конструктора
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {
        }

        /// <summary>
        /// Ручной код при формировании сводки строки
        /// </summary>
        /// <param name="result">Сформированная сводка строки</param>
        /// <returns>Итоговая сводка строки</returns>
        protected string GetSummary_ManualCode(string result)
        {
            // Returns the summary unchanged; code placed here receives the final text.
            return result;
        }
        
        /// <summary>
        /// Ручной код в методе Save()
        /// </summary>
        protected void BeforeSave_ManualCode()
        {
        }
        
        /// <summary>
        /// Ручной код в методе Save()
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
        }

		#endregion


	}
}
