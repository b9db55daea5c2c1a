/*
 * Defines a row type with three fields, built inside a GENPACKAGE document. Name holds at most 255
 * characters and is required, the_Alias holds at most 80 and allows nulls, and Code is a required
 * memo. Every constructor sets the type and document names and then calls initRow. initRow creates
 * the fields, adds them to the row and subscribes the row to the document. The constructors, Save
 * and Summary all pass through the ..._ManualCode hooks, which do nothing. The typed properties
 * read and write through private field objects, which loadFieldsBack re-binds from the field
 * collection.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.GENPACKAGE.Resources;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.GENPACKAGE
{
	public class GENMANUALCODE : BLL.Document.Row, IRow, IRowEvents
	{	protected IRow rowtemplate;
		
        
        
        /// <summary>
        /// These names serve as keys in the field collection and in loadFieldsBack, so they must
        /// match the names given to the field objects in initRow.
        /// </summary>
        public const string F_N_Name = "Name";
        public const string F_N_the_Alias = "the_Alias";
        public const string F_N_Code = "Code";
        
        #region Поля
		
		public BLL.Fields.FieldString FIELD_Name
		{
			 get { return Name_; }
		}
		
		/// <summary>
		/// Gives an empty string when the view value is null, and its ToString otherwise; the
		/// _Summary properties below follow the same rule.
		/// </summary>
		public string Name_Summary
		{
			get { return FIELD_Name.ViewValue == null ? String.Empty : FIELD_Name.ViewValue.ToString(); }
		}

		
		public string Name
		{
			get { return Name_.Value; }
			set 
			{
				// Null, empty or whitespace-only values are stored as given. Longer text is cut to
				// 255 characters, so a 300-character name keeps its first 255.
				if (String.IsNullOrWhiteSpace(value))
				{
					Name_.Value = value;
				}
				else
				{
					Name_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
				}
			}
		}
			
		public BLL.Fields.FieldString FIELD_the_Alias
		{
			 get { return the_Alias_; }
		}
		
		public string the_Alias_Summary
		{
			get { return FIELD_the_Alias.ViewValue == null ? String.Empty : FIELD_the_Alias.ViewValue.ToString(); }
		}

		
		public string the_Alias
		{
			get { return the_Alias_.Value; }
			set 
			{
				// The same rule with an 80-character limit: a 100-character alias keeps characters
				// 0 to 79.
				if (String.IsNullOrWhiteSpace(value))
				{
					the_Alias_.Value = value;
				}
				else
				{
					the_Alias_.Value = value.Length > 80 ? value.Substring(0, 80) : value;
				}
			}
		}
			
		public BLL.Fields.FieldMemo FIELD_Code
		{
			 get { return Code_; }
		}
		
		public string Code_Summary
		{
			get { return FIELD_Code.ViewValue == null ? String.Empty : FIELD_Code.ViewValue.ToString(); }
		}

		
		public string Code
		{
			get { return Code_.Value; }
			// Code is stored without any length cut, unlike Name and the_Alias.
			set { Code_.Value = value; }
		}
		#endregion Поля

        
        /// <summary>
        /// These are created by initRow and re-bound by loadFieldsBack; they stay null until
        /// initRow runs.
        /// </summary>
        private BLL.Fields.FieldString Name_ = null;
        private BLL.Fields.FieldString the_Alias_ = null;
        private FieldMemo Code_ = null;
	
		/// <summary>
		/// This is the only constructor that marks the row new and assigns its ID.
		/// </summary>
		public GENMANUALCODE(IRowCollection parent, IRow parentRow, Guid IDnew)
          : base(parent, parentRow)
        {
        	BeforeConstructor_ManualCode();
		
        	typeName_ = "GENMANUALCODE";
        	documentTypeName_ = "GENPACKAGE";
        	isNew = true;

            initRow(parent, parentRow);
            
			// The ID is written with onload raised, the same flag initRow holds while it builds
			// the fields.
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
        	AfterConstructor_ManualCode();
        }

        public GENMANUALCODE(IRowCollection parent, IRow parentRow)
          : base(parent, parentRow)
        {
        	BeforeConstructor_ManualCode();
		
        	typeName_ = "GENMANUALCODE";
        	documentTypeName_ = "GENPACKAGE";

            initRow(parent, parentRow);
        	AfterConstructor_ManualCode();
        }

        public GENMANUALCODE(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
          : base(parent, parentRow, parentTreeRow)
        {
        	BeforeConstructor_ManualCode();
		
        	typeName_ = "GENMANUALCODE";
        	documentTypeName_ = "GENPACKAGE";

            initRow(parent, parentRow);
        	AfterConstructor_ManualCode();
        }
        
        public GENMANUALCODE(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
		
			typeName_ = "GENMANUALCODE";
        	documentTypeName_ = "GENPACKAGE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public GENMANUALCODE(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
		
			typeName_ = "GENMANUALCODE";
        	documentTypeName_ = "GENPACKAGE";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
		}
		
		public GENMANUALCODE(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
		
			typeName_ = "GENMANUALCODE";
        	documentTypeName_ = "GENPACKAGE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public GENMANUALCODE(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
		
			typeName_ = "GENMANUALCODE";
        	documentTypeName_ = "GENPACKAGE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
            // The row caption is kept as Base64 text and decoded here.
            current_caption_ = SystemUtils.StringFromBase64String("0KDRg9GH0L3QvtC5INC60L7QtA==");
            // Template rows and rows without a document get no row template from the document.
            if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("GENMANUALCODE");
            onload = true;
            // An empty summary template makes Summary skip CalculatedSummary and build its text
            // from Name.
            summary_template_ = "";
            
			Name_ = new BLL.Fields.FieldString(F_N_Name, string.Empty);
			Name_.MaxLength = 255;
			Name_.CodeName = "String";
			
			// Name and Code reject DB nulls, while the_Alias allows them.
			Name_.AllowDBNull = false;
			
			Name_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
        	
        	Name_.ParentRow = this;
        	fieldAdd(F_N_Name, Name_);
            
			the_Alias_ = new BLL.Fields.FieldString(F_N_the_Alias, string.Empty);
			the_Alias_.MaxLength = 80;
			the_Alias_.CodeName = "String";
			
			the_Alias_.AllowDBNull = true;
			
			the_Alias_.Caption = SystemUtils.StringFromBase64String("0J/RgdC10LLQtNC+0L3QuNC8");
        	
        	the_Alias_.ParentRow = this;
        	fieldAdd(F_N_the_Alias, the_Alias_);
            
			Code_ = new FieldMemo(F_N_Code, string.Empty);
			
			Code_.CodeName = "Memo";
			
			Code_.AllowDBNull = false;
			
			Code_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0");
        	
        	Code_.ParentRow = this;
        	fieldAdd(F_N_Code, Code_);
            
            // Only rows that have a ParentTreeRowID field get it set; a row with no tree parent
            // stores Guid.Empty.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
            }
            // Subscription happens after all three fields exist, so the document sees a complete
            // row.
            if (Document is IObjectSubscriber)
            {
                (Document as IObjectSubscriber).SubScribe_Row(this);
            }

            onload = false;
        }
                
		public override bool Save(bool recursive)
		{
			// A template row skips base.Save and returns true, yet both hooks still run.
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_) 
        	{
            	result = base.Save(recursive);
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
			// The parameterless save passes false as the recursive flag to the after-hook.
			AfterSave_ManualCode(false);
			return result;
		}
		
		/// <summary>
		/// No key maps to a child collection here, so every call returns null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
       		if (isTemplate_) return null;			
			if (String.IsNullOrWhiteSpace(Key)) return null;

			return null;
		}
		
		string IRow.Summary
		{
			get { return Summary; }
		}
		
		public override string Summary
		{
			get 
			{
				// A template row is summarised by its type name.
				if (isTemplate_) return base.TypeName;
			
				string result = string.Empty;
			
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
					
				}
			
				// A Name of "Main" yields "Main " with a trailing space; an empty Name gives an
				// empty result.
				result = string.Empty
			               + (FIELD_Name.IsEmpty ? string.Empty : Name_Summary +  " ")
			               + string.Empty;
				if (String.IsNullOrWhiteSpace(result))
                {
		        	// This fallback runs only when the Name-based text is blank and the row has
		        	// key fields. It uses the Name field's raw value when set, and otherwise
		        	// Name_Summary cut to 511 characters.
		        	if(FieldKeys.Count > 0)
		        	{
			            IField key = FieldByName(F_N_Name);
			            if (key != null && key.FieldValue != null)
			            {
			                result = key.FieldValue.ToString();
			            }
			            else if (Name_Summary != null) if (Name_Summary.Length < 512) result = Name_Summary; else result = Name_Summary.Substring(0, 511);
                    }
                }
				// The hook receives the computed text and returns it unchanged.
				result = GetSummary_ManualCode(result);
				return result;
				
            }
		}

		public override BELLERIA.BLL.Document.IRow Copy()
		{
            // The copy shares this row's manager, document, parent collection and parents. It is
            // built without an ID and flagged isCopy_ before the values are copied.
            IRow result = new GENMANUALCODE(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((GENMANUALCODE)result).isCopy_ = true;
             CopyTo(result);
            return result;
		}

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }
        
        /// <summary>
        /// Points the private references at the objects now in the field collection; a cast throws
        /// if a different field type is stored under one of these names.
        /// </summary>
        protected override void loadFieldsBack()
        {
            Name_ = (BLL.Fields.FieldString)fieldcollection[F_N_Name];
            the_Alias_ = (BLL.Fields.FieldString)fieldcollection[F_N_the_Alias];
            Code_ = (FieldMemo)fieldcollection[F_N_Code];
        	base.loadFieldsBack();
        }
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

		/// <summary>
		/// This row type enables neither multilingual data nor logging.
		/// </summary>
		public override bool IsHaveMultilanguageData { get { return false; }}
        
        public override bool IsLoggable { get { return false; }}
        
        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

		#region Код колыбелей
		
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
                
        #endregion Код колыбелей
        
	}
}
