/*
 * Defines one line item of a BRARELOR document: a row with a sequence number, a name, three links
 * to PRIVONEX report-table rows (table, header and row), two Boolean flags and a memo of rule
 * code. Every constructor takes the same path: it sets the type and document names, then calls
 * initRow, which builds and registers the fields, attaches the picker filters and subscribes the
 * row to a document that accepts subscribers. The header and row pickers are narrowed by the table
 * chosen in TableRef, so what they offer depends on TableRef's current value. The typed properties
 * read and write private field objects, which loadFieldsBack re-binds from the field collection.
 * Summary, Save and Copy add template handling and empty hook methods around the base Row
 * behaviour.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using System.Resources;


using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.BRARELOR;

using BELLERIA.Common;
using BELLERIA.Constants;

using BELLERIA.BLL.Objects.BRARELOR.Resources;

namespace BELLERIA.BLL.Objects.BRARELOR {
	public  class BRARELOR_ITEM : Row, IRow, IRowEvents {

		
		/// <summary>
		/// Set in initRow only when the row has a document and is not itself a template; otherwise
		/// it stays null.
		/// </summary>
		protected IRow rowtemplate;
		// Fields ----------------------------------------------------------------------------

		FieldInt Sequence_ = null;
        /// <summary>
        /// Each F_N_ constant is the key used both when the field is registered in initRow and when
        /// loadFieldsBack looks it up again, so the two must stay equal.
        /// </summary>
        public const string F_N_Sequence = "Sequence";
		public FieldInt FIELD_Sequence { get { return Sequence_; } }
	
		/// <summary>
		/// Each *_Summary property returns an empty string when the field has no view value,
		/// otherwise the view value's text; Summary joins these.
		/// </summary>
		public string Sequence_Summary { get {return Sequence_.ViewValue != null? FIELD_Sequence.ViewValue.ToString() : String.Empty;} }
	

		public int Sequence {
			get { return Sequence_.Value; }
			set { Sequence_.Value = value;  }
		}
		

		FieldString Name_ = null;
        public const string F_N_Name = "Name";
		public FieldString FIELD_Name { get { return Name_; } }
	
		public string Name_Summary { get {return Name_.ViewValue != null? FIELD_Name.ViewValue.ToString() : String.Empty;} }
	

		public string Name {
			get { return Name_.Value; }
			// Null or whitespace is stored as given; any other value is cut to 512 characters to
			// match Name_.MaxLength, so a 600-character name keeps its first 512.
			set {
				if (String.IsNullOrWhiteSpace(value))
				{
					Name_.Value = value;
				}
				else
				{
					Name_.Value = value.Length > 512 ? value.Substring(0, 512) : value;
				}
			}
		}
		

		FieldRow TableRef_ = null;
        public const string F_N_TableRef = "TableRef";
		public FieldRow FIELD_TableRef { get { return TableRef_; } }
	
		public string TableRef_Summary { get {return TableRef_.ViewValue != null? FIELD_TableRef.ViewValue.ToString() : String.Empty;} }
	

		public IRow TableRef {
			get { return TableRef_.Value; }
			set { TableRef_.Value = value;  }
		}
		

		FieldRow HeaderRef_ = null;
        public const string F_N_HeaderRef = "HeaderRef";
		public FieldRow FIELD_HeaderRef { get { return HeaderRef_; } }
	
		public string HeaderRef_Summary { get {return HeaderRef_.ViewValue != null? FIELD_HeaderRef.ViewValue.ToString() : String.Empty;} }
	

		public IRow HeaderRef {
			get { return HeaderRef_.Value; }
			set { HeaderRef_.Value = value;  }
		}
		

		FieldRow RowRef_ = null;
        public const string F_N_RowRef = "RowRef";
		public FieldRow FIELD_RowRef { get { return RowRef_; } }
	
		public string RowRef_Summary { get {return RowRef_.ViewValue != null? FIELD_RowRef.ViewValue.ToString() : String.Empty;} }
	

		public IRow RowRef {
			get { return RowRef_.Value; }
			set { RowRef_.Value = value;  }
		}
		

		FieldEnum IsActive_ = null;
        public const string F_N_IsActive = "IsActive";
		public FieldEnum FIELD_IsActive { get { return IsActive_; } }
	
		public string IsActive_Summary { get {return IsActive_.ViewValue != null? FIELD_IsActive.ViewValue.ToString() : String.Empty;} }
	

		/// <summary>
		/// The getter casts the stored int directly, so a value such as the initial -1 comes back
		/// as an enumBoolean with that number even if no member has it.
		/// </summary>
		public enumBoolean IsActive {
			get { return (enumBoolean)IsActive_.Value; }
			set { IsActive_.Value = (int)value; }
		}
		

		FieldMemo RuleCode_ = null;
        public const string F_N_RuleCode = "RuleCode";
		public FieldMemo FIELD_RuleCode { get { return RuleCode_; } }
	
		public string RuleCode_Summary { get {return RuleCode_.ViewValue != null? FIELD_RuleCode.ViewValue.ToString() : String.Empty;} }
	

		/// <summary>
		/// The memo field is read and written through its FieldString view.
		/// </summary>
		public string RuleCode {
			get { return ((FieldString)RuleCode_).Value; }
			set { ((FieldString)RuleCode_).Value = value;  }
		}
		

		FieldEnum IsSummary_ = null;
        public const string F_N_IsSummary = "IsSummary";
		public FieldEnum FIELD_IsSummary { get { return IsSummary_; } }
	
		public string IsSummary_Summary { get {return IsSummary_.ViewValue != null? FIELD_IsSummary.ViewValue.ToString() : String.Empty;} }
	

		public enumBoolean IsSummary {
			get { return (enumBoolean)IsSummary_.Value; }
			set { IsSummary_.Value = (int)value; }
		}
		

		/// <summary>
		/// Used for a brand-new row: it marks the row new and, after initRow, writes the given ID
		/// into the inherited ID field while onload is raised, as initRow does for its own setup.
		/// </summary>
		public BRARELOR_ITEM( IRowCollection parent, IRow parentRow, Guid IDnew) : base( parent, parentRow)		
		{
			BeforeConstructor_ManualCode();
			typeName_ = BRARELOR_ITEM_Constants.BRARELOR_ITEM_TypeName;

		    documentTypeName_ = "BRARELOR";
			isNew = true;
			initRow( parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		public BRARELOR_ITEM( IRowCollection parent, IRow parentRow) : base( parent, parentRow)		
		{
			BeforeConstructor_ManualCode();
			typeName_ = BRARELOR_ITEM_Constants.BRARELOR_ITEM_TypeName;

		    documentTypeName_ = "BRARELOR";

			initRow( parent, parentRow);
			AfterConstructor_ManualCode();
		}
		/// <summary>
		/// The tree parent goes to the base constructor; initRow later copies its ID into
		/// ParentTreeRowID when that field exists.
		/// </summary>
		public BRARELOR_ITEM( IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base( parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = BRARELOR_ITEM_Constants.BRARELOR_ITEM_TypeName;

		    documentTypeName_ = "BRARELOR";

			initRow( parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// When template is true, initRow skips fetching the row template, Save does not persist,
		/// Summary returns the type name and PieceByKey returns null.
		/// </summary>
		public BRARELOR_ITEM( IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, Boolean template) 
			: base( document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = BRARELOR_ITEM_Constants.BRARELOR_ITEM_TypeName;

		    documentTypeName_ = "BRARELOR";

            initRow( parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public BRARELOR_ITEM( IDocument document, IRowCollection parent, IRow parentRow, Boolean template) 
			: base( document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = BRARELOR_ITEM_Constants.BRARELOR_ITEM_TypeName;

		    documentTypeName_ = "BRARELOR";
            initRow( parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The typeName argument reaches the base constructor, but typeName_ is overwritten with
		/// the BRARELOR_ITEM constant right after; Copy uses this overload.
		/// </summary>
		public BRARELOR_ITEM(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, Boolean template, String typeName)
			: base( manager, document, parent, parentRow, parentTreeRow, template, typeName) 
		{
			BeforeConstructor_ManualCode();
			typeName_ = BRARELOR_ITEM_Constants.BRARELOR_ITEM_TypeName;

		    documentTypeName_ = "BRARELOR";
            initRow( parent, parentRow);
			AfterConstructor_ManualCode();
		}

                        
		public BRARELOR_ITEM(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow,  Boolean template, String typeName) 
		: base(manager, document, parent, parentRow, template, typeName) 
		{
			BeforeConstructor_ManualCode();
			typeName_ = BRARELOR_ITEM_Constants.BRARELOR_ITEM_TypeName;

		    documentTypeName_ = "BRARELOR";
            initRow( parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Field objects are created here in a fixed order, and that order is the order Summary
		/// concatenates them in.
		/// </summary>
		void initRow( IRowCollection parent, IRow parentRow) {
			
			rowDataType_ 		= RowDataType.Collection;
			current_caption_	= SystemUtils.StringFromBase64String("0KTQvtGA0LzRg9C70YzQvdGL0LUg0L/RgNCw0LLQuNC70LA=");
			if (document_ != null && !isTemplate_)
		     	rowtemplate = Document.GetRowTemplate( "BRARELOR_ITEM");

			fieldRemove( "ParentRowID");
			
			// Raised for the whole field setup and lowered only after the document subscription at
			// the end.
			onload			= true;
			summary_template_	= @"";

			

			
				// Sequence starts at 0 and rejects DB null, unlike Name and RuleCode, which allow
				// it.
				Sequence_			= new FieldInt( F_N_Sequence, 0);
				Sequence_.CodeName 				= @"Int";
		  		Sequence_.AllowDBNull 			= false;
				Sequence_.Caption   			= SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
				Sequence_.ParentRow				= this;
				fieldAdd(F_N_Sequence, Sequence_);

				Name_			= new FieldString( F_N_Name, string.Empty);
				Name_.MaxLength           		= 512;
				Name_.CodeName 					= @"String";
		  		Name_.AllowDBNull 				= true;
				Name_.Caption   				= SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
				Name_.ParentRow					= this;
				fieldAdd(F_N_Name, Name_);

				// The three link fields point at rows of the PRIVONEX document: its table,
				// header and row types respectively.
				TableRef_			= new FieldRow(F_N_TableRef, Guid.Empty, Manager, "LORRANIA_REPORT_TABLE", "PRIVONEX", this);
				TableRef_.CodeName 				= @"RowReference";
		  		TableRef_.AllowDBNull 			= false;
				TableRef_.Caption   			= SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
				TableRef_.ParentRow				= this;
				fieldAdd(F_N_TableRef, TableRef_);
				// The filter handlers run when a picker for the field asks for candidates; they
				// are attached once, here.
				TableRef_.OnFieldFilter += new BELLERIA.BLL.Document.Events.FieldFilterEvent( TableRef_OnFieldFilter );

				HeaderRef_			= new FieldRow(F_N_HeaderRef, Guid.Empty, Manager, "LORRANIA_REPORT_TABLE_HEADER", "PRIVONEX", this);
				HeaderRef_.CodeName 				= @"RowReference";
		  		HeaderRef_.AllowDBNull 			= false;
				HeaderRef_.Caption   			= SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQvtGC0YfRkdGC0L3QvtGB0YLQuA==");
				HeaderRef_.ParentRow				= this;
				fieldAdd(F_N_HeaderRef, HeaderRef_);
				HeaderRef_.OnFieldFilter += new BELLERIA.BLL.Document.Events.FieldFilterEvent( HeaderRef_OnFieldFilter );

				RowRef_			= new FieldRow(F_N_RowRef, Guid.Empty, Manager, "LORRANIA_REPORT_TABLE_ROW", "PRIVONEX", this);
				RowRef_.CodeName 				= @"RowReference";
		  		RowRef_.AllowDBNull 			= false;
				RowRef_.Caption   				= SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINC+0YLRh9GR0YLQvdC+0YHRgtC4");
				RowRef_.ParentRow				= this;
				fieldAdd(F_N_RowRef, RowRef_);
				RowRef_.OnFieldFilter += new BELLERIA.BLL.Document.Events.FieldFilterEvent( RowRef_OnFieldFilter );

				// The Boolean lookup table is attached only when a manager exists; without one the
				// field keeps its -1 start value and no choices table.
				IsActive_		= new FieldEnum( F_N_IsActive, -1);
				if( Manager != null)
					IsActive_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
				IsActive_.CodeName 				= @"Boolean";
		  		IsActive_.AllowDBNull 			= false;
				IsActive_.Caption   			= SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90L4=");
				IsActive_.ParentRow				= this;
				fieldAdd(F_N_IsActive, IsActive_);

				RuleCode_			= new FieldMemo(F_N_RuleCode, string.Empty);
				RuleCode_.CodeName 				= @"Memo";
		  		RuleCode_.AllowDBNull 			= true;
				RuleCode_.Caption   			= SystemUtils.StringFromBase64String("0J/RgNCw0LLQuNC70L4gKNGE0L7RgNC80YPQu9CwKQ==");
				RuleCode_.ParentRow				= this;
				fieldAdd(F_N_RuleCode, RuleCode_);

				IsSummary_		= new FieldEnum( F_N_IsSummary, -1);
				if( Manager != null)
					IsSummary_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
				IsSummary_.CodeName 				= @"Boolean";
		  		IsSummary_.AllowDBNull 			= false;
				IsSummary_.Caption   			= SystemUtils.StringFromBase64String("0KHQstC+0LTQvdC+0LUg0L/RgNCw0LLQuNC70L4=");
				IsSummary_.ParentRow				= this;
				fieldAdd(F_N_IsSummary, IsSummary_);

				// IsSummary starts at 0, while IsActive keeps the -1 it was created with.
				IsSummary_.AssignValue((object) 0);

			if (FieldByName("ParentTreeRowID") != null) {
				// A row without a tree parent gets Guid.Empty rather than null.
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}


			// Subscription happens last, after every field exists.
			if (Document is IObjectSubscriber) {
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}

			onload = false;

		}

		/// <summary>
		/// Limits the table picker to tables whose DocumentID is in the ReportTemplate values of
		/// BRARELOR rows with this row's DocumentID, so only the chosen template's tables
		/// are offered.
		/// </summary>
		private void TableRef_OnFieldFilter( object sender, FieldFilterArgs e) {
			IFDFilterGroup group0 = e.GetGroup("6eb747e3eeeb41bd849eae732a3a43cf", FDFilterGroup_operand.AND, true);
			
			IFDFilterGroup groupRef0 = group0.AddFilterGroup( FDFilterGroup_operand.AND, 1, string.Empty, "ac97a5c6fa794316bfc0095613fcc960");
			groupRef0.AddFilter( "DocumentID", FDFilter_operand.in_block, null).AddFilterValuesList("BRARELOR", "ReportTemplate", "DocumentID", FDFilter_operand.equal, this.DocumentID);
		}

		private void HeaderRef_OnFieldFilter( object sender, FieldFilterArgs e) {
			IFDFilterGroup group0 = e.GetGroup("dc0981e0445f456aa26320f399598452", FDFilterGroup_operand.AND, true);

			object rowRefValue;
			
			IFDFilterGroup groupRef0 = group0.AddFilterGroup( FDFilterGroup_operand.AND, 1, string.Empty, "84ef02d7bd194fc5b939297bb36f304c");
			// Header candidates must have Row_ParentRowID equal to the table chosen in TableRef;
			// changing TableRef changes what is offered but this handler does not clear a header
			// already chosen.
			rowRefValue = FIELD_TableRef.RowID;
groupRef0.AddFilter( "Row_ParentRowID", FDFilter_operand.equal, rowRefValue);
		}

		private void RowRef_OnFieldFilter( object sender, FieldFilterArgs e) {
			IFDFilterGroup group0 = e.GetGroup("f2a23dfffe59440b96f9ead93d91d3c5", FDFilterGroup_operand.AND, true);

			object rowRefValue;
			
			IFDFilterGroup groupRef0 = group0.AddFilterGroup( FDFilterGroup_operand.AND, 1, string.Empty, "a6ac53ec02654cf0b0fe325ab661f479");
			// Same rule as the header picker: only rows whose parent is the currently chosen table
			// are offered.
			rowRefValue = FIELD_TableRef.RowID;
groupRef0.AddFilter( "Row_ParentRowID", FDFilter_operand.equal, rowRefValue);
		}
        /// <summary>
        /// Template rows are never saved but still run both hooks and report true; otherwise the
        /// result is the base Save result.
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

        public override bool Save()
        {
            bool result = true;
            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save();
            }
            // The parameterless save reports false as the recursive flag to the after-save hook.
            AfterSave_ManualCode(false);
            return result;
        }
        

		public override IRowCollection PieceByKey( String Key) {
			
			if( isTemplate_) return null;
			if( String.IsNullOrWhiteSpace( Key)) return null;

return null;
		}

		/// <summary>
		/// The explicit interface member forwards to the override below, so both routes give the
		/// same text.
		/// </summary>
		string IRow.Summary { get { return Summary; } }

		public override string Summary {
			get {
				// Templates show only their type name, whatever their field values.
				if( isTemplate_) return TypeName;

				String summary = String.Empty;
				
				// initRow sets summary_template_ to empty, so unless something changes it, the
				// concatenation below is used.
				if( !String.IsNullOrWhiteSpace(summary_template_)) {
					summary = CalculatedSummary(summary_template_);
					if( !String.IsNullOrWhiteSpace(summary)) {
						return summary;
					}
				}
				


				// Each non-empty field adds its text plus a trailing space, and RuleCode is left
				// out; for example, Sequence 3 and Name "Total" with the other fields empty give
				// "3 Total ".
				summary = string.Empty +
					(FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + " ") +
					(FIELD_Name.IsEmpty ? string.Empty : Name_Summary + " ") +
					(FIELD_TableRef.IsEmpty ? string.Empty : TableRef_Summary + " ") +
					(FIELD_HeaderRef.IsEmpty ? string.Empty : HeaderRef_Summary + " ") +
					(FIELD_RowRef.IsEmpty ? string.Empty : RowRef_Summary + " ") +
					(FIELD_IsActive.IsEmpty ? string.Empty : IsActive_Summary + " ") +
					(FIELD_IsSummary.IsEmpty ? string.Empty : IsSummary_Summary + " ") +
					string.Empty;


				// Reached only when every listed field is empty; it tries the Name field value
				// first, then the sequence text.
				if (String.IsNullOrWhiteSpace(summary))
				{
				    if (FieldKeys.Count > 0)
				    {
				        IField summaryField = FieldByName(F_N_Name);
				        if (summaryField != null && summaryField.FieldValue != null)
				        {
				            summary = summaryField.FieldValue.ToString();
				        }
				        else
				        {
				            // A sequence text of 511 characters is kept whole, while one of 512 or
				            // more is cut to its first 511.
				            if (Sequence_Summary != null) summary = Sequence_Summary.Length < 512 ? Sequence_Summary : Sequence_Summary.Substring(0, 511);
				        }
				    }
				}

				// The hook runs on every non-template path, including an empty result.
				summary = GetSummary_ManualCode(summary);

				return summary;
			}
		}

		public override IRow Copy() {
			
			// The copy shares this row's manager, document, parent collection and parents, is
			// never a template, and is flagged as a copy before the base CopyTo fills it.
			IRow Copy_row = new BRARELOR_ITEM( manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);

			((BRARELOR_ITEM)Copy_row).isCopy_ = true;
			
			this.CopyTo(Copy_row);
			
			return Copy_row;
		}

		public override void CopyTo(IRow row) {

			

			base.CopyTo(row);
		}

		protected override void loadFieldsBack() {

				// Re-points each private field reference at the object now stored under its key,
				// so the typed properties act on the live fields; a field of another type under
				// that key makes its cast throw.
				Sequence_ = (FieldInt) fieldcollection[F_N_Sequence];
				Name_ = (FieldString) fieldcollection[F_N_Name];
				TableRef_ = (FieldRow) fieldcollection[F_N_TableRef];
				HeaderRef_ = (FieldRow) fieldcollection[F_N_HeaderRef];
				RowRef_ = (FieldRow) fieldcollection[F_N_RowRef];
				IsActive_ = (FieldEnum) fieldcollection[F_N_IsActive];
				RuleCode_ = (FieldMemo) fieldcollection[F_N_RuleCode];
				IsSummary_ = (FieldEnum) fieldcollection[F_N_IsSummary];

			base.loadFieldsBack();

			
		}

		protected override void loadCollectionBack() {


			base.loadCollectionBack();
		}
		
		
		
		/// <summary>
		/// Both flags are fixed for this row type: no per-language data and no logging.
		/// </summary>
		public override Boolean IsHaveMultilanguageData { get { return false; } }
		public override Boolean IsLoggable { get { return false; } }

		protected override void setCollectionInCopy( Row row_in) {
			base.setCollectionInCopy( row_in);
		}


// Method --------------------------------------------------------
		
protected void BeforeConstructor_ManualCode()
{
}

protected void AfterConstructor_ManualCode()
{
}

/// <summary>
/// Returns the summary unchanged; a maintainer can change text here after the fallback logic has
/// run.
/// </summary>
protected string GetSummary_ManualCode(string result)
{
    return result;
}

protected void BeforeSave_ManualCode()
{
}

/// <summary>
/// The parameter receives Save's recursive argument, not the outcome of the save.
/// </summary>
protected void AfterSave_ManualCode(bool result)
{
}
}
}
