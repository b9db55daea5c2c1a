/*
 * Defines a row with four fields: two text values capped at 255 characters, a required row
 * reference, and an optional text value of up to 512 characters. All of these fields are wired
 * into the Row base class. Every constructor runs the same sequence: the manual hooks, then the
 * type and document names, then initRow. initRow builds and registers each field while onload is
 * true, fills ParentTreeRowID and subscribes the row to an IObjectSubscriber document. The typed
 * properties work on private field objects, which loadFieldsBack re-fetches by the F_N_ constants.
 * Summary and Save handle template rows separately.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Win32;
using System.Linq.Expressions;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.OBJECTTYPE;

using BELLERIA.Common;


namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    /// <summary>
    /// Template rows (isTemplate_) never fetch a document row template, return their type name as
    /// the summary, and skip the base save.
    /// </summary>
    public class FldExtenders : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Each F_N_ constant is used three times: as the name given to the field's constructor, as
        /// the key passed to fieldAdd, and as the key loadFieldsBack reads back, so the three stay
        /// in step.
        /// </summary>
        public const string F_N_TheName = "TheName";
        /// <summary>
        /// Код, используемый при генерации
        /// </summary>
        public FieldString FIELD_TheName
        {
            get
            {
                return this.TheName_;
            }
        }
        public string TheName_Summary 
        { 
            get
            {
                // A null ViewValue becomes an empty string, so the Summary concatenation never
                // meets null.
                return this.FIELD_TheName.ViewValue == null ? String.Empty : this.FIELD_TheName.ViewValue.ToString();
            }
        }
        /// <summary>
        /// Код, используемый при генерации
        /// </summary>
        public string TheName
        {
            get
            { 
                  return TheName_.Value;
            }
            set
            { 
                  // Null, empty or whitespace-only values are stored as given. Any other value is
                  // cut to the field's MaxLength of 255; for example, a 300-character string keeps
                  // its first 255 characters, while "  " is stored untouched.
                  if (String.IsNullOrWhiteSpace(value))
                  {
                    TheName_.Value = value;
                  }
                  else
                  {
                       TheName_.Value = value.Length>255? value.Substring(0,255):value;
                  }
            }
        }
        public const string F_N_TargetPlatform = "TargetPlatform";
        /// <summary>
        /// Мишень, для которой применить обработчик
        /// </summary>
        public FieldRow FIELD_TargetPlatform
        {
            get
            {
                return this.TargetPlatform_;
            }
        }
        public string TargetPlatform_Summary 
        { 
            get
            {
                return this.FIELD_TargetPlatform.ViewValue == null ? String.Empty : this.FIELD_TargetPlatform.ViewValue.ToString();
            }
        }
        /// <summary>
        /// Мишень, для которой применить обработчик
        /// </summary>
        public IRow TargetPlatform
        {
            get
            { 
                  // The setter hands the row straight to the FieldRow, with no null or type check
                  // here.
                  return TargetPlatform_.Value;
            }
            set
            { 
                  TargetPlatform_.Value = value;
            }
        }
        public const string F_N_TheObject = "TheObject";
        /// <summary>
        /// добавляемый объект
        /// </summary>
        public FieldString FIELD_TheObject
        {
            get
            {
                return this.TheObject_;
            }
        }
        public string TheObject_Summary 
        { 
            get
            {
                return this.FIELD_TheObject.ViewValue == null ? String.Empty : this.FIELD_TheObject.ViewValue.ToString();
            }
        }
        /// <summary>
        /// добавляемый объект
        /// </summary>
        public string TheObject
        {
            get
            { 
                  return TheObject_.Value;
            }
            set
            { 
                  // Same rule as TheName: blank values pass through and others are capped at 255
                  // characters.
                  if (String.IsNullOrWhiteSpace(value))
                  {
                    TheObject_.Value = value;
                  }
                  else
                  {
                       TheObject_.Value = value.Length>255? value.Substring(0,255):value;
                  }
            }
        }
        public const string F_N_TheConfig = "TheConfig";
        /// <summary>
        /// Регистрация
        /// </summary>
        public FieldString FIELD_TheConfig
        {
            get
            {
                return this.TheConfig_;
            }
        }
        public string TheConfig_Summary 
        { 
            get
            {
                return this.FIELD_TheConfig.ViewValue == null ? String.Empty : this.FIELD_TheConfig.ViewValue.ToString();
            }
        }
        /// <summary>
        /// Регистрация
        /// </summary>
        public string TheConfig
        {
            get
            { 
                  return TheConfig_.Value;
            }
            set
            { 
                  // Capped at 512 rather than 255, matching the MaxLength initRow gives
                  // TheConfig_.
                  if (String.IsNullOrWhiteSpace(value))
                  {
                    TheConfig_.Value = value;
                  }
                  else
                  {
                       TheConfig_.Value = value.Length>512? value.Substring(0,512):value;
                  }
            }
        }
        /// <summary>
        /// These field objects stay null until initRow creates them, and loadFieldsBack later
        /// rebinds them to whatever fieldcollection holds.
        /// </summary>
        private FieldString TheName_ = null;
        private FieldRow TargetPlatform_ = null;
        private FieldString TheObject_ = null;
        private FieldString TheConfig_ = null;
        /// <summary>
        /// Only fetched for non-template rows that have a document, so it stays null otherwise.
        /// </summary>
        protected IRow rowtemplate = null;
        #region constructor

        /// <summary>
        /// Used by FldExtendersCollection.NewRow. The row is marked new, and the given ID is
        /// written between onload = true and onload = false, the same bracket initRow uses while it
        /// sets up fields.
        /// </summary>
        public FldExtenders(IRowCollection parent, IRow parentRow, Guid IDnew):
            base(parent, parentRow)
        { 
            BeforeConstructor_ManualCode();
            typeName_ = "FldExtenders";
            documentTypeName_ = "OBJECTTYPE";
            isNew = true;
            initRow(parent,parentRow);
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Unlike the ID constructor, this one neither sets isNew nor assigns an ID.
        /// </summary>
        public FldExtenders(IRowCollection parent, IRow parentRow):
            base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FldExtenders";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
       }

        /// <summary>
        /// Used by FldExtendersCollection.getTemplateRow; the tree parent goes to the base, and
        /// initRow then copies its ID into ParentTreeRowID.
        /// </summary>
        public FldExtenders(IRowCollection parent, IRow parentRow, IRow parentTreeRow):
            base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FldExtenders";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
       }

        public FldExtenders(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template):
            base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FldExtenders";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

         public FldExtenders(IDocument document, IRowCollection parent, IRow parentRow,  bool template):
            base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FldExtenders";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Copy calls this with template false and the source's TypeName; the base receives that
        /// typeName, but typeName_ is still set to FldExtenders afterwards.
        /// </summary>
        public FldExtenders(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName):
            base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FldExtenders";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

        public FldExtenders(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName):
            base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_ = "FldExtenders";
            documentTypeName_ = "OBJECTTYPE";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

                /// <summary>
                /// Sets data type and caption, then builds each field the same way: create it with
                /// its name constant and an empty default, set MaxLength, CodeName, AllowDBNull,
                /// Caption and ParentRow, then register it with fieldAdd. onload stays true
                /// throughout and is reset only at the very end.
                /// </summary>
                private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;
            // FldExtendersCollection.getTypeNameCaption returns the same encoded string, so row
            // and collection share one caption.
            current_caption_ = SystemUtils.StringFromBase64String("0JjQvdGC0LXRgNGE0LXQudGB0Ysg0YDQsNGB0YjQuNGA0LXQvdC40Y8=");
        
            if (document_!=null && !isTemplate_)
            {
              rowtemplate = Document.GetRowTemplate("FldExtenders");
            }
            
            #region init fields and properties

            onload = true;
            summary_template_ = "";
            #region TheName initialization
            TheName_ = new FieldString(F_N_TheName, String.Empty);
            TheName_.MaxLength = 255;
            TheName_.CodeName = "SystemCode";
            TheName_.AllowDBNull = true;
            TheName_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            TheName_.ParentRow = this;
            fieldAdd(F_N_TheName, TheName_);

            // The pattern is set after fieldAdd, on the same object already held by the field
            // collection.
            TheName_.ValidateRegexp = SystemUtils.StringFromBase64String("XlthLXpBLVpdW19hLXpBLVowLTldKiQ=");
            #endregion

            #region TargetPlatform initialization
            // Starts at Guid.Empty and is given the row's Manager, two type-name strings and this
            // row.
            TargetPlatform_ = new FieldRow(F_N_TargetPlatform, Guid.Empty, ((IRow)this).Manager, "GENERATOR_TARGET", "GENPACKAGE", this);
            TargetPlatform_.CodeName = "RowReference";
            TargetPlatform_.AllowDBNull = false;
            TargetPlatform_.Caption = SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
            TargetPlatform_.ParentRow = this;
            fieldAdd(F_N_TargetPlatform, TargetPlatform_);
            // New rows then get an initial reference built from this RowInfo string, applied while
            // onload is still true.
            TargetPlatform_.AssignValue(
                new RowInfo("{R0VORVJBVE9SX1RBUkdFVA==}{HoN9RFkvVUewq1yxLM9LCg==}{QyMgVUkgQ29udHJvbCDQn9GA0LjQu9C+0LbQtdC90LjQtSA=}{R0VOUEFDS0FHRQ==}{jFOhEqjucUqcjlJcF1/B6w==}{0JHQsNC30L7QstCw0Y8g0L/QvtGB0YLQsNCy0LrQsA==}"));

            #endregion

            #region TheObject initialization
            TheObject_ = new FieldString(F_N_TheObject, String.Empty);
            TheObject_.MaxLength = 255;
            TheObject_.CodeName = "String";
            // TheObject is the only text field declared not nullable; TargetPlatform is the other
            // field with AllowDBNull false.
            TheObject_.AllowDBNull = false;
            TheObject_.Caption = SystemUtils.StringFromBase64String("0J7QsdGK0LXQutGC");
            TheObject_.ParentRow = this;
            fieldAdd(F_N_TheObject, TheObject_);
            #endregion

            #region TheConfig initialization
            TheConfig_ = new FieldString(F_N_TheConfig, String.Empty);
            TheConfig_.MaxLength = 512;
            TheConfig_.CodeName = "String";
            TheConfig_.AllowDBNull = true;
            TheConfig_.Caption = SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCz");
            TheConfig_.ParentRow = this;
            fieldAdd(F_N_TheConfig, TheConfig_);
            #endregion

            #endregion


            #region Fill collections

            
            if (parent != null && !isTemplate_)
            {
                    
            }
            
            // Only rows that have a ParentTreeRowID field get it set: to the tree parent's ID, or
            // to Guid.Empty when there is no tree parent.
            if (FieldByName("ParentTreeRowID")!=null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null? Guid.Empty : ParentTreeRow.ID;
            }
            #endregion
            // Subscription comes after every field is registered, so the subscriber receives a
            // fully built row.
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }

            onload = false;
        }
        #endregion
		#region Methods

        /// <summary>
        /// Both Save overloads run the before hook, call the base save only for non-template rows,
        /// then run the after hook. A template row therefore always returns true. The after hook
        /// gets recursive here, and false from the parameterless overload.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                 result =  base.Save(recursive);
            }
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
            AfterSave_ManualCode(false);
            return result;
        }
        
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;

            if (String.IsNullOrWhiteSpace(Key))
                return null;
            string key = Key;
            switch (key)
                
                    {
                    
                default: 
                    break;
                }
            return null;
        }
        string IRow.Summary
        { 
            get
            {
                return Summary;
            }
        }
        /// <summary>
        /// Builds display text in stages. A non-blank result from summary_template_ wins, but
        /// initRow sets that template to empty. Otherwise the non-empty TheName, TargetPlatform and
        /// TheObject summaries are joined, each followed by a space; for example, "Foo", "Win" and
        /// "Bar" give "Foo Win Bar " with the trailing space kept. TheConfig is never included.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_)
                  return this.TypeName;
                string result = string.Empty;
                if (!String.IsNullOrWhiteSpace(this.summary_template_))
                {
                    result = CalculatedSummary(this.summary_template_);
                    if (!String.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }

                result = string.Empty + 
                ((FIELD_TheName).IsEmpty ? string.Empty : TheName_Summary +" ") +
                ((FIELD_TargetPlatform).IsEmpty ? string.Empty : TargetPlatform_Summary +" ") +
                ((FIELD_TheObject).IsEmpty ? string.Empty : TheObject_Summary +" ") +
                String.Empty;

                // Only when all three parts are blank does it fall back to a field named Name that
                // has a value. Failing that, it uses TheName_Summary, shortened to 511 characters
                // when it is 512 or longer.
                if (String.IsNullOrWhiteSpace(result))
                {
                  if (FieldKeys.Count>0)
                  {
                    IField fld;
                    fld = FieldByName("Name");
                    if (fld!=null && fld.FieldValue!=null)
                      result = fld.FieldValue.ToString();
                    else
                    {
                        if (TheName_Summary!=null)
                            if (TheName_Summary.Length<512)
                                result = TheName_Summary;
                            else result = TheName_Summary.Substring(0,511); 
                    }
                    }
                }
                // The hook returns the text unchanged, so the computed summary is final.
                result = GetSummary_ManualCode(result);
                return result;
            }
        }
        /// <summary>
        /// The copy shares the manager, document, parent collection and parent rows, is never a
        /// template, and is flagged isCopy_ before CopyTo fills it.
        /// </summary>
        public override IRow Copy()
        {
            IRow copy = new FldExtenders(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((FldExtenders)copy).isCopy_ = true;
            this.CopyTo(copy);
            return copy;
        }
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }
        #region fields back to fields
        /// <summary>
        /// Rebinds the typed references to the objects now stored in fieldcollection under the same
        /// names. The hard casts throw InvalidCastException if an entry holds another field type.
        /// The base version runs after the rebinding.
        /// </summary>
        protected override void loadFieldsBack()
        {
            TheName_ = (FieldString)fieldcollection[F_N_TheName];
            TargetPlatform_ = (FieldRow)fieldcollection[F_N_TargetPlatform];
            TheObject_ = (FieldString)fieldcollection[F_N_TheObject];
            TheConfig_ = (FieldString)fieldcollection[F_N_TheConfig];
            base.loadFieldsBack();
        }
        #endregion

        #region collections back to collections
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }
        #endregion
        /// <summary>
        /// Rows of this type report no multilingual data and are not logged.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get { 
                return false;
            }
        }
        public override bool IsLoggable
        {
            get { 
                return false;
            }
        }
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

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
