/*
 * Defines one row type of the PRIVONEX document with ten typed fields, two of them references to
 * other rows. Each public property reads or writes the Value of a private field object. Every
 * constructor runs the before-hook, sets the type and document names, calls initRow to build,
 * configure and register the fields, then runs the after-hook. The two reference fields narrow
 * their choices with handlers that read the parent table's ID. Save, Summary and the copy and
 * reload overrides tie the fields to the base Row machinery.
 */
using System;
using System.Data;

using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Fields;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
	/// <exclude/>
	public partial class IXRIFEN_RPORT_EXTRA_CELLS : Row, IRow, IRowEvents
	{
		/// <summary>
		/// Set by initRow only when the row has a document and is not itself a template: it is the
		/// document's template for this type name. Otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;
		
		/// <summary>
		/// These names are the keys passed to fieldAdd in initRow and looked up again in
		/// fieldcollection by loadFieldsBack, so both uses depend on the same string.
		/// </summary>
		public const string F_N_HeaderRef = "HeaderRef";
		public const string F_N_RowRef = "RowRef";
		public const string F_N_IsActive = "IsActive";
		public const string F_N_DataType = "DataType";
		public const string F_N_ExcelMask = "ExcelMask";
		public const string F_N_PresetValue = "PresetValue";
		public const string F_N_PresetDRAROLIOData = "PresetDRAROLIOData";
		public const string F_N_NewRowIndex = "NewRowIndex";
		public const string F_N_NewColumnIndex = "NewColumnIndex";
		public const string F_N_JSystemSettings = "JSystemSettings";
		
		public FieldRow FIELD_HeaderRef
		{
			get { return HeaderRef_; }
		}
		/// <summary>
		/// Each *_Summary property turns the field's ViewValue into text and gives an empty string
		/// when ViewValue is null. Summary uses three of them.
		/// </summary>
		public string HeaderRef_Summary
		{
			get { return FIELD_HeaderRef.ViewValue == null ? string.Empty : FIELD_HeaderRef.ViewValue.ToString(); }
		}
		
		/// <summary>
		/// Reads and writes go through the FieldRow built in initRow, so they throw if used before
		/// initRow has run.
		/// </summary>
		public IRow HeaderRef
		{
			get { return ((FieldRow)HeaderRef_).Value; }
			set { ((FieldRow)HeaderRef_).Value = value; }
		}
		public FieldRow FIELD_RowRef
		{
			get { return RowRef_; }
		}
		public string RowRef_Summary
		{
			get { return FIELD_RowRef.ViewValue == null ? string.Empty : FIELD_RowRef.ViewValue.ToString(); }
		}
		
		public IRow RowRef
		{
			get { return ((FieldRow)RowRef_).Value; }
			set { ((FieldRow)RowRef_).Value = value; }
		}
		public FieldEnum FIELD_IsActive
		{
			get { return IsActive_; }
		}
		public string IsActive_Summary
		{
			get { return FIELD_IsActive.ViewValue == null ? string.Empty : FIELD_IsActive.ViewValue.ToString(); }
		}
		
		/// <summary>
		/// The enum is stored as an int in FieldEnum. initRow creates the field with -1, so a new
		/// row holds -1 until it is set.
		/// </summary>
		public enumBoolean IsActive
		{
			get { return (enumBoolean)((FieldEnum)IsActive_).Value; }
			set { ((FieldEnum)IsActive_).Value = (int)value; }
		}
		public FieldEnum FIELD_DataType
		{
			get { return DataType_; }
		}
		public string DataType_Summary
		{
			get { return FIELD_DataType.ViewValue == null ? string.Empty : FIELD_DataType.ViewValue.ToString(); }
		}
		
		public enumIXRIFEN_RDATATYPE DataType
		{
			get { return (enumIXRIFEN_RDATATYPE)((FieldEnum)DataType_).Value; }
			set { ((FieldEnum)DataType_).Value = (int)value; }
		}
		public FieldString FIELD_ExcelMask
		{
			get { return ExcelMask_; }
		}
		public string ExcelMask_Summary
		{
			get { return FIELD_ExcelMask.ViewValue == null ? string.Empty : FIELD_ExcelMask.ViewValue.ToString(); }
		}
		
		/// <summary>
		/// Null or whitespace is stored unchanged. Longer text is cut to 250 characters, the same
		/// limit as the MaxLength set in initRow. For example, a 300-character mask keeps its first
		/// 250 characters.
		/// </summary>
		public string ExcelMask
		{
			get { return ((FieldString)ExcelMask_).Value; }
			set
			{
				if(string.IsNullOrWhiteSpace(value)) {
					((FieldString)ExcelMask_).Value = value;
				} else {
					((FieldString)ExcelMask_).Value = value.Length > 250 ? value.Substring(0, 250) : value;
				}
			}
		}
		public FieldString FIELD_PresetValue
		{
			get { return PresetValue_; }
		}
		public string PresetValue_Summary
		{
			get { return FIELD_PresetValue.ViewValue == null ? string.Empty : FIELD_PresetValue.ViewValue.ToString(); }
		}
		
		/// <summary>
		/// The same rule as ExcelMask with a limit of 1024, which matches PresetValue_.MaxLength. A
		/// 1030-character value keeps its first 1024 characters.
		/// </summary>
		public string PresetValue
		{
			get { return ((FieldString)PresetValue_).Value; }
			set
			{
				if(string.IsNullOrWhiteSpace(value)) {
					((FieldString)PresetValue_).Value = value;
				} else {
					((FieldString)PresetValue_).Value = value.Length > 1024 ? value.Substring(0, 1024) : value;
				}
			}
		}
		public FieldEnum FIELD_PresetDRAROLIOData
		{
			get { return PresetDRAROLIOData_; }
		}
		public string PresetDRAROLIOData_Summary
		{
			get { return FIELD_PresetDRAROLIOData.ViewValue == null ? string.Empty : FIELD_PresetDRAROLIOData.ViewValue.ToString(); }
		}
		
		public enumIXRIFEN_PRESET_DRAROLIO_DATA PresetDRAROLIOData
		{
			get { return (enumIXRIFEN_PRESET_DRAROLIO_DATA)((FieldEnum)PresetDRAROLIOData_).Value; }
			set { ((FieldEnum)PresetDRAROLIOData_).Value = (int)value; }
		}
		public FieldInt FIELD_NewRowIndex
		{
			get { return NewRowIndex_; }
		}
		public string NewRowIndex_Summary
		{
			get { return FIELD_NewRowIndex.ViewValue == null ? string.Empty : FIELD_NewRowIndex.ViewValue.ToString(); }
		}
		
		public int NewRowIndex
		{
			get { return ((FieldInt)NewRowIndex_).Value; }
			set { ((FieldInt)NewRowIndex_).Value = value; }
		}
		public FieldInt FIELD_NewColumnIndex
		{
			get { return NewColumnIndex_; }
		}
		public string NewColumnIndex_Summary
		{
			get { return FIELD_NewColumnIndex.ViewValue == null ? string.Empty : FIELD_NewColumnIndex.ViewValue.ToString(); }
		}
		
		public int NewColumnIndex
		{
			get { return ((FieldInt)NewColumnIndex_).Value; }
			set { ((FieldInt)NewColumnIndex_).Value = value; }
		}
		public FieldMemo FIELD_JSystemSettings
		{
			get { return JSystemSettings_; }
		}
		public string JSystemSettings_Summary
		{
			get { return FIELD_JSystemSettings.ViewValue == null ? string.Empty : FIELD_JSystemSettings.ViewValue.ToString(); }
		}
		
		/// <summary>
		/// Text of the memo field that initRow tags with CodeName "JSON".
		/// </summary>
		public string JSystemSettings
		{
			get { return ((FieldString)JSystemSettings_).Value; }
			set { ((FieldString)JSystemSettings_).Value = value; }
		}
		#region Fields declaration
		
		/// <summary>
		/// These stay null until initRow creates them. loadFieldsBack reassigns them from
		/// fieldcollection.
		/// </summary>
		private FieldRow HeaderRef_ = null;
		private FieldRow RowRef_ = null;
		private FieldEnum IsActive_ = null;
		private FieldEnum DataType_ = null;
		private FieldString ExcelMask_ = null;
		private FieldString PresetValue_ = null;
		private FieldEnum PresetDRAROLIOData_ = null;
		private FieldInt NewRowIndex_ = null;
		private FieldInt NewColumnIndex_ = null;
		private FieldMemo JSystemSettings_ = null;
		#endregion

		#region Construstors
		/// <summary>
		/// Builds a new row under a given ID. initRow clears onload at its end, so it is set again
		/// here so the ID is written under the same onload guard initRow uses for field setup.
		/// </summary>
		public IXRIFEN_RPORT_EXTRA_CELLS(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_RPORT_EXTRA_CELLS";
			documentTypeName_ = "PRIVONEX";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// The remaining constructors differ only in which base constructor they call. Each one
		/// runs the same hook, name and initRow sequence.
		/// </summary>
		public IXRIFEN_RPORT_EXTRA_CELLS(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_RPORT_EXTRA_CELLS";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public IXRIFEN_RPORT_EXTRA_CELLS(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_RPORT_EXTRA_CELLS";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public IXRIFEN_RPORT_EXTRA_CELLS(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_RPORT_EXTRA_CELLS";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public IXRIFEN_RPORT_EXTRA_CELLS(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_RPORT_EXTRA_CELLS";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		
		public IXRIFEN_RPORT_EXTRA_CELLS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_RPORT_EXTRA_CELLS";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		public IXRIFEN_RPORT_EXTRA_CELLS(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = "IXRIFEN_RPORT_EXTRA_CELLS";
			documentTypeName_ = "PRIVONEX";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// The order matters. Caption and template are set first, then onload goes up, then each
		/// field is created with its default, configured and registered through fieldAdd. After
		/// that the tree parent ID is filled in, the row is subscribed, and onload comes down last.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{rowDataType_ = RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QtdGB0YLQsNC90LTQsNGA0YLQvdGL0LUg0Y/Rh9C10LnQutC4");
			// The template is fetched only when document_ is set and this row is not a template
			// itself, so template rows never look up their own template.
			if(document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("IXRIFEN_RPORT_EXTRA_CELLS");
			onload = true;
			summary_template_ = "";
			{ object[] headerRefArgs = new object[]{Guid.Empty, Manager, "LORRANIA_REPORT_TABLE_HEADER", "PRIVONEX", this}; HeaderRef_ = new FieldRow(F_N_HeaderRef, headerRefArgs); } 
			HeaderRef_.CodeName = "RowReference";
			HeaderRef_.AllowDBNull = true;
			HeaderRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQotCw0LHQu9C40YbRiw==");
			HeaderRef_.ParentRow = this;
			
			fieldAdd(F_N_HeaderRef, HeaderRef_);
			// The handler is attached after registration. It adds the parent-table condition
			// whenever the field raises OnFieldFilter.
			HeaderRef_.OnFieldFilter += new BELLERIA.BLL.Document.Events.FieldFilterEvent(HeaderRef_OnFieldFilter);
			{ object[] rowRefArgs = new object[]{Guid.Empty, Manager, "LORRANIA_REPORT_TABLE_ROW", "PRIVONEX", this}; RowRef_ = new FieldRow(F_N_RowRef, rowRefArgs); } 
			// Besides the OnFieldFilter handler added below, RowRef gets a default OR filter on
			// DocumentID equal to this row's DocumentID as read at construction time.
			RowRef_.AddDefaultFilterGroup(FDFilterGroup_operand.OR, 0, "", "DocumentID", FDFilter_operand.equal, DocumentID);
			RowRef_.CodeName = "RowReference";
			RowRef_.AllowDBNull = true;
			RowRef_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCw");
			RowRef_.ParentRow = this;
			
			fieldAdd(F_N_RowRef, RowRef_);
			RowRef_.OnFieldFilter += new BELLERIA.BLL.Document.Events.FieldFilterEvent(RowRef_OnFieldFilter);
			{ object[] isActiveArgs = new object[]{-1}; IsActive_ = new FieldEnum(F_N_IsActive, isActiveArgs); } 
			if(Manager != null) IsActive_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
			IsActive_.CodeName = "Boolean";
			IsActive_.AllowDBNull = false;
			IsActive_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
			IsActive_.ParentRow = this;
			
			fieldAdd(F_N_IsActive, IsActive_);
			{ object[] dataTypeArgs = new object[]{-1}; DataType_ = new FieldEnum(F_N_DataType, dataTypeArgs); } 
			// Without a Manager the DataTable is not assigned, which is the same rule as for
			// IsActive and PresetDRAROLIOData.
			if(Manager != null) DataType_.DataTable = Manager.EnumeratorToDataTable("IXRIFEN_RDATATYPE", true);
			DataType_.CodeName = "IXRIFEN_RDATATYPE";
			DataType_.AllowDBNull = true;
			DataType_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC00LDQvdC90YvRhQ==");
			DataType_.ParentRow = this;
			
			fieldAdd(F_N_DataType, DataType_);
			{ object[] excelMaskArgs = new object[]{string.Empty}; ExcelMask_ = new FieldString(F_N_ExcelMask, excelMaskArgs); } 
			ExcelMask_.MaxLength = 250;
			ExcelMask_.CodeName = "String";
			ExcelMask_.AllowDBNull = true;
			ExcelMask_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LzQsNGB0LrQsCDQstCy0L7QtNCw");
			ExcelMask_.ParentRow = this;
			
			fieldAdd(F_N_ExcelMask, ExcelMask_);
			{ object[] presetValueArgs = new object[]{string.Empty}; PresetValue_ = new FieldString(F_N_PresetValue, presetValueArgs); } 
			PresetValue_.MaxLength = 1024;
			PresetValue_.CodeName = "String";
			PresetValue_.AllowDBNull = true;
			PresetValue_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRg9GB0YLQsNC90L7QstC70LXQvdC90L7QtSDQt9C90LDRh9C10L3QuNC1ICjRgdGC0YDQvtC60LAp");
			PresetValue_.ParentRow = this;
			
			fieldAdd(F_N_PresetValue, PresetValue_);
			{ object[] presetDRAROLIODataArgs = new object[]{-1}; PresetDRAROLIOData_ = new FieldEnum(F_N_PresetDRAROLIOData, presetDRAROLIODataArgs); } 
			if(Manager != null) PresetDRAROLIOData_.DataTable = Manager.EnumeratorToDataTable("IXRIFEN_PRESET_DRAROLIO_DATA", true);
			PresetDRAROLIOData_.CodeName = "IXRIFEN_PRESET_DRAROLIO_DATA";
			PresetDRAROLIOData_.AllowDBNull = true;
			PresetDRAROLIOData_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRg9GB0YLQsNC90L7QstC70LXQvdC90L7QtSDQt9C90LDRh9C10L3QuNC1IC0g0JzQng==");
			PresetDRAROLIOData_.ParentRow = this;
			
			fieldAdd(F_N_PresetDRAROLIOData, PresetDRAROLIOData_);
			// After registration, the value is assigned -1 again through AssignValue, the same
			// value it was constructed with.
			PresetDRAROLIOData_.AssignValue(-1);
			{ object[] newRowIndexArgs = new object[]{0}; NewRowIndex_ = new FieldInt(F_N_NewRowIndex, newRowIndexArgs); } 
			NewRowIndex_.CodeName = "Int";
			NewRowIndex_.AllowDBNull = true;
			NewRowIndex_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQuNC90LTQtdC60YEg0YHRgtGA0L7QutC4");
			NewRowIndex_.ParentRow = this;
			
			fieldAdd(F_N_NewRowIndex, NewRowIndex_);
			{ object[] newColumnIndexArgs = new object[]{0}; NewColumnIndex_ = new FieldInt(F_N_NewColumnIndex, newColumnIndexArgs); } 
			NewColumnIndex_.CodeName = "Int";
			NewColumnIndex_.AllowDBNull = true;
			NewColumnIndex_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQuNC90LTQtdC60YEg0LrQvtC70L7QvdC60Lg=");
			NewColumnIndex_.ParentRow = this;
			
			fieldAdd(F_N_NewColumnIndex, NewColumnIndex_);
			{ object[] jSystemSettingsArgs = new object[]{string.Empty}; JSystemSettings_ = new FieldMemo(F_N_JSystemSettings, jSystemSettingsArgs); } 
			JSystemSettings_.CodeName = "JSON";
			JSystemSettings_.AllowDBNull = true;
			JSystemSettings_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQuNGB0YLQtdC80L3Ri9C1INC90LDRgdGC0YDQvtC50LrQuA==");
			JSystemSettings_.ParentRow = this;
			
			fieldAdd(F_N_JSystemSettings, JSystemSettings_);
			// The ParentTreeRowID field may be absent, hence the check. When it exists it receives
			// the tree parent's ID, or Guid.Empty when there is no tree parent.
			if(FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}
			// The row is subscribed only when the document implements IObjectSubscriber. Other
			// documents are left untouched.
			if(this.Document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)Document).SubScribe_Row(this);
			}
			onload = false;
		}
		#endregion //Constructors
		
		#region Filters
		/// <summary>
		/// Limits header choices to headers whose parent row is this row's parent table. ParentRow
		/// must be a LORRANIA_REPORT_TABLE, or the cast throws.
		/// </summary>
		private void HeaderRef_OnFieldFilter(object sender, BELLERIA.BLL.Document.Events.FieldFilterArgs e)
		{
			IFDFilterGroup rootGroup = e.GetGroup("2f8af618dfa34d4c979e6cebc82ef89a", FDFilterGroup_operand.OR, true);
			{
				object parentTableId;
				IFDFilterGroup group = rootGroup.AddFilterGroup(FDFilterGroup_operand.OR, 1, string.Empty, "1ad72ebc93e44c8e977de280d96c8ec5");
				// ParentRow is read on every filter call, so the condition follows the current
				// parent table. Only headers whose Row_ParentRowID equals that ID pass.
				parentTableId = ((LORRANIA_REPORT_TABLE)ParentRow).ID;
				group.AddFilter("Row_ParentRowID", FDFilter_operand.equal, parentTableId);
			}
		}
		/// <summary>
		/// Limits row choices the same way as HeaderRef_OnFieldFilter, to rows whose
		/// Row_ParentRowID is the parent table's ID. This adds to the default DocumentID filter
		/// from initRow. ParentRow must be a LORRANIA_REPORT_TABLE, or the cast throws.
		/// </summary>
		private void RowRef_OnFieldFilter(object sender, BELLERIA.BLL.Document.Events.FieldFilterArgs e)
		{
			IFDFilterGroup rootGroup = e.GetGroup("84acd97efdae42abacf2f333e0a21fc2", FDFilterGroup_operand.OR, true);
			{
				object parentTableId;
				IFDFilterGroup group = rootGroup.AddFilterGroup(FDFilterGroup_operand.OR, 1, string.Empty, "1b7746e263194df8b781c4772e051791");
				parentTableId = ((LORRANIA_REPORT_TABLE)ParentRow).ID;
				group.AddFilter("Row_ParentRowID", FDFilter_operand.equal, parentTableId);
			}
		}
		#endregion

		#region Save procedures
		/// <summary>
		/// Both hooks run even for template rows. A template skips base.Save and reports true. The
		/// recursive flag is passed on to the after-hook.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool res = true;
			BeforeSave_ManualCode();
			if(!isTemplate_)
			{
				res = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return res;
		}
		
		/// <summary>
		/// The same flow as Save(bool), except that false is passed to the after-hook.
		/// </summary>
		public override bool Save()
		{
			bool res = true;
			BeforeSave_ManualCode();
			if(!isTemplate_)
			{
				res = base.Save();
			}
			AfterSave_ManualCode(false);
			return res;
		}
		#endregion //Save procedures

		#region PieceByKey
		public override IRowCollection PieceByKey(string Key)
		{
			// Every branch returns null, so this row never gives a child collection for a key,
			// whatever the key is.
			if(isTemplate_) return null;
			if(string.IsNullOrWhiteSpace(Key)) return null;
			return null;
		}
		#endregion //PieceByKey

		#region Summary
		string IRow.Summary { get { return Summary; } }
		/// <exclude/>
		public override string Summary
		{
			get
			{
				// Templates summarize as their type name. initRow sets summary_template_ to an
				// empty string, so the calculated branch is skipped unless it is set later.
				if(isTemplate_) return base.TypeName;
				string result = string.Empty;
				if(!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if(!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				// Non-empty fields are joined, each followed by a space. For example, header "H1",
				// an empty RowRef and active "Yes" give "H1 Yes " with a trailing space.
				result = string.Empty
					+ (FIELD_HeaderRef.IsEmpty ? string.Empty : HeaderRef_Summary + " ")
					+ (FIELD_RowRef.IsEmpty ? string.Empty : RowRef_Summary + " ")
					+ (FIELD_IsActive.IsEmpty ? string.Empty : IsActive_Summary + " ")
					+ string.Empty;
				// Fallback when the concatenation is blank. A non-null Name field value wins.
				// Otherwise HeaderRef_Summary is used, and one of 512 characters or more is cut to
				// its first 511.
				if(string.IsNullOrWhiteSpace(result))
				{
					if(FieldKeys.Count > 0)
					{
						IField r = FieldByName("Name");
						if(r != null && r.FieldValue != null)
						{
							result = r.FieldValue.ToString();
						}
						else
						{
							if(HeaderRef_Summary != null) if(HeaderRef_Summary.Length < 512) result = HeaderRef_Summary; else result = HeaderRef_Summary.Substring(0, 511);
						}
					}
				}
				// The manual hook receives the computed text and decides the final summary.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}
		#endregion //Summary
		
		/// <exclude/>
		public override IRow Copy()
		{
			// The copy shares the manager, document, collection, parents and type name, and is
			// built as a non-template. isCopy_ is set before CopyTo so the copy is already marked
			// while values are transferred.
			IRow newdoc = new BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((IXRIFEN_RPORT_EXTRA_CELLS)newdoc).isCopy_ = true;
			CopyTo(newdoc);
			return newdoc;
		}
		/// <exclude/>
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		
		/// <summary>
		/// Rebinds the private field references to the entries now in fieldcollection, by name and
		/// cast to their types. An entry of another type under one of these names makes the cast
		/// throw. The base method runs after the rebinding.
		/// </summary>
		protected override void loadFieldsBack()
		{
			HeaderRef_ = (FieldRow)fieldcollection[F_N_HeaderRef];
			RowRef_ = (FieldRow)fieldcollection[F_N_RowRef];
			IsActive_ = (FieldEnum)fieldcollection[F_N_IsActive];
			DataType_ = (FieldEnum)fieldcollection[F_N_DataType];
			ExcelMask_ = (FieldString)fieldcollection[F_N_ExcelMask];
			PresetValue_ = (FieldString)fieldcollection[F_N_PresetValue];
			PresetDRAROLIOData_ = (FieldEnum)fieldcollection[F_N_PresetDRAROLIOData];
			NewRowIndex_ = (FieldInt)fieldcollection[F_N_NewRowIndex];
			NewColumnIndex_ = (FieldInt)fieldcollection[F_N_NewColumnIndex];
			JSystemSettings_ = (FieldMemo)fieldcollection[F_N_JSystemSettings];
			base.loadFieldsBack();
		}
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}
		/// <exclude/>
		public override bool IsHaveMultilanguageData
		{
			// Constant: this row never reports multilanguage data.
			get
			{
				return false;
			}
		}
		/// <exclude/>
		public override bool IsLoggable
		{
			// Constant: this row never reports itself as loggable.
			get
			{
				return false;
			}
		}
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}
	}
}	
