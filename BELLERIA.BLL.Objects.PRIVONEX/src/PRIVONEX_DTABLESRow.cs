/*
 * Defines a row type of the PRIVONEX document with six data fields, each backed by a private field
 * object that initRow creates and registers under a name constant. The typed properties read and
 * write through those field objects, and the _Summary properties turn each field's ViewValue into
 * text, or an empty string when it is null. Every constructor runs the same steps in order: the
 * before-hook, the type names, initRow, then the after-hook. After the fields are reloaded,
 * loadFieldsBack re-points the private references at the field collection's entries. A static
 * constants class repeats the field names, adds filter names, and builds the default journal
 * columns in field order.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;


namespace BELLERIA.BLL.Objects.PRIVONEX
{

    /// <summary>
    /// Row of the PRIVONEX document (DTABLES)
    /// </summary>
    public class PRIVONEX_DTABLES : Row, IRow, IRowEvents
    {
    
        /// <summary>
        /// Filled by initRow only when the row has a document and is not a template; in every other
        /// case it stays null.
        /// </summary>
        protected IRow rowtemplate;
    		
    	/// <summary>
    	/// initRow registers each field under these names, and loadFieldsBack looks the fields up
    	/// by the same names, so a rename must keep both places in step.
    	/// </summary>
    	public const string F_N_CreatedByRef = "CreatedByRef";
    	public const string F_N_CreatedDT = "CreatedDT";
    	public const string F_N_ControleCode = "ControleCode";
    	public const string F_N_PreviouseTable = "PreviouseTable";
    	public const string F_N_TheComment = "TheComment";
    	public const string F_N_OldPieceCode = "OldPieceCode";
        /// <summary>
        /// These stay null until initRow builds the fields, and loadFieldsBack may later replace
        /// them with the instances held in the field collection.
        /// </summary>
        private FieldRow CreatedByRef_ = null;
        private FieldDateTime CreatedDT_ = null;
        private FieldString ControleCode_ = null;
        private FieldRow PreviouseTable_ = null;
        private FieldMemo TheComment_ = null;
        private FieldString OldPieceCode_ = null;
    	
    	
    	
    	
    	/// <summary>
        /// Создано
        /// </summary>
    	public FieldRow FIELD_CreatedByRef
    	{
    		get
    		{
    			return CreatedByRef_;
    		}
    	}
    	

    	/// <summary>
    	/// Gets summary representation of RowReference field
    	/// Создано
    	/// </summary>
    	public string CreatedByRef_Summary 
    	{
    		get 
    		{
    			// A null ViewValue becomes an empty string, so callers always get a non-null
    			// string back.
    			return FIELD_CreatedByRef.ViewValue == null ? string.Empty : FIELD_CreatedByRef.ViewValue.ToString();
    		}
    	}


    	/// <summary>
        /// Создано
        /// </summary>
    	public IRow CreatedByRef
    	{
    		get
    		{
    			// Reads the referenced row through the field object; the setter below writes back
    			// through the same field.
    			return CreatedByRef_.Value;
    		}
    		set
    		{
    			CreatedByRef_.Value = value;
    		}
    	}
    	

    	/// <summary>
        /// Дата Создано
        /// </summary>
    	public FieldDateTime FIELD_CreatedDT
    	{
    		get
    		{
    			return CreatedDT_;
    		}
    	}
    	

    	/// <summary>
    	/// Gets summary representation of DateTime field
    	/// Дата Создано
    	/// </summary>
    	public string CreatedDT_Summary 
    	{
    		get 
    		{
    			return FIELD_CreatedDT.ViewValue == null ? string.Empty : FIELD_CreatedDT.ViewValue.ToString();
    		}
    	}


    	/// <summary>
        /// Дата Создано
        /// </summary>
    	public DateTime CreatedDT
    	{
    		get
    		{
    			return CreatedDT_.Value;
    		}
    		set
    		{
    			CreatedDT_.Value = value;
    		}
    	}
    	

    	/// <summary>
        /// Код
        /// </summary>
    	public FieldString FIELD_ControleCode
    	{
    		get
    		{
    			return ControleCode_;
    		}
    	}
    	

    	/// <summary>
    	/// Gets summary representation of String field
    	/// Код
    	/// </summary>
    	public string ControleCode_Summary 
    	{
    		get 
    		{
    			return FIELD_ControleCode.ViewValue == null ? string.Empty : FIELD_ControleCode.ViewValue.ToString();
    		}
    	}


    	/// <summary>
        /// Код
        /// </summary>
    	public string ControleCode
    	{
    		get
    		{
                return ControleCode_.Value;

    		}
    		set
    		{
    		    // Null or blank values are stored unchanged because value.Length would throw on
    		    // null. Longer text is cut to 255 characters to match the MaxLength set in
    		    // initRow; for example, a 300-character string keeps its first 255 characters.
    		    if (string.IsNullOrWhiteSpace(value))
    		    {
    		        ControleCode_.Value = value;
    		        return;
    		    }
    			ControleCode_.Value = (value.Length > 255 ? value.Substring(0, 255) : value);
    		}
    	}
    	

    	/// <summary>
        /// Предыдущая таблица
        /// </summary>
    	public FieldRow FIELD_PreviouseTable
    	{
    		get
    		{
    			return PreviouseTable_;
    		}
    	}
    	

    	/// <summary>
    	/// Gets summary representation of RowReference field
    	/// Предыдущая таблица
    	/// </summary>
    	public string PreviouseTable_Summary 
    	{
    		get 
    		{
    			return FIELD_PreviouseTable.ViewValue == null ? string.Empty : FIELD_PreviouseTable.ViewValue.ToString();
    		}
    	}


    	/// <summary>
        /// Предыдущая таблица
        /// </summary>
    	public IRow PreviouseTable
    	{
    		get
    		{
    			return PreviouseTable_.Value;
    		}
    		set
    		{
    			PreviouseTable_.Value = value;
    		}
    	}
    	

    	/// <summary>
        /// Коментарий
        /// </summary>
    	public FieldMemo FIELD_TheComment
    	{
    		get
    		{
    			return TheComment_;
    		}
    	}
    	

    	/// <summary>
    	/// Gets summary representation of Memo field
    	/// Коментарий
    	/// </summary>
    	public string TheComment_Summary 
    	{
    		get 
    		{
    			return FIELD_TheComment.ViewValue == null ? string.Empty : FIELD_TheComment.ViewValue.ToString();
    		}
    	}


    	/// <summary>
        /// Коментарий
        /// </summary>
    	public string TheComment
    	{
    		get
    		{
    			// Reads the memo field through a FieldString cast to reach its string Value; the
    			// setter writes back through the same cast.
    			return ((FieldString)TheComment_).Value;

    		}
    		set
    		{
    			((FieldString)TheComment_).Value = value;
    		}
    	}
    	

    	/// <summary>
        /// Состарый код части
        /// </summary>
    	public FieldString FIELD_OldPieceCode
    	{
    		get
    		{
    			return OldPieceCode_;
    		}
    	}
    	

    	/// <summary>
    	/// Gets summary representation of String field
    	/// Состарый код части
    	/// </summary>
    	public string OldPieceCode_Summary 
    	{
    		get 
    		{
    			return FIELD_OldPieceCode.ViewValue == null ? string.Empty : FIELD_OldPieceCode.ViewValue.ToString();
    		}
    	}


    	/// <summary>
        /// Состарый код части
        /// </summary>
    	public string OldPieceCode
    	{
    		get
    		{
                return OldPieceCode_.Value;

    		}
    		set
    		{
    		    // The same rule as ControleCode applies with a 250-character limit: null or blank
    		    // passes unchanged, while a 260-character value keeps only its first 250
    		    // characters, matching the field's MaxLength.
    		    if (string.IsNullOrWhiteSpace(value))
    		    {
    		        OldPieceCode_.Value = value;
    		        return;
    		    }
    			OldPieceCode_.Value = (value.Length > 250 ? value.Substring(0, 250) : value);
    		}
    	}
    	
    	
    	/// <summary>
    	/// Used for brand-new rows: it marks the row as new and, once the fields exist, writes the
    	/// supplied ID into the "ID" field with onload raised around the assignment.
    	/// </summary>
    	public PRIVONEX_DTABLES(IRowCollection parent, IRow parentRow, System.Guid IDnew): base(parent,parentRow)
    	{
    		BeforeConstructor_ManualCode();
    		// The type names are set before initRow so that field setup runs on a row that already
    		// knows its own type.
    		typeName_ = "PRIVONEX_DTABLES";
    		documentTypeName_ = "PRIVONEX";
    	    isNew = true;
    		initRow(parent, parentRow);
    		onload = true;
    		base.FieldByName("ID").FieldValue = IDnew;
            onload = false;
    		AfterConstructor_ManualCode();
    	}
    	
    	/// <summary>
    	/// Unlike the ID constructor, this one sets neither isNew nor the ID and leaves both to
    	/// whatever the base constructor does.
    	/// </summary>
    	public PRIVONEX_DTABLES(IRowCollection parent, IRow parentRow): base(parent,parentRow)
    	{
    		BeforeConstructor_ManualCode();
    		typeName_ = "PRIVONEX_DTABLES";
    		documentTypeName_ = "PRIVONEX";
    		initRow(parent, parentRow);
    		AfterConstructor_ManualCode();
    	}

    	public PRIVONEX_DTABLES(IRowCollection parent, IRow parentRow, IRow parentTreeRow): base(parent,parentRow, parentTreeRow)
    	{
    		BeforeConstructor_ManualCode();
    		typeName_ = "PRIVONEX_DTABLES";
    		documentTypeName_ = "PRIVONEX";
    		initRow(parent, parentRow);
    		AfterConstructor_ManualCode();
    	}

    	/// <summary>
    	/// The template flag goes to the base constructor, and initRow then skips the row-template
    	/// lookup for template rows.
    	/// </summary>
    	public PRIVONEX_DTABLES(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template): base(document, parent, parentRow, parentTreeRow, template)
    	{
    		BeforeConstructor_ManualCode();
    		typeName_ = "PRIVONEX_DTABLES";
    		documentTypeName_ = "PRIVONEX";
    		initRow(parent, parentRow);
    		AfterConstructor_ManualCode();
    	}

    	public PRIVONEX_DTABLES(IDocument document, IRowCollection parent, IRow parentRow, bool template): base(document, parent, parentRow, template)
    	{
    		BeforeConstructor_ManualCode();
    		typeName_ = "PRIVONEX_DTABLES";
    		documentTypeName_ = "PRIVONEX";
    		initRow(parent, parentRow);
    		AfterConstructor_ManualCode();
    	}

    	/// <summary>
    	/// This is the full constructor that Copy calls, passing template false and the source
    	/// row's TypeName.
    	/// </summary>
    	public PRIVONEX_DTABLES(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName): base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
    	{
    		BeforeConstructor_ManualCode();
    		typeName_ = "PRIVONEX_DTABLES";
    		documentTypeName_ = "PRIVONEX";
    		initRow(parent, parentRow);
    		AfterConstructor_ManualCode();
    	}

    	public PRIVONEX_DTABLES(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName): base(manager, document, parent, parentRow, template, typeName)
    	{
    		BeforeConstructor_ManualCode();
    		typeName_ = "PRIVONEX_DTABLES";
    		documentTypeName_ = "PRIVONEX";
    		initRow(parent, parentRow);
    		AfterConstructor_ManualCode();
    	}
    	
    	
    	/// <summary>
    	/// Builds the field set. It also sets the row's caption, drops the inherited ParentRowID
    	/// field, fills ParentTreeRowID when that field exists, and subscribes the row to its
    	/// document.
    	/// </summary>
    	private void initRow(IRowCollection parent, IRow parentRow)
    	{
    		rowDataType_ = RowDataType.Collection;
    		current_caption_ = SystemUtils.StringFromBase64String("0JjRgdGC0L7RgNC40Y86INCj0LTQsNC70ZHQvdC90YvQtSDRgtCw0LHQu9C40YbRiw==");
    	    // The shared template row is fetched by this type's name only when a document exists
    	    // and this row is not itself a template.
    	    if (document_ != null && !isTemplate_) rowtemplate = base.Document.GetRowTemplate("PRIVONEX_DTABLES");
    	    
    		// fieldRemove drops the inherited ParentRowID field, which this row type does not
    		// keep.
    		fieldRemove("ParentRowID");

    		// onload stays raised while the fields are created and registered, and is lowered
    		// again at the end of this method.
    		onload = true;
    		// An empty summary template makes Summary skip CalculatedSummary and fall back to its
    		// built-in rules.
    		summary_template_ = ""; 
    		// The options start with Guid.Empty as the empty reference. They then give
    		// "STDAcc_Account" and "STDAccount", the same pair that GetDefaultViewColumns sets as
    		// RowTypeName and DocumentTypeName.
    		Object[] opt_CreatedByRef = new Object[] { Guid.Empty, this.Manager, "STDAcc_Account", "STDAccount", this};
    		CreatedByRef_ = new BELLERIA.BLL.Fields.FieldRow(F_N_CreatedByRef, opt_CreatedByRef);
                FIELD_CreatedByRef.CodeName = "RowReference";
                // CreatedByRef and CreatedDT are the only two fields that disallow database nulls;
                // the other four allow them.
                FIELD_CreatedByRef.AllowDBNull = false;
                FIELD_CreatedByRef.Caption = SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
    				FIELD_CreatedByRef.ParentRow = this;
    				fieldAdd(F_N_CreatedByRef, CreatedByRef_); 
    		// DateTime.MinValue serves as the default date for a row that has not been given a
    		// creation time.
    		Object[] opt_CreatedDT = new Object[] { DateTime.MinValue};
    		CreatedDT_ = new BELLERIA.BLL.Fields.FieldDateTime(F_N_CreatedDT, opt_CreatedDT);
                FIELD_CreatedDT.CodeName = "DateTime";
                FIELD_CreatedDT.AllowDBNull = false;
                FIELD_CreatedDT.Caption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0LLQvdC10YHQtdC90LjRjw==");
    				FIELD_CreatedDT.ParentRow = this;
    				fieldAdd(F_N_CreatedDT, CreatedDT_); 
    		Object[] opt_ControleCode = new Object[] { string.Empty};
    		ControleCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_ControleCode, opt_ControleCode);
                // This limit must match the 255-character cut in the ControleCode setter.
                FIELD_ControleCode.MaxLength = 255;
                FIELD_ControleCode.CodeName = "String";
                FIELD_ControleCode.AllowDBNull = true;
                FIELD_ControleCode.Caption = SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70Y8=");
    				FIELD_ControleCode.ParentRow = this;
    				fieldAdd(F_N_ControleCode, ControleCode_); 
    		// The reference targets "LORRANIA_REPORT_TABLE" rows of the "PRIVONEX" document type,
    		// matching the column attributes set in GetDefaultViewColumns.
    		Object[] opt_PreviouseTable = new Object[] { Guid.Empty, this.Manager, "LORRANIA_REPORT_TABLE", "PRIVONEX", this};
    		PreviouseTable_ = new BELLERIA.BLL.Fields.FieldRow(F_N_PreviouseTable, opt_PreviouseTable);
                FIELD_PreviouseTable.CodeName = "RowReference";
                FIELD_PreviouseTable.AllowDBNull = true;
                FIELD_PreviouseTable.Caption = SystemUtils.StringFromBase64String("0J/RgNC10LTRi9C00YPRidCw0Y8g0YLQsNCx0LvQuNGG0LA=");
    				FIELD_PreviouseTable.ParentRow = this;
    				fieldAdd(F_N_PreviouseTable, PreviouseTable_); 
    		Object[] opt_TheComment = new Object[] { string.Empty};
    		TheComment_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_TheComment, opt_TheComment);
                FIELD_TheComment.CodeName = "Memo";
                FIELD_TheComment.AllowDBNull = true;
                FIELD_TheComment.Caption = SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
    				FIELD_TheComment.ParentRow = this;
    				fieldAdd(F_N_TheComment, TheComment_); 
    		Object[] opt_OldPieceCode = new Object[] { string.Empty};
    		OldPieceCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_OldPieceCode, opt_OldPieceCode);
                // This limit must match the 250-character cut in the OldPieceCode setter.
                FIELD_OldPieceCode.MaxLength = 250;
                FIELD_OldPieceCode.CodeName = "String";
                FIELD_OldPieceCode.AllowDBNull = true;
                FIELD_OldPieceCode.Caption = SystemUtils.StringFromBase64String("0KHRgtCw0YDRi9C5INC60L7QtCDRh9Cw0YHRgtC4");
    				FIELD_OldPieceCode.ParentRow = this;
    				fieldAdd(F_N_OldPieceCode, OldPieceCode_); 
    	 		    
    		//{{ Component Events Init
                if (parent != null && !isTemplate_ ) //parent rowcollection
                {
                }

                // Not every row has a ParentTreeRowID field, so it is written only when present; a
                // missing tree parent stores Guid.Empty.
                if(FieldByName("ParentTreeRowID") != null)
                {
                    FieldByName("ParentTreeRowID").FieldValue = (base.ParentTreeRow == null ? Guid.Empty : base.ParentTreeRow.ID);
                }
                

                // The subscription happens only when the document implements IObjectSubscriber;
                // other documents get no registration call.
                if (base.Document is IObjectSubscriber)
                {
                    ((IObjectSubscriber)
                        base.Document).SubScribe_Row(this);
                }
    		    onload = false;
    		//}} End Component Events Init
    	
    	}
    	
    	
        /// <summary>
        /// Both manual hooks run even for template rows, but a template skips base.Save and returns
        /// true.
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
        /// Works like the recursive overload, except that the after-hook always receives false.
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

        #region IRow implementation
        /// <summary>
        /// This row type has no child collections, so every key, including null or blank ones,
        /// returns null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key)
            {
            default:
                return null;
            }
        }
        #endregion
    
        string IRow.Summary { get { return Summary; } }
        /// <summary>
        /// The summary is chosen in this order: the summary template if it yields non-blank text,
        /// then ControleCode followed by a space, then the "Name" field, then CreatedByRef's
        /// summary. A ControleCode of "A1" gives "A1 " with a trailing space. When FieldKeys is
        /// empty, the blank result is passed on as it is.
        /// </summary>
        public override string Summary
    	{
    	    get
    	    {
    	        if (isTemplate_) return base.TypeName;
                 string result = string.Empty;
                 /* Пользователь определил краткое описание */
                 if (!string.IsNullOrWhiteSpace(this.summary_template_))
                 {
                     result = CalculatedSummary(this.summary_template_);
                     if (!string.IsNullOrWhiteSpace(result))
                     {
                         return result;
                     }

                 }
                     result = string.Empty + (FIELD_ControleCode.IsEmpty ? string.Empty : ControleCode_Summary + " ") + (string.Empty);
                     if (string.IsNullOrWhiteSpace(result))
                     {
                       if (FieldKeys.Count > 0)
                       {
                            IField newVarIField = FieldByName("Name");
                            if (newVarIField != null && newVarIField.FieldValue != null)
                            {
                                result = newVarIField.FieldValue.ToString();
                            }
                            else {
                                  // The CreatedByRef summary is capped: text under 512 characters
                                  // is kept whole, while 600 characters are cut to the first 511.
                                  if (CreatedByRef_Summary != null) if (CreatedByRef_Summary.Length < 512) result = CreatedByRef_Summary; else result = CreatedByRef_Summary.Substring(0, 511); 
                            }

                       }
                     }

                     // The hook gets the final say on the summary text; as written, it returns its
                     // input unchanged.
                     result = GetSummary_ManualCode(result);

        return result;
         	}
    	}
    	
        
        /// <summary>
        /// The copy is built with the full constructor and flagged with isCopy_ before CopyTo runs,
        /// so the field values are copied into a row already marked as a copy.
        /// </summary>
        public override IRow Copy()
        {
            IRow Result = new PRIVONEX_DTABLES(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);
            ((PRIVONEX_DTABLES)Result).isCopy_ = true;
            this.CopyTo(Result);
            return Result;
        }
        
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row); 
        	
        }
        
        
        /// <summary>
        /// The private references are re-pointed before the base reload runs; if a field stored
        /// under one of these names has a different type, the cast throws.
        /// </summary>
        protected override void loadFieldsBack()
        {
    		CreatedByRef_ = (FieldRow)fieldcollection[F_N_CreatedByRef];
    		CreatedDT_ = (FieldDateTime)fieldcollection[F_N_CreatedDT];
    		ControleCode_ = (FieldString)fieldcollection[F_N_ControleCode];
    		PreviouseTable_ = (FieldRow)fieldcollection[F_N_PreviouseTable];
    		TheComment_ = (FieldMemo)fieldcollection[F_N_TheComment];
    		OldPieceCode_ = (FieldString)fieldcollection[F_N_OldPieceCode];

            base.loadFieldsBack();
    		    
    	}
        
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }
        
        /// <summary>
        /// Both flags are false, which marks this row type as having no multilanguage data and as
        /// not loggable.
        /// </summary>
        public override bool IsHaveMultilanguageData { 
            get { return false; } 
        }
        
        public override bool IsLoggable { 
            get { return false; } 
        }
    
        protected override void setCollectionInCopy(Row row_in) 
        { 
            base.setCollectionInCopy(row_in); 
            
        } 
    
    	#region Custom
    		  	
    	/// <summary>
    	/// These hooks are empty; the constructors, Summary and both Save overloads call them at
    	/// fixed points, so code added here runs at those points.
    	/// </summary>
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
        

        #endregion
    }
    /// <summary>
    /// Gives callers the field names, filter names, caption and default journal columns without
    /// needing a row instance.
    /// </summary>
    public static class PRIVONEX_DTABLES_Constants 
    {
    	
    	public const string PRIVONEX_DTABLES_TypeName = "PRIVONEX_DTABLES";
    
    	public const string CreatedByRef = "CreatedByRef";                         /* Создано*/ 
        /// <summary>
        /// Reference fields filter on a name with an "_ID" suffix, while plain fields filter on the
        /// field name itself.
        /// </summary>
        public const string CreatedByRef_Filter = "CreatedByRef_ID";                         /* Создано*/ 

    	public const string CreatedDT = "CreatedDT";                         /* Дата Создано*/ 
        public const string CreatedDT_Filter = "CreatedDT";                         /* Дата Создано*/ 

    	public const string ControleCode = "ControleCode";                         /* Код*/ 
        public const string ControleCode_Filter = "ControleCode";                         /* Код*/ 

    	public const string PreviouseTable = "PreviouseTable";                         /* Предыдущая таблица*/ 
        public const string PreviouseTable_Filter = "PreviouseTable_ID";                         /* Предыдущая таблица*/ 

    	public const string TheComment = "TheComment";                         /* Коментарий*/ 
        public const string TheComment_Filter = "TheComment";                         /* Коментарий*/ 

    	public const string OldPieceCode = "OldPieceCode";                         /* Состарый код части*/ 
        public const string OldPieceCode_Filter = "OldPieceCode";                         /* Состарый код части*/ 

    	
    	
    	/// <summary>
    	/// The caption comes from the type's resources under the key "Caption"; a null Culture
    	/// makes ResourceManager use the current UI culture.
    	/// </summary>
    	public static string PRIVONEX_DTABLES_Caption(System.Globalization.CultureInfo Culture) 
    	{
    		System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.PRIVONEX.Resources.PRIVONEX_DTABLES.ResourceManager;
    		return rm.GetString("Caption", Culture);
    	}   
    	
    	/// <summary>
    	/// The list starts with the default system columns, then adds one column for each field in
    	/// declaration order. The two reference columns carry DocumentTypeName and RowTypeName
    	/// attributes.
    	/// </summary>
    	public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
    	{
    		IFDJournalParameterColumn column = null;
        	List<IFDJournalParameterColumn> result = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.PRIVONEX.Resources.PRIVONEX_DTABLES.ResourceManager;
    		// The column gets the culture's name, or null when no culture is given.
    		column = new BELLERIA.BLL.Common.FDJournalParameterColumn(CreatedByRef, rm.GetString(CreatedByRef, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            column.CustomAttributeSet("DocumentTypeName", "STDAccount");
            column.CustomAttributeSet("RowTypeName", "STDAcc_Account");
        	result.Add(column);
    		// CreatedDT sorts as a date; the other columns sort as text.
    		column = new BELLERIA.BLL.Common.FDJournalParameterColumn("CreatedDT", rm.GetString("CreatedDT", culture), ColumnSortType.AsDate, culture != null ? culture.Name : null, false, true, System.Data.DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDateTime));
        	result.Add(column);
    		column = new BELLERIA.BLL.Common.FDJournalParameterColumn("ControleCode", rm.GetString("ControleCode", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
        	result.Add(column);
    		column = new BELLERIA.BLL.Common.FDJournalParameterColumn(PreviouseTable, rm.GetString(PreviouseTable, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldRow));
            column.CustomAttributeSet("DocumentTypeName", "PRIVONEX");
            column.CustomAttributeSet("RowTypeName", "LORRANIA_REPORT_TABLE");
        	result.Add(column);
    		column = new BELLERIA.BLL.Common.FDJournalParameterColumn("TheComment", rm.GetString("TheComment", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemo));
        	result.Add(column);
    		column = new BELLERIA.BLL.Common.FDJournalParameterColumn("OldPieceCode", rm.GetString("OldPieceCode", culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
        	result.Add(column);
        	return result;
    	}
    }
}
