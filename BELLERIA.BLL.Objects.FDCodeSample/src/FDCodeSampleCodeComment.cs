/*
 * Defines the row type that stores one multilanguage memo field, CodeComment, inside an
 * FDCodeSample document. Every constructor runs the same sequence: the before hook, setting the
 * type names, initRow, then the after hook. initRow builds and registers the field, fills
 * ParentTreeRowID and subscribes the row to its document. Save wraps the base save in manual hooks
 * and never persists template rows, and Summary chooses display text from a template, the field,
 * or a truncated fallback. Copy builds a non-template sibling and delegates value copying to
 * CopyTo.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Security.Cryptography;
                       
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events; 
using BELLERIA.BLL.Objects.FDCodeSample.Resources;
using BELLERIA.Constants;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;


                       
namespace BELLERIA.BLL.Objects.FDCodeSample
{
    public class FDCodeSampleCodeComment : BELLERIA.BLL.Document.Row, IRow, IRowEvents
    {   

        /// <summary>
        /// Set only when the row has a document and is not a template, from the document's template
        /// for this type name; otherwise it stays null.
        /// </summary>
        protected IRow rowtemplate;
        

        #region Поля

        /// <summary>
        /// The key under which the field is added in initRow and looked up again in loadFieldsBack;
        /// both use this constant, so they stay in step.
        /// </summary>
        public const string F_N_CodeComment = "CodeComment";

        
        public  FieldMemoLocalized FIELD_CodeComment { get { return CodeComment_; } }   
        /// <summary>
        /// Never returns null: a null ViewValue becomes an empty string.
        /// </summary>
        public string CodeComment_Summary
        {
            get { return (FIELD_CodeComment.ViewValue == null ? string.Empty : FIELD_CodeComment.ViewValue.ToString()); }
        }
        
        
        /// <summary>
        /// Reads and writes go through the field object's Value, so any handling the field applies
        /// to assignments also applies here.
        /// </summary>
        public  string CodeComment
        {
            get { return CodeComment_.Value; }
            set { CodeComment_.Value = value; }
        }
        
        
        /** VARIABLES */
        private FieldMemoLocalized CodeComment_ = null;
        
        #endregion

         #region Constructors
        /// <summary>
        /// Constructor for brand-new rows: marks the row new and stamps the given Guid into its ID
        /// field.
        /// </summary>
        public FDCodeSampleCodeComment(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew):base(parent,parentRow) 
        {
            #region BeforeConstructor_ManualCode
            BeforeConstructor_ManualCode();
            #endregion 
            
            typeName_ = "FDCodeSampleCodeComment";
            documentTypeName_ = "FDCodeSample";
            
            isNew = true;
            initRow(parent, parentRow);
            
            onload = true;
            
            // Runs after initRow, so the row's fields exist; it assumes an ID field is present,
            // since a null result would throw here.
            FieldByName("ID").FieldValue = IDnew;

            // initRow already cleared onload at its end, so the ID write raises the flag again
            // just for this assignment.
            onload = false;
            
            #region AfterConstructor_ManualCode
            AfterConstructor_ManualCode();
            #endregion 
        }

        /// <summary>
        /// Создание строкового объекта на основе записи в БД или пустой записи
        /// </summary>
        /// <param name="parent"> Главный объект, создающий запись</param>
        public FDCodeSampleCodeComment(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow):base(parent,parentRow) 
        {
             #region BeforeConstructor_ManualCode
             BeforeConstructor_ManualCode();
             #endregion 
             
            typeName_ = "FDCodeSampleCodeComment";
            documentTypeName_ = "FDCodeSample";
                        
            initRow(parent, parentRow);
            
            #region AfterConstructor_ManualCode
            AfterConstructor_ManualCode();
            #endregion 
         }
        
        /// <summary>
        /// Создание строкового объекта на основе записи в БД или пустой записи.
        /// В этом конструкторе указываются парент и родительская линия
        /// </summary>
        /// <param name="parent">Парент</param>
        /// <param name="parentRow">Родительский объект</param>
        /// <param name="parentTreeRow">Ближайший предок</param>
        public FDCodeSampleCodeComment(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow):base(parent, parentRow, parentTreeRow) 
        {
             #region BeforeConstructor_ManualCode
             BeforeConstructor_ManualCode();
             #endregion 
             
            typeName_ = "FDCodeSampleCodeComment";
            documentTypeName_ = "FDCodeSample";
                        
            initRow(parent, parentRow);
            
            #region AfterConstructor_ManualCode
            AfterConstructor_ManualCode();
            #endregion 
            
        }
        
        /// <summary>
        /// Template constructors pass the flag to the base; when isTemplate_ ends up set, initRow
        /// skips the row-template lookup.
        /// </summary>
        public FDCodeSampleCodeComment(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template):base(document,parent,parentRow, parentTreeRow, template)
        {
             #region BeforeConstructor_ManualCode
             BeforeConstructor_ManualCode();
             #endregion 
             
            typeName_ = "FDCodeSampleCodeComment";
            documentTypeName_ = "FDCodeSample";
             
            initRow(parent, parentRow);
            
            #region AfterConstructor_ManualCode
            AfterConstructor_ManualCode();
            #endregion 
        }

        public FDCodeSampleCodeComment(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template):base(document,parent,parentRow, template)
        {
             #region BeforeConstructor_ManualCode
             BeforeConstructor_ManualCode();
             #endregion 
             
            typeName_ = "FDCodeSampleCodeComment";
            documentTypeName_ = "FDCodeSample";
         
            initRow(parent, parentRow);
                         
            #region AfterConstructor_ManualCode
            AfterConstructor_ManualCode();
            #endregion 
        }

        /// <summary>
        /// The constructor Copy uses; the typeName argument goes to the base, but typeName_ is then
        /// overwritten with the fixed literal.
        /// </summary>
        public FDCodeSampleCodeComment(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName):base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
             #region BeforeConstructor_ManualCode
             BeforeConstructor_ManualCode();
             #endregion 
             
            typeName_ = "FDCodeSampleCodeComment";
            documentTypeName_ = "FDCodeSample";
             
            initRow(parent, parentRow);
            
            #region AfterConstructor_ManualCode
            AfterConstructor_ManualCode();
            #endregion 
        }

        public FDCodeSampleCodeComment(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName):base(manager, document, parent, parentRow, template, typeName)
        {
             #region BeforeConstructor_ManualCode
             BeforeConstructor_ManualCode();
             #endregion 
             
            typeName_ = "FDCodeSampleCodeComment";
            documentTypeName_ = "FDCodeSample";                                      
             
            initRow(parent, parentRow);
            
            #region AfterConstructor_ManualCode
            AfterConstructor_ManualCode();
            #endregion 
        }

        #endregion
        

        /// <summary>
        /// Shared setup called by every constructor: it sets the data kind and caption, creates and
        /// registers the field, and fills ParentTreeRowID. It also subscribes the row to the
        /// document, all with onload raised.
        /// </summary>
        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;

            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
            
            // Checks document_ before the lookup, so a row built without a document skips it
            // instead of failing.
            if ( document_ != null && !isTemplate_)
               rowtemplate = base.Document.GetRowTemplate("FDCodeSampleCodeComment");

            onload = true;

            // With an empty template, Summary skips CalculatedSummary unless the template is
            // assigned after construction.
            summary_template_ = "";

            /*Создаем поля для строки и описываем их */
                                             
            object[] options_CodeComment = new object[] {string.Empty};
            CodeComment_ = new FieldMemoLocalized(FDCodeSampleCodeComment.F_N_CodeComment, options_CodeComment);
            CodeComment_.CodeName = "MultiLanguageMemo";
            // AllowDBNull is false, and the options array supplies an empty string.
            CodeComment_.AllowDBNull = false;
            CodeComment_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
            // Links the field back to this row before it is added to the field collection.
            CodeComment_.ParentRow = this;
            fieldAdd(FDCodeSampleCodeComment.F_N_CodeComment, CodeComment_);
               
            if(FieldByName("ParentTreeRowID") != null)
            {
                // The field is filled only if it exists; a row with no tree ancestor gets
                // Guid.Empty.
                FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;
            }

            // Подписываем строку на события документа, в котором находится строка
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }
                       
            // Lowered only after the field and the subscription are in place.
            onload = false;

        }
        
         #region Save
        /// <summary>
        /// Both hooks run even for a template row, which then returns true without persisting; the
        /// after hook receives the recursive flag.
        /// </summary>
        public override bool Save(bool recursive)
        {
           bool result = true;
            
            BeforeSave_ManualCode();                    
            if (!isTemplate_) {
                result = base.Save(recursive);
            }           
            AfterSave_ManualCode(recursive);         
            
            return result;
        }
        
        /// <summary>
        /// Same flow as Save(bool), passing false to the after hook.
        /// </summary>
        public override bool Save()
        {
            bool result = true;
            
            BeforeSave_ManualCode();                    
            if (!isTemplate_) {
                result = base.Save();
            }
            AfterSave_ManualCode(false);
            
            return result;
        }

        #endregion
        
        /// <summary>
        /// Returns null for every key, so this row exposes no child collections by key.
        /// </summary>
        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
            if(isTemplate_)
                 return null;
            
            if(string.IsNullOrWhiteSpace(Key))
                return null;
                        
            return null;
        }


        /// <summary>
        /// Maps the interface member onto the override below, so IRow callers get the same text.
        /// </summary>
        string IRow.Summary => Summary;

        /// <summary>
        /// Возвращает имя строки (например, при отображении в дереве Серии).
        /// Если задано пользовательское суммари, используется оно, иначе
        /// пытаемся составить имя из полей строковых и многоязычных - сначала - длиной до 512 символов.
        /// </summary>
        public override string Summary
        {
            	   
            // The choice runs in order: TypeName for templates, then a non-blank CalculatedSummary
            // result, then the field text with a trailing space (for example "abc " for "abc").
            // After that comes a "Name" field value, then the field summary cut to 511 characters.
            // GetSummary_ManualCode may still replace the result.
            get
            {   
        
                if(isTemplate_)
                    return base.TypeName;

                string result = string.Empty;
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                   result = CalculatedSummary(summary_template_);
                   if (!string.IsNullOrWhiteSpace(result)) {
                      return result;
                   }
                }
 
                // строка для возврата результата                       

                result = string.Empty 
	            + (FIELD_CodeComment.IsEmpty ? string.Empty : CodeComment_Summary + " ") ;
                   if (string.IsNullOrWhiteSpace(result))
                    {                        
                         // The fallback is reached only when the text so far is blank and the row
                         // has at least one field.
                         if (FieldKeys.Count > 0)
                         {
                             IField field = FieldByName("Name");
                             if (field != null && field.FieldValue != null)
                             {
                                result = field.FieldValue.ToString();
                             }
                                                       
                             else
                             {
                                if (CodeComment_Summary != null)
                                     if (CodeComment_Summary.Length < 512)
                                         result = CodeComment_Summary;
                                     else
                                         result = CodeComment_Summary.Substring(0,511);
                             }
                    }                
                }                
                
                result = GetSummary_ManualCode(result);
                return result;
            }
        }


        #region Copy

        /// <summary>
        /// Создание копии строки
        /// </summary>
        public override IRow Copy()
        {
                        
            // The copy shares the manager, document, collection and parents, but is always built
            // as a non-template.
            IRow row = new FDCodeSampleCodeComment(this.manager_, this.document_, this.parent_, this.ParentRow, this.ParentTreeRow, false, TypeName);

            (row as FDCodeSampleCodeComment).isCopy_ = true;
            
            CopyTo(row);

            return row;
        }

        /// <summary>
        /// Скопировать изменяемые значения текущей записи в строку
        /// </summary>
        public override void CopyTo(IRow row)
        {

            // No field values are copied here; copying CodeComment is left entirely to the base.
            base.CopyTo(row);

        }
        #endregion    

        #region loadResources
        
        protected override void loadFieldsBack()
        {
            // Rebinds the private reference to the instance now stored under the same key, so the
            // properties do not keep reading a detached field object.
            CodeComment_ = (FieldMemoLocalized)fieldcollection[F_N_CodeComment];
            
            base.loadFieldsBack();
        }

        #endregion

        #region load resource collection helper
        
        protected override void loadCollectionBack()
        {
             base.loadCollectionBack();
        }
        
        #endregion

        

        /// <summary>
        /// True because the only field is a localized memo.
        /// </summary>
        public override bool IsHaveMultilanguageData { 
            get { return true; }
        }

        public override bool IsLoggable { 
            get { return false; }
        }

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

        #region ManualCode
        #region Constructor ManualCode
        /// <summary>
        /// These hooks are empty; constructors, Save and Summary call them at fixed points, so code
        /// placed here runs at those points.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }
        
        protected void AfterConstructor_ManualCode()
        {
        }
        #endregion 
        
        #region Summary ManualCode
        /// <summary>
        /// Расчет Summary - заглушка
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            // Returns its input, so Summary's result is unchanged.
            return result;
        }
        #endregion
        
        #region Save ManualCode
         /// <summary>
         /// Вызывается перед записью в БД
         /// </summary>
         protected void BeforeSave_ManualCode()
         {
         }
         
         /// <summary>
         /// Вызывается после записи в БД
         /// </summary>
         protected void AfterSave_ManualCode(bool result)
         {
         }
 
        #endregion
        #endregion
        
    }
}
