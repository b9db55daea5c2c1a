/*
 * Models one department record as a document row with two string fields and a nested collection of
 * rows of the same type, so departments can form a tree. Every constructor sets the type names and
 * then calls initRow, which builds and registers the field objects, creates the child collection
 * and subscribes the row to its document. The typed properties read and write through the private
 * field references, and loadFieldsBack and loadCollectionBack rebind those references from the
 * base row's stores. Save, Summary and the constructors wrap base behaviour with hook methods that
 * are called before and after it.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Web;
using System.Resources;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.QUAVEVIA.Resources;
using BELLERIA.Constants;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
	/// <summary>
	/// Отдел
    /// </summary>
	public class QUAVEVIA_DEPARTMENTS : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{

		/// <summary>
		/// Filled by initRow from the document's row template only when a document is attached and
		/// this row is not a template; otherwise it stays null.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate = null;

		/// <summary>
		/// These names are the keys used both to register the fields in initRow and to look them up
		/// again in loadFieldsBack, so both places must agree.
		/// </summary>
		public const string F_N_Name = "Name";
		public const string F_N_Code = "Code";
		public const string QUAVEVIA_DEPARTMENTSKey = "QUAVEVIA_DEPARTMENTS";
		public const string QUAVEVIA_DEPARTMENTSCaption = "QUAVEVIA_DEPARTMENTS";

		/// <summary>
		/// Наименование
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_Name
		{
			get
			{
				return Name_;
			}
		}

		/// <summary>
		/// Gives an empty string when the view value is null, so Summary can concatenate it without
		/// a null check.
		/// </summary>
		public string Name_Summary
		{get{return 
			     ((Name_.ViewValue==null)?string.Empty:
			      Name_.ViewValue.ToString());}}
		/// <summary>
		/// Наименование
		/// </summary>
		public string Name
		{
			get
			{
				return Name_.Value;
			}
			set
			{
			   // Null or whitespace is stored as given; any other value is cut to 250 characters
			   // to match MaxLength in initRow, so a 300-character name keeps only its first 250.
			   if(string.IsNullOrWhiteSpace(value)){
					  Name_.Value=value;
			   }else{
					  Name_.Value=((value.Length>250)?value.Substring(0,250):value);
			   }
			}
		}
		/// <summary>
		/// Код
		/// </summary>
		public BELLERIA.BLL.Fields.FieldString FIELD_Code
		{
			get
			{
				return Code_;
			}
		}

		public string Code_Summary
		{get{return 
			     ((Code_.ViewValue==null)?string.Empty:
			      Code_.ViewValue.ToString());}}
		/// <summary>
		/// Код
		/// </summary>
		public string Code
		{
			get
			{
				return Code_.Value;
			}
			set
			{
			   // Same truncation as Name, but Code is created with AllowDBNull true while Name
			   // does not allow it.
			   if(string.IsNullOrWhiteSpace(value)){
					  Code_.Value=value;
			   }else{
					  Code_.Value=((value.Length>250)?value.Substring(0,250):value);
			   }
			}
		}

		// Коллекция QUAVEVIA_DEPARTMENTS
		public QUAVEVIA_DEPARTMENTSCollection QUAVEVIA_DEPARTMENTSCollection
		{
			get
			{
				// Stays null for template rows and for rows built with a null parent collection,
				// because initRow creates the collection only in that case.
				return QUAVEVIA_DEPARTMENTSCollection_;
			}
		}


	    #region Attributes

			// Колекции
				private BELLERIA.BLL.Fields.FieldString Name_ = null;
				/// <summary>
				/// Both field references are null until initRow runs and are reassigned by
				/// loadFieldsBack.
				/// </summary>
				private BELLERIA.BLL.Fields.FieldString Code_ = null;
			// Если документ хранит в себе дочерние коллекции то для них были так же созданы объекты для быстрого доступа к ним минуя рефлексию. Так же этти многие объекты делают возможным макросы.
				private QUAVEVIA_DEPARTMENTSCollection QUAVEVIA_DEPARTMENTSCollection_ = null;

		#endregion

		#region Constructors and initalizer
			/// <summary>
			/// Constructors that take IDnew mark the row as new and write the ID after initRow,
			/// wrapping the write in onload as initRow does; NewRow in the collection uses this
			/// overload.
			/// </summary>
			public QUAVEVIA_DEPARTMENTS(BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow,System.Guid IDnew)
				: base(parent,parentRow,parentTreeRow)
			{
				BeforeConstructor_ManualCode();
                typeName_ = "QUAVEVIA_DEPARTMENTS";
				documentTypeName_ = "QUAVEVIA";
				isNew = true;
				initRow(parent,parentRow);
			  onload = true;
							base.FieldByName("ID").FieldValue = IDnew;
			  onload = false;
			    AfterConstructor_ManualCode();
			}
		
			public QUAVEVIA_DEPARTMENTS(BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,System.Guid IDnew)
				: base(parent,parentRow)
			{
				BeforeConstructor_ManualCode();
                typeName_ = "QUAVEVIA_DEPARTMENTS";
				documentTypeName_ = "QUAVEVIA";
				isNew = true;
				initRow(parent,parentRow);
			  onload = true;
							base.FieldByName("ID").FieldValue = IDnew;
			  onload = false;
			    AfterConstructor_ManualCode();
			}
		
			/// <summary>
			/// Constructors without an ID leave isNew and the ID field as the base row sets them;
			/// getTemplateRow uses the overload that also takes a tree parent.
			/// </summary>
			public QUAVEVIA_DEPARTMENTS(BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow)
				: base(parent,parentRow)
			{
				BeforeConstructor_ManualCode();
                typeName_ = "QUAVEVIA_DEPARTMENTS";
				documentTypeName_ = "QUAVEVIA";
				initRow(parent,parentRow);
			    AfterConstructor_ManualCode();
			}
		
			public QUAVEVIA_DEPARTMENTS(BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow)
				: base(parent,parentRow,parentTreeRow)
			{
				BeforeConstructor_ManualCode();
                typeName_ = "QUAVEVIA_DEPARTMENTS";
				documentTypeName_ = "QUAVEVIA";
				initRow(parent,parentRow);
			    AfterConstructor_ManualCode();
			}

			public QUAVEVIA_DEPARTMENTS(BELLERIA.BLL.Document.IDocument document,BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow,bool template)
				: base(document,parent,parentRow,parentTreeRow,template)
			{
				BeforeConstructor_ManualCode();
                typeName_ = "QUAVEVIA_DEPARTMENTS";
				documentTypeName_ = "QUAVEVIA";
				initRow(parent,parentRow);
			    AfterConstructor_ManualCode();
			}
		
			public QUAVEVIA_DEPARTMENTS(BELLERIA.BLL.Document.IDocument document,BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,bool template)
				: base(document,parent,parentRow,template)
			{
				BeforeConstructor_ManualCode();
                typeName_ = "QUAVEVIA_DEPARTMENTS";
				documentTypeName_ = "QUAVEVIA";
				initRow(parent,parentRow);
			    AfterConstructor_ManualCode();
			}

			/// <summary>
			/// Copy uses this overload, passing template false and the current type name to the
			/// base.
			/// </summary>
			public QUAVEVIA_DEPARTMENTS(IDocumentManager manager,BELLERIA.BLL.Document.IDocument document,BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow,bool template, string typeName)
				: base(manager,document,parent,parentRow,parentTreeRow,template,typeName)
			{
				BeforeConstructor_ManualCode();
                typeName_ = "QUAVEVIA_DEPARTMENTS";
				documentTypeName_ = "QUAVEVIA";
				initRow(parent,parentRow);
			    AfterConstructor_ManualCode();
			}
		
			/// <summary>
			/// Sets the two type names in the opposite order to the other constructors; both are
			/// assigned before initRow runs.
			/// </summary>
			public QUAVEVIA_DEPARTMENTS(IDocumentManager manager,IDocument document,IRowCollection parent,IRow parentRow,bool template,string typeName)
			    : base(manager,document,parent,parentRow,template,typeName) {
				BeforeConstructor_ManualCode();
				documentTypeName_ = "QUAVEVIA";
				typeName_ = "QUAVEVIA_DEPARTMENTS";
				initRow(parent,parentRow);
			    AfterConstructor_ManualCode();
			}

			/// <summary>
			/// Order matters: caption and template first, then ParentRowID is removed, fields are
			/// built with onload raised, the child collection and tree parent ID are set, the row
			/// subscribes to the document, and onload is cleared only at the end.
			/// </summary>
			private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
    		{
		       rowDataType_=BELLERIA.BLL.Document.RowDataType.Collection;
				
			// The caption is kept Base64-encoded and decoded on every initialisation; the
			// collection's getTypeNameCaption decodes the same string.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00YDQsNC30LTQtdC70LXQvdC40Y8=");



		      if(document_ != null && !isTemplate_)
                rowtemplate = base.Document.GetRowTemplate("QUAVEVIA_DEPARTMENTS");

							// Drops the base ParentRowID field, so this row type has no such
							// column.
							base.fieldRemove("ParentRowID");
		     onload = true;
			 // An empty summary template makes Summary skip CalculatedSummary and fall back to the
			 // Name text.
			 summary_template_ = "";
			
			//--
			{ //Наименование,NAME,,
							// The field starts with a one-element default array holding an empty
							// string.
							Name_ = new BELLERIA.BLL.Fields.FieldString(F_N_Name,new object[1]{ string.Empty});
			 // Наименование
			  Name_.MaxLength = 250;
			  Name_.CodeName = "String";
			  // Name must not be stored as DB null, unlike Code below.
			  Name_.AllowDBNull = false;
			  Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
			  // Links the field back to this row before it is added to the base field store.
			  Name_.ParentRow = this;
				base.fieldAdd(F_N_Name,Name_);
			}
			
			//--
			{ //Код,CODE,,
							Code_ = new BELLERIA.BLL.Fields.FieldString(F_N_Code,new object[1]{ string.Empty});
			 // Код
			  Code_.MaxLength = 250;
			  Code_.CodeName = "String";
			  Code_.AllowDBNull = true;
			  Code_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
			  Code_.ParentRow = this;
				base.fieldAdd(F_N_Code,Code_);
			}
			
			//---
			if (parent!=null && !isTemplate_) {
				//Подчиненные записи : QUAVEVIA_DEPARTMENTS_QUAVEVIA_DEPARTMENTS
		 		QUAVEVIA_DEPARTMENTSCollection_ = new QUAVEVIA_DEPARTMENTSCollection (QUAVEVIA_DEPARTMENTS_Constants.QUAVEVIA_DEPARTMENTS_TypeName,(Document)parent.Document,ParentRow,this);
				// Child departments go in a collection that receives this row as its tree parent;
				// registering it under the type name lets PieceByKey and loadCollectionBack find
				// it again.
				PieceCollectionAdd(QUAVEVIA_DEPARTMENTS_Constants.QUAVEVIA_DEPARTMENTS_TypeName, QUAVEVIA_DEPARTMENTSCollection_);
			}
			// Only applies when the base row defines ParentTreeRowID: root rows get Guid.Empty,
			// nested rows get the tree parent's ID.
			if(FieldByName("ParentTreeRowID")!=null){
			   FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null
			       ? Guid.Empty
			       : ParentTreeRow.ID);
			}
						// Subscription happens after all fields exist, so the subscriber sees a
						// fully built row.
						if(Document is IObjectSubscriber) {
					((IObjectSubscriber)Document).SubScribe_Row(this);
			}
					onload = false;
		
		}
		#endregion //Constructors
		
		#region Save
		    
			/// <summary>
			/// Both hooks run even for template rows, but only non-templates reach base.Save; a
			/// template therefore reports true without saving anything.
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
			/// The parameterless form reports a non-recursive save to the after-save hook.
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
        #endregion //Save
		  
		#region PieceByKey
		/// <summary>
		/// Returns null for templates, blank keys and unknown keys; the only key recognised is the
		/// department type name.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if(isTemplate_)
				return null;
			if(string.IsNullOrWhiteSpace(Key))
				return null;

			switch(Key) {
				case QUAVEVIA_DEPARTMENTS_Constants.QUAVEVIA_DEPARTMENTS_TypeName: return 	QUAVEVIA_DEPARTMENTSCollection_;
			}
			return null;
		}
		#endregion
		#region Summary
        string IRow.Summary
        {
            get { return Summary; }
        }
        /// <summary>
        /// Строка отображающая ссылку на документ из других документов
        /// </summary>
		public override string Summary  { 
			       
			get
			{
				// A template row is summarised by its type name alone.
				if(isTemplate_)
					return base.TypeName;
				string result=string.Empty;
				// A non-empty computed template result wins; an empty one falls through to the
				// Name text.
				if(!string.IsNullOrWhiteSpace(summary_template_)){
					result=CalculatedSummary(summary_template_);
					if(!string.IsNullOrWhiteSpace(result))
						return result;
				}
            // A non-empty name keeps a trailing space, so Name "Sales" gives "Sales ".
            result = string.Empty 
+ ((Name_.IsEmpty)?string.Empty:Name_Summary+" ")
;
				if(string.IsNullOrWhiteSpace(result))
				{
					// When the name text is blank, the raw Name field value is used if present,
					// otherwise Name_Summary cut to at most 511 characters.
					if(FieldKeys.Count > 0) {
						IField f = FieldByName(F_N_Name);
						if(f != null && f.FieldValue != null)
							result = f.FieldValue.ToString();
						else {
		                      {if(Name_Summary!=null)if(Name_Summary.Length<512)result=Name_Summary;else result=Name_Summary.Substring(0,511);}
						}
					}
				}
				// The hook receives the chosen text last and may replace it.
				result=GetSummary_ManualCode(result);
				return result;
			}
		}
       #endregion
        #region Copy
	    public override IRow Copy()
		{
		    // The copy shares this row's manager, document, parent collection and parent rows and
		    // is flagged isCopy_ before CopyTo fills it.
		    IRow row=new QUAVEVIA_DEPARTMENTS(manager_,document_,parent_,ParentRow,ParentTreeRow,false, base.TypeName);
			((QUAVEVIA_DEPARTMENTS)row).isCopy_=true;
			CopyTo(row);
			return row;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		#endregion

		/// <summary>
		/// Загрузка ссылок на поля
		/// </summary>
		protected override void loadFieldsBack() {		
			// Колекции
			Name_=(BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Name];
			// The casts expect the FieldString entries registered in initRow under the same names.
			Code_=(BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Code];
			base.loadFieldsBack();
		}

		/// <summary>
		/// Загрузка ссылок на коллекцию
		/// </summary>
		protected override void loadCollectionBack() {	
			// Rebinds the child collection from the store that PieceCollectionAdd filled in
			// initRow.
			QUAVEVIA_DEPARTMENTSCollection_ = (QUAVEVIA_DEPARTMENTSCollection)PieceCollection_[QUAVEVIA_DEPARTMENTS_Constants.QUAVEVIA_DEPARTMENTS_TypeName];
			base.loadCollectionBack();
		}
		
		#region Properties


		/// <summary>
		/// Возможно прочитать множественные данные в MULTILANGUAGE_TABLE
		/// </summary>
		public override bool IsHaveMultilanguageData 
		{
			get
			{
				// Rows of this type have no multilanguage data to load.
				return false;
			}
		}

		public override bool IsLoggable 
		{
			get
			{
				// Changes to this row type are not logged.
				return false;
			}
		}
		#endregion

		#region FieldScripts


		/// <summary>
		/// The copy gets a reference to this row's child collection object, so both rows point at
		/// the same collection.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in) {
			(row_in as QUAVEVIA_DEPARTMENTS).QUAVEVIA_DEPARTMENTSCollection_ = QUAVEVIA_DEPARTMENTSCollection_;
			base.setCollectionInCopy(row_in);
		}
		#region MAKROS


		
		#endregion
		#endregion
		
		#region ManualCode
		/// <summary>
		/// The hook methods are empty; the constructors, Save and Summary call them at fixed
		/// points.
		/// </summary>
		protected void BeforeConstructor_ManualCode() {
		}

		protected void AfterConstructor_ManualCode() {
		}
		
		/// <summary>
		/// Returns its input unchanged, leaving the summary as Summary computed it.
		/// </summary>
		protected string GetSummary_ManualCode(string result) {
		
		
		
			return result;
		}
		
		protected void BeforeSave_ManualCode() {
		}
		
		/// <summary>
		/// Save passes its recursive flag here, and the parameterless Save passes false.
		/// </summary>
		protected void AfterSave_ManualCode(bool result) {
		}
		
		#endregion ManualCode
	}
}
