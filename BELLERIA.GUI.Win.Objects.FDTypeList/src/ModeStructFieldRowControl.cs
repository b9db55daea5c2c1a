/*
 * Provides the editor for one ModeStructField row: four field controls (an integer, a row
 * reference and two enumerations) sit on a panel that fills the control. Init builds the layout
 * settings from the row's language, or the parent collection's document when there is no row, and
 * then runs the base initialisation. ControlCollectionInit binds each control to its field of Row,
 * hooks the change and error events, registers the control in FieldControls under the field's name
 * and subscribes it to the document control. ControlCollectionSetValues and
 * ControlCollectionChangeValues later point the same controls at the fields of another row, and
 * doControlCollectionClear undoes the registration. Validation and localization walk the four
 * controls in a fixed order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	#region ModeStructFieldRowControl
	/// <summary>
	/// Control for displaying and editing Row 'ModeStructField'
	/// </summary>
	public class ModeStructFieldRowControl : PieceRowControlBase, BELLERIA.GUI.Win.IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// Parent of all four field controls; doControlCollectionClear removes the registered
		/// controls from this panel, and PanelMain hands it to the base class.
		/// </summary>
		private System.Windows.Forms.Panel FDTypeListRowPanelMain;
		/// <summary>
		/// Fields are public and are also reachable by field name through GetFieldControl, which
		/// returns these same instances.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheField;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowRead;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowModify;

		#region ModeStructFieldRowControl :  Constructors & Destructor
		/// <summary>
		/// ModeStructFieldRowControl :  Default Constructor
		/// </summary>
		public ModeStructFieldRowControl() : this(null) 
		{
		}
		
		/// <summary>
		/// Holds the prefix passed to setPropertiesPrefix and starts empty.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		
		#region Windows Form Designer generated code


		/// <summary>
		/// Only disposed in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// ModeStructFieldRowControl : Constructor 
		/// </summary>
		public ModeStructFieldRowControl(IGUIObjectManager manager):  base(manager) 
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// The parameterless constructor passes a null manager, so controls created that way,
			// or in the designer, are not localized here.
			if (!DesignMode && manager != null)
			{
				// Runs after InitializeComponent, so the field controls already exist when
				// doLocalize gives them resources.
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
	        
		}
		#endregion
		#endregion ModeStructFieldRowControl


		#region methods : Init & doClear & doSetButtons & SetReadOnly
		/// <summary>
		/// Assigns layoutHelper_ before calling base.Init, because propertiesFileName and
		/// propertiesFullFileName read from it.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly) 
		{
			// With no row to edit, parentRowCollection and its Document must not be null, because
			// the language and layout path are taken from them.
			if (rowToEdit == null)
			{
				// The layout is keyed by the literal "ModeStructField" whichever branch is taken;
				// only the language and layout path differ.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "ModeStructField", String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "ModeStructField", String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			// The base initialisation runs last, after layoutHelper_ is ready.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(string prefix)
		{
			// Only stores the value; nothing in this class reads it back.
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Reads layoutHelper_, so it is only meaningful after Init has run.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Like propertiesFileName, this depends on the layoutHelper_ built in Init.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}

        #endregion methods : Init & doClear & doSetButtons & SetReadOnly
		
		#region methods : ControlCollection_SetValues & GetFieldControl

		/// <summary>
		/// Rebinds the existing controls without re-registering them. Row must be a
		/// ModeStructField, because otherwise the 'as' cast yields null and the first property
		/// access throws NullReferenceException.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			this.fieldControlSequence.FieldValue = (IField) (Row as BELLERIA.BLL.Objects.FDTypeList.ModeStructField).FIELD_Sequence;
			// Every control receives the row control's current DocumentTypeMode and
			// DocumentStructName together with its field.
			this.fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlSequence.DocumentStructName = this.DocumentStructName;
			this.fieldControlTheField.FieldValue = (IField) (Row as BELLERIA.BLL.Objects.FDTypeList.ModeStructField).FIELD_TheField;
			this.fieldControlTheField.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlTheField.DocumentStructName = this.DocumentStructName;
			this.fieldControlAllowRead.FieldValue = (IField) (Row as BELLERIA.BLL.Objects.FDTypeList.ModeStructField).FIELD_AllowRead;
			this.fieldControlAllowRead.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlAllowRead.DocumentStructName = this.DocumentStructName;
			this.fieldControlAllowModify.FieldValue = (IField) (Row as BELLERIA.BLL.Objects.FDTypeList.ModeStructField).FIELD_AllowModify;
			this.fieldControlAllowModify.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlAllowModify.DocumentStructName = this.DocumentStructName;
			// The base runs after all four controls have their new fields.
			base.ControlCollectionSetValues(Row);
		}
		
		/// <summary>
		/// The match is exact and case-sensitive on the field names used in ControlCollectionInit;
		/// any other name, including a null one, returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl result = null;
			switch (fieldName)
			{
				case "Sequence":
					result = fieldControlSequence;
				break;
				case "TheField":
					result = fieldControlTheField;
				break;
				case "AllowRead":
					result = fieldControlAllowRead;
				break;
				case "AllowModify":
					result = fieldControlAllowModify;
				break; 

			}
			return result;

		}
        #endregion

        #region methods : ControlCollection_ChangeValues & ControlCollection_Init & ControlCollection_Clear & ControlCollection_Validate
        /// <summary>
        /// Passes each control its new field together with the row that owns it, then lets the base
        /// finish. A row of another type makes the 'as' cast null and throws.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
		{
			this.fieldControlSequence.ChangeField((IField) (Row as BELLERIA.BLL.Objects.FDTypeList.ModeStructField).FIELD_Sequence, Row);
			this.fieldControlTheField.ChangeField((IField) (Row as BELLERIA.BLL.Objects.FDTypeList.ModeStructField).FIELD_TheField, Row);
			this.fieldControlAllowRead.ChangeField((IField) (Row as BELLERIA.BLL.Objects.FDTypeList.ModeStructField).FIELD_AllowRead, Row);
			this.fieldControlAllowModify.ChangeField((IField) (Row as BELLERIA.BLL.Objects.FDTypeList.ModeStructField).FIELD_AllowModify, Row);
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Requires Row to be a ModeStructField, because the direct casts throw
		/// InvalidCastException otherwise, and each FIELD_ value must also be a FieldBase. The four
		/// blocks below repeat the same steps in the same order.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Create new instance
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (ModeStructFieldRowControl));

			// Implementation for FIELD_Sequence with Name = "Sequence"
			string tip = String.Empty;
			// tip and tipEdit are reused for each field; a key missing from the resources makes
			// GetString return null.
			string tipEdit = String.Empty;
			
			tip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			tipEdit = resources.GetString("fieldControlSequence.FieldEditToolTip");
			fieldControlSequence.XmlValue = @""; 
			// Sets ParentControl before ControlInit, so the control knows its owner while it
			// initialises.
			fieldControlSequence.ParentControl = this;

			// Null handling and the caption come from the field itself (AllowDBNull, Caption), not
			// from the designer values set in InitializeComponent.
			fieldControlSequence.ControlInit(GUIManager, Row, (IField) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_Sequence, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_Sequence).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_Sequence).Caption, toolTip1, tip, tipEdit);

        	// The data-change and error events of every control go to the shared handlers on this
        	// row control.
        	fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			
			//Добавляем в хэш-таблицу контролов для документа 
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_Sequence).Name, fieldControlSequence);
			// Subscription with the document control happens only when one was supplied;
			// registration in FieldControls happens regardless.
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlSequence, (IField) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_Sequence);
			
			
			// Implementation for FIELD_TheField with Name = "TheField"
			tip = resources.GetString("fieldControlTheField.FieldCaptionToolTip");
			// Same steps for the row-reference field.
			tipEdit = resources.GetString("fieldControlTheField.FieldEditToolTip");
			fieldControlTheField.XmlValue = @""; 
			fieldControlTheField.ParentControl = this;

			fieldControlTheField.ControlInit(GUIManager, Row, (IField) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_TheField, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_TheField).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_TheField).Caption, toolTip1, tip, tipEdit);

        	fieldControlTheField.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			// doControlCollectionClear later detaches only the OnDataChanged handler, not this
			// one.
			fieldControlTheField.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			
			//Добавляем в хэш-таблицу контролов для документа 
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_TheField).Name, fieldControlTheField);
			// Each field is registered under its own name, so two calls to ControlCollectionInit
			// without a clear in between would add the same names again.
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlTheField, (IField) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_TheField);
			
			
			// Implementation for FIELD_AllowRead with Name = "AllowRead"
			tip = resources.GetString("fieldControlAllowRead.FieldCaptionToolTip");
			// Same steps for the first enumeration field.
			tipEdit = resources.GetString("fieldControlAllowRead.FieldEditToolTip");
			fieldControlAllowRead.XmlValue = @""; 
			fieldControlAllowRead.ParentControl = this;

			fieldControlAllowRead.ControlInit(GUIManager, Row, (IField) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_AllowRead, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_AllowRead).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_AllowRead).Caption, toolTip1, tip, tipEdit);

        	fieldControlAllowRead.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlAllowRead.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			
			//Добавляем в хэш-таблицу контролов для документа 
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_AllowRead).Name, fieldControlAllowRead);
			// Subscription is again conditional on documentControl_.
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlAllowRead, (IField) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_AllowRead);
			
			
			// Implementation for FIELD_AllowModify with Name = "AllowModify"
			tip = resources.GetString("fieldControlAllowModify.FieldCaptionToolTip");
			// Same steps for the second enumeration field.
			tipEdit = resources.GetString("fieldControlAllowModify.FieldEditToolTip");
			fieldControlAllowModify.XmlValue = @""; 
			fieldControlAllowModify.ParentControl = this;

			fieldControlAllowModify.ControlInit(GUIManager, Row, (IField) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_AllowModify, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_AllowModify).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_AllowModify).Caption, toolTip1, tip, tipEdit);

        	fieldControlAllowModify.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlAllowModify.OnSetError += new EventHandler(this.fieldControl_OnSetError);
			
			//Добавляем в хэш-таблицу контролов для документа 
			FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_AllowModify).Name, fieldControlAllowModify);
			// The last subscription before the base step.
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlAllowModify, (IField) ((BELLERIA.BLL.Objects.FDTypeList.ModeStructField) Row).FIELD_AllowModify);

			// The base initialisation runs only after all four controls are bound and registered.
			base.ControlCollectionInit();
		}

		/// <summary>
		/// Tears down what ControlCollectionInit registered: it detaches the change handler,
		/// removes each control from the panel and disposes it, then empties FieldControls.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;

			// Any exception stops the loop and makes the method return false, leaving
			// FieldControls uncleared and later entries still attached.
			try
			{
			
			// Only the panel's control list changes inside the loop; FieldControls itself is
			// emptied after the loop ends.
			foreach (DictionaryEntry entry in FieldControls)
			{
				FieldControlBase fieldControl = (FieldControlBase) entry.Value;
				fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);

				FDTypeListRowPanelMain.Controls.Remove(fieldControl);
				// The disposed control objects stay referenced by the public fields, so
				// ControlCollectionInit must not reuse them after a clear.
				fieldControl.Dispose();
			}
			FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return result; 
		}


		/// <summary>
		/// The &amp;&amp; chain short-circuits: if fieldControlSequence fails, the other three
		/// ValidateFieldValue calls are skipped and the result stays false.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool result = true;
							
			// Check Field in Control 'fieldControlSequence'  exists if 'Sequence'
			result = result && fieldControlSequence.ValidateFieldValue();
							
			// Check Field in Control 'fieldControlTheField'  exists if 'TheField'
			result = result && fieldControlTheField.ValidateFieldValue();
							
			// Check Field in Control 'fieldControlAllowRead'  exists if 'AllowRead'
			result = result && fieldControlAllowRead.ValidateFieldValue();
							
			// Check Field in Control 'fieldControlAllowModify'  exists if 'AllowModify'
			result = result && fieldControlAllowModify.ValidateFieldValue();
			// Runs whether validation passed or failed, and before the result is returned.
			AfterControlCollectionValidate();
			return result;
		}
		#endregion

		/// <summary>
		/// Hooked to the panel's Enter event in InitializeComponent, so focus entering any field
		/// control reports this row control as the selected IRowControl item.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// In the designer no selection event is raised.
			if (DesignMode) return;
			
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				// The same panel that InitializeComponent fills and doControlCollectionClear
				// empties.
				return FDTypeListRowPanelMain;
			}
		}


		#region Localize
		
		/// <summary>
		/// The base localizes first; then a fresh resource manager for this class supplies the row
		/// summary template and every field control's resources.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (ModeStructFieldRowControl));
			// The summary template is only set when a row is bound; a control localized before
			// Init leaves it untouched.
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// The null checks let localization run even if a field control is missing; each
			// present control gets the shared resource set before its own Localize call.
			if (fieldControlSequence != null)
			{
				fieldControlSequence.InterfaceResourceSet = resources;
				fieldControlSequence.Localize(localizeParameters);
			}
						
			if (fieldControlTheField != null)
			{
				fieldControlTheField.InterfaceResourceSet = resources;
				fieldControlTheField.Localize(localizeParameters);
			}
						
			if (fieldControlAllowRead != null)
			{
				fieldControlAllowRead.InterfaceResourceSet = resources;
				fieldControlAllowRead.Localize(localizeParameters);
			}
						
			if (fieldControlAllowModify != null)
			{
				fieldControlAllowModify.InterfaceResourceSet = resources;
				fieldControlAllowModify.Localize(localizeParameters);
			}
			
		}
		
		#endregion



		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose and not from a
			// finaliser; the base cleanup runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Dispose is always called last.
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.FDTypeListRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlTheField = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlAllowRead = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlAllowModify = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.FDTypeListRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDTypeListRowPanelMain
			// 
			this.FDTypeListRowPanelMain.AutoScroll = true;
			this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlTheField);
			this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlAllowRead);
			this.FDTypeListRowPanelMain.Controls.Add(this.fieldControlAllowModify);
			this.FDTypeListRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDTypeListRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDTypeListRowPanelMain.Name = "FDTypeListRowPanelMain";
			this.FDTypeListRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDTypeListRowPanelMain.TabIndex = 0;
			this.FDTypeListRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 1;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlTheField
			// 
			this.fieldControlTheField.AllowNull = true;
			this.fieldControlTheField.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LU=");
			this.fieldControlTheField.IsFieldReadOnly = false;
			this.fieldControlTheField.Location = new System.Drawing.Point(20, 70);
			this.fieldControlTheField.Name = "fieldControlTheField";
			this.fieldControlTheField.Row = null;
			this.fieldControlTheField.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheField.TabIndex = 1;
			this.fieldControlTheField.Value = null;
			// 
			// fieldControlAllowRead
			// 
			this.fieldControlAllowRead.AllowNull = true;
			this.fieldControlAllowRead.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvSDQv9GA0L7RgdC80L7RgtGA");
			this.fieldControlAllowRead.IsFieldReadOnly = false;
			this.fieldControlAllowRead.Location = new System.Drawing.Point(20, 120);
			this.fieldControlAllowRead.Name = "fieldControlAllowRead";
			this.fieldControlAllowRead.Row = null;
			this.fieldControlAllowRead.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowRead.TabIndex = 1;
			this.fieldControlAllowRead.Value = null;
			// 
			// fieldControlAllowModify
			// 
			this.fieldControlAllowModify.AllowNull = true;
			this.fieldControlAllowModify.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdC+INC40LfQvNC10L3Rj9GC0Yw=");
			this.fieldControlAllowModify.IsFieldReadOnly = false;
			this.fieldControlAllowModify.Location = new System.Drawing.Point(20, 170);
			this.fieldControlAllowModify.Name = "fieldControlAllowModify";
			this.fieldControlAllowModify.Row = null;
			this.fieldControlAllowModify.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowModify.TabIndex = 1;
			this.fieldControlAllowModify.Value = null;
			// 
			// ModeStructFieldRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDTypeListRowPanelMain);
			this.Name = "ModeStructFieldRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDTypeListRowPanelMain, 0);
			this.FDTypeListRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Custom init section.
		/// System code generator calls this routine after Init() everywhere.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}

		/// <summary>
		/// Custom close section.
		/// System code generator calls this routine before Form closed.
		/// </summary>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
		}

		/// <summary>
		/// Custom validation section.
		/// System code generator calls this routine after ControlCollection_Validate everywhere.
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{
		}

		/// <summary>
		/// Custom design section.
		/// System code generator calls this routine after [IsReadOnly/!IsReadOnly] design everywhere.
		/// I.e. code, which depends on user rights, goes here
		/// </summary>
		protected override void AfterFormDesign_CustomCode()
		{
		}
		
		/// <summary>
		/// Custom section for buttons
		/// System code generator calls this routine after SetButtons everywhere.
		/// </summary>
		protected override void AfterSetButtons_CustomCode()
		{
		}
		

		/// <summary>
		/// Custom section for delete
		/// System code generator calls this routine after delete everywhere.
		/// </summary>	
		protected override void AfterDelete_CustomCode()
		{
		}

		/// <summary>
		/// Custom section for modify
		/// System code generator calls this routine after modify everywhere.
		/// </summary>
		protected override void AfterEdit_CustomCode()
		{
		}
		
		
		/// <summary>
		/// Custom section for selections
		/// System code generator calls this routine after after Selection everywhere.
		/// </summary>
		protected override void AfterSelection_CustomCode()
		{

		}

		/// <summary>
		/// Custom section for modify
		/// System code generator calls this routine after after Edit everywhere.
		/// </summary>	
		protected override void BeforeEdit_CustomCode()
		{
		}
	}
	#endregion

}
