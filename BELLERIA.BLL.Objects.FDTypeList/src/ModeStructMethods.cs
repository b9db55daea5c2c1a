/*
 * Defines a document row with three fields (an integer sequence number, a reference to a
 * "PartMethods" row in the same document, and a Boolean enum flag), a collection that creates and
 * removes such rows, and a static class of field-name constants and default view columns. Every
 * row constructor runs initRow, which builds and registers the fields; the reference field's
 * lookup is narrowed further each time a filter is requested, using the parent TypeModeStruct row.
 * The collection's NewRow draws the sequence number from a numerator identified by a fixed Guid,
 * and Remove and FreeRowResources give a new row's number back to that same numerator. Template
 * rows skip saving, and the manual-code hooks are empty points along the row's construction, save
 * and summary paths.
 */
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using System;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using System.Globalization;
using System.Resources;
using BELLERIA.Constants;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
namespace BELLERIA.BLL.Objects.FDTypeList
{
#pragma warning disable

	/// <summary>
	/// Each field is exposed three ways: the field object (FIELD_ property), a display string
	/// (_Summary property) and a typed value property that reads and writes through the field. The
	/// private field references are filled by initRow and reassigned by loadFieldsBack.
	/// </summary>
	public class ModeStructMethods : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{
		/// <summary>
		/// Set in initRow only when the row has a document and is not itself a template; otherwise
		/// it stays null.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;
		public const string F_N_Sequence = "Sequence";
		public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence
		{
			get { return Sequence_; }
		}
	
		public string Sequence_Summary
		{
			// Returns an empty string instead of null when the field has no view value, so Summary
			// can use it without a null check.
			get { return FIELD_Sequence.ViewValue == null ? String.Empty : FIELD_Sequence.ViewValue.ToString(); }
		}
	
		public int Sequence
		{
			get { return Sequence_.Value; }
			set { Sequence_.Value = value; }
		}
		private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
		public const string F_N_ThePartMethod = "ThePartMethod";
		public BELLERIA.BLL.Fields.FieldRow FIELD_ThePartMethod
		{
			get { return ThePartMethod_; }
		}
	
		public string ThePartMethod_Summary
		{
			get { return FIELD_ThePartMethod.ViewValue == null ? String.Empty : FIELD_ThePartMethod.ViewValue.ToString(); }
		}
	
		public IRow ThePartMethod
		{
			get { return ThePartMethod_.Value; }
			set { ThePartMethod_.Value = value; }
		}
		private BELLERIA.BLL.Fields.FieldRow ThePartMethod_ = null;
		public const string F_N_AllowIt = "AllowIt";
		public BELLERIA.BLL.Fields.FieldEnum FIELD_AllowIt
		{
			get { return AllowIt_; }
		}
	
		public string AllowIt_Summary
		{
			get { return FIELD_AllowIt.ViewValue == null ? String.Empty : FIELD_AllowIt.ViewValue.ToString(); }
		}
	
		public enumBoolean AllowIt
		{
			// The enum field stores an int, so the getter casts back to enumBoolean and the setter
			// casts to int; initRow starts the field at -1.
			get { return (enumBoolean)AllowIt_.Value; }
			set { AllowIt_.Value = (int)value; }
		}
		private BELLERIA.BLL.Fields.FieldEnum AllowIt_ = null;

		
		/// <summary>
		/// Constructor for a brand-new row, used by the collection's NewRow. It marks the row new,
		/// builds the fields, then writes the given Guid into the base "ID" field.
		/// </summary>
		public ModeStructMethods(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew)
 : base(parent, parentRow)   
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ModeStructMethods";
			documentTypeName_ = "FDTypeList";
		
		  	isNew = true;
		  	initRow(parent, parentRow);
		    onload = true;
			// ID is written after initRow so the field set is complete, and inside the onload
			// flag, the same flag initRow raises around its own field setup.
			this.FieldByName("ID").FieldValue = IDnew;
		    onload = false;
		    AfterConstructor_ManualCode();
		}
		
		public ModeStructMethods(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
 : base(parent, parentRow)   
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ModeStructMethods";
			documentTypeName_ = "FDTypeList";
		
		  	initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// The tree parent goes to the base, and initRow then copies its ID into ParentTreeRowID
		/// when that field exists.
		/// </summary>
		public ModeStructMethods(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
 : base(parent, parentRow, parentTreeRow)   
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ModeStructMethods";
			documentTypeName_ = "FDTypeList";
		
		  	initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// The template flag goes to the base; for template rows initRow does not fetch a row
		/// template, and Save skips the base save.
		/// </summary>
		public ModeStructMethods(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
 : base(document, parent, parentRow, parentTreeRow, template)   
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ModeStructMethods";
			documentTypeName_ = "FDTypeList";
		
		  	initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}
		
		public ModeStructMethods(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template)
 : base(document, parent, parentRow, template)   
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ModeStructMethods";
			documentTypeName_ = "FDTypeList";
		
		  	initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Copy uses this constructor, passing along the source row's manager, document, parents
		/// and type name.
		/// </summary>
		public ModeStructMethods(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, IRow parentTreeRow, bool template, string typeName)
 : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)   
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ModeStructMethods";
			documentTypeName_ = "FDTypeList";
		
		  	initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}
		
		public ModeStructMethods(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
 : base(manager, document, parent, parentRow, template, typeName)   
		{
			BeforeConstructor_ManualCode();
			typeName_ = "ModeStructMethods";
			documentTypeName_ = "FDTypeList";
		
		  	initRow(parent, parentRow);
		    AfterConstructor_ManualCode();
		}
		
        /// <summary>
        /// Builds the three fields in a fixed order, registers each under its F_N_ name with
        /// fieldAdd, and links it back to this row. It runs once per constructor, so every
        /// constructed row, copies included, gets fresh field objects.
        /// </summary>
        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
        {
			rowDataType_ = (BELLERIA.BLL.Document.RowDataType)1;
			// The caption is stored Base64-encoded and decoded at runtime by SystemUtils.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw==");
			if (document_ != null && !isTemplate_)
				rowtemplate = this.Document.GetRowTemplate("ModeStructMethods");
		    // onload stays raised for the whole field setup and is lowered at the end of this
		    // method.
		    onload = true;
			// With an empty template, Summary never calls CalculatedSummary and builds its text
			// from the fields instead.
			summary_template_ = "";

			// The sequence starts at 0; NewRow replaces it with a numerator value unless the
			// document is loading.
			object[] Sequence_ctorParams = { 0 };
			Sequence_ = new FieldInt(F_N_Sequence,Sequence_ctorParams); 
			Sequence_.CodeName="Int";
			Sequence_.AllowDBNull = false ;
			Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
			Sequence_.ParentRow = this;
			this.fieldAdd(F_N_Sequence, Sequence_);
			// Parameters are an empty Guid as the initial value, the manager, the target row type
			// "PartMethods", its document type "FDTypeList", and this row as owner.
			object[] ThePartMethod_ctorParams = { Guid.Empty, Manager, "PartMethods","FDTypeList", this};
			ThePartMethod_ = new FieldRow(F_N_ThePartMethod, ThePartMethod_ctorParams);
			// Limits candidate rows to those whose DocumentID equals this row's DocumentID as read
			// at this moment.
			ThePartMethod_.AddDefaultFilterGroup(FDFilterGroup_operand.AND, 0, "", "DocumentID", FDFilter_operand.equal, this.DocumentID);
			ThePartMethod_.CodeName="RowReference";
			ThePartMethod_.AllowDBNull = false ;
			ThePartMethod_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtCDRgNCw0LfQtNC10LvQsA==");
			ThePartMethod_.ParentRow = this;
			this.fieldAdd(F_N_ThePartMethod, ThePartMethod_);
			// The handler adds further filters on top of the default group each time the field
			// asks for its filter.
			ThePartMethod_.OnFieldFilter+=new BELLERIA.BLL.Document.Events.FieldFilterEvent(ThePartMethod_OnFieldFilter);

			object[] AllowIt_ctorParams = { -1 };
			AllowIt_ = new FieldEnum(F_N_AllowIt,AllowIt_ctorParams); 
			// The Boolean value list is attached only when a manager is available; without one the
			// field has no DataTable.
			if (Manager != null) AllowIt_.DataTable = Manager.EnumeratorToDataTable("Boolean",false);
			AllowIt_.CodeName="Boolean";
			AllowIt_.AllowDBNull = false ;
			AllowIt_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvQ==");
			AllowIt_.ParentRow = this;
			this.fieldAdd(F_N_AllowIt, AllowIt_);
			if (parent != null && !isTemplate_)
			{
			}
        
            // ParentTreeRowID is set only if the base defines that field, and gets Guid.Empty when
            // there is no tree parent.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID);
            }
            // Documents that implement IObjectSubscriber are told about every row built here.
            if (this.Document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                (this.Document as BELLERIA.BLL.Document.IObjectSubscriber).SubScribe_Row(this);
            }
	    	onload = false;
		}
		/// <summary>
		/// Narrows the PartMethods lookup: candidates must have Row_ParentRowID equal to the RowID
		/// held in the parent row's Struct field. ParentRow is cast to TypeModeStruct, so under any
		/// other parent type the cast throws InvalidCastException.
		/// </summary>
		private void ThePartMethod_OnFieldFilter(object sender, FieldFilterArgs e)
		{
		    // The group is fetched by a fixed key, so repeated filter requests work with the same
		    // named group.
		    IFDFilterGroup filterGroup = e.GetGroup("e79bcf065fde4ef38f4204c337d4ee13", FDFilterGroup_operand.AND, true);
			
			        IFDFilterGroup SubGroup_1 = filterGroup.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "d2453320fbcc44fa8fac93b8d7b49725");
	      		  object Filter_Value_25415192e3224d85a3dead7b026ddde6 = ((BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct)ParentRow).FIELD_Struct.RowID;
			SubGroup_1.AddFilter("Row_ParentRowID", FDFilter_operand.equal, Filter_Value_25415192e3224d85a3dead7b026ddde6);
		// The RowID not_in_block filter with a values list excludes method sections already
		// picked in other ModeStructMethods rows under the same parent. That keeps each section
		// from being linked twice within one mode structure.
		SubGroup_1.AddFilter("RowID",FDFilter_operand.not_in_block,null).AddFilterValuesList("ModeStructMethods", F_N_ThePartMethod, "ParentRowID", FDFilter_operand.equal, ((BELLERIA.BLL.Objects.FDTypeList.TypeModeStruct)ParentRow).ID);
		}
		/// <summary>
		/// Template rows are never passed to base.Save and report true; the before and after hooks
		/// run in both cases.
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
		/// Same as Save(recursive), but the after hook always receives false.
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
		/// Every path, including the key switch, returns null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if(isTemplate_)return null;
			 if (string.IsNullOrWhiteSpace(Key))return null;
  			string KeyFieldName = Key;
  			switch (KeyFieldName)
  			{
  			default:
  				break;
  			}
			return null;
		}
		/// <summary>
		/// Explicit interface member that forwards to the public Summary override.
		/// </summary>
		string IRow.Summary
		{
			get { return Summary; }
		}
		/// <summary>
		/// Order of choice: type name for templates, then the calculated template (never used while
		/// summary_template_ is empty), then the referenced method's summary, then the "Name"
		/// field, then the sequence text. For example, a reference whose summary is "A" yields "A "
		/// with a trailing space.
		/// </summary>
		public override string Summary
		{
			get
			{
            	if (isTemplate_)return base.TypeName;
				string result = string.Empty;
		        if (!string.IsNullOrWhiteSpace(summary_template_))
		        {
		            result = CalculatedSummary(summary_template_);
		            if (!string.IsNullOrWhiteSpace(result))
		            {
		                return result;
		            }
		        }
		result =string.Empty+(FIELD_ThePartMethod.IsEmpty ? string.Empty : ThePartMethod_Summary+" ")+string.Empty;
		if (string.IsNullOrWhiteSpace(result))
		{
		// The fallback runs only when the row has field keys.
		if (FieldKeys.Count > 0)
		{
		IField field = this.FieldByName("Name");
		if (field != null && field.FieldValue != null)
		{
		result = field.FieldValue.ToString();
		}
		else
		{
		// Long sequence text is cut; a 600-character value becomes its first 511 characters.
		if (Sequence_Summary != null)
		if (Sequence_Summary.Length < 512)
		result = Sequence_Summary;
		else
		result = Sequence_Summary.Substring(0, 511);
		}
		}
		}
		// The hook currently returns its input unchanged, so the computed text is final.
		result = GetSummary_ManualCode(result);
           		return result;
			}
		}
		/// <summary>
		/// Creates a new row through the full constructor, marks it as a copy before copying, then
		/// copies this row's data into it. Copy does not call the numerator, so the sequence value
		/// comes only from what CopyTo copies.
		/// </summary>
		public override IRow Copy()
		{
			IRow result = new ModeStructMethods(manager_, document_, parent_,ParentRow,ParentTreeRow,false,TypeName);
		    ((ModeStructMethods)result).isCopy_ = true;
			((IRow)this).CopyTo(result);
			return result;
		}
		/// <summary>
		/// Adds nothing beyond the base copy; the fields themselves were built by the new row's
		/// initRow.
		/// </summary>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		/// <summary>
		/// Repoints the private field references at the fields actually held in fieldcollection, so
		/// the typed properties read the loaded fields. A field of another type stored under one of
		/// these names makes the cast throw.
		/// </summary>
		protected override void loadFieldsBack()
		{
			  Sequence_ = ((FieldInt)fieldcollection[F_N_Sequence]);
			  ThePartMethod_ = ((FieldRow)fieldcollection[F_N_ThePartMethod]);
			  AllowIt_ = ((FieldEnum)fieldcollection[F_N_AllowIt]);
			base.loadFieldsBack();
		}
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}
		/// <summary>
		/// Rows of this type carry no multilanguage data and are not logged.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get { return false ; }
		}
		public override bool IsLoggable
		{
			get { return false ; }
		}
		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
		/// <summary>
		/// Empty hooks called from the constructors, Save and Summary; they change nothing now.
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
	}
  /// <summary>
  /// Names used to address this row type's fields; the reference and enum fields filter by "_ID"
  /// names, while Sequence filters by its own name.
  /// </summary>
  public static class ModeStructMethods_Constants
  {
	public const string ModeStructMethods_TypeName = "ModeStructMethods";
	public const string Sequence = "Sequence";
	public const string Sequence_Filter = "Sequence";
	public const string ThePartMethod = "ThePartMethod";
	public const string ThePartMethod_Filter = "ThePartMethod_ID";
	public const string AllowIt = "AllowIt";
	public const string AllowIt_Filter = "AllowIt_ID";
	/// <summary>
	/// Reads the "Caption" string for the given culture from the document's resource set.
	/// </summary>
	public static string ModeStructMethods_Caption(CultureInfo Culture)
	{
        ResourceManager Resource = BELLERIA.BLL.Objects.FDTypeList.Resources.Document.ResourceManager;
        return Resource.GetString("Caption", Culture);
	}
		/// <summary>
		/// Starts from the system columns supplied by RowViewHelper and appends one column per
		/// field in field order. The reference column carries the same document and row type names
		/// as the FieldRow, and the enum column the same enum name as the AllowIt value list.
		/// </summary>
		public static List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			BELLERIA.BLL.IFDJournalParameterColumn param = null;

			List<BELLERIA.BLL.IFDJournalParameterColumn> result =
				BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
				// res is the same list object as result, not a copy.
				List<IFDJournalParameterColumn> res = result;
            ResourceManager Resource = BELLERIA.BLL.Objects.FDTypeList.Resources.ModeStructMethods_DefView.ResourceManager;
			// Sequence sorts as a number, so rows appear in numbering order.
			param = new BELLERIA.BLL.Common.FDJournalParameterColumn("Sequence", Resource.GetString("Sequence", culture), ColumnSortType.AsNumeric, culture.Name, false, true, System.Data.DbType.Int64,typeof(BELLERIA.BLL.Fields.FieldInt));
			res.Add(param);
			param = new BELLERIA.BLL.Common.FDJournalParameterColumn(ThePartMethod, Resource.GetString(ThePartMethod, culture), ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String,typeof(FieldRow));
			param.CustomAttributeSet("DocumentTypeName","FDTypeList");
			param.CustomAttributeSet("RowTypeName","PartMethods");
			res.Add(param);
			param = new BELLERIA.BLL.Common.FDJournalParameterColumn(AllowIt, Resource.GetString(AllowIt, culture), ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String,typeof(FieldEnum));
			param.CustomAttributeSet("EnumName","Boolean");
			res.Add(param);

			return res;
		}
   }
   
	/// <summary>
	/// Holds ModeStructMethods rows for one parent row; every constructor registers the collection
	/// with the document.
	/// </summary>
	public class ModeStructMethodsCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
	{
		/// <summary>
		/// Guards registerRowCollection so a collection subscribes to its document at most once.
		/// </summary>
		private bool registered = false;
		public ModeStructMethodsCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow) : base(name, document, parentRow)
		{
			initRowCollection();
		}
		public ModeStructMethodsCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		public ModeStructMethodsCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow) : base(name, row, parentRow)
		{
			initRowCollection();
		}
		public ModeStructMethodsCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		public ModeStructMethodsCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, document, parentRow, template)
		{
			initRowCollection();
		}
		public ModeStructMethodsCollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		public ModeStructMethodsCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template) : base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		public ModeStructMethodsCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
        private void initRowCollection()
        {
            registerRowCollection();
        }
    	private void registerRowCollection()
		{
			if(registered)return ;
			if(document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                (document as BELLERIA.BLL.Document.IObjectSubscriber).SubScribe_RowCollection(this);
            }
            registered=true;
    	}
		
		public override int Version
		{ 
		    get { return 1; }
		}
		protected override string getTypeNameCaption()
		{ 
			// Uses the same encoded caption string as the row's current_caption_.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC80LXRgtC+0LTRiw==");
		}
		/// <summary>
		/// Refuses removal for virtual collections, a missing document or a read-only document. For
		/// a row never saved, its sequence number is parsed from the field text and released to the
		/// numerator before the base removal; a value of 7 releases 7.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_) return false;
			if (document == null || document.ReadOnly ) return false ;
			if(row.IsNew)
   			{
       			long newNumber_ = 0;
       			if(long.TryParse(((ModeStructMethods)row).FIELD_Sequence.FieldValue.ToString(),out newNumber_))
           			Document.Manager.NumeratorReleaseNumber(row,new Guid("773a0ba2-6669-4657-a5af-2466214217e4"),newNumber_);
   			}
			return base.Remove(row);
		}
		/// <summary>
		/// Explicit interface members forward to the typed NewRow overloads.
		/// </summary>
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}
		
		IRow IRowCollection.NewRow(System.Guid rowID)
		{
			return NewRow(rowID);
		}
		/// <summary>
		/// Gives the row a freshly generated Guid.
		/// </summary>
		public ModeStructMethods NewRow()
		{
			if (isTemplate_)return null;
			return NewRow(Guid.NewGuid());
		}
		
		/// <summary>
		/// Returns null for templates, virtual collections, a missing document, or a read-only
		/// document outside loading. Otherwise it builds the row, lets subscribers cancel it, adds
		/// it, numbers it and raises the new-row events.
		/// </summary>
		public ModeStructMethods NewRow(Guid rowID)
		{
			if (isTemplate_)return null;
			if (virtual_) return null;
			// While loading rows can be added even to a read-only document, but without
			// events and without a sequence number.
			if(document == null || (document.DocumentStateMode != DocumentStateModeResult.loading && Document.ReadOnly ))
			{
				return null;
			}
			bool callEvents = true;
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				callEvents = false;
			}
 			// This constructor marks the row new and stores rowID in its ID field.
 			ModeStructMethods newRow = new ModeStructMethods(this, ParentRow,rowID);
			if (callEvents)
			{
				RowCancelArgs e = new RowCancelArgs(newRow);
				Rise_OnBeforeNewRow(this, e);
				// A cancelled row is disposed and never added, and the cancel reason is reported
				// as a warning.
				if (e.Cancel) 
				{
					Rise_OnInformation(this,new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));	
					newRow.Dispose();
					newRow = null;
					return null;
				}			
			}
            newRow.IsNew = true;
			// The row is added before numbering, so the numerator sees a row that already belongs
			// to the collection.
			Add(newRow);
  			if (document.DocumentStateMode != DocumentStateModeResult.loading)
  			{
         			// The sequence number is only drawn when the document is not loading,
         			// so rows created there keep the default 0 from the FieldInt
         			// constructor. The Guid names the numerator, and it must match the one used in
         			// Remove and FreeRowResources or released numbers go back to a different
         			// counter.
         			newRow.FIELD_Sequence.Value=(int)document.Manager.NumeratorGetNewNumber(newRow,new Guid("773a0ba2-6669-4657-a5af-2466214217e4"),"PCS%P");
  			}
			// The collection's event fires before the row's own event.
			if (callEvents) 
			{
				Rise_OnNewRow(this, new RowArgs(newRow));
				newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
			}

			return newRow;
		}
		/// <summary>
		/// Each access builds a new, unnumbered row through the constructor that sets no ID; it is
		/// not added by this getter.
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				ModeStructMethods template = new ModeStructMethods(this, ParentRow,ParentTreeRow);
				return template;
			}
		}
		
		/// <summary>
		/// Typed indexers return null on template collections and otherwise cast the base result,
		/// so a row of another type throws InvalidCastException.
		/// </summary>
		new public ModeStructMethods this[Guid id]
		{
			get
			{
				if(isTemplate_) return null;
				return (ModeStructMethods)base[id];
			}
		}
		
		new public ModeStructMethods this[Guid id, bool unfiltered]
		{
			get
			{
				if(isTemplate_) return null;
				return (ModeStructMethods)base[id, unfiltered];
			}
		}
		
		new public ModeStructMethods this[int index]
		{
			get
			{
				if(isTemplate_) return null;
				return (ModeStructMethods)base[index];
			}
		}
		
		new public ModeStructMethods this[int index, bool unfiltered]
		{
			get
			{
				if(isTemplate_) return null;
				return (ModeStructMethods)base[index, unfiltered];
			}
		}
		
		new public ModeStructMethods this[string key]
		{
			get
			{
				if(isTemplate_) return null;
				return (ModeStructMethods)base[key];
			}
		}
		/// <summary>
		/// Many rows are allowed in one collection, but rows cannot have child rows.
		/// </summary>
		public override bool AllowMultiRows
		{
			get {return true;}
		}
		public override bool AllowChildRows
		{
			get {return false;}
		}
		/// <summary>
		/// Releases the sequence number of an unsaved row in the same way as Remove, and always
		/// reports success.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if(row.IsNew)
   			{
       			long newNumber_ = 0;
       			if(long.TryParse(((ModeStructMethods)row).FIELD_Sequence.FieldValue.ToString(),out newNumber_))
           			Document.Manager.NumeratorReleaseNumber(row,new Guid("773a0ba2-6669-4657-a5af-2466214217e4"),newNumber_);
   			}
            return true;
    	}
   		/// <summary>
   		/// Wraps the in-memory Rows in a LINQ-to-objects query; the cast throws if Rows holds a row
   		/// of another type.
   		/// </summary>
   		public IQueryable<ModeStructMethods> RowsQueryable
   		{
			get
			{
				return Rows.Cast<ModeStructMethods>().AsQueryable<ModeStructMethods>();
			}
   		}
  	}
#pragma warning restore

}
