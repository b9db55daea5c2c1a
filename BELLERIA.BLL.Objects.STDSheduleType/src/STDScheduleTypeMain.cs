/*
 * Defines the row type of the schedule-type document. Each row holds three text fields, name, code
 * and note, which initRow builds after it removes the inherited ParentRowID field. Every
 * constructor follows the same sequence: the before hook, setting the type names, initRow, then
 * the after hook. The IDnew constructor additionally marks the row new and writes its ID. initRow
 * ends by subscribing the row to its document, so row events surface as document events. Save
 * skips persistence for template rows, Summary builds a display string from the name field, and
 * loadFieldsBack rebinds the typed field references from the field collection by name.
 */
using System;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.Constants;
using BELLERIA.BLL.Objects.STDSheduleType.Resources;
using BELLERIA.BLL.Fields;
namespace BELLERIA.BLL.Objects.STDSheduleType
{
	public class STDScheduleTypeMain : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{

	    /// <summary>
	    /// Set in initRow only when the row has a document and is not itself a template. Otherwise
	    /// it stays null.
	    /// </summary>
	    protected BELLERIA.BLL.Document.IRow rowtemplate;	
		#region Constructors
		
		/// <summary>
		/// isNew is set before initRow runs. The ID is written while onload is true, the same flag
		/// initRow raises while it builds fields. The base row must provide an "ID" field for this
		/// assignment to work.
		/// </summary>
		public STDScheduleTypeMain(IRowCollection parent, IRow parentRow, Guid IDnew)
		: base(parent, parentRow) 
		{
            BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleTypeMain";
			documentTypeName_ = "STDSheduleType";
			isNew = true;
            initRow(parent, parentRow);

            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
		}

        /// <summary>
        /// Unlike the IDnew constructor, this one neither marks the row new nor sets an ID.
        /// </summary>
        public STDScheduleTypeMain(IRowCollection parent, IRow parentRow)
		: base(parent, parentRow) 
		{
            BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleTypeMain";
			documentTypeName_ = "STDSheduleType";
			
			initRow(parent, parentRow);
            AfterConstructor_ManualCode();
		} 

		public STDScheduleTypeMain(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
		: base(parent, parentRow, parentTreeRow) 
		{
            BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleTypeMain";
			documentTypeName_ = "STDSheduleType";
			
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		} 
		
		public STDScheduleTypeMain(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
		: base(document, parent, parentRow, parentTreeRow, template) 
		{
            BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleTypeMain";
			documentTypeName_ = "STDSheduleType";
			
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		} 
		
		public STDScheduleTypeMain(IDocument document, IRowCollection parent, IRow parentRow, bool template)
		: base(document, parent, parentRow, template) 
		{
            BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleTypeMain";
			documentTypeName_ = "STDSheduleType";
			
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		} 
		
		/// <summary>
		/// Used by Document.initDocument for the template row (template true) and by Copy (template
		/// false).
		/// </summary>
		public STDScheduleTypeMain(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template,  string typeName)
		: base(manager, document, parent, parentRow, parentTreeRow, template, typeName) 
		{
            BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleTypeMain";
			documentTypeName_ = "STDSheduleType";
			
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public STDScheduleTypeMain(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template,  string typeName)
		: base(manager, document, parent, parentRow, template, typeName) 
		{
            BeforeConstructor_ManualCode();
			typeName_ = "STDScheduleTypeMain";
			documentTypeName_ = "STDSheduleType";
			
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

        #endregion

        #region Init
        /// <summary>
        /// Called once from every constructor, after typeName_ and documentTypeName_ are set.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
        	rowDataType_ = RowDataType.Row;
		    current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0L/QuNGB0LDQvdC40LUgLSDRgtC40L8=");
		    // The template is looked up by "STDScheduleTypeMain", the name the row template
		    // carries, and only for non-template rows that have a document.
		    if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("STDScheduleTypeMain");

			fieldRemove("ParentRowID");
			onload = true;
			// An empty template makes Summary skip CalculatedSummary and build its text from the
			// name field.
			summary_template_ = "";







				// MaxLength 128 matches the truncation in the ScheduleTypeName setter. The field
				// defaults to an empty string and does not allow DB nulls.
				object[] constructorParamScheduleTypeName = new object[]{string.Empty
				};
		        ScheduleTypeName_ = new BELLERIA.BLL.Fields.FieldString(F_N_ScheduleTypeName, constructorParamScheduleTypeName);
		        ScheduleTypeName_.MaxLength = 128;
				 ScheduleTypeName_.CodeName="String";
					
				ScheduleTypeName_.AllowDBNull=false;
				ScheduleTypeName_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
		        ScheduleTypeName_.ParentRow = this;
		        fieldAdd(F_N_ScheduleTypeName, ScheduleTypeName_);

				// Same limits as the name field: 128 characters, a default of string.Empty, and
				// not nullable.
				object[] constructorParamScheduleTypeCode = new object[]{string.Empty
				};
		        ScheduleTypeCode_ = new BELLERIA.BLL.Fields.FieldString(F_N_ScheduleTypeCode, constructorParamScheduleTypeCode);
		        ScheduleTypeCode_.MaxLength = 128;
				 ScheduleTypeCode_.CodeName="String";
					
				ScheduleTypeCode_.AllowDBNull=false;
				ScheduleTypeCode_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
		        ScheduleTypeCode_.ParentRow = this;
		        fieldAdd(F_N_ScheduleTypeCode, ScheduleTypeCode_);

				// The note is a memo field with no MaxLength and allows DB nulls. Its property
				// setter does no truncation either.
				object[] constructorParamScheduleTypeNote = new object[]{string.Empty
				};
		        ScheduleTypeNote_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_ScheduleTypeNote, constructorParamScheduleTypeNote);
				 ScheduleTypeNote_.CodeName="Memo";
					
				ScheduleTypeNote_.AllowDBNull=true;
				ScheduleTypeNote_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
		        ScheduleTypeNote_.ParentRow = this;
		        fieldAdd(F_N_ScheduleTypeNote, ScheduleTypeNote_);







			if (parent != null && !isTemplate_)
			{
			}

            // Checked for null because the base row may not carry this field. A row with no parent
            // tree row gets Guid.Empty.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }

            // Runs after all three fields are added, because SubScribe_Row walks row.Fields to
            // subscribe each one. Moving this call earlier would leave the new fields
            // unsubscribed.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }
            onload = false;
        }
        #endregion

        #region data access methods
        /// <summary>
        /// Template rows are never persisted but still run both hooks and report true.
        /// AfterSave_ManualCode receives the recursive flag, not the save result.
        /// </summary>
        public override bool Save(bool recursive) 
		{
            bool result=true;
            BeforeSave_ManualCode();
			if (!isTemplate_)  {
				result = base.Save(recursive);
			}
            AfterSave_ManualCode(recursive);
			return result;			
		}
		
		public override bool Save() 
		{
            bool result=true;
            BeforeSave_ManualCode();
			if (!isTemplate_) {				
				result = base.Save();
			}
            AfterSave_ManualCode(false);
			return result;
		}

        /// <summary>
        /// This row type has no child pieces. A template, an empty key or any other key all return
        /// null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_) return null;
            if (String.IsNullOrWhiteSpace(Key)) return null;

            
            
            switch (Key) {
            	default:
					return null;
            }
        }

		string IRow.Summary
		{
		  get { return Summary;}
		}

		/// <summary>
		/// Trace: a template returns its TypeName. A name of "Weekly" yields "Weekly " with a
		/// trailing space. With an empty name and at least one field, a "Name" field's value is
		/// used if that field exists. Otherwise ScheduleTypeName_Summary is used, cut to 511
		/// characters once it reaches 512 or more (600 characters become 511). The result then
		/// passes through GetSummary_ManualCode.
		/// </summary>
		public override string Summary
		{
            get
            {
                if (isTemplate_) return base.TypeName;

                string result = string.Empty;
                if (!string.IsNullOrWhiteSpace(summary_template_))
				{
    				result = CalculatedSummary(summary_template_);
    				if(!string.IsNullOrWhiteSpace(result)){
    				    return result;
    				}
				}
                result = string.Empty + (((BELLERIA.BLL.Fields.FieldBase)FIELD_ScheduleTypeName).IsEmpty ? string.Empty : ScheduleTypeName_Summary + " ") + string.Empty 

;
				if (String.IsNullOrWhiteSpace(result))
				{
				    if (FieldKeys.Count > 0){
				        IField tf = FieldByName("Name");
				        if (tf!=null && tf.FieldValue!=null) {
				           result=tf.FieldValue.ToString();
				        }
				        else
				        {
                            if (ScheduleTypeName_Summary!=null)if (ScheduleTypeName_Summary.Length<512)result=ScheduleTypeName_Summary;else result=ScheduleTypeName_Summary.Substring(0,511);
				        }
				    }
	 			}
				result = GetSummary_ManualCode(result);
		    return result;
    		}
		}

        /// <summary>
        /// The copy shares the manager, document, collection and parent rows and is not a template.
        /// Its constructor runs initRow, so it is subscribed to the document before CopyTo fills in
        /// its values.
        /// </summary>
        public override IRow Copy()
        {
            IRow copy = new STDScheduleTypeMain(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);
            ((STDScheduleTypeMain)copy).isCopy_ = true;
            ((IRow)this).CopyTo(copy);
            return copy;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// Rebinds the typed references by field name. The casts must match the FieldString and
        /// FieldMemo types created in initRow, or they throw.
        /// </summary>
        protected override void loadFieldsBack()
        {

			ScheduleTypeName_ = (BELLERIA.BLL.Fields.FieldString) fieldcollection[F_N_ScheduleTypeName];
			ScheduleTypeCode_ = (BELLERIA.BLL.Fields.FieldString) fieldcollection[F_N_ScheduleTypeCode];
			ScheduleTypeNote_ = (BELLERIA.BLL.Fields.FieldMemo) fieldcollection[F_N_ScheduleTypeNote];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            

            base.loadCollectionBack();
        }

        #endregion

        #region properties

        /// <summary>
        /// Fixed false for this type.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get { return false; }
        }

		public override bool IsLoggable {
			get { return false ;}
		}

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);         
        }

        #endregion

		#region Fields Names 
		

        /// <summary>
        /// Keys in the field collection. They must equal the column names used in
        /// STDScheduleTypeMain_Constants.
        /// </summary>
        public const string F_N_ScheduleTypeName = "ScheduleTypeName";
        public const string F_N_ScheduleTypeCode = "ScheduleTypeCode";
        public const string F_N_ScheduleTypeNote = "ScheduleTypeNote";
		

		#endregion

		#region Fields

		

        private BELLERIA.BLL.Fields.FieldString ScheduleTypeName_=null;
		public BELLERIA.BLL.Fields.FieldString FIELD_ScheduleTypeName
        {
            get { return ScheduleTypeName_; }
        }
		/// <summary>
		/// ViewValue is what the summary shows. A null ViewValue becomes an empty string, so this
		/// property never returns null.
		/// </summary>
		public string ScheduleTypeName_Summary {
			get { return 
((BELLERIA.BLL.Fields.FieldBase)FIELD_ScheduleTypeName).ViewValue == null ? string.Empty :
 ((BELLERIA.BLL.Fields.FieldBase)FIELD_ScheduleTypeName).ViewValue.ToString(); }
		}
		public string ScheduleTypeName 
		{ 
          get {
          return ScheduleTypeName_.Value;
          }
          // Null or whitespace is stored as given. Longer text is cut to the field's 128-character
          // limit, so a 200-character value keeps its first 128.
          set {
            if (String.IsNullOrWhiteSpace(value))
            {
                ScheduleTypeName_.Value = value;
            }
            else
            {
                ScheduleTypeName_.Value = value.Length>128 ? value.Substring(0,128) : value;
            }
          }
		}
        private BELLERIA.BLL.Fields.FieldString ScheduleTypeCode_=null;
		public BELLERIA.BLL.Fields.FieldString FIELD_ScheduleTypeCode
        {
            get { return ScheduleTypeCode_; }
        }
		public string ScheduleTypeCode_Summary {
			get { return 
((BELLERIA.BLL.Fields.FieldBase)FIELD_ScheduleTypeCode).ViewValue == null ? string.Empty :
 ((BELLERIA.BLL.Fields.FieldBase)FIELD_ScheduleTypeCode).ViewValue.ToString(); }
		}
		public string ScheduleTypeCode 
		{ 
          get {
          return ScheduleTypeCode_.Value;
          }
          // Same rule as the name setter: at most 128 characters are stored, and null or
          // whitespace passes through unchanged.
          set {
            if (String.IsNullOrWhiteSpace(value))
            {
                ScheduleTypeCode_.Value = value;
            }
            else
            {
                ScheduleTypeCode_.Value = value.Length>128 ? value.Substring(0,128) : value;
            }
          }
		}
        private BELLERIA.BLL.Fields.FieldMemo ScheduleTypeNote_=null;
		public BELLERIA.BLL.Fields.FieldMemo FIELD_ScheduleTypeNote
        {
            get { return ScheduleTypeNote_; }
        }
		public string ScheduleTypeNote_Summary {
			get { return 
((BELLERIA.BLL.Fields.FieldBase)FIELD_ScheduleTypeNote).ViewValue == null ? string.Empty :
 ((BELLERIA.BLL.Fields.FieldBase)FIELD_ScheduleTypeNote).ViewValue.ToString(); }
		}
		/// <summary>
		/// Read and written through a FieldString cast, which succeeds only while the FieldMemo
		/// instance is also a FieldString. Unlike the other two setters, this one does no length
		/// cut.
		/// </summary>
		public string ScheduleTypeNote 
		{ 
          get {
          return ((BELLERIA.BLL.Fields.FieldString)ScheduleTypeNote_).Value;;
          }
          set {
          ((BELLERIA.BLL.Fields.FieldString)ScheduleTypeNote_).Value = value;
          }
		}
		


		#endregion

        #region event handling
        #endregion

		#region ManualCode
        /// <summary>
        /// Empty extension points. The constructor hooks wrap typeName_ setup and initRow, the save
        /// hooks wrap the base save, and GetSummary_ManualCode receives the computed summary last
        /// and returns it unchanged.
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
