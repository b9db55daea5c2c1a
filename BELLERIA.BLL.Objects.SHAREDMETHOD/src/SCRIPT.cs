/*
 * Defines the SCRIPT row of SHAREDMETHOD documents: a Target row reference to GENERATOR_TARGET
 * rows of GENPACKAGE, a Code memo, and a child PARAMETERS collection. Every constructor sets the
 * type names and calls initRow, which builds the fields, attaches the collection to non-template
 * rows that have a parent collection, and subscribes the row to the document. Save skips the base
 * save for templates. Summary falls back from a template, to the Target text, to a Name field, to
 * the Target text cut to 511 characters. loadFieldsBack and loadCollectionBack bind the typed
 * references again from the base's dictionaries. The empty *_ManualCode hooks are called at fixed
 * points.
 */
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.SHAREDMETHOD;


using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq.Expressions;



using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.SHAREDMETHOD
{
public class SCRIPT : Row, IRow, IRowEvents
  {
    /// <summary>
    /// Filled by initRow from the document's SCRIPT template only when a document exists and the
    /// row is not a template; nothing else in this class reads it.
    /// </summary>
    protected IRow rowtemplate;
        // открытый конструктор для создания новой строки на основе существующей строки: типа документа, родительского документа, строки родительского документа и куска 
    public SCRIPT(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
    {
        // The hook runs before the type names are set and before any field exists.
        BeforeConstructor_ManualCode();
        typeName_ = "SCRIPT";
        documentTypeName_ = "SHAREDMETHOD";
        // The row is flagged new before initRow builds its fields.
        isNew = true;
        initRow(parent, parentRow);
        // The ID is written with onload set, the same flag initRow holds while it builds fields;
        // initRow cleared it just before.
        onload = true;
        FieldByName("ID").FieldValue = IDnew;
        onload = false;

        AfterConstructor_ManualCode();
    }
    // открытый конструктор для создания новой строки на основе существующей строки: типа документа, родительского документа, строки родительского документа и куска
    public SCRIPT(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
    {
        BeforeConstructor_ManualCode();
        typeName_ = "SCRIPT";
        documentTypeName_ = "SHAREDMETHOD";
        initRow(parent,parentRow);

        AfterConstructor_ManualCode();
    }
    // открытый конструктор для создания новой строки на основе существующей строки: типа документа, родительского документа, строки родительского документа и куска
    public SCRIPT(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
    {
        BeforeConstructor_ManualCode();
        typeName_ = "SCRIPT";
        documentTypeName_ = "SHAREDMETHOD";
        initRow(parent,parentRow);

        AfterConstructor_ManualCode();
    }

   /// <summary>
   /// The template flag goes to the base. In template mode initRow skips the rowtemplate lookup and
   /// the PARAMETERS collection.
   /// </summary>
   public SCRIPT(IDocument document,IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document,parent, parentRow, parentTreeRow, template)
    {
        BeforeConstructor_ManualCode();
        typeName_ = "SCRIPT";
        documentTypeName_ = "SHAREDMETHOD";
        initRow(parent,parentRow);

        AfterConstructor_ManualCode();
    }

    public SCRIPT(IDocument document,IRowCollection parent, IRow parentRow, bool template) : base(document,parent, parentRow, template)
    {
        BeforeConstructor_ManualCode();
        typeName_ = "SCRIPT";
        documentTypeName_ = "SHAREDMETHOD";
        initRow(parent,parentRow);

        AfterConstructor_ManualCode();
    }

    /// <summary>
    /// Copy uses this overload. typeName_ is still overwritten with "SCRIPT" after the base runs,
    /// whatever typeName was passed in.
    /// </summary>
    public SCRIPT(IDocumentManager manager,IDocument document,IRowCollection parent, IRow parentRow,IRow parentTreeRow, bool template, string typeName) : base(manager,document,parent, parentRow,parentTreeRow, template, typeName)
    {
        BeforeConstructor_ManualCode();
        typeName_ = "SCRIPT";
        documentTypeName_ = "SHAREDMETHOD";
        initRow(parent,parentRow);

        AfterConstructor_ManualCode();
    }

    public SCRIPT(IDocumentManager manager,IDocument document,IRowCollection parent, IRow parentRow,bool template, string typeName) : base(manager,document,parent, parentRow, template, typeName)
    {
        BeforeConstructor_ManualCode();
        typeName_ = "SCRIPT";
        documentTypeName_ = "SHAREDMETHOD";
        initRow(parent,parentRow);

        AfterConstructor_ManualCode();
    }
      /// <summary>
      /// These name constants are the keys used in fieldAdd and in loadFieldsBack; all three places
      /// must agree.
      /// </summary>
      public const string F_N_Target = "Target";
      private BELLERIA.BLL.Fields.FieldRow Target_= null;
      public FieldRow FIELD_Target
      {
        get
        {
            return Target_;
        }
      }
      /// <summary>
      /// Returns an empty string, not null, when the field has no view value.
      /// </summary>
      public string Target_Summary
      {
        get
        {
            return FIELD_Target.ViewValue == null ? string.Empty : FIELD_Target.ViewValue.ToString();
        }
      }
      public BELLERIA.BLL.Document.IRow Target { 
          get
          {
              return Target_.Value;
          }
          set
          {
              Target_.Value = value;
          }
      }
                  
      public const string F_N_Code = "Code";
      private BELLERIA.BLL.Fields.FieldMemo Code_= null;
      public FieldMemo FIELD_Code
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
            return FIELD_Code.ViewValue == null ? string.Empty : FIELD_Code.ViewValue.ToString();
        }
      }
      public string Code { 
          get
          {
              return Code_.Value;
          }
          set
          {
              Code_.Value = value;
          }
      }
                  /// <summary>
                  /// This one key serves as the collection name, the piece key and the PieceByKey
                  /// case.
                  /// </summary>
                  public const string PARAMETERSKey = "PARAMETERS";
    /// <summary>
    /// Decoded from the same Base64 text that PARAMETERSCollection returns as its type caption.
    /// </summary>
    public string PARAMETERSCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QsNGA0LDQvNC10YLRgNGL");
    private PARAMETERSCollection PARAMETERSCollection_ = null;
    public PARAMETERSCollection PARAMETERSCollection
    {
        get
        {
            return PARAMETERSCollection_;
        }
    }
    private void initRow(IRowCollection parent, IRow parentRow)
    {
        // Sets the row's data type to Collection and its caption from Base64 text, the same text
        // SCRIPTCollection uses as its type caption.
        rowDataType_ = RowDataType.Collection;
        current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdCw0LvQuNC30LDRhtC40Y8=");

        
      if (document_ != null && !isTemplate_) rowtemplate = base.Document.GetRowTemplate("SCRIPT");
       // Drops the ParentRowID field that the base row supplies.
       fieldRemove("ParentRowID");

        // onload stays true while the fields and the collection are built, and is reset at the
        // end.
        onload = true;
        
         isdefault_objectname = true;

        summary_template_ = @"";
        // The arguments are an empty Guid, the manager, the target row type, the document type and
        // this row; the same type names appear as column attributes in SCRIPT_Constants.
        Target_  = new FieldRow(F_N_Target, new object[] { Guid.Empty, ((IRow)this).Manager, "GENERATOR_TARGET", "GENPACKAGE", this });
        {
            Target_.CodeName = "RowReference";
            Target_.AllowDBNull = true;
            Target_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
            Target_.ParentRow = this;
            fieldAdd(F_N_Target, Target_);
        }
            
        Code_  = new FieldMemo(F_N_Code, new object[] { String.Empty});
        {
            Code_.CodeName = "Memo";
            Code_.AllowDBNull = true;
            Code_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQutGA0LjQv9GC");
            Code_.ParentRow = this;
            fieldAdd(F_N_Code, Code_);
        }
            // Without a parent collection, or for a template, PARAMETERSCollection stays null and
            // PieceByKey returns null.
            if (parent != null && !isTemplate_)
        {
           
            PARAMETERSCollection_ = new PARAMETERSCollection(PARAMETERSKey, (Document)parent.Document, this );
            PieceCollectionAdd(PARAMETERSKey, PARAMETERSCollection_);

        }
 
          
        // The field is set only if the base defines it; it gets Guid.Empty when there is no tree
        // parent.
        if (FieldByName("ParentTreeRowID") != null)
        {
            FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
        }
            

            
     
    
        // The row subscribes to the document only after its fields and collection exist.
        if (base.Document  is BELLERIA.BLL.Document.IObjectSubscriber)
        {
            ((BELLERIA.BLL.Document.IObjectSubscriber)base.Document).SubScribe_Row(this);
        }
      
    
        onload = false;
    }

    /// <summary>
    /// The hooks run even for templates; a template returns true without a base save.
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
/// AfterSave_ManualCode gets false here, since this overload has no recursive flag.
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

    /// <summary>
    /// "PARAMETERS" is the only key recognised, and the match is case-sensitive; a null, blank or
    /// unknown key gives null, as does any key in template mode.
    /// </summary>
    public override IRowCollection PieceByKey(string Key)
{
    if (isTemplate_)
        return null;

    if (string.IsNullOrWhiteSpace(Key))
        return null;

    switch (Key)
    {
        case PARAMETERSKey:
            return PARAMETERSCollection_;
    }


    return null;
}
   
        public override bool IsHaveMultilanguageData
        {
            get
            {
                return false;
            }
        }

        public override bool IsLoggable
        {
            get
            {
                return false;
            }
        }


        string BELLERIA.BLL.Document.IRow.Summary
        {
            get { return Summary; }
        }
        /// <summary>
        /// initRow sets summary_template_ to empty, so CalculatedSummary runs only if something
        /// assigns a template. A Target whose view text is "Build" gives "Build " with a trailing
        /// space. With Target empty, a non-null Name field wins; otherwise the Target text is used,
        /// and 600 characters are cut to the first 511.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_)
                    return TypeName;
                string result = string.Empty;
                
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                        result = CalculatedSummary(summary_template_);
                        if (!string.IsNullOrWhiteSpace(result)) return result;
                }
               
                
                result =
                      string.Empty +  (FIELD_Target.IsEmpty ? string.Empty : Target_Summary  + " ") + 
                      string.Empty;
                if (string.IsNullOrWhiteSpace(result))
                {
                    if (FieldKeys.Count > 0)
                    {
                        var nameField = FieldByName("Name");
                        if(nameField != null && nameField.FieldValue != null){
                            result =  nameField.FieldValue.ToString();
                        }else{
                             if(Target_Summary != null)
                    if (Target_Summary.Length < 512)
                        result = Target_Summary;
                    else
                        result = Target_Summary.Substring(0, 511);
                        }
                    }
                 }
                // The hook gets the last word on the text.
                result = GetSummary_ManualCode(result);
               
                return result;

            }


        }

        
        /// <summary>
        /// Builds a non-template SCRIPT with the same manager, document, parents and type name,
        /// flags it as a copy before CopyTo, then lets the base copy the data.
        /// </summary>
        public override IRow Copy()
        {
            IRow row = new SCRIPT(manager_, document_, parent_, base.ParentRow, this.ParentTreeRow, false, this.TypeName);
            ((SCRIPT)row).isCopy_ = true;
            CopyTo(row);
            return row;
        }

        public override void CopyTo(IRow row)
        {
         base.CopyTo(row);
        }

                /// <summary>
                /// Binds the typed field references again to the objects now held in
                /// fieldcollection; the casts must match the types that initRow creates.
                /// </summary>
                protected override void loadFieldsBack()
        {
             Target_ = (FieldRow)fieldcollection[F_N_Target];
             Code_ = (FieldMemo)fieldcollection[F_N_Code];
             base.loadFieldsBack();
        }
        /// <summary>
        /// Binds the typed collection reference again to the object now held under PARAMETERSKey.
        /// </summary>
        protected override void loadCollectionBack() 
        {
              
            PARAMETERSCollection_ = (PARAMETERSCollection)PieceCollection_[PARAMETERSKey];
             
            base.loadCollectionBack();
          
             
            
        }

        /// <summary>
        /// The copy receives this same PARAMETERSCollection instance by reference; it is not
        /// cloned.
        /// </summary>
        protected override void setCollectionInCopy(Row row_in)
        {
            ((SCRIPT)(row_in)).PARAMETERSCollection_ = PARAMETERSCollection_;
            base.setCollectionInCopy(row_in);
        }

    #region Ручной код

    /// <summary>
    /// These hooks are empty; the constructors, Summary and Save call them at fixed points.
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
}
