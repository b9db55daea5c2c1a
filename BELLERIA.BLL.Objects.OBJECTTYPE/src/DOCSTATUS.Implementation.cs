/*
 * Defines the DOCSTATUS row: a record with a document-reference field StatusRef, a YesNo enum
 * field IsStartUp and a child DSSTEPOUT row collection. Every constructor sets the type names and
 * calls initRow, which builds the typed fields, registers them with the base row and wires the
 * StatusRef filter. loadFieldsBack and loadCollectionBack later re-point the private references at
 * the base collections' entries. Save, Summary and the constructors call manual hooks that do
 * nothing or pass values through. Template rows skip saving, get no child collection and summarize
 * as their type name.
 */
using System;
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	using BELLERIA.BLL.Fields;
	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Document.Events;
    using System.Collections.Generic;
	using BELLERIA;
	using BELLERIA.Common;
	#region DOCSTATUS
    public class DOCSTATUS : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
    {
		#region Class data
			/// <summary>
			/// Holds the template row fetched from the document in initRow; it stays null for
			/// template rows or when no document is attached.
			/// </summary>
			protected BELLERIA.BLL.Document.IRow rowtemplate;
			#region StatusRef Field
				public const string F_N_StatusRef = "StatusRef";
				public BELLERIA.BLL.Fields.GalbeTec FIELD_StatusRef { 
					get { return StatusRef_; } 
				}
				private BELLERIA.BLL.Fields.GalbeTec StatusRef_ = null;
				/// <summary>
				/// Text shown for the reference: the field's ViewValue as a string, or an empty
				/// string when ViewValue is null.
				/// </summary>
				public string StatusRef_Summary
				{
					get
					{
						return this.FIELD_StatusRef.ViewValue == null ? string.Empty : this.FIELD_StatusRef.ViewValue.ToString();
					}
				}
				public BELLERIA.BLL.Document.IDocument StatusRef
				{
					get { return StatusRef_.Value; }
					set { StatusRef_.Value = value; }
				}
				#endregion StatusRef Field
				#region IsStartUp Field
				public const string F_N_IsStartUp = "IsStartUp";
				public BELLERIA.BLL.Fields.FieldEnum FIELD_IsStartUp { 
					get { return IsStartUp_; } 
				}
				private BELLERIA.BLL.Fields.FieldEnum IsStartUp_ = null;
				public string IsStartUp_Summary
				{
					get
					{
						return this.FIELD_IsStartUp.ViewValue == null ? string.Empty : this.FIELD_IsStartUp.ViewValue.ToString();
					}
				}
				/// <summary>
				/// Casts the stored int to enumYesNo and back. Until a value is set, the field
				/// holds the -1 default given in initRow, and the getter returns that raw value
				/// cast to enumYesNo.
				/// </summary>
				public enumYesNo IsStartUp
				{
					get { return (enumYesNo)IsStartUp_.Value; }
					set { IsStartUp_.Value = (int)value; }
				}
				#endregion IsStartUp Field
				#region DSSTEPOUT Piece
					public const string DSSTEPOUTKey = "DSSTEPOUT";
					public string DSSTEPOUTCaption = SystemUtils.StringFromBase64String("0J/QtdGA0LXRhdC+0LTRiw==");
					private DSSTEPOUTCollection DSSTEPOUTCollection_ = null;
					public DSSTEPOUTCollection DSSTEPOUTCollection { 
						get { return DSSTEPOUTCollection_; } 
					}
					#endregion DSSTEPOUT Piece
		#endregion
		#region ManualRegion - Constructors
		/// <summary>
		/// Constructor for brand-new rows: it marks the row new and writes the supplied ID after
		/// initRow has built the fields, with onload raised around that write as initRow does
		/// during setup. The collection's NewRow creates rows through this one.
		/// </summary>
		public DOCSTATUS(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			BeforeConstructor_ManualCode(); // Вызов метода, созданного вручную
			typeName_ = "DOCSTATUS";
			documentTypeName_ = "OBJECTTYPE";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			this.FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode(); // Вызов метода, созданного вручную
		}			
		/// <summary>
		/// The remaining constructors differ only in which base constructor they reach; each sets
		/// the same type names and runs initRow between the two manual hooks.
		/// </summary>
		public DOCSTATUS(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode(); // Вызов метода, созданного вручную
			typeName_ = "DOCSTATUS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode(); // Вызов метода, созданного вручную
		}
		public DOCSTATUS(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode(); // Вызов метода, созданного вручную
			typeName_ = "DOCSTATUS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode(); // Вызов метода, созданного вручную
		}	
		public DOCSTATUS(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode(); // Вызов метода, созданного вручную
			typeName_ = "DOCSTATUS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode(); // Вызов метода, созданного вручную
		}
		public DOCSTATUS(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode(); // Вызов метода, созданного вручную
			typeName_ = "DOCSTATUS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode(); // Вызов метода, созданного вручную
		}
		public DOCSTATUS(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode(); // Вызов метода, созданного вручную
			typeName_ = "DOCSTATUS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode(); // Вызов метода, созданного вручную
		}
		public DOCSTATUS(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode(); // Вызов метода, созданного вручную
			typeName_ = "DOCSTATUS";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode(); // Вызов метода, созданного вручную
		}
		#endregion ManualRegion - constructors
		#region private functions
			/// <summary>
			/// Builds the row's field set. It is called from every constructor after the base
			/// constructor, and loadFieldsBack later reads the fields it adds back by the same
			/// names.
			/// </summary>
			private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
			{
				rowDataType_ = BELLERIA.BLL.Document.RowDataType.Row;
				current_caption_ = SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNGPINC00L7QutGD0LzQtdC90YLQsA==");
				if(document_ != null && !this.isTemplate_ ) rowtemplate = this.Document.GetRowTemplate("DOCSTATUS");
				fieldRemove("ParentRowID");
				// onload stays true from here to the end of initRow, covering every field creation
				// and the ParentTreeRowID write.
				onload = true;
				summary_template_ = "";
				#region StatusRef Field
				// StatusRef points at documents of type FDSTATUS and starts at Guid.Empty;
				// AllowDBNull false makes it required.
				StatusRef_ = new BELLERIA.BLL.Fields.GalbeTec(F_N_StatusRef, "FDSTATUS", this, Guid.Empty);
				StatusRef_.CodeName = "DocumentReference";
				StatusRef_.AllowDBNull = false;
				StatusRef_.Caption = SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNGP");
				StatusRef_.ParentRow = this;
				this.fieldAdd(F_N_StatusRef, StatusRef_);
				StatusRef_.OnFieldFilter +=new BELLERIA.BLL.Document.Events.FieldFilterEvent(StatusRef_OnFieldFilter);
				#endregion StatusRef Field
				#region IsStartUp Field
				IsStartUp_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_IsStartUp, -1);
				// Without a manager, the field gets no YesNo lookup table, but its CodeName is
				// still set to YesNo.
				if (this.Manager != null) IsStartUp_.DataTable = this.Manager.EnumeratorToDataTable("YesNo", false);
				IsStartUp_.CodeName = "YesNo";
				IsStartUp_.AllowDBNull = false;
				IsStartUp_.Caption = SystemUtils.StringFromBase64String("0J3QsNGH0LDQu9GM0L3QvtC1");
				IsStartUp_.ParentRow = this;
				this.fieldAdd(F_N_IsStartUp, IsStartUp_);
				#endregion IsStartUp Field
				#region DSSTEPOUTCollection Piece
				// The child DSSTEPOUT collection exists only for non-template rows that have a
				// parent collection. Otherwise DSSTEPOUTCollection stays null, which matches
				// PieceByKey's null result for templates.
				if (parent != null && !isTemplate_)
				{
					DSSTEPOUTCollection_ = new DSSTEPOUTCollection(DSSTEPOUTKey, (Document)parent.Document, this);
					this.PieceCollectionAdd(DSSTEPOUTKey, DSSTEPOUTCollection_);
				}
				#endregion DSSTEPOUTCollection Piece
				// ParentTreeRowID is filled only if the row has such a field: it gets the tree
				// parent's ID, or Guid.Empty when there is no tree parent.
				if (this.FieldByName("ParentTreeRowID") != null) {
					this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;
				}
				// Documents that implement IObjectSubscriber are told about each row as it is
				// built.
				if (Document is BELLERIA.BLL.Document.IObjectSubscriber) {
					((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row((BELLERIA.BLL.Document.IRow)this);
				}
				onload = false;
			}
		#endregion private functions
		#region events
		#region StatusRef Events
		/// <summary>
		/// Leaves out of the status choices, with a NOT IN filter, the StatusRef values of the
		/// DOCSTATUS rows whose DocumentID equals this row's document. The group IDs are fixed so the same group is
		/// reused rather than added twice.
		/// </summary>
		private void StatusRef_OnFieldFilter(object sender, BELLERIA.BLL.Document.Events.FieldFilterArgs e)
		{
			BELLERIA.IFDFilterGroup group = e.GetGroup("647ccbb90aea4419955e47eef3a6b34c",FDFilterGroup_operand.AND, true);
			BELLERIA.IFDFilterGroup groupOperand = group.AddFilterGroup(FDFilterGroup_operand.AND, 1, "", "c91807ec98174f7e94e4bee1439a3681");
			groupOperand.AddFilter("DocumentID", FDFilter_operand.not_in_block, null).AddFilterValuesList("DOCSTATUS",F_N_StatusRef,"DocumentID",FDFilter_operand.equal, this.DocumentID);
		}
		#endregion StatusRef Events
		#endregion events
		#region Save
		/// <summary>
		/// Manual hooks run around the save even for templates. Templates skip the base save and
		/// report true. AfterSave_ManualCode receives the recursive flag.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool result = true;
			BeforeSave_ManualCode();			
			if ( !isTemplate_ ) {
				result = base.Save( recursive );
			}
			AfterSave_ManualCode( recursive  );
			return result;
		}
		/// <summary>
		/// Follows the same order as Save(bool), passing false to AfterSave_ManualCode.
		/// </summary>
		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();		
			if ( !isTemplate_ ) {
				result = base.Save();
			}
			AfterSave_ManualCode( false );
			return result;
		}
		#endregion Save
		#region Piece Functions
		/// <summary>
		/// Only DSSTEPOUT is a valid key; templates, blank keys and unknown keys all give null. The
		/// string switch matches case-sensitively.
		/// </summary>
		public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return(null);
			if (string.IsNullOrWhiteSpace(Key)) return(null);
			switch( Key )
			{
				case DSSTEPOUTKey:
					return ( DSSTEPOUTCollection_ ); 
			}
			return null;
		}
		#endregion Piece Functions
		#region GetSummary
		string BELLERIA.BLL.Document.IRow.Summary{ get { return Summary; } }
		/// <summary>
		/// Order of precedence: a non-blank result of the summary template, then the Name field's
		/// value, then StatusRef's display text. GetSummary_ManualCode gets the last say. Templates
		/// return the type name straight away.
		/// </summary>
		public override string Summary
		{
			get 
			{ 
				if (isTemplate_) return(base.TypeName);
				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_)) {
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result)) { return result; }
				}
				// result is empty here, so whenever the row has any fields, the Name/StatusRef
				// fallback below runs.
				result = "" + "";
				if (string.IsNullOrWhiteSpace(result)) {
					if (FieldKeys.Count > 0) {
						BELLERIA.BLL.Document.IField summaryfield = FieldByName("Name");
						if(summaryfield != null && summaryfield.FieldValue != null) { result = summaryfield.FieldValue.ToString(); }
						else
						{
							// Texts of 512 characters or more are cut to their first 511. For
							// example, a 600-character summary keeps 511 characters, while a
							// 511-character one is kept whole.
							if(this.StatusRef_Summary != null) if (this.StatusRef_Summary.Length < 512) result = this.StatusRef_Summary; else result = this.StatusRef_Summary.Substring(0, 511);
						}
					}
				}
				result = GetSummary_ManualCode(result);
				return result; 
			}
		}
		
		#endregion GetSummary
		#region Copy
		/// <summary>
		/// The copy is built as a non-template row under the same manager, document, parent and
		/// tree parent, flagged isCopy_, and then filled through CopyTo.
		/// </summary>
		public override BELLERIA.BLL.Document.IRow Copy()
		{
			BELLERIA.BLL.Document.IRow result = new DOCSTATUS(manager_, document_, parent_, ParentRow, ParentTreeRow, false, this.TypeName);
			((DOCSTATUS)result).isCopy_ = true;
			this.CopyTo(result);
			return result;
		}
		public override void CopyTo(BELLERIA.BLL.Document.IRow row)
		{
			base.CopyTo( row);
		}
		#endregion Copy
		#region LoadFieldsBack
		/// <summary>
		/// Re-reads the typed field references from the base field collection by the same names
		/// initRow used, so the private fields and the collection refer to the same objects. The
		/// explicit casts throw if an entry is of another type.
		/// </summary>
		protected override void loadFieldsBack()
		{
			StatusRef_ = (BELLERIA.BLL.Fields.GalbeTec)fieldcollection[F_N_StatusRef];
			IsStartUp_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_IsStartUp];
			base.loadFieldsBack();
		}
		#endregion LoadFieldsBack
		#region LoadCollectionBack
		/// <summary>
		/// Likewise re-points DSSTEPOUTCollection_ at the entry stored under DSSTEPOUTKey.
		/// </summary>
		protected override void loadCollectionBack()
		{
			DSSTEPOUTCollection_ = (DSSTEPOUTCollection)PieceCollection_[DSSTEPOUTKey];
			base.loadCollectionBack();
		}
		#endregion LoadCollectionBack
		public override bool IsHaveMultilanguageData { get { return false; } }
		public override bool IsLoggable { get { return false; } }
		/// <summary>
		/// The copy receives this row's DSSTEPOUT collection reference, so both rows share one
		/// collection object rather than holding separate ones.
		/// </summary>
		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{
			(row_in as DOCSTATUS).DSSTEPOUTCollection_ = DSSTEPOUTCollection_;
			base.setCollectionInCopy(row_in);
		}
		#region ManualRegion - ManualCode
		protected void BeforeConstructor_ManualCode()
		{
		}
		protected void AfterConstructor_ManualCode()
		{
		}
		/// <summary>
		/// Identity hook: returns the summary unchanged until code is added here.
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
		 #endregion ManualRegion - ManualCode
	}
	#endregion DOCSTATUS
}
