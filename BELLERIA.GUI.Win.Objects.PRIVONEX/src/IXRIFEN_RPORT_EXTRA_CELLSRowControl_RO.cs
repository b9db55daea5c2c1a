/*
 * Shows one IXRIFEN_RPORT_EXTRA_CELLS row as a read-only WinForms user control holding nine field
 * controls on a scrolling panel, built on PieceRowControlBase. The constructor creates the
 * controls and, when a manager is given, localizes them. Init then builds a LayoutHelper from
 * either the row or the parent collection's document before handing over to the base Init. The
 * overridden hooks share the field controls, the FieldControls dictionary and the main panel.
 * ControlCollectionInit binds each control to its row field and registers it, the two value
 * methods push row data into the controls, ControlCollectionValidate checks them in order, and
 * doControlCollectionClear detaches and disposes what was registered.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;

using BELLERIA.BLL;
using Fields=BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.Constants;
using BELLERIA.GUI.Win.Common;
using IconManager=BELLERIA.Common.IconManager;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// Read-only row control for a single IXRIFEN_RPORT_EXTRA_CELLS row. Every row-handling method
	/// casts Row to that type, so any other row type throws.
	/// </summary>
	public class IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Holds all nine field controls. The base class reaches it through PanelMain, and
		/// doControlCollectionClear removes registered controls from it before disposing them.
		/// </summary>
		private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
		/// <summary>
		/// The nine field controls are public fields, created in InitializeComponent with the
		/// object manager. The two row-reference fields, RowRef and HeaderRef, both use
		/// FieldControlRow.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlRowRef;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlHeaderRef;
		/// <summary>
		/// Three of the nine fields are enum editors: IsActive, DataType and PresetDRAROLIOData,
		/// which is declared last.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlDataType;
		/// <summary>
		/// ExcelMask and PresetValue are the two string editors. Both are set through FieldValue
		/// and ChangeField like every other control.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlExcelMask;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPresetValue;
		/// <summary>
		/// NewRowIndex and NewColumnIndex use FieldControlInt, the only integer editors in this
		/// control.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlNewRowIndex;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlNewColumnIndex;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlPresetDRAROLIOData;
		/// <summary>
		/// The parameterless constructor passes a null manager, which makes the main constructor
		/// skip localization.
		/// </summary>
		public IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO() : this(null)
		{
		}
		/// <summary>
		/// Set by setPropertiesPrefix. It starts as the empty string, so until that method is
		/// called the stored prefix is empty.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		/// <summary>
		/// Designer component container. Dispose touches it only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Main constructor. The manager goes to PieceRowControlBase first, and only then does
		/// InitializeComponent create each field control with this.GUIObjectManager, so the field
		/// controls are built after the base part of this object.
		/// </summary>
		public IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO(IGUIObjectManager manager) : 
			base(manager)
		{
			// Mode and struct name are set before InitializeComponent. ControlCollectionSetValues
			// later copies them onto every field control. The "RO" here must match the mode passed
			// to LayoutHelper in Init.
			this.documentTypeMode_ = "RO";
			this.documentStructName_ = "IXRIFEN_RPORT_EXTRA_CELLS";
			// Builds the panel and the nine controls before any localization, so the localization
			// step below finds them in place.
			InitializeComponent();
			// Localization needs a manager. With a null manager the control keeps the captions set
			// in InitializeComponent.
			if ( ! DesignMode && manager != null)
			{
				// Runs after InitializeComponent, so the field controls that doLocalize reaches
				// already exist. The culture is the application's current UI culture, and the
				// three flags are passed positionally to LocalizeParameters.
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

		/// <summary>
		/// layoutHelper_ is created here, before base.Init. Until then propertiesFileName and
		/// propertiesFullFileName would dereference a null helper and throw.
		/// </summary>
		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, 
			IDocumentControl documentControl, bool readOnly) 
		{
			// A row that does not exist yet has no language of its own, so language and layout
			// path come from the parent collection's document. In that case parentRowCollection
			// and its Document must not be null.
			if (rowToEdit == null)
			{
				this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_RPORT_EXTRA_CELLS", 
				"RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				// An existing row supplies its own language and session layout path. Both branches
				// use the same struct name and "RO" mode as the constructor.
				this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_RPORT_EXTRA_CELLS", 
							"RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			// The base Init is called only after layoutHelper_ has been assigned in one of the two
			// branches. Any use of propertiesFileName or propertiesFullFileName reached from there
			// therefore finds a helper instead of null.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Replaces the stored prefix with the given string, keeping null or empty values exactly
		/// as passed.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			this.prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Valid only after Init has created layoutHelper_.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				// Delegates to the helper built in Init. That helper already carries the struct
				// name, the "RO" mode, the language and the layout path, so no arguments are
				// needed here.
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Also depends on layoutHelper_, so it must not be read before Init.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				// Comes from a different helper member than propertiesFileName, so the two
				// properties are not guaranteed to hold the same string.
				return layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Pushes each field's value from the row into its control, together with this control's
		/// mode and struct name, then lets the base class finish. Row must be a
		/// IXRIFEN_RPORT_EXTRA_CELLS, or the cast throws InvalidCastException.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Each field takes three steps: its value from the row, then this control's
			// DocumentTypeMode and DocumentStructName. Because the cast is repeated on every line,
			// a row of the wrong type throws here, before any control has changed.
			this.fieldControlRowRef.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_RowRef;
			this.fieldControlRowRef.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlRowRef.DocumentStructName = this.DocumentStructName;
			this.fieldControlHeaderRef.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_HeaderRef;
			this.fieldControlHeaderRef.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlHeaderRef.DocumentStructName = this.DocumentStructName;
			this.fieldControlIsActive.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_IsActive;
			this.fieldControlIsActive.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlIsActive.DocumentStructName = this.DocumentStructName;
			this.fieldControlDataType.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_DataType;
			this.fieldControlDataType.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlDataType.DocumentStructName = this.DocumentStructName;
			this.fieldControlExcelMask.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_ExcelMask;
			this.fieldControlExcelMask.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlExcelMask.DocumentStructName = this.DocumentStructName;
			this.fieldControlPresetValue.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_PresetValue;
			this.fieldControlPresetValue.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlPresetValue.DocumentStructName = this.DocumentStructName;
			this.fieldControlNewRowIndex.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_NewRowIndex;
			this.fieldControlNewRowIndex.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlNewRowIndex.DocumentStructName = this.DocumentStructName;
			this.fieldControlNewColumnIndex.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_NewColumnIndex;
			this.fieldControlNewColumnIndex.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlNewColumnIndex.DocumentStructName = this.DocumentStructName;
			this.fieldControlPresetDRAROLIOData.FieldValue = ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_PresetDRAROLIOData;
			this.fieldControlPresetDRAROLIOData.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlPresetDRAROLIOData.DocumentStructName = this.DocumentStructName;
			// The base step runs only once all nine controls hold values from this row.
			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// Matches the name exactly and case-sensitively. Any other name, including null, returns
		/// null, so callers must check the result.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl result = null;
			switch (fieldName)
			{
				// Keys are the bare field names, without the fieldControl prefix that the member
				// names carry. For example, "ExcelMask" returns fieldControlExcelMask, and
				// "fieldControlExcelMask" returns null.
				case  "RowRef" : result = this.fieldControlRowRef;
					break;
				case  "HeaderRef" : result = this.fieldControlHeaderRef;
					break;
				case  "IsActive" : result = this.fieldControlIsActive;
					break;
				case  "DataType" : result = this.fieldControlDataType;
					break;
				case  "ExcelMask" : result = this.fieldControlExcelMask;
					break;
				case  "PresetValue" : result = this.fieldControlPresetValue;
					break;
				case  "NewRowIndex" : result = this.fieldControlNewRowIndex;
					break;
				case  "NewColumnIndex" : result = this.fieldControlNewColumnIndex;
					break;
				case  "PresetDRAROLIOData" : result = this.fieldControlPresetDRAROLIOData;
					break;
			}
			// Holds null unless one of the nine cases matched.
			return result;
		}

		/// <summary>
		/// Hands each row field and the row itself to the matching control. The base step runs
		/// last, after all nine controls have been updated.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Unlike ControlCollectionSetValues, this passes the whole row along with each field.
			// It does not reassign DocumentTypeMode or DocumentStructName, which keep whatever was
			// set earlier.
			this.fieldControlRowRef.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_RowRef, Row);
			this.fieldControlHeaderRef.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_HeaderRef, Row);
			this.fieldControlIsActive.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_IsActive, Row);
			this.fieldControlDataType.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_DataType, Row);
			this.fieldControlExcelMask.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_ExcelMask, Row);
			this.fieldControlPresetValue.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_PresetValue, Row);
			this.fieldControlNewRowIndex.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_NewRowIndex, Row);
			this.fieldControlNewColumnIndex.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_NewColumnIndex, Row);
			this.fieldControlPresetDRAROLIOData.ChangeField(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)Row).FIELD_PresetDRAROLIOData, Row);
			// The base change step sees every control already updated from the row.
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Wires the nine field controls to the current row, always in the same sequence. For each
		/// field it loads tooltips, sets the parent, calls ControlInit with the row field's
		/// AllowDBNull and Caption, hooks the change and error events, and registers the control in
		/// FieldControls under the field's Name. this.Row must be set and must be a
		/// IXRIFEN_RPORT_EXTRA_CELLS, or the casts throw.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// ComponentResourceManager.GetString returns null for a missing key, so a field
			// without tooltip resources gets null tooltip texts.
			ComponentResourceManager appResources = new ComponentResourceManager(typeof(IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO));
			string fieldCaption = string.Empty;
			// The two tooltip variables are reused by every block. Each block overwrites both
			// before its own ControlInit call, so no field picks up another field's text.
			string fieldCaptionTooltip = string.Empty;
			string fieldEditTooltip = string.Empty;
			// 
			// fieldControlRowRef
			// 
			fieldCaptionTooltip = appResources.GetString("fieldControlRowRef.FieldCaptionToolTip");
			fieldEditTooltip = appResources.GetString("fieldControlRowRef.FieldEditToolTip");
			this.fieldControlRowRef.ParentControl = this;
			// Arguments in order: the GUI manager, the row, the field object, a fixed true, the
			// object manager, the field's AllowDBNull and Caption, the shared toolTip1 and the two
			// texts. The caption and null rule therefore come from the row field, alongside the
			// AllowNull and FieldCaption set in InitializeComponent.
			this.fieldControlRowRef.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_RowRef, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_RowRef.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_RowRef.Caption, 
				toolTip1, fieldCaptionTooltip, fieldEditTooltip);
			// All nine controls share the same two handlers, ctl_OnDataChanged and
			// fieldControl_OnSetError. Those handlers can tell the fields apart only through the
			// sender or event arguments.
			this.fieldControlRowRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlRowRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			// doControlCollectionClear later walks this dictionary to detach and dispose controls.
			// Only controls registered here are torn down that way.
			this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_RowRef.Name, this.fieldControlRowRef);
			// The field is subscribed to document-level notifications only when a document control
			// was passed to Init. Without one, the control is still registered locally.
			if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(this.Row, this.fieldControlRowRef, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_RowRef);
			// 
			// fieldControlHeaderRef
			// 
			fieldCaptionTooltip = appResources.GetString("fieldControlHeaderRef.FieldCaptionToolTip");
			fieldEditTooltip = appResources.GetString("fieldControlHeaderRef.FieldEditToolTip");
			this.fieldControlHeaderRef.ParentControl = this;
			// Same sequence as the RowRef block. The row-reference control for HeaderRef gets its
			// own field object, AllowDBNull and Caption from the same row.
			this.fieldControlHeaderRef.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_HeaderRef, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_HeaderRef.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_HeaderRef.Caption, 
				toolTip1, fieldCaptionTooltip, fieldEditTooltip);
			this.fieldControlHeaderRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlHeaderRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_HeaderRef.Name, this.fieldControlHeaderRef);
			if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(this.Row, this.fieldControlHeaderRef, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_HeaderRef);
			// 
			// fieldControlIsActive
			// 
			fieldCaptionTooltip = appResources.GetString("fieldControlIsActive.FieldCaptionToolTip");
			fieldEditTooltip = appResources.GetString("fieldControlIsActive.FieldEditToolTip");
			this.fieldControlIsActive.ParentControl = this;
			// An enum field goes through the same ControlInit signature as the row and string
			// fields. Only the control type created in InitializeComponent differs.
			this.fieldControlIsActive.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_IsActive, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_IsActive.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_IsActive.Caption, 
				toolTip1, fieldCaptionTooltip, fieldEditTooltip);
			this.fieldControlIsActive.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlIsActive.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_IsActive.Name, this.fieldControlIsActive);
			if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(this.Row, this.fieldControlIsActive, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_IsActive);
			// 
			// fieldControlDataType
			// 
			fieldCaptionTooltip = appResources.GetString("fieldControlDataType.FieldCaptionToolTip");
			fieldEditTooltip = appResources.GetString("fieldControlDataType.FieldEditToolTip");
			this.fieldControlDataType.ParentControl = this;
			this.fieldControlDataType.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_DataType, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_DataType.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_DataType.Caption, 
				toolTip1, fieldCaptionTooltip, fieldEditTooltip);
			this.fieldControlDataType.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlDataType.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_DataType.Name, this.fieldControlDataType);
			if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(this.Row, this.fieldControlDataType, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_DataType);
			// 
			// fieldControlExcelMask
			// 
			fieldCaptionTooltip = appResources.GetString("fieldControlExcelMask.FieldCaptionToolTip");
			fieldEditTooltip = appResources.GetString("fieldControlExcelMask.FieldEditToolTip");
			this.fieldControlExcelMask.ParentControl = this;
			// For a string field the steps are unchanged: tooltips, parent, ControlInit, two
			// handlers, registration, then the optional document subscription.
			this.fieldControlExcelMask.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_ExcelMask, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_ExcelMask.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_ExcelMask.Caption, 
				toolTip1, fieldCaptionTooltip, fieldEditTooltip);
			this.fieldControlExcelMask.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlExcelMask.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_ExcelMask.Name, this.fieldControlExcelMask);
			if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(this.Row, this.fieldControlExcelMask, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_ExcelMask);
			// 
			// fieldControlPresetValue
			// 
			fieldCaptionTooltip = appResources.GetString("fieldControlPresetValue.FieldCaptionToolTip");
			fieldEditTooltip = appResources.GetString("fieldControlPresetValue.FieldEditToolTip");
			this.fieldControlPresetValue.ParentControl = this;
			this.fieldControlPresetValue.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetValue, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetValue.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetValue.Caption, 
				toolTip1, fieldCaptionTooltip, fieldEditTooltip);
			this.fieldControlPresetValue.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlPresetValue.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetValue.Name, this.fieldControlPresetValue);
			if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(this.Row, this.fieldControlPresetValue, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetValue);
			// 
			// fieldControlNewRowIndex
			// 
			fieldCaptionTooltip = appResources.GetString("fieldControlNewRowIndex.FieldCaptionToolTip");
			fieldEditTooltip = appResources.GetString("fieldControlNewRowIndex.FieldEditToolTip");
			this.fieldControlNewRowIndex.ParentControl = this;
			// An integer field is bound exactly like the others. Its AllowDBNull from the row
			// field decides the null rule passed in.
			this.fieldControlNewRowIndex.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewRowIndex, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewRowIndex.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewRowIndex.Caption, 
				toolTip1, fieldCaptionTooltip, fieldEditTooltip);
			this.fieldControlNewRowIndex.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlNewRowIndex.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewRowIndex.Name, this.fieldControlNewRowIndex);
			if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(this.Row, this.fieldControlNewRowIndex, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewRowIndex);
			// 
			// fieldControlNewColumnIndex
			// 
			fieldCaptionTooltip = appResources.GetString("fieldControlNewColumnIndex.FieldCaptionToolTip");
			fieldEditTooltip = appResources.GetString("fieldControlNewColumnIndex.FieldEditToolTip");
			this.fieldControlNewColumnIndex.ParentControl = this;
			this.fieldControlNewColumnIndex.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewColumnIndex, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewColumnIndex.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewColumnIndex.Caption, 
				toolTip1, fieldCaptionTooltip, fieldEditTooltip);
			this.fieldControlNewColumnIndex.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlNewColumnIndex.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewColumnIndex.Name, this.fieldControlNewColumnIndex);
			if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(this.Row, this.fieldControlNewColumnIndex, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_NewColumnIndex);
			// 
			// fieldControlPresetDRAROLIOData
			// 
			fieldCaptionTooltip = appResources.GetString("fieldControlPresetDRAROLIOData.FieldCaptionToolTip");
			fieldEditTooltip = appResources.GetString("fieldControlPresetDRAROLIOData.FieldEditToolTip");
			this.fieldControlPresetDRAROLIOData.ParentControl = this;
			this.fieldControlPresetDRAROLIOData.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetDRAROLIOData, true, Manager, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetDRAROLIOData.AllowDBNull, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetDRAROLIOData.Caption, 
				toolTip1, fieldCaptionTooltip, fieldEditTooltip);
			this.fieldControlPresetDRAROLIOData.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlPresetDRAROLIOData.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetDRAROLIOData.Name, this.fieldControlPresetDRAROLIOData);
			// Last of the nine blocks. A new field needs a block like this plus matching entries
			// in GetFieldControl, both value methods, ControlCollectionValidate, doLocalize and
			// InitializeComponent.
			if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(this.Row, this.fieldControlPresetDRAROLIOData, ((BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS)this.Row).FIELD_PresetDRAROLIOData);
			// The base step runs only after all nine controls are in FieldControls, so it sees the
			// complete set.
			base.ControlCollectionInit();
		}
		/// <summary>
		/// Detaches, removes and disposes every registered field control, then empties
		/// FieldControls. Any exception makes the method return false. If a step throws, Clear is
		/// not reached and the remaining entries stay in the dictionary.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// Starts true, and only the catch block turns it false.
			bool result = true;
			try
			{
				foreach (DictionaryEntry entry in this.FieldControls)
				{
					// The cast assumes every value registered in FieldControls derives from
					// FieldControlBase. Any other value throws InvalidCastException, which the
					// catch turns into a false result.
					BELLERIA.GUI.Win.Fields.FieldControlBase ctl = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;
					// A new delegate instance still unsubscribes the handler added in
					// ControlCollectionInit, because delegate equality compares target and method.
					ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					// Each control leaves the panel first and is disposed afterwards, so the panel
					// no longer holds a control that has been disposed.
					this.PRIVONEXRowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				// Clear runs after the loop, not inside it, so the dictionary is not modified
				// while it is being enumerated.
				this.FieldControls.Clear();
				}
			catch
			{
				// The bare catch takes every exception type. The caller learns only the false
				// result and gets no details.
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The &amp;&amp; chain short-circuits, so validation stops at the first field that fails.
		/// For example, if HeaderRef fails, IsActive through PresetDRAROLIOData are not validated.
		/// AfterControlCollectionValidate still runs whatever the result is.
		/// </summary>
		protected override bool ControlCollectionValidate() 
		{
			bool result = true;
			// With result starting true, the first call always runs. Each later call runs only
			// while all earlier ones returned true.
			result = result && this.fieldControlRowRef.ValidateFieldValue();
			result = result && this.fieldControlHeaderRef.ValidateFieldValue();
			result = result && this.fieldControlIsActive.ValidateFieldValue();
			result = result && this.fieldControlDataType.ValidateFieldValue();
			result = result && this.fieldControlExcelMask.ValidateFieldValue();
			result = result && this.fieldControlPresetValue.ValidateFieldValue();
			result = result && this.fieldControlNewRowIndex.ValidateFieldValue();
			result = result && this.fieldControlNewColumnIndex.ValidateFieldValue();
			result = result && this.fieldControlPresetDRAROLIOData.ValidateFieldValue();
			// Runs before the return whatever the outcome, and after whichever validations the
			// chain reached.
			AfterControlCollectionValidate();
			return result;
		}
		/// <summary>
		/// Entering the panel selects this whole row control as a container item. Nothing is raised
		/// in design mode.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			// The argument tags the item as an IRowControl and carries this control itself, not
			// the panel, as the selected item.
			this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Base-class code reaches the field panel through this property. doControlCollectionClear
		/// also removes controls from the same panel.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain 
		{
			get
			{
				// Returns the same panel that InitializeComponent filled and docked, so base code
				// and this class work on one container.
				return this.PRIVONEXRowPanelMain;
			}
		}
		/// <summary>
		/// The base class localizes first. Field controls and the row summary are touched only when
		/// interface localization is requested.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Base localization runs first, so the field-level resources assigned below are
			// applied after whatever the base class sets.
			base.doLocalize(localizeParameters);
				
			if (localizeParameters.LocalizeInterface)
			{
				// Each call builds a fresh resource manager for this type. Every field control
				// gets that same set before it localizes itself.
				ComponentResourceManager interfaceResources = new ComponentResourceManager(typeof(IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO));
				// 
				// Row
				// 
				if (this.Row != null) this.Row.SummaryTemplate = interfaceResources.GetString("SummaryTemplate");
				// 
				// fieldControlRowRef
				// 
				if (this.fieldControlRowRef != null)
				{
					// The resource set is assigned before Localize is called, so each control has
					// it by the time it localizes. The null check skips any control that does not
					// exist.
					this.fieldControlRowRef.InterfaceResourceSet = interfaceResources;
				this.fieldControlRowRef.Localize(localizeParameters);
				}
				if (this.fieldControlHeaderRef != null)
				{
					this.fieldControlHeaderRef.InterfaceResourceSet = interfaceResources;
				this.fieldControlHeaderRef.Localize(localizeParameters);
				}
				if (this.fieldControlIsActive != null)
				{
					this.fieldControlIsActive.InterfaceResourceSet = interfaceResources;
				// Same order for every control: resource set first, then Localize with the same
				// parameters this method received.
				this.fieldControlIsActive.Localize(localizeParameters);
				}
				if (this.fieldControlDataType != null)
				{
					this.fieldControlDataType.InterfaceResourceSet = interfaceResources;
				this.fieldControlDataType.Localize(localizeParameters);
				}
				if (this.fieldControlExcelMask != null)
				{
					this.fieldControlExcelMask.InterfaceResourceSet = interfaceResources;
				this.fieldControlExcelMask.Localize(localizeParameters);
				}
				if (this.fieldControlPresetValue != null)
				{
					this.fieldControlPresetValue.InterfaceResourceSet = interfaceResources;
				this.fieldControlPresetValue.Localize(localizeParameters);
				}
				if (this.fieldControlNewRowIndex != null)
				{
					this.fieldControlNewRowIndex.InterfaceResourceSet = interfaceResources;
				this.fieldControlNewRowIndex.Localize(localizeParameters);
				}
				if (this.fieldControlNewColumnIndex != null)
				{
					this.fieldControlNewColumnIndex.InterfaceResourceSet = interfaceResources;
				this.fieldControlNewColumnIndex.Localize(localizeParameters);
				}
				if (this.fieldControlPresetDRAROLIOData != null)
				{
					this.fieldControlPresetDRAROLIOData.InterfaceResourceSet = interfaceResources;
				// The last control follows the same pattern. The row summary template set above
				// does not depend on any field control.
				this.fieldControlPresetDRAROLIOData.Localize(localizeParameters);
				}
				}
		}

		/// <summary>
		/// Only components is disposed here. The main panel is in this control's Controls
		/// collection, so base.Dispose disposes it along with the field controls it holds.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only when disposing is true, meaning an explicit Dispose call rather than
			// finalization, is the component container released.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base class is disposed in both cases and last, after the container.
			base.Dispose(disposing);
		}
		#region Component Designer generated code

		/// <summary>
		/// Creates the panel and the nine field controls with the object manager, before the
		/// constructor localizes them. The controls are stacked 50 px apart from y=20; the last one
		/// starts at 420 and ends at 470. That is past the 320 px height of the control, so the
		/// panel's AutoScroll shows a vertical scrollbar.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager appResources = new ComponentResourceManager(typeof(IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO));
			this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlRowRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlHeaderRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlDataType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlExcelMask = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlPresetValue = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlNewRowIndex = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlNewColumnIndex = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlPresetDRAROLIOData = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.PRIVONEXRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// PRIVONEXRowPanelMain
			// 
			this.PRIVONEXRowPanelMain.AutoScroll = true;
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRowRef);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderRef);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDataType);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelMask);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlPresetValue);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewRowIndex);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNewColumnIndex);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlPresetDRAROLIOData);
			this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
			this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.PRIVONEXRowPanelMain.TabIndex = 4;
			this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlRowRef
			// 
			this.fieldControlRowRef.AllowNull = true;
			this.fieldControlRowRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCw");
			this.fieldControlRowRef.IsFieldReadOnly = false;
			this.fieldControlRowRef.Location = new System.Drawing.Point(20, 20);
			this.fieldControlRowRef.Name = "fieldControlRowRef";
			this.fieldControlRowRef.Row = null;
			this.fieldControlRowRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlRowRef.TabIndex = 0;
			this.fieldControlRowRef.Value = null;
			// 
			// fieldControlHeaderRef
			// 
			this.fieldControlHeaderRef.AllowNull = true;
			this.fieldControlHeaderRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQotCw0LHQu9C40YbRiw==");
			this.fieldControlHeaderRef.IsFieldReadOnly = false;
			this.fieldControlHeaderRef.Location = new System.Drawing.Point(20, 70);
			this.fieldControlHeaderRef.Name = "fieldControlHeaderRef";
			this.fieldControlHeaderRef.Row = null;
			this.fieldControlHeaderRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlHeaderRef.TabIndex = 0;
			this.fieldControlHeaderRef.Value = null;
			// 
			// fieldControlIsActive
			// 
			this.fieldControlIsActive.AllowNull = true;
			this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
			this.fieldControlIsActive.IsFieldReadOnly = false;
			this.fieldControlIsActive.Location = new System.Drawing.Point(20, 120);
			this.fieldControlIsActive.Name = "fieldControlIsActive";
			this.fieldControlIsActive.Row = null;
			this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsActive.TabIndex = 0;
			this.fieldControlIsActive.Value = null;
			// 
			// fieldControlDataType
			// 
			this.fieldControlDataType.AllowNull = true;
			this.fieldControlDataType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC00LDQvdC90YvRhQ==");
			this.fieldControlDataType.IsFieldReadOnly = false;
			this.fieldControlDataType.Location = new System.Drawing.Point(20, 170);
			this.fieldControlDataType.Name = "fieldControlDataType";
			this.fieldControlDataType.Row = null;
			this.fieldControlDataType.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDataType.TabIndex = 0;
			this.fieldControlDataType.Value = null;
			// 
			// fieldControlExcelMask
			// 
			this.fieldControlExcelMask.AllowNull = true;
			this.fieldControlExcelMask.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LzQsNGB0LrQsCDQstCy0L7QtNCw");
			this.fieldControlExcelMask.IsFieldReadOnly = false;
			this.fieldControlExcelMask.Location = new System.Drawing.Point(20, 220);
			this.fieldControlExcelMask.Name = "fieldControlExcelMask";
			this.fieldControlExcelMask.Row = null;
			this.fieldControlExcelMask.Size = new System.Drawing.Size(450, 50);
			this.fieldControlExcelMask.TabIndex = 0;
			this.fieldControlExcelMask.Value = null;
			// 
			// fieldControlPresetValue
			// 
			this.fieldControlPresetValue.AllowNull = true;
			this.fieldControlPresetValue.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRg9GB0YLQsNC90L7QstC70LXQvdC90L7QtSDQt9C90LDRh9C10L3QuNC1ICjRgdGC0YDQvtC60LAp");
			this.fieldControlPresetValue.IsFieldReadOnly = false;
			this.fieldControlPresetValue.Location = new System.Drawing.Point(20, 270);
			this.fieldControlPresetValue.Name = "fieldControlPresetValue";
			this.fieldControlPresetValue.Row = null;
			this.fieldControlPresetValue.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPresetValue.TabIndex = 0;
			this.fieldControlPresetValue.Value = null;
			// 
			// fieldControlNewRowIndex
			// 
			this.fieldControlNewRowIndex.AllowNull = true;
			this.fieldControlNewRowIndex.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQuNC90LTQtdC60YEg0YHRgtGA0L7QutC4");
			this.fieldControlNewRowIndex.IsFieldReadOnly = false;
			this.fieldControlNewRowIndex.Location = new System.Drawing.Point(20, 320);
			this.fieldControlNewRowIndex.Name = "fieldControlNewRowIndex";
			this.fieldControlNewRowIndex.Row = null;
			this.fieldControlNewRowIndex.Size = new System.Drawing.Size(450, 50);
			this.fieldControlNewRowIndex.TabIndex = 0;
			this.fieldControlNewRowIndex.Value = null;
			// 
			// fieldControlNewColumnIndex
			// 
			this.fieldControlNewColumnIndex.AllowNull = true;
			this.fieldControlNewColumnIndex.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QvtCy0YvQuSDQuNC90LTQtdC60YEg0LrQvtC70L7QvdC60Lg=");
			this.fieldControlNewColumnIndex.IsFieldReadOnly = false;
			this.fieldControlNewColumnIndex.Location = new System.Drawing.Point(20, 370);
			this.fieldControlNewColumnIndex.Name = "fieldControlNewColumnIndex";
			this.fieldControlNewColumnIndex.Row = null;
			this.fieldControlNewColumnIndex.Size = new System.Drawing.Size(450, 50);
			this.fieldControlNewColumnIndex.TabIndex = 0;
			this.fieldControlNewColumnIndex.Value = null;
			// 
			// fieldControlPresetDRAROLIOData
			// 
			this.fieldControlPresetDRAROLIOData.AllowNull = true;
			this.fieldControlPresetDRAROLIOData.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRg9GB0YLQsNC90L7QstC70LXQvdC90L7QtSDQt9C90LDRh9C10L3QuNC1IC0g0JzQng==");
			this.fieldControlPresetDRAROLIOData.IsFieldReadOnly = false;
			this.fieldControlPresetDRAROLIOData.Location = new System.Drawing.Point(20, 420);
			this.fieldControlPresetDRAROLIOData.Name = "fieldControlPresetDRAROLIOData";
			this.fieldControlPresetDRAROLIOData.Row = null;
			this.fieldControlPresetDRAROLIOData.Size = new System.Drawing.Size(450, 50);
			this.fieldControlPresetDRAROLIOData.TabIndex = 0;
			this.fieldControlPresetDRAROLIOData.Value = null;
			// 
			// IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEXRowPanelMain);
			this.Name = "IXRIFEN_RPORT_EXTRA_CELLSRowControl_RO";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
			this.PRIVONEXRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
