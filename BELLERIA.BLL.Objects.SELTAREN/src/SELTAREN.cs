/*
 * Defines a detail row with five data fields: Name, AuthorRef, TheShortName, Note and Code. It
 * also defines a static class with column names and journal-column builders, and a typed
 * collection that creates, indexes and removes these rows. Every row constructor calls initRow
 * between the Before/After manual-code hooks; initRow builds and registers the field objects that
 * the typed properties then read and write. SELTARENCollection.NewRow creates a row with a GUID,
 * lets the before-new event veto it, adds it and raises the new-row events. Summary joins field
 * view values into display text, and the constants class gives journal views the same field names
 * with captions taken from resources.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using System.ComponentModel;

using BELLERIA.Common;
using BELLERIA.Constants;
using Constants = BELLERIA.Constants;


namespace BELLERIA.BLL.Objects.SELTAREN
{
  /// <summary>
  /// Each data field is a private field object exposed three ways: the raw field object (FIELD_x),
  /// its view text (x_Summary) and a typed value (x) whose setter may truncate.
  /// </summary>
  public class SELTAREN:Row, IRow, IRowEvents
  {
		/// <summary>
		/// Filled in initRow with the document's template for the SELTAREN type, but only when the
		/// row has a document and is not a template itself; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;
        
    #region Описание полей    
        /// <summary>
        /// Keys under which fieldAdd stores the fields and under which loadFieldsBack finds them
        /// again; SELTAREN_Constants repeats the same strings separately, so a rename has to be
        /// made in both places.
        /// </summary>
        public const string F_N_Name = "Name";
        public const string F_N_AuthorRef = "AuthorRef";
        public const string F_N_TheShortName = "TheShortName";
        public const string F_N_Note = "Note";
        public const string F_N_Code = "Code";
    
    #region Имя
    
    public FieldString FIELD_Name
    {
      get
      {
        return Name_;
      }
    }

    /// <summary>
    /// Returns an empty string instead of null when the field has no view value, so Summary can
    /// join the pieces without null checks.
    /// </summary>
    public string Name_Summary
    {    
      get
      {

        return FIELD_Name.ViewValue == null ? String.Empty : FIELD_Name.ViewValue.ToString();        
      }      
    }      
    /// <summary> 
    /// Имя
    /// </summary>
    public string Name
    {
      get
      {
          return (string)Name_.Value;
      }
      set
      {
        
        // Null, empty and whitespace-only values are stored as given; any other value is cut to
        // 250 characters to match Name_.MaxLength, so a 300-character name keeps only characters 0
        // to 249.
        if(string.IsNullOrWhiteSpace(value))
        {
          Name_.Value = value;
        } else {
          Name_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
        }
      }
    }
  
    #endregion

    #region Сотрудник
    
    public FieldRow FIELD_AuthorRef
    {
      get
      {
        return AuthorRef_;
      }
    }

    public string AuthorRef_Summary
    {    
      get
      {

        return FIELD_AuthorRef.ViewValue == null ? String.Empty : FIELD_AuthorRef.ViewValue.ToString();        
      }      
    }      
    /// <summary> 
    /// Сотрудник
    /// </summary>
    public BELLERIA.BLL.Document.IRow AuthorRef
    {
      get
      {
          // A null value gives null; a stored value that is not an IRow makes this cast throw
          // InvalidCastException.
          return (BELLERIA.BLL.Document.IRow)AuthorRef_.Value;
      }
      set
      {
        // Unlike the string setters, nothing is checked or truncated here; the value goes straight
        // to the FieldRow.
        AuthorRef_.Value=value;
      }
    }
  
    #endregion

    #region Сокращенное наименование
    
    public FieldString FIELD_TheShortName
    {
      get
      {
        return TheShortName_;
      }
    }

    public string TheShortName_Summary
    {    
      get
      {

        return FIELD_TheShortName.ViewValue == null ? String.Empty : FIELD_TheShortName.ViewValue.ToString();        
      }      
    }      
    /// <summary> 
    /// Сокращенное наименование
    /// </summary>
    public string TheShortName
    {
      get
      {
          return (string)TheShortName_.Value;
      }
      set
      {
        
        // Same rule as the Name setter, but the limit is 1024 characters, matching
        // TheShortName_.MaxLength set in initRow.
        if(string.IsNullOrWhiteSpace(value))
        {
          TheShortName_.Value = value;
        } else {
          TheShortName_.Value = value.Length > 1024 ? value.Substring(0, 1024) : value;
        }
      }
    }
  
    #endregion

    #region Примечание
    
    public FieldMemo FIELD_Note
    {
      get
      {
        return Note_;
      }
    }

    public string Note_Summary
    {    
      get
      {

        return FIELD_Note.ViewValue == null ? String.Empty : FIELD_Note.ViewValue.ToString();        
      }      
    }      
    /// <summary> 
    /// Примечание
    /// </summary>
    public string Note
    {
      get
      {
          // Note_ is declared as FieldMemo but read and written through a FieldString cast; no
          // length cut is applied because initRow sets no MaxLength on the memo.
          return ((FieldString)Note_).Value;
      }
      set
      {
        
        ((FieldString)Note_).Value = value;
      }
    }
  
    #endregion

    #region Код
    
    public FieldString FIELD_Code
    {
      get
      {
        return Code_;
      }
    }

    public string Code_Summary
    {    
      get
      {

        return FIELD_Code.ViewValue == null ? String.Empty : FIELD_Code.ViewValue.ToString();        
      }      
    }      
    /// <summary> 
    /// Код
    /// </summary>
    public string Code
    {
      get
      {
          return (string)Code_.Value;
      }
      set
      {
        
        // Same truncation rule as Name, with the 250-character limit of Code_.MaxLength.
        if(string.IsNullOrWhiteSpace(value))
        {
          Code_.Value = value;
        } else {
          Code_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
        }
      }
    }
  
    #endregion

        #region Описание переменных

        /// <summary>
        /// These stay null until initRow creates them, and loadFieldsBack later rebinds them; any
        /// typed property used before initRow runs would throw NullReferenceException.
        /// </summary>
        private FieldString Name_ = null;
        private FieldRow AuthorRef_ = null;
        private FieldString TheShortName_ = null;
        private FieldMemo Note_ = null;
        private FieldString Code_ = null;

        #endregion

    #endregion

        #region Конструкторы

        
        /// <summary> 
        /// Конструктор строки детальной части
        /// </summary>
        public SELTAREN(IRowCollection parent, IRow parentRow, System.Guid IDnew):base(parent, parentRow)
        {
	        // Order matters: the type names are set before initRow so field setup runs with them,
	        // and the ID is written only after initRow has built the row.
	        BeforeConstructor_ManualCode();
          typeName_ = "SELTAREN";
          documentTypeName_ = "SELTAREN";
          // Only this constructor sets isNew; the collection's NewRow uses this constructor and
          // sets IsNew again after it.
          isNew = true;
          initRow(parent, parentRow);
          onload=true;
          // The caller's GUID goes into the ID field while onload is raised, the same flag initRow
          // sets around its own field setup.
          FieldByName("ID").FieldValue = IDnew;
          onload=false;
	        AfterConstructor_ManualCode();
        }

        /// <summary> 
        /// Конструктор строки детальной части
        /// </summary>
        public SELTAREN(IRowCollection parent, IRow parentRow):base(parent, parentRow)
        {     
	        // Unlike the GUID constructor, this one sets neither isNew nor an ID; both are left as
	        // the base Row leaves them.
	        BeforeConstructor_ManualCode();
	        typeName_ = "SELTAREN";
	        documentTypeName_ = "SELTAREN";
	        initRow(parent, parentRow);
	        AfterConstructor_ManualCode();
        }
        
        /// <summary> 
        /// Конструктор строки детальной части
        /// </summary>
        public SELTAREN(IRowCollection parent, IRow parentRow, IRow parentTreeRow):base(parent, parentRow, parentTreeRow)
        {     
	        // The collection's getTemplateRow uses this overload so that the new row carries the
	        // collection's ParentTreeRow.
	        BeforeConstructor_ManualCode();
          typeName_ = "SELTAREN";
          documentTypeName_ = "SELTAREN";
          initRow(parent, parentRow);
	        AfterConstructor_ManualCode();
        }
        /// <summary> 
        /// Конструктор детальной части
        /// </summary>
        public SELTAREN(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            :base(document, parent, parentRow, parentTreeRow, template)
        {     
	        // The template flag goes to the base class; initRow then reads isTemplate_ to decide
	        // whether to fetch the document's row template.
	        BeforeConstructor_ManualCode();
          typeName_ = "SELTAREN";
          documentTypeName_ = "SELTAREN";
          initRow(parent, parentRow);
          AfterConstructor_ManualCode();
        }

       
        /// <summary> 
        /// Конструктор строки детальной части
        /// </summary>
        public SELTAREN(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            :base(document, parent, parentRow, template)
        {     
	        BeforeConstructor_ManualCode();
          typeName_ = "SELTAREN";
          documentTypeName_ = "SELTAREN";
          initRow(parent, parentRow);
	        AfterConstructor_ManualCode();
        }
        /// <summary> 
        /// Конструктор строки детальной части
        /// </summary>
        public SELTAREN(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            :base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
	        BeforeConstructor_ManualCode();
          // Whatever the base did with the typeName argument, typeName_ is overwritten with
          // SELTAREN here; Copy uses this overload and passes TypeName.
          typeName_ = "SELTAREN";
          documentTypeName_ = "SELTAREN";
          initRow(parent, parentRow);
	        AfterConstructor_ManualCode();
        }

        /// <summary> 
        /// Конструктор строки детальной части
        /// </summary>
        public SELTAREN(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            :base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
          typeName_ = "SELTAREN";
          documentTypeName_ = "SELTAREN";
          initRow(parent, parentRow);
	        AfterConstructor_ManualCode();
        }
        #endregion
    
        #region Методы
        /// <summary>
        /// Инициализация всех полей, содержащихся в детальной части
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="parentRow"></param>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
            // The caption is stored Base64-encoded and decoded at run time; the collection's
            // getTypeNameCaption decodes the same string, so the two must be changed together.
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLRi9Cx0L7RgNC60LAg0LzQtdC00LjRhtC40L3RgdC60LjRhSDQvtGA0LPQsNC90LjQt9Cw0YbQuNC5");
            // Template rows and rows without a document skip the template lookup and keep
            // rowtemplate null.
            if (document_ != null && !isTemplate_) rowtemplate=Document.GetRowTemplate("SELTAREN");
            // Takes the inherited ParentRowID field out of this row's field set before the data
            // fields are added.
            fieldRemove("ParentRowID");
            // onload stays true for all field creation and default assignments and is cleared only
            // at the end of initRow.
            onload = true;
            isdefault_objectname = true;

            // An empty template makes Summary skip CalculatedSummary and build the text from the
            // fields directly.
            summary_template_ = @"";
            Name_ = new FieldString(F_N_Name, string.Empty);
            Name_.MaxLength = 250;
            Name_.CodeName = "String";
            // Name and AuthorRef are the only fields created with AllowDBNull false; the other
            // three accept null.
            Name_.AllowDBNull = false;
            Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            Name_.ParentRow = this;
            fieldAdd(F_N_Name, Name_);

            // The reference starts at Guid.Empty and targets rows of type STDAcc_Account in the
            // STDAccount document, the same pair that is set as custom attributes on the AuthorRef
            // journal columns.
            AuthorRef_ = new FieldRow(F_N_AuthorRef, Guid.Empty, Manager, "STDAcc_Account", "STDAccount", this);
            AuthorRef_.CodeName = "RowReference";
            AuthorRef_.AllowDBNull = false;
            AuthorRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            AuthorRef_.ParentRow = this;
            fieldAdd(F_N_AuthorRef, AuthorRef_);
            // This runs on every constructor path, so each row is created referencing the
            // manager's current logged account until another value is assigned.
            AuthorRef_.AssignValue(Manager.CurrentLoggedAccount);

            TheShortName_ = new FieldString(F_N_TheShortName, string.Empty);
            TheShortName_.MaxLength = 1024;
            TheShortName_.CodeName = "String";
            TheShortName_.AllowDBNull = true;
            TheShortName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
            TheShortName_.ParentRow = this;
            fieldAdd(F_N_TheShortName, TheShortName_);

            // Unlike the string fields, the memo gets no MaxLength, and its property setter does
            // no truncation.
            Note_ = new FieldMemo(F_N_Note, "");
            Note_.CodeName = "Memo";
            Note_.AllowDBNull = true;
            Note_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lk=");
            Note_.ParentRow = this;
            fieldAdd(F_N_Note, Note_);

            Code_ = new FieldString(F_N_Code, string.Empty);
            Code_.MaxLength = 250;
            Code_.CodeName = "String";
            Code_.AllowDBNull = true;
            Code_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            Code_.ParentRow = this;
            fieldAdd(F_N_Code, Code_);

            // FieldByName returns null when the row has no ParentTreeRowID field, and the step is
            // then skipped; otherwise the field gets the tree parent's ID, or Guid.Empty when
            // there is no tree parent.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }
            // The row subscribes only after all its fields exist, so an IObjectSubscriber document
            // receives a fully built row.
            if (Document is IObjectSubscriber)
            {
               ((IObjectSubscriber)Document).SubScribe_Row(this);
            }
            onload=false;
		
        }

		/// <summary>
        /// Метод индексатора - получает строку детальной части по имени таблицы и идентификатору, если строка не найдена - возвращает null
        /// </summary>
        /// <param name="Key">идентификатор строки</param>
        /// <returns>Строка</returns> 
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key))  return null;
						return null;
        }

        /// <summary>
        /// For a template row the base save is skipped and true is returned, but both hooks still
        /// run; the recursive flag is passed to AfterSave_ManualCode.
        /// </summary>
        public override bool Save(bool recursive)
        {
           bool r = true;
           BeforeSave_ManualCode();
           if (!isTemplate_)
           {
               r = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);
            return r;
        }
        
        public override bool Save()
        {
            // Same flow as Save(bool), except that base.Save() takes no flag and the after-save
            // hook receives false.
            bool r = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                r = base.Save();
            }
            AfterSave_ManualCode(false);
            return r;
        }
        
        /// <summary>
        /// Документное описание
        /// </summary>
        string BELLERIA.BLL.Document.IRow.Summary
        {
          get
          {
              // The explicit IRow.Summary forwards to the public override, so callers through the
              // interface and through the class get the same text.
              return Summary;
          }
        }
        
        public override string Summary
        {
          get
          {
            
            // A template row returns only its type name and never looks at field values.
            if (isTemplate_) return base.TypeName;
            string retSum = string.Empty;
            if (!string.IsNullOrWhiteSpace(summary_template_))
            {
               // A template that evaluates to blank text does not become the result; the code
               // falls through to the field-based text.
               retSum = CalculatedSummary(summary_template_);
               if (!string.IsNullOrWhiteSpace(retSum)){
                  return retSum;
               }
            }
            // Joins the Name, AuthorRef and Code view texts, each with a trailing space, and skips
            // empty fields; TheShortName and Note are left out. For example, Name "Alpha", an
            // empty AuthorRef and Code "X1" give "Alpha X1 ".
            retSum = string.Empty 
                            //Conditinal Summary Block
                            + (FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ")
                            + (FIELD_AuthorRef.IsEmpty ? string.Empty : AuthorRef_Summary + " ")
                            + (FIELD_Code.IsEmpty ? string.Empty : Code_Summary + " ")
                            + string.Empty;
                        //Conditinal Summary Block    
            if (string.IsNullOrWhiteSpace(retSum))
            {
               // Reached only when the joined text is blank. It then uses the raw Name field value
               // if that is non-null; otherwise it uses Name_Summary cut to its first 511
               // characters when it is 512 characters or longer.
               if (this.FieldKeys.Count > 0)
               {
                  IField fl = base.FieldByName(SELTAREN.F_N_Name);
                  if (fl != null && fl.FieldValue != null)
                  {
                     retSum = fl.FieldValue.ToString();
                  }
                  else
                  {
                     if (Name_Summary != null)
                        if (Name_Summary.Length < 512) retSum = Name_Summary;
                        else retSum = Name_Summary.Substring(0, 511);                     
                  }
               }
            }
            // The hook returns its argument unchanged, so the text built above is the final
            // summary.
            retSum = GetSummary_ManualCode(retSum);
            return retSum;
          }
        }

        /// <summary>
        /// Получение копии строки
        /// </summary>
        /// <returns>Строка</returns>
        public override IRow Copy()
        {
            // Builds a new non-template row with the same manager, document, collection and
            // parents, marks it as a copy, then lets the base CopyTo move the field values into
            // it.
            IRow row_new = new SELTAREN(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((SELTAREN)row_new).isCopy_ = true;
            CopyTo(row_new);        
            return row_new;
        }        

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        protected override void loadFieldsBack()
        {
            // Points the private references at the field objects now held under the same keys in
            // fieldcollection, so the typed properties work on the current fields; each cast needs
            // the stored field to be of the matching type.
            Name_ = (FieldString)fieldcollection[F_N_Name];
            AuthorRef_ = (FieldRow)fieldcollection[F_N_AuthorRef];
            TheShortName_ = (FieldString)fieldcollection[F_N_TheShortName];
            Note_ = (FieldMemo)fieldcollection[F_N_Note];
            Code_ = (FieldString)fieldcollection[F_N_Code];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

                        /// <summary>
                        /// Имеются ли у объекта свойство "Имеет мультиязычные данные" 
                        /// </summary>
                        public override bool IsHaveMultilanguageData
                        {
                            // This row type reports no multilanguage data, and IsLoggable below is
                            // fixed to false as well.
                            get { return false; }
                        }

                        public override bool IsLoggable
                        {
                            get { return false; }
                        }

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }
        #endregion
        #region Методы
        /// <summary>
        /// Empty extension points. The constructors call the Before/After constructor pair around
        /// their setup, and both Save overloads call the save pair whether or not the row is a
        /// template.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }

        protected void AfterConstructor_ManualCode()
        {
        }

        /// <summary>
        /// Receives the summary text built so far and returns the final text; as written it passes
        /// the value through unchanged.
        /// </summary>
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

        #endregion
    }


 /// <summary>
 /// Константы документа
 /// </summary>
    public static class SELTAREN_Constants
    {
		/// <summary>
		/// Имя таблицы в базе данных
		/// </summary>
    public const string SELTAREN_TypeName = "SELTAREN";
    /// <summary>
    /// Имя
    /// </summary>
    /// <summary> 
    /// Код колонки
    /// </summary>
    public const string Name = "Name";
    /// <summary> 
    /// Имя фильтра
    /// </summary>
    public const string Name_Filter = "Name";
    /// <summary>
    /// Сотрудник
    /// </summary>
    /// <summary> 
    /// Код колонки
    /// </summary>
    public const string AuthorRef = "AuthorRef";
    /// <summary> 
    /// Имя фильтра
    /// </summary>
    public const string AuthorRef_Filter = "AuthorRef_ID";
    /// <summary>
    /// Сокращенное наименование
    /// </summary>
    /// <summary> 
    /// Код колонки
    /// </summary>
    public const string TheShortName = "TheShortName";
    /// <summary> 
    /// Имя фильтра
    /// </summary>
    public const string TheShortName_Filter = "TheShortName";
    /// <summary>
    /// Примечание
    /// </summary>
    /// <summary> 
    /// Код колонки
    /// </summary>
    public const string Note = "Note";
    /// <summary> 
    /// Имя фильтра
    /// </summary>
    public const string Note_Filter = "Note";
    /// <summary>
    /// Код
    /// </summary>
    /// <summary> 
    /// Код колонки
    /// </summary>
    public const string Code = "Code";
    /// <summary> 
    /// Имя фильтра
    /// </summary>
    public const string Code_Filter = "Code";

    		/// <summary>
    		/// Получение отображаемого имени документа
    		/// </summary>
        public static string SELTAREN_Caption(CultureInfo Culture)
        {
            // Reads the Caption entry from the Document resources; ResourceManager falls back
            // through parent cultures to the neutral resources when the given culture has no
            // entry.
            System.Resources.ResourceManager resman = BELLERIA.BLL.Objects.SELTAREN.Resources.Document.ResourceManager;
            return resman.GetString("Caption", Culture);
        }
		
		
		/// <summary>
		/// Получение списка колонок по умолчанию
		/// </summary>
    public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
    {
        IFDJournalParameterColumn cl = null;

        // Starts from the framework's system columns and appends one column for each field in
        // declaration order; captions come from the SELTAREN resource set.
        List<IFDJournalParameterColumn> ret = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
        System.Resources.ResourceManager SELTAREN_resman = BELLERIA.BLL.Objects.SELTAREN.Resources.SELTAREN.ResourceManager;
		
	// Captions come from the SELTAREN resources; with a null culture, no culture name is
	// passed to the column.
	cl = new FDJournalParameterColumn(Name, SELTAREN_resman.GetString(Name, culture) , ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
			DbType.String, typeof(FieldString));
		ret.Add(cl);
		
		
		// The column is keyed by AuthorRef, not by the AuthorRef_ID filter name, and is typed as
		// FieldRow; the two custom attributes give the target document and row type, matching
		// initRow.
		cl = new FDJournalParameterColumn(AuthorRef, SELTAREN_resman.GetString(AuthorRef, culture) , ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
			DbType.String, typeof(FieldRow));
          cl.CustomAttributeSet("DocumentTypeName", "STDAccount");
          cl.CustomAttributeSet("RowTypeName", "STDAcc_Account");
		ret.Add(cl);
		
		
		cl = new FDJournalParameterColumn(TheShortName, SELTAREN_resman.GetString(TheShortName, culture) , ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
			DbType.String, typeof(FieldString));
		ret.Add(cl);
		
		
		// Note is the only column typed FieldMemo; this list includes it, while the viewSELTAREN
		// list leaves it out.
		cl = new FDJournalParameterColumn(Note, SELTAREN_resman.GetString(Note, culture) , ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
			DbType.String, typeof(FieldMemo));
		ret.Add(cl);
		
		
		cl = new FDJournalParameterColumn(Code, SELTAREN_resman.GetString(Code, culture) , ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
			DbType.String, typeof(FieldString));
		ret.Add(cl);
        return ret;
    }
    
    public static List<IFDJournalParameterColumn> GetViewColumns_viewSELTAREN(CultureInfo culture)
    {
        IFDJournalParameterColumn cl = null;

        List<IFDJournalParameterColumn> ret = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
        // This list uses the viewSELTAREN resource set and a different order: AuthorRef first,
        // then Name, TheShortName and Code, with no Note column.
        System.Resources.ResourceManager viewSELTAREN_resman = BELLERIA.BLL.Objects.SELTAREN.Resources.viewSELTAREN.ResourceManager;
		
		// Same reference attributes as in GetDefaultViewColumns, so both lists resolve AuthorRef
		// to the same target type.
		cl = new FDJournalParameterColumn(AuthorRef, viewSELTAREN_resman.GetString(AuthorRef, culture) , ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
			DbType.String,typeof(FieldRow));
		  cl.CustomAttributeSet("DocumentTypeName", "STDAccount");
		  cl.CustomAttributeSet("RowTypeName", "STDAcc_Account");
		ret.Add(cl);
		
		
		cl = new FDJournalParameterColumn(Name, viewSELTAREN_resman.GetString(Name, culture) , ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
			DbType.String, typeof(FieldString));
		ret.Add(cl);

		
		cl = new FDJournalParameterColumn(TheShortName, viewSELTAREN_resman.GetString(TheShortName, culture) , ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
			DbType.String, typeof(FieldString));
		ret.Add(cl);
		
		
		cl = new FDJournalParameterColumn(Code, viewSELTAREN_resman.GetString(Code, culture) , ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, 
			DbType.String, typeof(FieldString));
		ret.Add(cl);
        return ret;
    } 
    }

    /// <summary>
    /// Колекция строк детальной части данных документа
    /// </summary>
    public class SELTARENCollection:RowCollection, IRowCollection
    {
        /// <summary>
        /// Guards registerRowCollection so the collection subscribes to its document at most once,
        /// even if initRowCollection runs again.
        /// </summary>
        private bool registered = false;

        #region Конструкторы

        public SELTARENCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow)
            :base(name, document, parentRow)
        {
          initRowCollection();
        }

        public SELTARENCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow)
            :base(name, document, parentRow, parentTreeRow)
        {
          initRowCollection();
        }

        public SELTARENCollection(string name, IRow row, IRow parentRow)
            :base(name, row, parentRow)
        {
          initRowCollection();
        }

        public SELTARENCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            :base(name, row, parentRow, parentTreeRow)
        {
          initRowCollection();
        }

        public SELTARENCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, bool template)
            :base(name, document, parentRow, template)
        {
          initRowCollection();
        }

        public SELTARENCollection(string name, BELLERIA.BLL.Document.Document document, IRow parentRow, IRow parentTreeRow, bool template)
            :base(name, document, parentRow, parentTreeRow, template)
        {
          initRowCollection();
        }

        public SELTARENCollection(string name, IRow row, IRow parentRow, bool template)
            :base(name, row, parentRow, template)
        {
          initRowCollection();
        }

        public SELTARENCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            :base(name, row, parentRow, parentTreeRow, template)
        {
          initRowCollection();
        }

        private void initRowCollection()
        {
          // Every constructor calls this after the base constructor, so registration happens once
          // the base has set the document.
          registerRowCollection();
        }

        private void registerRowCollection()
        {
          if (registered) return;
          // Only documents that implement IObjectSubscriber get the subscription; registered is
          // set to true in either case, so a later call does not try again.
          if (document is IObjectSubscriber)
          {
             ((IObjectSubscriber)document).SubScribe_RowCollection(this);
          }
          registered = true;
        }
        #endregion

        #region Свойства
        /// <summary> 
        /// Текущая версия элемента колекции строк
        /// </summary>
        public override int Version
		    {
		      // The version of this collection type is fixed at 1.
		      get { return 1; }
        }
    #endregion

    #region Методы

        protected override string getTypeNameCaption()
        {
            // Decodes the same encoded caption as the row's initRow, so the collection and its
            // rows show one caption.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0JLRi9Cx0L7RgNC60LAg0LzQtdC00LjRhtC40L3RgdC60LjRhSDQvtGA0LPQsNC90LjQt9Cw0YbQuNC5");
        }

        /// <summary>
        /// Удаление строки детальной части данных документа
        /// </summary>
        /// <param name="row">Строка</param>
        /// <returns>Удачно ли произошло удаление</returns>
        public override bool Remove(IRow row)
        {
            // Virtual collections, collections without a document and collections whose document
            // is read-only return false without calling the base Remove.
            if (virtual_) return false;
        		if (document == null || document.ReadOnly) return false; 
            return base.Remove(row);
        }
        IRow IRowCollection.NewRow()
        {
            // The explicit IRowCollection versions forward to the typed overloads, so interface
            // callers get SELTAREN rows created by the same rules.
            return NewRow();
        }
        IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        /// <summary>
        /// Создание новой строки детальной части данных документа
        /// </summary>
        /// <returns>Созданная строка детальной части</returns>
        public SELTAREN NewRow()
        {
         		// A template collection creates no rows; otherwise a fresh GUID is generated and
         		// the keyed overload does the work.
         		if (isTemplate_) return null;
          	return NewRow(System.Guid.NewGuid());
        }

        /// <summary>
        /// Создание новой строки детальной части данных документа c указанием идентификатора строки
        /// </summary>
        /// <param name="rowID">ID</param>
        /// <returns>Созданная строка детальной части</returns>
        public SELTAREN NewRow(Guid rowID)
        {
          // Template and virtual collections, and collections without a document, return null
          // before any row is built.
          if (isTemplate_) return null;
          if (virtual_) return null;
          if (document == null) return null;
          // The read-only check is skipped while the document is loading, so rows can still be
          // filled from storage into a read-only document.
          if (document.DocumentStateMode != DocumentStateModeResult.loading)
        		if (Document.ReadOnly) 
        		{
                	return null;
        		}
          bool not_import = true;
          // During loading not_import becomes false, which turns off both the veto event and the
          // new-row events below.
          if (document.DocumentStateMode == DocumentStateModeResult.loading)
          {
             not_import = false; 
          }
          SELTAREN row = new SELTAREN(this, ParentRow, rowID);
    		  if (not_import)
    		  {
               // Handlers of the before-new event see the built but not yet added row and can
               // cancel its creation.
               RowCancelArgs arg = new RowCancelArgs(row);
               Rise_OnBeforeNewRow(this, arg);
               if (arg.Cancel)
               {
                 // On cancel, the reason is reported as a warning, the row that was never added is
                 // disposed, and null is returned.
                 Rise_OnInformation(this,new InfoEventArg(arg.Reason,InfoEventArg.InfoEventType.warning));
                 row.Dispose();
                 row = null;
                 return null;
               }
          }
          // The row joins the collection before the new-row events fire, so handlers already find
          // it in the collection.
          row.IsNew = true;
          Add(row);
		if (not_import)
		{				
    		  // The collection's event fires first, then the row's own event. During loading
    		  // neither fires, but the row is still added and returned.
    		  Rise_OnNewRow(this, new RowArgs(row));
    		  row.Rise_OnNewRow(row, new RowArgs(row));
    		}
         return row;
        }

        /// <summary>
        /// Возвращает строку, полностью соответствующую текущей детальной части данных документа
        /// </summary>
        public override IRow getTemplateRow
        {
          get 
          {
			      // Each read builds a new row through the three-argument constructor instead of
			      // returning a cached instance.
			      SELTAREN row = new SELTAREN(this, ParentRow, ParentTreeRow);
            return row;
          }
        }

        /// <summary>
        /// Индексация по идентификатору.
        /// Возвращает строку с указанным идентификатором из колекции строк детальной части документа
        /// </summary>
        public SELTAREN this[Guid id]
        {
        	get
			{
            // Template collections return null; otherwise the base lookup result is cast, which
            // needs the stored row to be a SELTAREN.
            if (isTemplate_) return null;
			      return (SELTAREN)base[id];
			}
        }

        /// <summary>
        /// Индексация по идентификатору.
        /// Возвращает строку с указанным идентификатором из колекции строк детальной части документа
        /// </summary>
        public SELTAREN this[Guid id,bool unfiltered]
        {
        	get
			{
            // Same as the Guid indexer, but the unfiltered flag is passed through to the base
            // lookup.
            if (isTemplate_) return null;
			      return (SELTAREN)base[id,unfiltered];
			}
        }
        
        /// <summary>
        /// Индексация по целочисленному значению.
        /// Возвращает строку по указанному индексу из колекции детальной части документа
        /// </summary>
        public SELTAREN this[int index]
        {
        	get
			{
            // Lookup by position follows the same template rule and the same hard cast as the Guid
            // indexers.
            if (isTemplate_) return null;
			      return (SELTAREN)base[index];
			}
        }   

        /// <summary>
        /// Индексация по целочисленному значению.
        /// Возвращает строку по указанному индексу из колекции детальной части документа
        /// </summary>
        public SELTAREN this[int index, bool unfiltered]
        {
        	get
			{
            if (isTemplate_) return null;
			      return (SELTAREN)base[index,unfiltered];
			}
        }   

        
        /// <summary>
        /// Возвращает строку по имени типа данных строки колекции (Таблица базы данных).
        /// </summary>
        public SELTAREN this[string key]
        {
        	get 
			{
            // Lookup by string key, with the same template rule and cast as the other indexers.
            if (isTemplate_) return null;
			      return (SELTAREN)base[key];	
			} 
        }

        /// <summary>
        /// Возвращает признак того, что возможно создание нескольких строк в коллекции. Определено константой в структуре.
        /// </summary>
        public override bool AllowMultiRows { get { return false; }}


        /// <summary>
        /// Возвращает признак того, что колекция может иметь подчиненные колекции. Определено константой в структуре.
        /// </summary>			
        public override bool AllowChildRows { get { return false; }}

        /// <summary>
        /// Освобождение памяти и ресурсов, занимаемых строкой детальной части данных документа перед удалением
        /// </summary>
        /// <param name="row">
        /// Строка детальной части данных документа
        /// </param>
        protected override bool FreeRowResources(IRow row)
        {
          // There is nothing extra to release for this row type, so removal is always reported as
          // allowed.
          return true;
        }
    #endregion
     #region Linq methods for IRowCollection
         public IQueryable<Objects.SELTAREN.SELTAREN> RowsQueryable
         {
             get
             {
                 // Wraps the in-memory Rows as an IQueryable, so queries run as LINQ to Objects
                 // over the current rows; Cast throws during enumeration if any row is not a
                 // SELTAREN.
                 var result = Rows.Cast<Objects.SELTAREN.SELTAREN>();
                 return result?.AsQueryable();
             }
         }
     #endregion
    }
}
