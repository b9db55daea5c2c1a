/*
 * Defines one filter item row belonging to an OBJECTTYPE document, with seventeen typed fields
 * (int, enum, row reference, string and memo). Every constructor runs the same sequence: the
 * before-hook, setting the type and document type names, initRow, then the after-hook. initRow
 * creates, configures and registers each field, loads enum lookup tables when a Manager is
 * available, and hooks filter handlers so the DestinationField and FieldRef lookups are narrowed
 * by a parent row ID. Save, Summary and Copy wrap the base Row behaviour with template checks and
 * hooks, and loadFieldsBack rebinds the private field references from the row's field collection.
 */
using System;
using System.Data;
using BELLERIA.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	///Элемент фильтра
	/// </summary>
	public class FIELDFILTERITEM : Row, IRow, IRowEvents {
		/// <summary>
		/// Filled in initRow only when the row has a document and is not itself a template, using
		/// Document.GetRowTemplate("FIELDFILTERITEM"); in every other case it stays null.
		/// </summary>
		protected IRow rowtemplate;

		/// <summary>
		/// Every field uses the same four members: the F_N_ constant is the key passed to fieldAdd
		/// and used again by loadFieldsBack; FIELD_ returns the field object; the _Summary property
		/// returns the display text; and the typed property reads or writes Value.
		/// </summary>
		public const string	F_N_Sequence = "Sequence";
		public FieldInt FIELD_Sequence { get { return Sequence_; } }
		/// <summary>
		/// Returns string.Empty rather than null when ViewValue is null, so Summary can concatenate
		/// these texts without null checks.
		/// </summary>
		public string Sequence_Summary { get { return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); } }
		public Int32 Sequence { get { return Sequence_.Value; } set { Sequence_.Value = value; } }
		

		public const string	F_N_StdLinkFields = "StdLinkFields";
		public FieldEnum FIELD_StdLinkFields { get { return StdLinkFields_; } }
		public string StdLinkFields_Summary { get { return FIELD_StdLinkFields.ViewValue == null ? string.Empty : FIELD_StdLinkFields.ViewValue.ToString(); } }
		/// <summary>
		/// The enum is stored as its integer value and cast back with no range check, so whatever
		/// integer the field holds comes back as that numeric enum value.
		/// </summary>
		public enumStandardViewFields StdLinkFields { get { return (enumStandardViewFields)StdLinkFields_.Value; } set { StdLinkFields_.Value = (int)value; } }
		

		public const string	F_N_ViewColumn = "ViewColumn";
		public FieldRow FIELD_ViewColumn { get { return ViewColumn_; } }
		public string ViewColumn_Summary { get { return FIELD_ViewColumn.ViewValue == null ? string.Empty : FIELD_ViewColumn.ViewValue.ToString(); } }
		public IRow ViewColumn { get { return ViewColumn_.Value; } set { ViewColumn_.Value = value; } }
		

		public const string	F_N_DestinationField = "DestinationField";
		public FieldRow FIELD_DestinationField { get { return DestinationField_; } }
		public string DestinationField_Summary { get { return FIELD_DestinationField.ViewValue == null ? string.Empty : FIELD_DestinationField.ViewValue.ToString(); } }
		public IRow DestinationField { get { return DestinationField_.Value; } set { DestinationField_.Value = value; } }
		

		public const string	F_N_Condition = "Condition";
		public FieldEnum FIELD_Condition { get { return Condition_; } }
		public string Condition_Summary { get { return FIELD_Condition.ViewValue == null ? string.Empty : FIELD_Condition.ViewValue.ToString(); } }
		public enumFilterOperator Condition { get { return (enumFilterOperator)Condition_.Value; } set { Condition_.Value = (int)value; } }
		

		public const string	F_N_PartRef = "PartRef";
		public FieldRow FIELD_PartRef { get { return PartRef_; } }
		public string PartRef_Summary { get { return FIELD_PartRef.ViewValue == null ? string.Empty : FIELD_PartRef.ViewValue.ToString(); } }
		public IRow PartRef { get { return PartRef_.Value; } set { PartRef_.Value = value; } }
		

		public const string	F_N_FieldRef = "FieldRef";
		public FieldRow FIELD_FieldRef { get { return FieldRef_; } }
		public string FieldRef_Summary { get { return FIELD_FieldRef.ViewValue == null ? string.Empty : FIELD_FieldRef.ViewValue.ToString(); } }
		public IRow FieldRef { get { return FieldRef_.Value; } set { FieldRef_.Value = value; } }
		

		public const string	F_N_STDPartFieldRef = "STDPartFieldRef";
		public FieldEnum FIELD_STDPartFieldRef { get { return STDPartFieldRef_; } }
		public string STDPartFieldRef_Summary { get { return FIELD_STDPartFieldRef.ViewValue == null ? string.Empty : FIELD_STDPartFieldRef.ViewValue.ToString(); } }
		public enumStandardRowFields STDPartFieldRef { get { return (enumStandardRowFields)STDPartFieldRef_.Value; } set { STDPartFieldRef_.Value = (int)value; } }
		

		public const string	F_N_STDDocumentField = "STDDocumentField";
		public FieldEnum FIELD_STDDocumentField { get { return STDDocumentField_; } }
		public string STDDocumentField_Summary { get { return FIELD_STDDocumentField.ViewValue == null ? string.Empty : FIELD_STDDocumentField.ViewValue.ToString(); } }
		public enumStandardDocumentFields STDDocumentField { get { return (enumStandardDocumentFields)STDDocumentField_.Value; } set { STDDocumentField_.Value = (int)value; } }
		

		public const string	F_N_EnvVariable = "EnvVariable";
		public FieldEnum FIELD_EnvVariable { get { return EnvVariable_; } }
		public string EnvVariable_Summary { get { return FIELD_EnvVariable.ViewValue == null ? string.Empty : FIELD_EnvVariable.ViewValue.ToString(); } }
		public enumEnvironmentVariables EnvVariable { get { return (enumEnvironmentVariables)EnvVariable_.Value; } set { EnvVariable_.Value = (int)value; } }
		

		public const string	F_N_TheStatus = "TheStatus";
		public FieldRow FIELD_TheStatus { get { return TheStatus_; } }
		public string TheStatus_Summary { get { return FIELD_TheStatus.ViewValue == null ? string.Empty : FIELD_TheStatus.ViewValue.ToString(); } }
		public IRow TheStatus { get { return TheStatus_.Value; } set { TheStatus_.Value = value; } }
		

		public const string	F_N_TXTValue = "TXTValue";
		public FieldString FIELD_TXTValue { get { return TXTValue_; } }
		public string TXTValue_Summary { get { return FIELD_TXTValue.ViewValue == null ? string.Empty : FIELD_TXTValue.ViewValue.ToString(); } }
		/// <summary>
		/// Null or whitespace input is stored unchanged. Any other value is cut to 512 characters,
		/// which matches MaxLength in initRow: a 600-character string keeps its first 512
		/// characters, while "   " is stored as is.
		/// </summary>
		public string TXTValue { get { return TXTValue_.Value; } set {if(string.IsNullOrWhiteSpace(value)) { TXTValue_.Value = value;}else{TXTValue_.Value = value.Length>512?value.Substring(0,512):value;} } }
		

		public const string	F_N_IsByDocument = "IsByDocument";
		public FieldEnum FIELD_IsByDocument { get { return IsByDocument_; } }
		public string IsByDocument_Summary { get { return FIELD_IsByDocument.ViewValue == null ? string.Empty : FIELD_IsByDocument.ViewValue.ToString(); } }
		public enumBoolean IsByDocument { get { return (enumBoolean)IsByDocument_.Value; } set { IsByDocument_.Value = (int)value; } }
		

		public const string	F_N_IsByParent = "IsByParent";
		public FieldEnum FIELD_IsByParent { get { return IsByParent_; } }
		public string IsByParent_Summary { get { return FIELD_IsByParent.ViewValue == null ? string.Empty : FIELD_IsByParent.ViewValue.ToString(); } }
		public enumBoolean IsByParent { get { return (enumBoolean)IsByParent_.Value; } set { IsByParent_.Value = (int)value; } }
		

		public const string	F_N_IsByParentTree = "IsByParentTree";
		public FieldEnum FIELD_IsByParentTree { get { return IsByParentTree_; } }
		public string IsByParentTree_Summary { get { return FIELD_IsByParentTree.ViewValue == null ? string.Empty : FIELD_IsByParentTree.ViewValue.ToString(); } }
		public enumBoolean IsByParentTree { get { return (enumBoolean)IsByParentTree_.Value; } set { IsByParentTree_.Value = (int)value; } }
		

		public const string	F_N_OtherXML = "OtherXML";
		public FieldMemo FIELD_OtherXML { get { return OtherXML_; } }
		public string OtherXML_Summary { get { return FIELD_OtherXML.ViewValue == null ? string.Empty : FIELD_OtherXML.ViewValue.ToString(); } }
		public string OtherXML { get { return OtherXML_.Value; } set { OtherXML_.Value = value; } }
		

		public const string	F_N_Comment = "Comment";
		public FieldMemo FIELD_Comment { get { return Comment_; } }
		public string Comment_Summary { get { return FIELD_Comment.ViewValue == null ? string.Empty : FIELD_Comment.ViewValue.ToString(); } }
		public string Comment { get { return Comment_.Value; } set { Comment_.Value = value; } }
		

			/// <summary>
			/// These stay null until initRow assigns them, and loadFieldsBack reassigns them later.
			/// Reading any typed property before then dereferences null.
			/// </summary>
			private FieldInt Sequence_ = null;
			private FieldEnum StdLinkFields_ = null;
			private FieldRow ViewColumn_ = null;
			private FieldRow DestinationField_ = null;
			private FieldEnum Condition_ = null;
			private FieldRow PartRef_ = null;
			private FieldRow FieldRef_ = null;
			private FieldEnum STDPartFieldRef_ = null;
			private FieldEnum STDDocumentField_ = null;
			private FieldEnum EnvVariable_ = null;
			private FieldRow TheStatus_ = null;
			private FieldString TXTValue_ = null;
			private FieldEnum IsByDocument_ = null;
			private FieldEnum IsByParent_ = null;
			private FieldEnum IsByParentTree_ = null;
			private FieldMemo OtherXML_ = null;
			private FieldMemo Comment_ = null;

		/// <summary>
		/// Конструктор класса Row
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="parentRow"></param>
		///<param name="IDnew"></param>
		public FIELDFILTERITEM(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow) {
			BeforeConstructor_ManualCode();
			typeName_ = "FIELDFILTERITEM";
			documentTypeName_ = "OBJECTTYPE";
			// This is the only constructor that marks the row as new and supplies an explicit ID.
			isNew = true;
			
			initRow(parent, parentRow);

			// The ID write is wrapped in the same onload true/false pair that initRow uses while
			// it fills fields. initRow has already cleared the flag, so it is raised again here.
			onload = true;
			base.FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The remaining constructors run the same sequence without an ID or isNew. They differ
		/// only in which base constructor receives the document, tree parent, template flag,
		/// manager or type name.
		/// </summary>
		public FIELDFILTERITEM(IRowCollection parent, IRow parentRow) : base(parent, parentRow) {
			BeforeConstructor_ManualCode();
			typeName_ = "FIELDFILTERITEM";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public FIELDFILTERITEM(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow) {
			BeforeConstructor_ManualCode();
			typeName_ = "FIELDFILTERITEM";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public FIELDFILTERITEM(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template) {
			BeforeConstructor_ManualCode();
			typeName_ = "FIELDFILTERITEM";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public FIELDFILTERITEM(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template) {
			BeforeConstructor_ManualCode();
			typeName_ = "FIELDFILTERITEM";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}


		public FIELDFILTERITEM(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName) {
			BeforeConstructor_ManualCode();
			// typeName_ is assigned after the base constructor returns, so it ends up
			// "FIELDFILTERITEM" whatever typeName argument was passed to base.
			typeName_ = "FIELDFILTERITEM";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		public FIELDFILTERITEM(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName) {
			BeforeConstructor_ManualCode();
			typeName_ = "FIELDFILTERITEM";
			documentTypeName_ = "OBJECTTYPE";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}


		/// <summary>
		/// Builds every field in a fixed order. Each field is created with its constructor
		/// arguments, given a code name, nullability, caption and this row as ParentRow, then
		/// registered with fieldAdd under its F_N_ key.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow) {
	
			rowDataType_ = RowDataType.Collection;
			// Captions are kept as Base64 text and decoded at runtime by StringFromBase64String.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0K3Qu9C10LzQtdC90YIg0YTQuNC70YzRgtGA0LA=");

			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("FIELDFILTERITEM");

			// onload stays true through field creation, the ParentTreeRowID assignment and
			// document subscription, and is cleared only at the end of this method.
			onload = true;

			// With an empty template, Summary skips CalculatedSummary and builds its text from the
			// field summaries.
			summary_template_ = "";
			Sequence_ = new FieldInt(F_N_Sequence, new object[]{0,});
			Sequence_.CodeName = "Int";
			Sequence_.AllowDBNull = false;
			Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0Lo=");
			Sequence_.ParentRow = this;
			fieldAdd(F_N_Sequence, Sequence_);
			StdLinkFields_ = new FieldEnum(F_N_StdLinkFields, new object[]{-1,});
			// Enum lookup tables are loaded only when a Manager exists, so a row built without one
			// gets enum fields with no DataTable. The second argument is true for the nullable
			// enums and false for Condition and the three Boolean flags, which are the
			// non-nullable ones.
			if (Manager != null) StdLinkFields_.DataTable =  Manager.EnumeratorToDataTable("StandardViewFields", true);
			StdLinkFields_.CodeName = "StandardViewFields";
			StdLinkFields_.AllowDBNull = true;
			StdLinkFields_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0L3QtNCw0YDRgtC90L7QtSDQv9C+0LvQtSDRgdCy0Y/Qt9C4INC/0YDQtdC00YHRgtCw0LLQu9C10L3QuNGP");
			StdLinkFields_.ParentRow = this;
			fieldAdd(F_N_StdLinkFields, StdLinkFields_);
			ViewColumn_ = new FieldRow(F_N_ViewColumn, new object[]{Guid.Empty, this.Manager, F_N_ViewColumn, "OBJECTTYPE", this,});
			ViewColumn_.CodeName = "RowReference";
			ViewColumn_.AllowDBNull = true;
			ViewColumn_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60LAg0L/RgNC10LTRgdGC0LDQstC70LXQvdC40Y8g0L/QviDRg9C80L7Qu9GH0LDQvdC40Y4=");
			ViewColumn_.ParentRow = this;
			fieldAdd(F_N_ViewColumn, ViewColumn_);
			DestinationField_ = new FieldRow(F_N_DestinationField, new object[]{Guid.Empty, this.Manager, "FIELD", "OBJECTTYPE", this,});
			DestinationField_.CodeName = "RowReference";
			DestinationField_.AllowDBNull = true;
			DestinationField_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LUg0KU=");
			DestinationField_.ParentRow = this;
			fieldAdd(F_N_DestinationField, DestinationField_);
			// The handler is attached after registration and adds its parent-part filter each time
			// the field raises OnFieldFilter.
			DestinationField_.OnFieldFilter += new FieldFilterEvent(DestinationField_OnFieldFilter);
			Condition_ = new FieldEnum(F_N_Condition, new object[]{-1,});
			if (Manager != null) Condition_.DataTable =  Manager.EnumeratorToDataTable("FilterOperator", false);
			Condition_.CodeName = "FilterOperator";
			Condition_.AllowDBNull = false;
			Condition_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgdC70L7QstC40LU=");
			Condition_.ParentRow = this;
			fieldAdd(F_N_Condition, Condition_);
			// Condition and the three Boolean flags all disallow DB null, and each is given 0
			// right after registration.
			Condition_.AssignValue(0);
			PartRef_ = new FieldRow(F_N_PartRef, new object[]{Guid.Empty, this.Manager, "PART", "OBJECTTYPE", this,});
			// Restricts the PART lookup to rows whose DocumentID equals this row's DocumentID. The
			// value passed is whatever DocumentID returns at the moment initRow runs.
			PartRef_.AddDefaultFilterGroup(FDFilterGroup_operand.AND,0,"", "DocumentID", FDFilter_operand.equal, this.DocumentID );
			PartRef_.CodeName = "RowReference";
			PartRef_.AllowDBNull = true;
			PartRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KfQsNGB0YLRjA==");
			PartRef_.ParentRow = this;
			fieldAdd(F_N_PartRef, PartRef_);
			FieldRef_ = new FieldRow(F_N_FieldRef, new object[]{Guid.Empty, this.Manager, "FIELD", "OBJECTTYPE", this,});
			FieldRef_.CodeName = "RowReference";
			FieldRef_.AllowDBNull = true;
			FieldRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LU=");
			FieldRef_.ParentRow = this;
			fieldAdd(F_N_FieldRef, FieldRef_);
			// FieldRef's lookup depends on the PartRef value at the time the filter event fires,
			// so the choices follow whichever part is currently selected.
			FieldRef_.OnFieldFilter += new FieldFilterEvent(FieldRef_OnFieldFilter);
			STDPartFieldRef_ = new FieldEnum(F_N_STDPartFieldRef, new object[]{-1,});
			if (Manager != null) STDPartFieldRef_.DataTable =  Manager.EnumeratorToDataTable("StandardRowFields", true);
			STDPartFieldRef_.CodeName = "StandardRowFields";
			STDPartFieldRef_.AllowDBNull = true;
			STDPartFieldRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0L3QtNCw0YDRgtC90L7QtSDQv9C+0LvQtSDRh9Cw0YHRgtC4");
			STDPartFieldRef_.ParentRow = this;
			fieldAdd(F_N_STDPartFieldRef, STDPartFieldRef_);
			STDDocumentField_ = new FieldEnum(F_N_STDDocumentField, new object[]{-1,});
			if (Manager != null) STDDocumentField_.DataTable =  Manager.EnumeratorToDataTable("StandardDocumentFields", true);
			STDDocumentField_.CodeName = "StandardDocumentFields";
			STDDocumentField_.AllowDBNull = true;
			STDDocumentField_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0L3QtNCw0YDRgtC90L7QtSDQv9C+0LvQtSDQtNC+0LrRg9C80LXQvdGC0LA=");
			STDDocumentField_.ParentRow = this;
			fieldAdd(F_N_STDDocumentField, STDDocumentField_);
			EnvVariable_ = new FieldEnum(F_N_EnvVariable, new object[]{-1,});
			if (Manager != null) EnvVariable_.DataTable =  Manager.EnumeratorToDataTable("EnvironmentVariables", true);
			EnvVariable_.CodeName = "EnvironmentVariables";
			EnvVariable_.AllowDBNull = true;
			EnvVariable_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QtdGA0LXQvNC10L3QvdCw0Y8g0L7QutGA0YPQttC10L3QuNGP");
			EnvVariable_.ParentRow = this;
			fieldAdd(F_N_EnvVariable, EnvVariable_);
			// Unlike the other references, this one points at FDSTATUS rows in an FDSTATUS
			// document rather than at the OBJECTTYPE document.
			TheStatus_ = new FieldRow(F_N_TheStatus, new object[]{Guid.Empty, this.Manager, "FDSTATUS", "FDSTATUS", this,});
			TheStatus_.CodeName = "RowReference";
			TheStatus_.AllowDBNull = true;
			TheStatus_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNC1");
			TheStatus_.ParentRow = this;
			fieldAdd(F_N_TheStatus, TheStatus_);
			TXTValue_ = new FieldString(F_N_TXTValue, new object[]{string.Empty,});
			// Matches the 512-character cut in the TXTValue setter.
			TXTValue_.MaxLength = 512;
			TXTValue_.CodeName = "String";
			TXTValue_.AllowDBNull = true;
			TXTValue_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjQtQ==");
			TXTValue_.ParentRow = this;
			fieldAdd(F_N_TXTValue, TXTValue_);
			IsByDocument_ = new FieldEnum(F_N_IsByDocument, new object[]{-1,});
			if (Manager != null) IsByDocument_.DataTable =  Manager.EnumeratorToDataTable("Boolean", false);
			IsByDocument_.CodeName = "Boolean";
			IsByDocument_.AllowDBNull = false;
			IsByDocument_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JIg0L/RgNC10LTQtdC70LDRhSDQtNC+0LrRg9C80LXQvdGC0LA=");
			IsByDocument_.ParentRow = this;
			fieldAdd(F_N_IsByDocument, IsByDocument_);
			IsByDocument_.AssignValue(0);
			IsByParent_ = new FieldEnum(F_N_IsByParent, new object[]{-1,});
			if (Manager != null) IsByParent_.DataTable =  Manager.EnumeratorToDataTable("Boolean", false);
			IsByParent_.CodeName = "Boolean";
			IsByParent_.AllowDBNull = false;
			IsByParent_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QviDRgNC+0LTQuNGC0LXQu9GM0YHQutC+0Lkg0YHRgtGA0L7QutC1");
			IsByParent_.ParentRow = this;
			fieldAdd(F_N_IsByParent, IsByParent_);
			IsByParent_.AssignValue(0);
			IsByParentTree_ = new FieldEnum(F_N_IsByParentTree, new object[]{-1,});
			if (Manager != null) IsByParentTree_.DataTable =  Manager.EnumeratorToDataTable("Boolean", false);
			IsByParentTree_.CodeName = "Boolean";
			IsByParentTree_.AllowDBNull = false;
			IsByParentTree_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QviDRgNC+0LTQuNGC0LXQu9GM0YHQutC+0Lkg0YHRgtGA0L7QutC1INCyINC00LXRgNC10LLQtQ==");
			IsByParentTree_.ParentRow = this;
			fieldAdd(F_N_IsByParentTree, IsByParentTree_);
			IsByParentTree_.AssignValue(0);
			OtherXML_ = new FieldMemo(F_N_OtherXML, new object[]{string.Empty,});
			OtherXML_.CodeName = "Memo";
			OtherXML_.AllowDBNull = true;
			OtherXML_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTRgNGD0LPQvtC1INC/0L7Qu9C1");
			OtherXML_.ParentRow = this;
			fieldAdd(F_N_OtherXML, OtherXML_);
			Comment_ = new FieldMemo(F_N_Comment, new object[]{string.Empty,});
			Comment_.CodeName = "Memo";
			Comment_.AllowDBNull = true;
			Comment_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			Comment_.ParentRow = this;
			fieldAdd(F_N_Comment, Comment_);

			// The base row may not define ParentTreeRowID, so it is written only when the field
			// exists. It is set to Guid.Empty when the row has no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}

			// The row is registered only with documents that implement IObjectSubscriber, and this
			// happens while onload is still true.
			if (Document is IObjectSubscriber)
			{
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}

			onload = false;
		}

		/// <summary>
		/// Adds a sub-group to the filter group with a fixed key. The sub-group limits FIELD
		/// choices to rows whose Row_ParentRowID equals the RowInfo.ID held in the RefToPart field
		/// of this row's grandparent, reached by two GetParentRow steps.
		/// </summary>
		private void DestinationField_OnFieldFilter (object sender, FieldFilterArgs e) {
			IFDFilterGroup group_1 = e.GetGroup("2b5e801407144c8997334218268be6ac", FDFilterGroup_operand.AND, true);
						IFDFilterGroup subgroup_1_7899587d5ebf4046bb6d48c3f9b1e54a = group_1.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "a6ff746625634b14b8317da6ddc231f6");
			object link_2_35fc1342dcd54ef2bb8174702ffe7777 = this;
			link_2_35fc1342dcd54ef2bb8174702ffe7777 = PropertiesHelper.GetParentRow(link_2_35fc1342dcd54ef2bb8174702ffe7777);
			link_2_35fc1342dcd54ef2bb8174702ffe7777 = PropertiesHelper.GetParentRow(link_2_35fc1342dcd54ef2bb8174702ffe7777);
			link_2_35fc1342dcd54ef2bb8174702ffe7777 = PropertiesHelper.GetField(link_2_35fc1342dcd54ef2bb8174702ffe7777, "RefToPart");
			// When the RefToPart lookup yields null, null itself becomes the comparison value for
			// Row_ParentRowID.
			if (link_2_35fc1342dcd54ef2bb8174702ffe7777 != null) { link_2_35fc1342dcd54ef2bb8174702ffe7777 = (link_2_35fc1342dcd54ef2bb8174702ffe7777 as FieldRow).RowInfo.ID; }
			subgroup_1_7899587d5ebf4046bb6d48c3f9b1e54a.AddFilter("Row_ParentRowID", FDFilter_operand.equal, link_2_35fc1342dcd54ef2bb8174702ffe7777);

		}

		/// <summary>
		/// Limits FieldRef choices to FIELD rows whose Row_ParentRowID equals the RowInfo.ID of
		/// this row's own PartRef field. For example, choosing part P in PartRef makes the FieldRef
		/// lookup list only the fields whose parent row ID is P's.
		/// </summary>
		private void FieldRef_OnFieldFilter (object sender, FieldFilterArgs e) {
			IFDFilterGroup group_1 = e.GetGroup("e87a4d0776e047678e9d21dca8780031", FDFilterGroup_operand.AND, true);
						IFDFilterGroup subgroup_1_fb35074e87dd40c69f7c9be8c31da240 = group_1.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "fa7a44d889924ebbbe0ca6b94487a72a");
			object link_2_e3b46bb3c5344ec08b78872029bb9aa7 = this;
			link_2_e3b46bb3c5344ec08b78872029bb9aa7 = PropertiesHelper.GetField(link_2_e3b46bb3c5344ec08b78872029bb9aa7, F_N_PartRef);
			// When the PartRef lookup yields null, null is passed to AddFilter as the value.
			if (link_2_e3b46bb3c5344ec08b78872029bb9aa7 != null) { link_2_e3b46bb3c5344ec08b78872029bb9aa7 = (link_2_e3b46bb3c5344ec08b78872029bb9aa7 as FieldRow).RowInfo.ID; }
			subgroup_1_fb35074e87dd40c69f7c9be8c31da240.AddFilter("Row_ParentRowID", FDFilter_operand.equal, link_2_e3b46bb3c5344ec08b78872029bb9aa7);

		}

		/// <summary>
		/// Template rows never reach base.Save and report true. Both hooks run either way, and the
		/// after-hook receives the recursive flag.
		/// </summary>
		public override bool Save(bool recursive) {
			var ret = true;
			BeforeSave_ManualCode();
			if (!isTemplate_) {
				ret = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return ret;
		}

		public override bool Save() {
			var ret = true;
			BeforeSave_ManualCode();
			if (!isTemplate_) {
				ret = base.Save();
			}
			// The parameterless overload passes false to the after-hook, as if the save were
			// non-recursive.
			AfterSave_ManualCode(false);
			return ret;
		}

		/// <summary>
		/// Every path returns null: template rows, blank keys and any other key alike.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key )) return null;
				return null;
		}

		/// <summary>
		/// The explicit interface member forwards to the override below, so both routes give the
		/// same text.
		/// </summary>
		string IRow.Summary { get { return Summary; } }
		/// <summary>
		/// Template rows show only their type name. Otherwise a non-blank CalculatedSummary result
		/// wins. Failing that, each non-empty field's summary is appended followed by a space;
		/// StdLinkFields, the three IsBy flags and OtherXML are left out. For example, if only
		/// Sequence = 3 and TXTValue = "abc" were non-empty, the result would be "3 abc " with a
		/// trailing space.
		/// </summary>
		public override string Summary {
			get {
				if (isTemplate_) return TypeName;
				var result = string.Empty;
				if (!string.IsNullOrWhiteSpace(summary_template_)) {
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result)) {
						return result;
					}
				}
				result = string.Empty
					+ (FIELD_Sequence.IsEmpty ? string.Empty : Sequence_Summary + " " )
					+ (FIELD_ViewColumn.IsEmpty ? string.Empty : ViewColumn_Summary + " " )
					+ (FIELD_DestinationField.IsEmpty ? string.Empty : DestinationField_Summary + " " )
					+ (FIELD_Condition.IsEmpty ? string.Empty : Condition_Summary + " " )
					+ (FIELD_PartRef.IsEmpty ? string.Empty : PartRef_Summary + " " )
					+ (FIELD_FieldRef.IsEmpty ? string.Empty : FieldRef_Summary + " " )
					+ (FIELD_STDPartFieldRef.IsEmpty ? string.Empty : STDPartFieldRef_Summary + " " )
					+ (FIELD_STDDocumentField.IsEmpty ? string.Empty : STDDocumentField_Summary + " " )
					+ (FIELD_EnvVariable.IsEmpty ? string.Empty : EnvVariable_Summary + " " )
					+ (FIELD_TheStatus.IsEmpty ? string.Empty : TheStatus_Summary + " " )
					+ (FIELD_TXTValue.IsEmpty ? string.Empty : TXTValue_Summary + " " )
					+ (FIELD_Comment.IsEmpty ? string.Empty : Comment_Summary + " " )
					+ string.Empty;
				// This fallback runs only when every listed field is empty and the row has fields.
				// It uses the Name field's value if present; otherwise it falls back to
				// Sequence_Summary, which is never null, so that branch runs whenever Name is
				// missing or holds null.
				if (string.IsNullOrWhiteSpace(result)) {
					if (FieldKeys.Count > 0) {
						IField field = FieldByName("Name");
						if (field != null && field.FieldValue != null) {
							result = field.FieldValue.ToString();
						} else if ( Sequence_Summary != null ){
									// A text of 512 characters or more is cut to its first 511.
									if (Sequence_Summary.Length < 512) result = Sequence_Summary; else result = Sequence_Summary.Substring(0,511);
						}
					}
				}

				// The hook gets the final say over the text; here it returns its input unchanged.
				result = GetSummary_ManualCode(result);

				return result;
			}
		}

		/// <summary>
		/// The copy shares this row's manager, document, collection and parent rows. It is always
		/// built as a non-template row, even when the source is a template.
		/// </summary>
		public override IRow Copy()
		{
			IRow result = new FIELDFILTERITEM(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);
			((FIELDFILTERITEM)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}

		/// <summary>
		/// Adds nothing to the base copy; field values are transferred by Row.CopyTo.
		/// </summary>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Rebinds each private field reference from fieldcollection by its F_N_ key, then defers
		/// to the base. A missing key or a field of another type under a key makes the cast or
		/// lookup fail.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Sequence_ = (FieldInt)fieldcollection[F_N_Sequence];
			StdLinkFields_ = (FieldEnum)fieldcollection[F_N_StdLinkFields];
			ViewColumn_ = (FieldRow)fieldcollection[F_N_ViewColumn];
			DestinationField_ = (FieldRow)fieldcollection[F_N_DestinationField];
			Condition_ = (FieldEnum)fieldcollection[F_N_Condition];
			PartRef_ = (FieldRow)fieldcollection[F_N_PartRef];
			FieldRef_ = (FieldRow)fieldcollection[F_N_FieldRef];
			STDPartFieldRef_ = (FieldEnum)fieldcollection[F_N_STDPartFieldRef];
			STDDocumentField_ = (FieldEnum)fieldcollection[F_N_STDDocumentField];
			EnvVariable_ = (FieldEnum)fieldcollection[F_N_EnvVariable];
			TheStatus_ = (FieldRow)fieldcollection[F_N_TheStatus];
			TXTValue_ = (FieldString)fieldcollection[F_N_TXTValue];
			IsByDocument_ = (FieldEnum)fieldcollection[F_N_IsByDocument];
			IsByParent_ = (FieldEnum)fieldcollection[F_N_IsByParent];
			IsByParentTree_ = (FieldEnum)fieldcollection[F_N_IsByParentTree];
			OtherXML_ = (FieldMemo)fieldcollection[F_N_OtherXML];
			Comment_ = (FieldMemo)fieldcollection[F_N_Comment];

			base.loadFieldsBack();

		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}

		/// <summary>
		/// Both flags are constant false for this row type.
		/// </summary>
		public override bool IsHaveMultilanguageData { get { return false; } }

		public override bool IsLoggable { get {return false;}}

		protected override void setCollectionInCopy(Row row_in)
		{ 			base.setCollectionInCopy(row_in);		}

		/// <summary>
		/// The hooks are empty here. The constructors, Save and Summary call them at fixed points,
		/// before and after their own work.
		/// </summary>
		protected void BeforeConstructor_ManualCode() { }
		protected void AfterConstructor_ManualCode() { }
		protected string GetSummary_ManualCode(string result) { return result; }
		
		protected void BeforeSave_ManualCode() { }
		protected void AfterSave_ManualCode(bool result) { }
	}

}
