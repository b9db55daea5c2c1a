/*
 * Edits one STDAccountGroup row through four field controls on a scrolling panel: a row reference,
 * two string fields and a memo. Init builds a LayoutHelper before the base Init, so the layout
 * file names are ready when the base reads them. ControlCollectionInit binds each control to its
 * field, wires its events, files it in FieldControls under the field's name and subscribes it with
 * the document control. ControlCollectionSetValues and ControlCollectionChangeValues later point
 * the same controls at a row's fields, and doControlCollectionClear detaches, removes and disposes
 * them. Validation, lookup by field name and localization all walk these same four controls.
 */
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDAccountGroup;
using BELLERIA.GUI;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using MessageBox = BELLERIA.GUI.Win.Common.MessageBox;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Objects.STDAccountGroup;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;


namespace BELLERIA.GUI.Win.Objects.STDAccountGroup
{
	/// <summary>
	/// Row editor of the group row (part STDAccountGroup) on STDAccountGroupControlTab, written as
	/// STDAccountGroupItemsRowControl beside it: a field control for each field of the row (name,
	/// code, the account reference and the note).
	/// </summary>
	public class STDAccountGroupRowControl : PieceRowControlBase
	{
		/// <summary>
		/// Chains to the manager constructor with null, so the run-time localization there is
		/// skipped.
		/// </summary>
		public STDAccountGroupRowControl()
			: this(null)
		{ }

		/// <summary>
		/// Set only by setPropertiesPrefix; nothing in this class reads it.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Docked to fill the control; it hosts all four field controls, is returned by PanelMain
		/// and is the panel doControlCollectionClear removes controls from.
		/// </summary>
		private System.Windows.Forms.Panel STDAccountGroupRowPanelMain;

		/// <summary>
		/// Created in InitializeComponent with the GUI object manager, so all four field controls
		/// exist from construction on.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlSTDAccountRef;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlGroupCode;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;
		public STDAccountGroupRowControl(IGUIObjectManager manager):base(manager)
		{
			InitializeComponent();

			// Localization runs only at run time with a manager; the designer and the
			// parameterless constructor leave captions as designed.
			if(!DesignMode && manager!=null)
			{

				Localize( new LocalizeParameters(Application.CurrentCulture, false, true, false));
              
			}                               
		}

		/// <summary>
		/// Chooses the layout source for the row, then lets the base bind the row, parent
		/// collection and document control.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// A null rowToEdit means there is no row yet, so the language and layouts path come
			// from the parent collection's document; parentRowCollection must then be non-null.
			if (rowToEdit == null)
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDAccountGroup", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDAccountGroup", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			// Called after layoutHelper_ is set, because propertiesFileName and
			// propertiesFullFileName read it.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Only stores the prefix in prop_extra_prefix.
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Both property names read layoutHelper_, so they need Init to have run first.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		protected override string propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Row is cast with as; a row of another type gives null and the field access throws
		/// NullReferenceException. Each control gets its field plus this control's DocumentTypeMode
		/// and DocumentStructName.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			this.fieldControlSTDAccountRef.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup).FIELD_STDAccountRef;
			this.fieldControlSTDAccountRef.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlSTDAccountRef.DocumentStructName = DocumentStructName;
			this.fieldControlName.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup).FIELD_Name;
			this.fieldControlName.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlName.DocumentStructName = DocumentStructName;
			this.fieldControlGroupCode.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup).FIELD_GroupCode;
			this.fieldControlGroupCode.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlGroupCode.DocumentStructName = DocumentStructName;
			this.fieldControlNote.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup).FIELD_Note;
			this.fieldControlNote.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlNote.DocumentStructName = DocumentStructName;
			// The base runs after the four controls hold their new fields.
			base.ControlCollectionSetValues( Row);
		}

		#region IControl Members

		/// <summary>
		/// Matches the name exactly and case-sensitively: "Name" gives fieldControlName, while
		/// "name" or an unknown name falls through the switch and returns null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl result = null;
			#region Поиск контрола
			switch (fieldName)
			{
				case "STDAccountRef":
					result = fieldControlSTDAccountRef;
					break;
				case "Name":
					result = fieldControlName;
					break;
				case "GroupCode":
					result = fieldControlGroupCode;
					break;
				case "Note":
					result = fieldControlNote;
					break;
			}
			#endregion

			return result;
		}
		#endregion

		/// <summary>
		/// Rebinds each control to the matching field of another row, passing the row along, before
		/// the base handles the rest.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			this.fieldControlSTDAccountRef.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup).FIELD_STDAccountRef, Row);
			this.fieldControlName.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup).FIELD_Name, Row);
			this.fieldControlGroupCode.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup).FIELD_GroupCode, Row);
			this.fieldControlNote.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup).FIELD_Note, Row);
			base.ControlCollectionChangeValues( Row);
		}

		/// <summary>
		/// Each of the four blocks does the same steps: read the two tooltips from this type's
		/// resources, clear XmlValue, set the parent, call ControlInit with the field's AllowDBNull
		/// and Caption, wire the change and error handlers, add the control to FieldControls and
		/// subscribe it with the document control. Calling it again without
		/// doControlCollectionClear would add the same field names to FieldControls a second time.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// Tooltip keys are the control name plus ".FieldCaptionToolTip" or
			// ".FieldEditToolTip"; a missing key gives null.
			ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(STDAccountGroupRowControl));
			string tmpCaption = string.Empty;
			string tmpCaptionToolTip = string.Empty;
			string tmpFieldEditToolTip = string.Empty;
			
			#region  fieldControlSTDAccountRef
			tmpCaptionToolTip = resourceManager.GetString("fieldControlSTDAccountRef.FieldCaptionToolTip");
			tmpFieldEditToolTip = resourceManager.GetString("fieldControlSTDAccountRef.FieldEditToolTip");

			this.fieldControlSTDAccountRef.XmlValue = "";
			this.fieldControlSTDAccountRef.ParentControl = this;
			this.fieldControlSTDAccountRef.ControlInit(GUIManager,
				Row,
				(BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_STDAccountRef,
				this.ReadOnly,
				this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_STDAccountRef).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_STDAccountRef).Caption,
				this.toolTip1,
				tmpCaptionToolTip,
				tmpFieldEditToolTip);

			
			
			
			// Value changes and errors from the field control go to the handlers this class
			// inherits.
			this.fieldControlSTDAccountRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlSTDAccountRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// Keyed by the field's own Name, which is the collection doControlCollectionClear
			// walks.
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_STDAccountRef).Name,(object)this.fieldControlSTDAccountRef);
			// With no document control the field is not subscribed, but the control still works
			// inside this row.
			if(this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row,this.fieldControlSTDAccountRef, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_STDAccountRef);
			#endregion
			#region  fieldControlName
			tmpCaptionToolTip = resourceManager.GetString("fieldControlName.FieldCaptionToolTip");
			tmpFieldEditToolTip = resourceManager.GetString("fieldControlName.FieldEditToolTip");

			this.fieldControlName.XmlValue = "";
			this.fieldControlName.ParentControl = this;
			this.fieldControlName.ControlInit(GUIManager,
				Row,
				(BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_Name,
				this.ReadOnly,
				this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_Name).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_Name).Caption,
				this.toolTip1,
				tmpCaptionToolTip,
				tmpFieldEditToolTip);

			
			
			
			this.fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlName.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_Name).Name,(object)this.fieldControlName);
			if(this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row,this.fieldControlName, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_Name);
			#endregion
			#region  fieldControlGroupCode
			tmpCaptionToolTip = resourceManager.GetString("fieldControlGroupCode.FieldCaptionToolTip");
			tmpFieldEditToolTip = resourceManager.GetString("fieldControlGroupCode.FieldEditToolTip");

			this.fieldControlGroupCode.XmlValue = "";
			this.fieldControlGroupCode.ParentControl = this;
			this.fieldControlGroupCode.ControlInit(GUIManager,
				Row,
				(BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_GroupCode,
				this.ReadOnly,
				this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_GroupCode).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_GroupCode).Caption,
				this.toolTip1,
				tmpCaptionToolTip,
				tmpFieldEditToolTip);

			
			
			
			this.fieldControlGroupCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlGroupCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_GroupCode).Name,(object)this.fieldControlGroupCode);
			if(this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row,this.fieldControlGroupCode, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_GroupCode);
			#endregion
			#region  fieldControlNote
			tmpCaptionToolTip = resourceManager.GetString("fieldControlNote.FieldCaptionToolTip");
			tmpFieldEditToolTip = resourceManager.GetString("fieldControlNote.FieldEditToolTip");

			this.fieldControlNote.XmlValue = "";
			this.fieldControlNote.ParentControl = this;
			this.fieldControlNote.ControlInit(GUIManager,
				Row,
				(BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_Note,
				this.ReadOnly,
				this.Manager,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_Note).AllowDBNull,
				((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_Note).Caption,
				this.toolTip1,
				tmpCaptionToolTip,
				tmpFieldEditToolTip);

			
			
			
			this.fieldControlNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlNote.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_Note).Name,(object)this.fieldControlNote);
			if(this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row,this.fieldControlNote, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDAccountGroup.STDAccountGroup)Row).FIELD_Note);
			#endregion
			// The base runs after every control is bound and registered.
			base.ControlCollectionInit();
        }

		/// <summary>
		/// Returns false if any step throws; controls handled before the exception stay removed and
		/// disposed, and FieldControls is then not cleared.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;

			try
			{
				// The dictionary is only read in the loop and emptied afterwards.
				foreach(System.Collections.DictionaryEntry i in FieldControls)
				{
					FieldControlBase tmp = (FieldControlBase)i.Value;
					// Removing with a new delegate works because delegates compare equal by target
					// and method.
					tmp.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					this.STDAccountGroupRowPanelMain.Controls.Remove(tmp);
					tmp.Dispose();
				}
				FieldControls.Clear();
			}
			catch(Exception)
			{
				result = false;
			}
            
			return result;
		}

		/// <summary>
		/// Валидация значений.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
            
			// The && chain stops at the first failure: if fieldControlSTDAccountRef fails, Name,
			// GroupCode and Note are not validated. AfterControlCollectionValidate runs whatever
			// the result.
			bool result = true;
			result  = result && this.fieldControlSTDAccountRef.ValidateFieldValue();
			result  = result && this.fieldControlName.ValidateFieldValue();
			result  = result && this.fieldControlGroupCode.ValidateFieldValue();
			result  = result && this.fieldControlNote.ValidateFieldValue();
			
			this.AfterControlCollectionValidate();
			return result;
		}

		/// <summary>
		/// Entering the panel announces this row control as the selected item; in the designer
		/// nothing is raised.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
            if (DesignMode) return;

            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Hands the base the panel that holds the field controls.
		/// </summary>
		protected override Panel PanelMain
		{
			get 
			{
				return this.STDAccountGroupRowPanelMain;
			}
		}

		/// <summary>
		/// The base localizes first; then the row's summary template and each control's resource
		/// set and texts are refreshed from this type's resources.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(STDAccountGroupRowControl));

			// Checked because the constructor localizes before Init gives the control a row.
			if (this.Row != null)
				this.Row.SummaryTemplate = resourceManager.GetString("SummaryTemplate");
			// Each control receives the resource manager before Localize, so its own texts are
			// looked up there.
			if(fieldControlSTDAccountRef != null)
			{
				fieldControlSTDAccountRef.InterfaceResourceSet = resourceManager;
				fieldControlSTDAccountRef.Localize(localizeParameters);
			}
			if(fieldControlName != null)
			{
				fieldControlName.InterfaceResourceSet = resourceManager;
				fieldControlName.Localize(localizeParameters);
			}
			if(fieldControlGroupCode != null)
			{
				fieldControlGroupCode.InterfaceResourceSet = resourceManager;
				fieldControlGroupCode.Localize(localizeParameters);
			}
			if(fieldControlNote != null)
			{
				fieldControlNote.InterfaceResourceSet = resourceManager;
				fieldControlNote.Localize(localizeParameters);
			}
		}



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are disposed, and only on an explicit dispose; the base then
			// releases the rest.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.STDAccountGroupRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSTDAccountRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlGroupCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.STDAccountGroupRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			this.STDAccountGroupRowPanelMain.AutoScroll = true;
			this.STDAccountGroupRowPanelMain.Controls.Add(this.fieldControlSTDAccountRef);
			this.STDAccountGroupRowPanelMain.Controls.Add(this.fieldControlName);
			this.STDAccountGroupRowPanelMain.Controls.Add(this.fieldControlGroupCode);
			this.STDAccountGroupRowPanelMain.Controls.Add(this.fieldControlNote);
			this.STDAccountGroupRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDAccountGroupRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDAccountGroupRowPanelMain.Name = "STDAccountGroupRowPanelMain";
			this.STDAccountGroupRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.STDAccountGroupRowPanelMain.TabIndex = 0;
			this.STDAccountGroupRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			this.fieldControlSTDAccountRef.AllowNull = true; 
			this.fieldControlSTDAccountRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6");
			this.fieldControlSTDAccountRef.IsFieldReadOnly = false;
			this.fieldControlSTDAccountRef.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSTDAccountRef.Name = "fieldControlSTDAccountRef";
			this.fieldControlSTDAccountRef.Row = null;
			this.fieldControlSTDAccountRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSTDAccountRef.TabIndex = 1;
			this.fieldControlSTDAccountRef.Value = null;
			this.fieldControlName.AllowNull = true; 
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20, 70);
			this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 1;
			this.fieldControlName.Value = null;
			this.fieldControlGroupCode.AllowNull = true; 
			this.fieldControlGroupCode.IsFieldReadOnly = false;
			this.fieldControlGroupCode.Location = new System.Drawing.Point(20, 170);
			this.fieldControlGroupCode.Name = "fieldControlGroupCode";
			this.fieldControlGroupCode.Row = null;
			this.fieldControlGroupCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlGroupCode.TabIndex = 1;
			this.fieldControlGroupCode.Value = null;
			this.fieldControlNote.AllowNull = true; 
			this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40Y8=");
			this.fieldControlNote.IsFieldReadOnly = false;
			this.fieldControlNote.Location = new System.Drawing.Point(20, 120);
			this.fieldControlNote.Name = "fieldControlNote";
			this.fieldControlNote.Row = null;
			this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
			this.fieldControlNote.TabIndex = 1;
			this.fieldControlNote.Value = null;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDAccountGroupRowPanelMain);
			this.Name = "STDAccountGroupRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDAccountGroupRowPanelMain, 0);
			this.STDAccountGroupRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion


		#region Custom-code section
		// Do not delete this region
        #region Init On Load & Store Geometry
        protected override void AfterInit_CustomCode()
        {

        }

        /// <summary>
        /// Left empty, so closing this row control adds no steps of its own.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {

        }        
        #endregion
        /// <summary>
        /// These overrides are empty, so validation, design, button, delete, edit and selection
        /// stages add nothing specific to this row.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {

        }
        protected override void AfterFormDesign_CustomCode()
        {

        }
        protected override void AfterSetButtons_CustomCode()
        {

        }
        protected override void AfterDelete_CustomCode()
        {

        }
        protected override void AfterEdit_CustomCode()
        {

        }
        protected override void AfterSelection_CustomCode()
        {

        }
        protected override void BeforeEdit_CustomCode()
        {

        }
		#endregion

	}
}
