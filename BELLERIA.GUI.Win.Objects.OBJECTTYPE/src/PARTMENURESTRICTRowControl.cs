/*
 * Edits one PARTMENURESTRICT row through three field controls laid out on a single docked panel: a
 * FieldControlInt for Sequence, a FieldControlRow for ThePartMenu and a FieldControlEnum for
 * AllowIt. Init builds a layout helper from the language and layouts path of the row, or of the
 * parent collection when there is no row, and then hands over to the base class.
 * ControlCollectionInit binds each control to its row field, hooks the shared change and error
 * handlers, registers it in FieldControls by field name and subscribes it with the document
 * control. ControlCollectionSetValues and ControlCollectionChangeValues later point the same
 * controls at another row's fields. doControlCollectionClear reverses the registration, and
 * doLocalize pushes one resource set into every control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;
using static BELLERIA.BLL.Common.LayoutHelper;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	/// <summary>
	/// CustomPARTMENURESTRICTRowControl.
	/// </summary>
	public class PARTMENURESTRICTRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
	{
        #region Designer generated code
        /// <summary>
        /// Hosts all three field controls; PanelMain returns it to the base class, and
        /// doControlCollectionClear removes controls from it.
        /// </summary>
        private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;        
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlThePartMenu;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowIt;
        #endregion

		#region Constructor & Destructor
		/// <summary>
		/// Chains with a null manager, so the constructor below skips localization for instances
		/// made this way.
		/// </summary>
		public PARTMENURESTRICTRowControl()
			: this(null)
		{

		}

		/// <summary>
		/// Holds the prefix passed to setPropertiesPrefix; it starts empty.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Contructor - 
		/// </summary>
		public PARTMENURESTRICTRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Localization needs a manager and is skipped in the designer; in that case captions
			// stay as set in InitializeComponent.
			if (!DesignMode && manager != null)
			{
				this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}
               
        /// <summary>
        /// Creates the layout helper before calling base.Init. The two file-name properties below
        /// read layoutHelper_, so they only return names once this method has set it.
        /// </summary>
        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, the language and layouts path come from the parent collection's
            // document; otherwise they come from the row itself.
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutTypeEnum.RowControl, "PARTMENURESTRICT", string.Empty,
                    parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutTypeEnum.RowControl, "PARTMENURESTRICT", string.Empty,
                    rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
       
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Only stores the prefix in prop_extra_prefix; nothing else changes.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix=prefix;
        }

        /// <summary>
        /// Both names come from the helper built in Init for the "PARTMENURESTRICT" row-control
        /// layout.
        /// </summary>
        protected override string propertiesFileName { get => layoutHelper_.GetSettingsFileName(); }
        protected override string propertiesFullFileName { get => layoutHelper_.FileName; }
        #endregion
        #region Control Collection Methods
        /// <summary>
        /// Points each control at the matching field of the given row and copies this control's
        /// DocumentTypeMode and DocumentStructName to it. The base call comes after all three, so
        /// the base sees fully bound controls.
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			this.fieldControlSequence.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT).FIELD_Sequence;
			this.fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlSequence.DocumentStructName = DocumentStructName;
			this.fieldControlThePartMenu.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT).FIELD_ThePartMenu;
			this.fieldControlThePartMenu.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlThePartMenu.DocumentStructName = DocumentStructName;
			this.fieldControlAllowIt.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT).FIELD_AllowIt;
			this.fieldControlAllowIt.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlAllowIt.DocumentStructName = DocumentStructName;
			base.ControlCollectionSetValues(Row); 
		}

		/// <summary>
		/// Maps a field name to its control with an exact, case-sensitive match. For example,
		/// "AllowIt" returns fieldControlAllowIt, while "allowit" or any other name returns null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl result = null;

			switch (fieldName)
			{
				case "Sequence": result = this.fieldControlSequence;
					break;
				case "ThePartMenu": result = this.fieldControlThePartMenu;
					break;
				case "AllowIt": result = this.fieldControlAllowIt;
					break;
			}
			return result;
		}

		/// <summary>
		/// Rebinds the existing controls to the given row's fields via ChangeField, passing the row
		/// along, without creating new controls.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			this.fieldControlSequence.ChangeField((IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT).FIELD_Sequence, Row);
			this.fieldControlThePartMenu.ChangeField((IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT).FIELD_ThePartMenu, Row);
			this.fieldControlAllowIt.ChangeField((IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT).FIELD_AllowIt, Row);
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Runs the same steps for each field. It reads the caption and edit tooltips from
		/// resources keyed by the control name, clears XmlValue, sets ParentControl, and
		/// initializes the control with the row field's AllowDBNull and Caption. It then hooks the
		/// shared handlers and registers the control.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// The resource lookup is keyed by this type, so the tooltip keys must exist in this
			// control's resources.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTMENURESTRICTRowControl));
			string defaultImageFilePath = string.Empty;
			string prrefix = string.Empty;
			string definc = string.Empty;
			// 
			// Controls
			//
			prrefix = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			definc = resources.GetString("fieldControlSequence.FieldEditToolTip");
			// XmlValue is reset to empty before ControlInit for every field.
			this.fieldControlSequence.XmlValue = @"";
			this.fieldControlSequence.ParentControl = this;
			this.fieldControlSequence.ControlInit(this.GUIManager, this.Row
				, (IField)((BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT)this.Row).FIELD_Sequence, this.ReadOnly
				, this.Manager
				, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT)this.Row).FIELD_Sequence).AllowDBNull
				, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT)this.Row).FIELD_Sequence).Caption
				, toolTip1
				, prrefix 
				, definc 
                );
			// All three controls share ctl_OnDataChanged and fieldControl_OnSetError, so the
			// handlers must work out which field raised the event from their arguments.
			this.fieldControlSequence.OnDataChanged +=  new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlSequence.OnSetError +=  new EventHandler(fieldControl_OnSetError);
			// FieldControls is keyed by the business field's Name, not the control name.
			// doControlCollectionClear later walks this collection.
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT)this.Row).FIELD_Sequence).Name, this.fieldControlSequence);
			// Document-level field subscription happens only when a document control was supplied.
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(this.Row, this.fieldControlSequence, (IField)((BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT)this.Row).FIELD_Sequence);

			prrefix = resources.GetString("fieldControlThePartMenu.FieldCaptionToolTip");
			definc = resources.GetString("fieldControlThePartMenu.FieldEditToolTip");
			this.fieldControlThePartMenu.XmlValue = @"";
			this.fieldControlThePartMenu.ParentControl = this;
			this.fieldControlThePartMenu.ControlInit(this.GUIManager, this.Row
				, (IField)((BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT)this.Row).FIELD_ThePartMenu, this.ReadOnly
				, this.Manager
				, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT)this.Row).FIELD_ThePartMenu).AllowDBNull
				, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT)this.Row).FIELD_ThePartMenu).Caption
				, toolTip1
				, prrefix 
				, definc 
                );
			this.fieldControlThePartMenu.OnDataChanged +=  new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlThePartMenu.OnSetError +=  new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT)this.Row).FIELD_ThePartMenu).Name, this.fieldControlThePartMenu);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(this.Row, this.fieldControlThePartMenu, (IField)((BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT)this.Row).FIELD_ThePartMenu);

			prrefix = resources.GetString("fieldControlAllowIt.FieldCaptionToolTip");
			definc = resources.GetString("fieldControlAllowIt.FieldEditToolTip");
			this.fieldControlAllowIt.XmlValue = @"";
			this.fieldControlAllowIt.ParentControl = this;
			this.fieldControlAllowIt.ControlInit(this.GUIManager, this.Row
				, (IField)((BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT)this.Row).FIELD_AllowIt, this.ReadOnly
				, this.Manager
				, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT)this.Row).FIELD_AllowIt).AllowDBNull
				, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT)this.Row).FIELD_AllowIt).Caption
				, toolTip1
				, prrefix 
				, definc 
                );
			this.fieldControlAllowIt.OnDataChanged +=  new FieldEventHandler(ctl_OnDataChanged);
			this.fieldControlAllowIt.OnSetError +=  new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT)this.Row).FIELD_AllowIt).Name, this.fieldControlAllowIt);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(this.Row, this.fieldControlAllowIt, (IField)((BELLERIA.BLL.Objects.OBJECTTYPE.PARTMENURESTRICT)this.Row).FIELD_AllowIt);
			// The base method runs last, after all controls are registered in FieldControls.
			base.ControlCollectionInit();
		}


		/// <summary>
		/// For each entry in FieldControls, it unhooks OnDataChanged, takes the control off the
		/// main panel and disposes it, then empties the collection. Any exception along the way
		/// makes it return false instead of throwing.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				foreach (System.Collections.DictionaryEntry de in FieldControls)
				{
					// Every value in FieldControls must be a FieldControlBase; this cast depends
					// on that.
					BELLERIA.GUI.Win.Fields.FieldControlBase fdControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
					// Removal with a new delegate works because delegates compare equal by target
					// and method.
					fdControl.OnDataChanged -=  new FieldEventHandler(ctl_OnDataChanged);
					this.OBJECTTYPERowPanelMain.Controls.Remove(fdControl);
					fdControl.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				// The collection may be partly cleared at this point, since the failure can occur
				// midway through the loop.
				result = false;
			}

			return result;
		}

		/// <summary>
		/// The &amp;&amp; short-circuits, so validation stops at the first failure. If Sequence
		/// fails, ThePartMenu and AllowIt are never validated. AfterControlCollectionValidate still
		/// runs and the result is false.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			result = result && this.fieldControlSequence.ValidateFieldValue();
			result = result && this.fieldControlThePartMenu.ValidateFieldValue();
			result = result && this.fieldControlAllowIt.ValidateFieldValue();
			// Runs whether or not validation succeeded.
			AfterControlCollectionValidate();
			return result;
		}
		#endregion

		#region Base Custom Methods
		/// <summary>
		/// Entering the panel reports this row control as the active item of type IRowControl. This
		/// does not happen in the designer.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (DesignMode) return;
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		#endregion

		/// <summary>
		/// Gives the base class the panel created in InitializeComponent.
		/// </summary>
		protected override Panel PanelMain
		{
			get
			{
				return this.OBJECTTYPERowPanelMain;
			}
		}
		/// <summary>
		/// The base localizes first. Then the row's SummaryTemplate and each field control get
		/// strings from this type's resources.
		/// </summary>
		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTMENURESTRICTRowControl));
			// A row is not required here; with none, only the field controls are localized.
			if (this.Row != null) this.Row.SummaryTemplate =  resources.GetString("SummaryTemplate");
			// Each control is guarded separately, so localizing is a no-op for any control that is
			// still null.
			if (this.fieldControlSequence != null)
			{
				this.fieldControlSequence.InterfaceResourceSet = resources;
				this.fieldControlSequence.Localize(localizeParameters);
			}
			if (this.fieldControlThePartMenu != null)
			{
				this.fieldControlThePartMenu.InterfaceResourceSet = resources;
				this.fieldControlThePartMenu.Localize(localizeParameters);
			}
			if (this.fieldControlAllowIt != null)
			{
				this.fieldControlAllowIt.InterfaceResourceSet = resources;
				this.fieldControlAllowIt.Localize(localizeParameters);
			}
		}

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the field controls are children of the
            // panel and are released through the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlThePartMenu = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlAllowIt = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
			// 
			// panelMain
			// 
			this.OBJECTTYPERowPanelMain.AutoScroll = true;
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlSequence);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlThePartMenu);
			this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowIt);
			this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
			this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.OBJECTTYPERowPanelMain.TabIndex = 0;
			this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"4oSWINC/L9C/");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 1;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlThePartMenu
			// 
			this.fieldControlThePartMenu.AllowNull = true;
			this.fieldControlThePartMenu.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JzQtdGC0L7QtCDRgdGC0YDQvtC60Lgg0YDQsNC30LTQtdC70LA=");
			this.fieldControlThePartMenu.IsFieldReadOnly = false;
			this.fieldControlThePartMenu.Location = new System.Drawing.Point(20, 70);
			this.fieldControlThePartMenu.Name = "fieldControlThePartMenu";
			this.fieldControlThePartMenu.Row = null;
			this.fieldControlThePartMenu.Size = new System.Drawing.Size(450, 50);
			this.fieldControlThePartMenu.TabIndex = 1;
			this.fieldControlThePartMenu.Value = null;
			// 
			// fieldControlAllowIt
			// 
			this.fieldControlAllowIt.AllowNull = true;
			this.fieldControlAllowIt.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KDQsNC30YDQtdGI0ZHQvQ==");
			this.fieldControlAllowIt.IsFieldReadOnly = false;
			this.fieldControlAllowIt.Location = new System.Drawing.Point(20, 120);
			this.fieldControlAllowIt.Name = "fieldControlAllowIt";
			this.fieldControlAllowIt.Row = null;
			this.fieldControlAllowIt.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAllowIt.TabIndex = 1;
			this.fieldControlAllowIt.Value = null;
			// 
			// PARTMENURESTRICT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "PARTMENURESTRICTRowControl";
            this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
			}
        #endregion
        #region Custom Code

		/// <summary>
		/// This and each hook override below have empty bodies, so this control adds no behaviour
		/// at these points.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
			//User code

		}
		
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
			//User code

		}

		protected override void AfterControlCollectionValidate_CustomCode()
		{
			//User code

		}
		

		protected override void AfterFormDesign_CustomCode()
		{
			 //User code

		}

		protected override void AfterSetButtons_CustomCode()
		{
			//User code

		}

		protected override void AfterDelete_CustomCode()
		{
			//User code

		}
		
		protected override void AfterEdit_CustomCode()
		{
			//User code

		}

		protected override void AfterSelection_CustomCode()
		{
			//User code

		}

		/// <summary>
		/// Like the other hooks, this one is empty; code placed here runs only where the base class
		/// calls it.
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
            //User code
        }
        #endregion
	}
}
