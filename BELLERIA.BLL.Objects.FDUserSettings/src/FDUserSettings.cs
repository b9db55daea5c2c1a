/*
 * Defines the row type of the FDUserSettings part. Its only own field, FDLoginRef, is a FieldRow
 * whose value is another IRow and which must not be DB null. Every constructor sets the row and
 * document type names and calls initRow. initRow builds the field, drops the inherited ParentRowID
 * field and subscribes the finished row to its document when that document is an
 * IObjectSubscriber. Save skips persistence for templates, Summary is built from the login
 * reference's view value, and the ManualCode methods are empty hooks called around construction,
 * saving and summary.
 */
namespace BELLERIA.BLL.Objects.FDUserSettings
{
    using BELLERIA.Common;
    using System;
    using BELLERIA.BLL.Fields;
    using BELLERIA.BLL.Document;
    using System.Collections.Generic;
    using BELLERIA.BLL.Objects.FDUserSettings.Resources;

    /// <summary>
    /// Row «Настройки пользователя» of Document class BELLERIA.BLL.Objects.FDUserSettings.Document
    /// </summary>
    [Serializable()]
    public class FDUserSettings : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
    {

        #region service_fields
        /// <summary>
        /// Looked up from the document's "FDUserSettings" template in initRow, only for
        /// non-template rows that have a document; it stays null otherwise.
        /// </summary>
        protected IRow rowtemplate;
        #endregion service_fields

        #region edit_entry

        #endregion edit_entry

        #region field_declaration

        /// <summary>
        /// Key under which the field is added in initRow and read back in loadFieldsBack.
        /// </summary>
        public const string F_N_FDLoginRef = "FDLoginRef";
        public FieldRow FIELD_FDLoginRef
        {
            get { return FDLoginRef_; }
        }
        /// <summary>
        /// Never null, because an absent view value yields an empty string; Summary relies on this.
        /// </summary>
        public string FDLoginRef_Summary
        {
          get { return (FIELD_FDLoginRef).ViewValue == null ? string.Empty : (FIELD_FDLoginRef).ViewValue.ToString(); }
        }
        FieldRow FDLoginRef_ = null;
        /// <summary>
        /// Reads and writes go straight to the field's Value.
        /// </summary>
        public IRow FDLoginRef
        {
            get
            {
                return FDLoginRef_.Value;
            }
            set
            {
                FDLoginRef_.Value = value;
            }
        }
        #endregion field_declaration

        #region constructors
        /// <summary>
        /// constructor with given ID
        /// </summary>
        public FDUserSettings(IRowCollection parent, IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
            // All six constructors follow the same order: before-hook, both type names, initRow,
            // after-hook. They differ only in which base constructor runs first.
            BeforeConstructor_ManualCode();

            typeName_ = "FDUserSettings";
            documentTypeName_ = "FDUserSettings";

            // This constructor marks the row new before initRow. It then writes the given ID while
            // onload is set, the same flag initRow raises while it builds fields.
            isNew = true;
            initRow((IRowCollection)parent, parentRow);
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// constructor for new Row
        /// </summary>
        public FDUserSettings(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDUserSettings";
            documentTypeName_ = "FDUserSettings";

            initRow((IRowCollection)parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// constructor for new Row in tree part
        /// </summary>
        public FDUserSettings(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDUserSettings";
            documentTypeName_ = "FDUserSettings";

            initRow((IRowCollection)parent, parentRow);

            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// constructor for the Template or for the new Row of IDocument
        /// </summary>
        public FDUserSettings(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDUserSettings";
            documentTypeName_ = "FDUserSettings";

            initRow((IRowCollection)parent, parentRow);

            AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// constructor for the Template or for the new Row of IDocument
        /// </summary>
        public FDUserSettings(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDUserSettings";
            documentTypeName_ = "FDUserSettings";

            initRow((IRowCollection)parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// internal constructor for loader ONLY!!!
        /// </summary>
        public FDUserSettings(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow,
            IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            // Document.initDocument builds the template row through this overload with null
            // parents and template true, and Copy uses it with template false.
            BeforeConstructor_ManualCode();

            typeName_ = "FDUserSettings";
            documentTypeName_ = "FDUserSettings";

            initRow((IRowCollection)parent, parentRow);

            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// internal constructor for loader ONLY!!!
        /// </summary>
        public FDUserSettings(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow,
         bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDUserSettings";
            documentTypeName_ = "FDUserSettings";

            initRow((IRowCollection)parent, parentRow);

            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// inits row fields and events handlers and creates new row
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            
            rowDataType_ = RowDataType.Row;
            
            
            // Caption decoded from a Base64 literal, the same literal the document's
            // FDUserSettingsCaption uses.
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNGB0YLRgNC+0LnQutC4INC/0L7Qu9GM0LfQvtCy0LDRgtC10LvRjw==");
            
            // Templates never fetch a template of their own, and a row without a document cannot.
            if (document_ != null && !isTemplate_ ) rowtemplate = this.Document.GetRowTemplate("FDUserSettings");

            // ParentRowID is removed before the fields are built, so this row type never carries
            // it.
            fieldRemove("ParentRowID");

            onload = true;

                        
            // An empty template makes Summary skip CalculatedSummary and build the text from
            // FDLoginRef.
            summary_template_ = "";
            
            
            #region fields_constructing
            
                    
                    
                    {
                  
                  object[] objArrayFDLoginRef = { System.Guid.Empty, Manager, "Users", "FDUsers", this};
                  // Registered under F_N_FDLoginRef, the key loadFieldsBack reads, with this row
                  // as ParentRow, which Document_Field_OnDispose later passes when unsubscribing
                  // the field.
                  FDLoginRef_ = new FieldRow(F_N_FDLoginRef, objArrayFDLoginRef);
                  FDLoginRef_.CodeName = "RowReference";
                  FDLoginRef_.AllowDBNull = false;
                  FDLoginRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JvQvtCz0LjQvQ==");
                        FDLoginRef_.ParentRow = this;
                        
                        fieldAdd(F_N_FDLoginRef, FDLoginRef_);
                      }
            
            
            #endregion fields_constructing

            // Filled only if the base created a ParentTreeRowID field. A row without a tree parent
            // gets Guid.Empty.
            if (FieldByName("ParentTreeRowID") != null)
            {
              FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            
            // Subscription happens after every field is added, because SubScribe_Row walks
            // row.Fields. It also needs the document's event processor to exist already, which
            // Document.initDocument ensures.
            if (Document is IObjectSubscriber)
            {
                    (Document as IObjectSubscriber).SubScribe_Row(this);
            }
                
            onload = false;
        }

        #endregion constructors

        #region save_row
        /// <summary>
        /// Template rows are never persisted and report true. Both hooks run either way, and the
        /// recursive flag reaches AfterSave_ManualCode.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool result = true;
            
            BeforeSave_ManualCode();
                  
            if (!isTemplate_ ) 
            {
                result = base.Save(recursive);
            }
            
            AfterSave_ManualCode(recursive);
            
            
            return result;
        }

        /// <summary>
        /// Same as the overload above, with false passed to the after-save hook.
        /// </summary>
        public override bool Save()
        {
            bool result = true;
            
            BeforeSave_ManualCode();
                  
            if (!isTemplate_ ) 
            {
                result = base.Save();
            }
            AfterSave_ManualCode(false);
            
            return result;
        }
        #endregion save_row
        #region child_rows_methods
        /// <summary>
        /// This part has no child collections, so templates, empty keys and every other key return
        /// null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if(isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;

            switch (Key)
            {
            
                default : return null;
            }
        }
        #endregion child_rows_methods

        #region Summary
        string BELLERIA.BLL.Document.IRow.Summary
        {
            get
            {
                return Summary;
            }
        }

        /// <summary>
        /// Templates return TypeName. Otherwise a non-empty summary_template_ would be tried first,
        /// but initRow sets it empty. The default text is the login reference's view value plus a
        /// trailing space, so "abc" gives "abc ". If that is blank, a "Name" field's value is used
        /// when one exists. Failing that, FDLoginRef_Summary is used, cut to 511 characters when it
        /// is 512 or longer, so a 600-character value yields its first 511. GetSummary_ManualCode
        /// then has the last word.
        /// </summary>
        public override string Summary
        {
            get
            {
                if(isTemplate_) return TypeName;
                
                string result = string.Empty;
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = this.CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }

                result = string.Empty +

                         (this.FIELD_FDLoginRef.IsEmpty ? string.Empty : FDLoginRef_Summary + " ") +

                         string.Empty;
                
                if (string.IsNullOrWhiteSpace(result))
                {
                  if (FieldKeys.Count > 0)
                  {
                    //Есть поле "Name" то возвращаем его значение
                    IField nameField = FieldByName("Name");
                    if (nameField != null && nameField.FieldValue != null)
                    {
                        result = nameField.FieldValue.ToString();
                    }
                    //Иначе собираем Summary из ключевых полей
                    else
                    {
                        if(FDLoginRef_Summary != null)
                          if (FDLoginRef_Summary.Length < 512)
                            result = FDLoginRef_Summary;
                          else result = FDLoginRef_Summary.Substring(0, 511);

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
        /// The copy is built through the loader constructor with the same manager, document,
        /// collection and parents and template false, so its initRow subscribes it to the document.
        /// It is flagged isCopy_ before CopyTo fills its values.
        /// </summary>
        public override IRow Copy()
        {
            IRow result = new FDUserSettings(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((FDUserSettings)result).isCopy_ = true;
            CopyTo(result);
            return result;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }
        #endregion Copy

        #region Loading
        /// <summary>
        /// Restores the typed field reference from the field collection under the name used in
        /// initRow, before the base finishes its own restore.
        /// </summary>
        protected override void loadFieldsBack()
        {
          FDLoginRef_ = (FieldRow)fieldcollection[F_N_FDLoginRef];
          
          base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            
            base.loadCollectionBack();
        }
        #endregion Loading

        #region Properties

        /// <summary>
        /// No multilanguage data and no logging for this row.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get { return false; }
        }

        public override bool IsLoggable
        {
            get { return false; }
        }
        #endregion Properties

        /// <summary>
        /// There are no child collections to carry over, so copying is left to the base.
        /// </summary>
        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {

            
            
            base.setCollectionInCopy(row_in);
        }

        #region ManualCodeAdded

        /// <summary>
        /// These hooks are empty. The constructor pair brackets every constructor, the save pair
        /// runs in both Save overloads even for templates, and GetSummary_ManualCode returns its
        /// input unchanged.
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
        #endregion ManualCodeAdded

    }
}
