/*
 * A WinForms editor for one row of type DSSTEPOUT, with three field editors (a row reference, a
 * document reference and an enum) on one auto-scrolling panel. The constructor builds the panel
 * and field controls and localizes them when a manager is given. Init then picks a layout helper
 * before handing off to the base class. ControlCollectionInit binds each field control to its row
 * field, registers it in FieldControls and subscribes it to the document control. The set, change
 * and clear methods rebind the same three controls or tear them down, and each casts the row to
 * DSSTEPOUT.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.BLL.Document;

using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// Row control for the 'DSSTEPOUT' document type
    /// </summary>
    public class DSSTEPOUTRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Chains with a null manager, so the controls are still built but localization in the
        /// other constructor is skipped.
        /// </summary>
        public DSSTEPOUTRowControl()
            : this(null)
        {
        }

        /// <summary>
        /// Starts empty and changes only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DSSTEPOUTRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager)
            : base(manager)
        {
            InitializeComponent();

            // Localization needs a manager and is pointless in the designer, so either condition
            // suppresses it.
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        #region Design of the Form

        private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;

        public FieldControlRow fieldControlInStatus;
        public FieldControlDocument fieldControlStatusToRef;
        public FieldControlEnum fieldControlIsOnlyIt;

        #endregion

        #region Initialization

        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, the language and layout path come from the parent collection's
            // document, so parentRowCollection must be non-null in that case; otherwise both come
            // from the row itself.
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(   
                                                      BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl    
                                                      , "DSSTEPOUT"
                                                      , string.Empty
                                                      , parentRowCollection.Document.Language
                                                      , parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                                                      BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl    
                                                      , "DSSTEPOUT"
                                                      , string.Empty
                                                      , rowToEdit.Language
                                                      , rowToEdit.Manager.SessionInfo.PathLayouts);
            
            // layoutHelper_ is assigned first because propertiesFileName and
            // propertiesFullFileName dereference it and would throw if the base read them while it
            // was null.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        protected override string propertiesFileName
        {
            // Both property paths come from the helper built in Init, so they are only valid after
            // Init.
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        #endregion

        #region Data Representation

        protected override void ControlCollectionSetValues(IRow Row)
        {
            // The same three controls are reused for another row: each gets that row's field plus
            // the current document mode and structure name before the base class runs.
            fieldControlInStatus.FieldValue = (IField)(Row as DSSTEPOUT).FIELD_InStatus;
			fieldControlInStatus.DocumentTypeMode = DocumentTypeMode;
            fieldControlInStatus.DocumentStructName = DocumentStructName;
            fieldControlStatusToRef.FieldValue = (IField)(Row as DSSTEPOUT).FIELD_StatusToRef;
			fieldControlStatusToRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlStatusToRef.DocumentStructName = DocumentStructName;
            fieldControlIsOnlyIt.FieldValue = (IField)(Row as DSSTEPOUT).FIELD_IsOnlyIt;
			fieldControlIsOnlyIt.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsOnlyIt.DocumentStructName = DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Names match case-sensitively and any other name returns null; this switch reads the
        /// fields directly rather than the FieldControls collection.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl fieldControl = null;
            switch(fieldName)
            { 
                case "InStatus":
                    fieldControl = this.fieldControlInStatus;
                    break;
                case "StatusToRef":
                    fieldControl = this.fieldControlStatusToRef;
                    break;
                case "IsOnlyIt":
                    fieldControl = this.fieldControlIsOnlyIt;
                    break;
            }
            return fieldControl;
        }

        #endregion

        #region Data Processing

        // Operations

        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Each control is handed the new row's field and the row together, then the base class
            // applies its own changes.
            fieldControlInStatus.ChangeField((IField)(Row as DSSTEPOUT).FIELD_InStatus, Row);
            fieldControlStatusToRef.ChangeField((IField)(Row as DSSTEPOUT).FIELD_StatusToRef, Row);
            fieldControlIsOnlyIt.ChangeField((IField)(Row as DSSTEPOUT).FIELD_IsOnlyIt, Row);

            base.ControlCollectionChangeValues(Row);
        }

        //Field controls (initializing)

        protected override void ControlCollectionInit()
        {
            // Tooltip texts are looked up by "<control name>.FieldCaptionToolTip" and "<control
            // name>.FieldEditToolTip" keys; ResourceManager.GetString yields null for a missing
            // key.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSSTEPOUTRowControl));
            string fieldCaptionToolTip =  string.Empty;
            string fieldEditToolTip =  string.Empty;

            fieldCaptionToolTip = resources.GetString("fieldControlInStatus.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlInStatus.FieldEditToolTip");
            // XmlValue is cleared and ParentControl set before ControlInit so the control starts
            // without stale XML and knows its owner during initialization.
            this.fieldControlInStatus.XmlValue = "";
            this.fieldControlInStatus.ParentControl = this;
            // Null-allowance and caption are taken from the row's field, not from the designer
            // values set in InitializeComponent.
            fieldControlInStatus.ControlInit(GUIManager, Row, (IField)((DSSTEPOUT)Row).FIELD_InStatus, ReadOnly, Manager, ((DSSTEPOUT)Row).FIELD_InStatus.AllowDBNull, ((DSSTEPOUT)Row).FIELD_InStatus.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            // Both handlers are shared by all three controls; the sender tells them which field
            // raised the event.
            fieldControlInStatus.OnDataChanged += new global::BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlInStatus.OnSetError += new global::System.EventHandler(fieldControl_OnSetError);

            // The key is the field's Name, which doControlCollectionClear later walks to unhook
            // and dispose the control.
            FieldControls.Add(((DSSTEPOUT)Row).FIELD_InStatus.Name, fieldControlInStatus);
            // Subscription happens only when a document control was supplied to Init.
            if (documentControl_ != null) { ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlInStatus, (IField)((DSSTEPOUT)Row).FIELD_InStatus); };
            
            fieldCaptionToolTip = resources.GetString("fieldControlStatusToRef.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlStatusToRef.FieldEditToolTip");
            this.fieldControlStatusToRef.XmlValue = "";
            this.fieldControlStatusToRef.ParentControl = this;
            fieldControlStatusToRef.ControlInit(GUIManager, Row, (IField)((DSSTEPOUT)Row).FIELD_StatusToRef, ReadOnly, Manager, ((DSSTEPOUT)Row).FIELD_StatusToRef.AllowDBNull, ((DSSTEPOUT)Row).FIELD_StatusToRef.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlStatusToRef.OnDataChanged += new global::BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlStatusToRef.OnSetError += new global::System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((DSSTEPOUT)Row).FIELD_StatusToRef.Name, fieldControlStatusToRef);
            if (documentControl_ != null) { ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlStatusToRef, (IField)((DSSTEPOUT)Row).FIELD_StatusToRef); };
            
            fieldCaptionToolTip = resources.GetString("fieldControlIsOnlyIt.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsOnlyIt.FieldEditToolTip");
            this.fieldControlIsOnlyIt.XmlValue = "";
            this.fieldControlIsOnlyIt.ParentControl = this;
            fieldControlIsOnlyIt.ControlInit(GUIManager, Row, (IField)((DSSTEPOUT)Row).FIELD_IsOnlyIt, ReadOnly, Manager, ((DSSTEPOUT)Row).FIELD_IsOnlyIt.AllowDBNull, ((DSSTEPOUT)Row).FIELD_IsOnlyIt.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlIsOnlyIt.OnDataChanged += new global::BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsOnlyIt.OnSetError += new global::System.EventHandler(fieldControl_OnSetError);

            FieldControls.Add(((DSSTEPOUT)Row).FIELD_IsOnlyIt.Name, fieldControlIsOnlyIt);
            if (documentControl_ != null) { ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsOnlyIt, (IField)((DSSTEPOUT)Row).FIELD_IsOnlyIt); };
            


            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear()
        {
            // Any exception during teardown is swallowed and reported as false instead of
            // propagating.
            bool result = true;
            try
            {
                // Controls are removed and disposed inside the loop but the collection itself is
                // cleared only afterwards, since changing it during foreach would throw.
                foreach (System.Collections.DictionaryEntry entry in FieldControls)
                {
                    FieldControlBase c = (FieldControlBase)entry.Value;
                    // A fresh delegate still unhooks the handler because delegates compare equal
                    // on target and method.
                    c.OnDataChanged -= new global::BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    OBJECTTYPERowPanelMain.Controls.Remove(c);
                    c.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        // Validation

        protected override bool ControlCollectionValidate()
        {
            bool result = true;
            // The && short-circuits: if InStatus fails, StatusToRef and IsOnlyIt are not validated
            // at all, so only the first failing control reports its error.
            result = result && fieldControlInStatus.ValidateFieldValue();
            result = result && fieldControlStatusToRef.ValidateFieldValue();
            result = result && fieldControlIsOnlyIt.ValidateFieldValue();

            // Runs whether validation passed or failed; its outcome does not change the returned
            // result.
            AfterControlCollectionValidate();  // custom method

            return result;
        }

        #endregion

        #region Event Handling

        private void panelMain_Enter(object sender, EventArgs e)
        {
            // Focus changes in the designer must not raise selection events.
            if (DesignMode) return;
            // Entering the panel announces this control as the active row control to listeners of
            // the base selection event.
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        #endregion

        #region IActiveItem implementation

        protected override Panel PanelMain
        {
            // Exposes the designer panel so base-class logic works on the same container holding
            // the field controls.
            get { return OBJECTTYPERowPanelMain; }
        }

        #endregion

        #region IControlLocalizator Members

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Base localization runs first, then this class's resources override the summary
            // template and field texts.
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager rc = new System.ComponentModel.ComponentResourceManager(typeof(DSSTEPOUTRowControl));

			#region document structure name
			// The summary template is applied only when a row is bound.
			if (Row != null) Row.SummaryTemplate = rc.GetString("SummaryTemplate");
			#endregion
			#region Initialize resource set for controls
			// Each control gets the class resource set before Localize so it can resolve its own
			// keys; the null checks let this run even when a control is absent.
			if (fieldControlInStatus != null) { fieldControlInStatus.InterfaceResourceSet = rc; fieldControlInStatus.Localize(localizeParameters);};
			if (fieldControlStatusToRef != null) { fieldControlStatusToRef.InterfaceResourceSet = rc; fieldControlStatusToRef.Localize(localizeParameters);};
			if (fieldControlIsOnlyIt != null) { fieldControlIsOnlyIt.InterfaceResourceSet = rc; fieldControlIsOnlyIt.Localize(localizeParameters);};
			#endregion
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Only the components container is disposed here; the field controls are disposed
                // by doControlCollectionClear or by the base Dispose of the control tree.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the three editors out as 450×50 blocks at x 20 and y 20, 70 and 120 inside a panel
        /// that fills the control; all three share TabIndex 1, so tab order falls back to the order
        /// they were added to the panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlInStatus = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlStatusToRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlIsOnlyIt = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // OBJECTTYPERowPanelMain
            // 
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlInStatus);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlStatusToRef);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsOnlyIt);
            this.OBJECTTYPERowPanelMain.Dock = DockStyle.Fill;
            this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
            this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlInStatus
            // 
            this.fieldControlInStatus.AllowNull = true;
            this.fieldControlInStatus.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JIg0YHQvtGB0YLQvtGP0L3QuNC4");
            this.fieldControlInStatus.IsFieldReadOnly = false;
            this.fieldControlInStatus.Location = new System.Drawing.Point(20, 20);
            this.fieldControlInStatus.Name = "fieldControlInStatus";
            this.fieldControlInStatus.Row = null;
            this.fieldControlInStatus.Size = new global::System.Drawing.Size(450,50);
            this.fieldControlInStatus.TabIndex = 1;
            this.fieldControlInStatus.Value = null;
            // 
            // fieldControlStatusToRef
            // 
            this.fieldControlStatusToRef.AllowNull = true;
            this.fieldControlStatusToRef.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QtdGA0LXRhdC+0LQ=");
            this.fieldControlStatusToRef.IsFieldReadOnly = false;
            this.fieldControlStatusToRef.Location = new System.Drawing.Point(20, 70);
            this.fieldControlStatusToRef.Name = "fieldControlStatusToRef";
            this.fieldControlStatusToRef.Row = null;
            this.fieldControlStatusToRef.Size = new global::System.Drawing.Size(450,50);
            this.fieldControlStatusToRef.TabIndex = 1;
            this.fieldControlStatusToRef.Value = null;
            // 
            // fieldControlIsOnlyIt
            // 
            this.fieldControlIsOnlyIt.AllowNull = true;
            this.fieldControlIsOnlyIt.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JjRgdC60LvRjtGH0LjRgtC10LvRjNC90YvQuSDQv9C10YDQtdGF0L7QtA==");
            this.fieldControlIsOnlyIt.IsFieldReadOnly = false;
            this.fieldControlIsOnlyIt.Location = new System.Drawing.Point(20, 120);
            this.fieldControlIsOnlyIt.Name = "fieldControlIsOnlyIt";
            this.fieldControlIsOnlyIt.Row = null;
            this.fieldControlIsOnlyIt.Size = new global::System.Drawing.Size(450,50);
            this.fieldControlIsOnlyIt.TabIndex = 1;
            this.fieldControlIsOnlyIt.Value = null;
            // 
            // DSSTEPOUTRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "DSSTEPOUTRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        
        #region Custom Code
        
        // Custom code
        protected override void AfterInit_CustomCode()
        {
            
        }
        /// <summary>
        /// Leaving args.Cancel untouched means this override never blocks closing.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
            
        }
        protected override void AfterControlCollectionValidate_CustomCode()
        {
            
        }
        
        /// <summary>
        /// None of these hooks call their base versions, so overriding them replaces whatever the
        /// base implementation does.
        /// </summary>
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

        /// <summary>
        /// Runs before editing starts, while AfterEdit_CustomCode above runs after it; both are
        /// empty here.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
            
        }
        #endregion
    }
}
