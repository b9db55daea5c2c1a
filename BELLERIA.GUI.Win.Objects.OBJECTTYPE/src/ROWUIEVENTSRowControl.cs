/*
 * A WinForms row editor for ROWUIEVENTS rows. It lays out six field controls on a scrolling panel,
 * one each for Target, UIEvent, EventCode, AssemblyName, ClassName and ClassConfig, and plugs them
 * into the base row-control lifecycle. Init first builds a LayoutHelper from the language and
 * layout path of the row or its parent collection, then calls the base Init. ControlCollectionInit
 * binds each control to its row field, wires its events, registers it in FieldControls under the
 * field's Name and subscribes it with the document control. The set, change, validate and localize
 * steps then walk the same six controls in the same order, and doControlCollectionClear undoes the
 * registration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BELLERIA.Resources;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.BLL.Fields;

using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// Row control for one ROWUIEVENTS row, built on PieceRowControlBase, which drives the
    /// overridden hooks below, and exposed through IRowControl.
    /// </summary>
    public class ROWUIEVENTSRowControl : PieceRowControlBase, IRowControl
    {
        /// <summary>
        /// Container for all six field controls; PieceRowControlBase sees it through PanelMain, and
        /// its Enter event announces this control as the selected item.
        /// </summary>
        private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
        /// <summary>
        /// Public field controls, one per ROWUIEVENTS field; each is created in InitializeComponent
        /// and bound to its field in ControlCollectionInit.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTarget;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlUIEvent;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlEventCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlAssemblyName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlClassName;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlClassConfig;
        
	/// <summary>
	/// Passes a null manager, so the main constructor builds the child controls but skips
	/// localization.
	/// </summary>
	public ROWUIEVENTSRowControl():this(null)
	{
	}
	
        protected string prop_extra_prefix = string.Empty;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Localization runs only at run time and only when a manager is given; InitializeComponent
        /// must come first because doLocalize configures the field controls it creates.
        /// </summary>
        public ROWUIEVENTSRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            InitializeComponent();

            // Language Localizetion
            if (!DesignMode && manager != null) Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

        }

        /// <summary>
        /// The layout name is always "ROWUIEVENTS"; only the language and layout path depend on
        /// whether a row exists yet.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, for example a new row, the language and layout path come from
            // the parent collection's document, so parentRowCollection must then be non-null.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                                                            "ROWUIEVENTS",
                                                            string.Empty,
                                                            parentRowCollection.Document.Language,
                                                            parentRowCollection.Document.Manager.SessionInfo.PathLayouts);

            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                                                            "ROWUIEVENTS",
                                                            string.Empty,
                                                            rowToEdit.Language,
                                                            rowToEdit.Manager.SessionInfo.PathLayouts);

            // layoutHelper_ is assigned before the base Init runs, and both properties-file
            // getters below read it.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Settings file name as reported by the LayoutHelper built in Init; reading it before Init
        /// has set layoutHelper_ has no helper to ask.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Full layout file path, taken from the same LayoutHelper as propertiesFileName.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Pushes the current row's fields into the already-created controls and copies the base
        /// control's DocumentTypeMode and DocumentStructName to each one. Row must be a
        /// ROWUIEVENTS, because the as-cast gives null for any other type and the field access
        /// would then throw.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
                        fieldControlTarget.FieldValue = (IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWUIEVENTS).FIELD_Target;			
            fieldControlTarget.DocumentTypeMode = DocumentTypeMode;
				
            fieldControlTarget.DocumentStructName = DocumentStructName;
								
                        fieldControlUIEvent.FieldValue = (IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWUIEVENTS).FIELD_UIEvent;			
            fieldControlUIEvent.DocumentTypeMode = DocumentTypeMode;
				
            fieldControlUIEvent.DocumentStructName = DocumentStructName;
								
                        fieldControlEventCode.FieldValue = (IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWUIEVENTS).FIELD_EventCode;			
            fieldControlEventCode.DocumentTypeMode = DocumentTypeMode;
				
            fieldControlEventCode.DocumentStructName = DocumentStructName;
								
                        fieldControlAssemblyName.FieldValue = (IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWUIEVENTS).FIELD_AssemblyName;			
            fieldControlAssemblyName.DocumentTypeMode = DocumentTypeMode;
				
            fieldControlAssemblyName.DocumentStructName = DocumentStructName;
								
                        fieldControlClassName.FieldValue = (IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWUIEVENTS).FIELD_ClassName;			
            fieldControlClassName.DocumentTypeMode = DocumentTypeMode;
				
            fieldControlClassName.DocumentStructName = DocumentStructName;
								
                        fieldControlClassConfig.FieldValue = (IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWUIEVENTS).FIELD_ClassConfig;			
            fieldControlClassConfig.DocumentTypeMode = DocumentTypeMode;
				
            fieldControlClassConfig.DocumentStructName = DocumentStructName;
								
                        // The base step runs only after all six controls hold their fields.
                        base.ControlCollectionSetValues(Row);
        }

        // Helper for Validate: Gets Control by Field name
        public override IFieldControl GetFieldControl(string fieldName)
        {	
            // Names are matched exactly and case-sensitively against the six field names; any
            // other name, including null, returns null.
            IFieldControl res = null;
            switch (fieldName)
            {
                            case "Target":
                    res = fieldControlTarget;
                    break;                        case "UIEvent":
                    res = fieldControlUIEvent;
                    break;                        case "EventCode":
                    res = fieldControlEventCode;
                    break;                        case "AssemblyName":
                    res = fieldControlAssemblyName;
                    break;                        case "ClassName":
                    res = fieldControlClassName;
                    break;                        case "ClassConfig":
                    res = fieldControlClassConfig;
                    break;                    		
            	default:
            		break;
            }
            return res;
        }
        
        /// <summary>
        /// Swaps each control over to the matching field of a different row through ChangeField,
        /// passing the row as well, instead of resetting FieldValue and the document mode as
        /// ControlCollectionSetValues does.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {

            fieldControlTarget.ChangeField((IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWUIEVENTS).FIELD_Target, Row);							
                                    
            fieldControlUIEvent.ChangeField((IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWUIEVENTS).FIELD_UIEvent, Row);							
                                    
            fieldControlEventCode.ChangeField((IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWUIEVENTS).FIELD_EventCode, Row);							
                                    
            fieldControlAssemblyName.ChangeField((IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWUIEVENTS).FIELD_AssemblyName, Row);							
                                    
            fieldControlClassName.ChangeField((IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWUIEVENTS).FIELD_ClassName, Row);							
                                    
            fieldControlClassConfig.ChangeField((IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.ROWUIEVENTS).FIELD_ClassConfig, Row);							
                                    base.ControlCollectionChangeValues(Row);

        }
        
        /// <summary>
        /// Binds every field control to its ROWUIEVENTS field; Row must already be a ROWUIEVENTS,
        /// because the direct casts throw otherwise.
        /// </summary>
        protected override void ControlCollectionInit()
        {	
        	// Tooltips are read from this control's own resources under keys of the form
        	// "<controlName>.FieldCaptionToolTip" and "<controlName>.FieldEditToolTip"; GetString
        	// yields null for a missing key.
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWUIEVENTSRowControl));
            	            	// The two tooltip variables are reused for each control in turn,
            	            	// so each block must assign both before its ControlInit call.
            	            	string prop_CaptionToolTip=string.Empty;
            	            	string prop_EditToolTip=string.Empty;
			prop_CaptionToolTip = resources.GetString("fieldControlTarget.FieldCaptionToolTip");
		prop_EditToolTip = resources.GetString("fieldControlTarget.FieldEditToolTip");
        fieldControlTarget.XmlValue = "";		
            fieldControlTarget.ParentControl = this;			
        // ControlInit gets the field's own AllowDBNull and Caption from the row, plus the shared
        // toolTip1 and the tooltip strings just read.
        fieldControlTarget.ControlInit(GUIManager, Row, (IField)((ROWUIEVENTS)Row).FIELD_Target, ReadOnly, Manager, ((FieldBase)((ROWUIEVENTS)Row).FIELD_Target).AllowDBNull, ((FieldBase)((ROWUIEVENTS)Row).FIELD_Target).Caption, toolTip1, prop_CaptionToolTip, prop_EditToolTip);

		// Every control reports edits through ctl_OnDataChanged and errors through
		// fieldControl_OnSetError, so each of the six is handled by the same pair of handlers.
		fieldControlTarget.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
	    fieldControlTarget.OnSetError += new System.EventHandler(fieldControl_OnSetError);
	    // Stored under the field's Name, so the keys come from the row model, not from the control
	    // names.
	    FieldControls.Add(((FieldBase)((ROWUIEVENTS)Row).FIELD_Target).Name, fieldControlTarget);

	    // The subscription is made only when a document control is attached, and that object must
	    // implement IObjectUISubscriber or the cast throws.
	    if (documentControl_ != null)
            ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTarget, (IField)((ROWUIEVENTS)Row).FIELD_Target);
        
            		prop_CaptionToolTip = resources.GetString("fieldControlUIEvent.FieldCaptionToolTip");
		prop_EditToolTip = resources.GetString("fieldControlUIEvent.FieldEditToolTip");
        fieldControlUIEvent.XmlValue = "";		
            fieldControlUIEvent.ParentControl = this;			
        fieldControlUIEvent.ControlInit(GUIManager, Row, (IField)((ROWUIEVENTS)Row).FIELD_UIEvent, ReadOnly, Manager, ((FieldBase)((ROWUIEVENTS)Row).FIELD_UIEvent).AllowDBNull, ((FieldBase)((ROWUIEVENTS)Row).FIELD_UIEvent).Caption, toolTip1, prop_CaptionToolTip, prop_EditToolTip);

		fieldControlUIEvent.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
	    fieldControlUIEvent.OnSetError += new System.EventHandler(fieldControl_OnSetError);
	    FieldControls.Add(((FieldBase)((ROWUIEVENTS)Row).FIELD_UIEvent).Name, fieldControlUIEvent);

	    if (documentControl_ != null)
            ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlUIEvent, (IField)((ROWUIEVENTS)Row).FIELD_UIEvent);
        
            		prop_CaptionToolTip = resources.GetString("fieldControlEventCode.FieldCaptionToolTip");
		prop_EditToolTip = resources.GetString("fieldControlEventCode.FieldEditToolTip");
        fieldControlEventCode.XmlValue = "";		
            fieldControlEventCode.ParentControl = this;			
        fieldControlEventCode.ControlInit(GUIManager, Row, (IField)((ROWUIEVENTS)Row).FIELD_EventCode, ReadOnly, Manager, ((FieldBase)((ROWUIEVENTS)Row).FIELD_EventCode).AllowDBNull, ((FieldBase)((ROWUIEVENTS)Row).FIELD_EventCode).Caption, toolTip1, prop_CaptionToolTip, prop_EditToolTip);

		fieldControlEventCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
	    fieldControlEventCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
	    FieldControls.Add(((FieldBase)((ROWUIEVENTS)Row).FIELD_EventCode).Name, fieldControlEventCode);

	    if (documentControl_ != null)
            ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEventCode, (IField)((ROWUIEVENTS)Row).FIELD_EventCode);
        
            		prop_CaptionToolTip = resources.GetString("fieldControlAssemblyName.FieldCaptionToolTip");
		prop_EditToolTip = resources.GetString("fieldControlAssemblyName.FieldEditToolTip");
        fieldControlAssemblyName.XmlValue = "";		
            fieldControlAssemblyName.ParentControl = this;			
        fieldControlAssemblyName.ControlInit(GUIManager, Row, (IField)((ROWUIEVENTS)Row).FIELD_AssemblyName, ReadOnly, Manager, ((FieldBase)((ROWUIEVENTS)Row).FIELD_AssemblyName).AllowDBNull, ((FieldBase)((ROWUIEVENTS)Row).FIELD_AssemblyName).Caption, toolTip1, prop_CaptionToolTip, prop_EditToolTip);

		fieldControlAssemblyName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
	    fieldControlAssemblyName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
	    FieldControls.Add(((FieldBase)((ROWUIEVENTS)Row).FIELD_AssemblyName).Name, fieldControlAssemblyName);

	    if (documentControl_ != null)
            ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAssemblyName, (IField)((ROWUIEVENTS)Row).FIELD_AssemblyName);
        
            		prop_CaptionToolTip = resources.GetString("fieldControlClassName.FieldCaptionToolTip");
		prop_EditToolTip = resources.GetString("fieldControlClassName.FieldEditToolTip");
        fieldControlClassName.XmlValue = "";		
            fieldControlClassName.ParentControl = this;			
        fieldControlClassName.ControlInit(GUIManager, Row, (IField)((ROWUIEVENTS)Row).FIELD_ClassName, ReadOnly, Manager, ((FieldBase)((ROWUIEVENTS)Row).FIELD_ClassName).AllowDBNull, ((FieldBase)((ROWUIEVENTS)Row).FIELD_ClassName).Caption, toolTip1, prop_CaptionToolTip, prop_EditToolTip);

		fieldControlClassName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
	    fieldControlClassName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
	    FieldControls.Add(((FieldBase)((ROWUIEVENTS)Row).FIELD_ClassName).Name, fieldControlClassName);

	    if (documentControl_ != null)
            ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlClassName, (IField)((ROWUIEVENTS)Row).FIELD_ClassName);
        
            		prop_CaptionToolTip = resources.GetString("fieldControlClassConfig.FieldCaptionToolTip");
		prop_EditToolTip = resources.GetString("fieldControlClassConfig.FieldEditToolTip");
        fieldControlClassConfig.XmlValue = "";		
            fieldControlClassConfig.ParentControl = this;			
        fieldControlClassConfig.ControlInit(GUIManager, Row, (IField)((ROWUIEVENTS)Row).FIELD_ClassConfig, ReadOnly, Manager, ((FieldBase)((ROWUIEVENTS)Row).FIELD_ClassConfig).AllowDBNull, ((FieldBase)((ROWUIEVENTS)Row).FIELD_ClassConfig).Caption, toolTip1, prop_CaptionToolTip, prop_EditToolTip);

		fieldControlClassConfig.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
	    fieldControlClassConfig.OnSetError += new System.EventHandler(fieldControl_OnSetError);
	    FieldControls.Add(((FieldBase)((ROWUIEVENTS)Row).FIELD_ClassConfig).Name, fieldControlClassConfig);

	    if (documentControl_ != null)
            ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlClassConfig, (IField)((ROWUIEVENTS)Row).FIELD_ClassConfig);
        
                        // The base init runs last, after all six controls are registered in
                        // FieldControls.
                        base.ControlCollectionInit();
        }

        /// <summary>
        /// Returns true when every registered control was detached from OnDataChanged, removed from
        /// the panel and disposed. If any step throws, it returns false, and the remaining controls
        /// and the FieldControls entries are left as they were.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
        	bool res=true;
        	try
           {
                foreach (System.Collections.DictionaryEntry d in FieldControls)
                {
                    FieldControlBase c = (FieldControlBase) d.Value;
                    c.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    OBJECTTYPERowPanelMain.Controls.Remove(c);
                    c.Dispose(); 
                }
                FieldControls.Clear();
            }
            catch
            {
                res=false;
            }
            return res;
        }

        protected override bool ControlCollectionValidate()
        {
            bool res = true;
            // The && chain stops at the first control that fails, so later controls are not
            // validated on that pass; for example, if UIEvent fails, EventCode through ClassConfig
            // are skipped.
            res = res && 
            	fieldControlTarget.ValidateFieldValue() && 
            fieldControlUIEvent.ValidateFieldValue() && 
            fieldControlEventCode.ValidateFieldValue() && 
            fieldControlAssemblyName.ValidateFieldValue() && 
            fieldControlClassName.ValidateFieldValue() && 
            fieldControlClassConfig.ValidateFieldValue() ; 

            // Runs whether validation passed or not, before the result is returned.
            AfterControlCollectionValidate();
            return res;

        }

        /// <summary>
        /// Fires when focus enters the main panel, marking this row control as the active item; it
        /// is skipped in the designer.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override Panel PanelMain
        {
            get { return OBJECTTYPERowPanelMain; }
        }

        /// <summary>
        /// The base localization runs first, then the row's SummaryTemplate is refreshed from the
        /// "SummaryTemplate" resource, if a row is bound.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWUIEVENTSRowControl));            
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

			// Each control gets this control's resource set before Localize, so it reads its
			// strings from these resources; null checks skip any control not yet created.
			if (fieldControlTarget != null)
			{
		        fieldControlTarget.InterfaceResourceSet = resources;
		        fieldControlTarget.Localize(localizeParameters);
			}
			        
			if (fieldControlUIEvent != null)
			{
		        fieldControlUIEvent.InterfaceResourceSet = resources;
		        fieldControlUIEvent.Localize(localizeParameters);
			}
			        
			if (fieldControlEventCode != null)
			{
		        fieldControlEventCode.InterfaceResourceSet = resources;
		        fieldControlEventCode.Localize(localizeParameters);
			}
			        
			if (fieldControlAssemblyName != null)
			{
		        fieldControlAssemblyName.InterfaceResourceSet = resources;
		        fieldControlAssemblyName.Localize(localizeParameters);
			}
			        
			if (fieldControlClassName != null)
			{
		        fieldControlClassName.InterfaceResourceSet = resources;
		        fieldControlClassName.Localize(localizeParameters);
			}
			        
			if (fieldControlClassConfig != null)
			{
		        fieldControlClassConfig.InterfaceResourceSet = resources;
		        fieldControlClassConfig.Localize(localizeParameters);
			}
			     	
        }

        /// <summary>
        /// Disposes the component container when disposing from code, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds the panel and the six field controls, stacked at x=20 from y=20 in 50-pixel steps
        /// (20, 70, ... 270), each 450x50. The last one ends at 320, the panel's height, and
        /// AutoScroll covers any overflow. Layout stays suspended until every control is placed.
        /// </summary>
        private void InitializeComponent()
        {
        this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
		this.fieldControlTarget = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
		this.fieldControlUIEvent = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
		this.fieldControlEventCode = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
		this.fieldControlAssemblyName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
		this.fieldControlClassName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
		this.fieldControlClassConfig = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
		this.OBJECTTYPERowPanelMain.SuspendLayout();
		this.SuspendLayout();
		// 
		// OBJECTTYPERowPanelMain
		// 
		this.OBJECTTYPERowPanelMain.AutoScroll = true;
		this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTarget);
		this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlUIEvent);
		this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlEventCode);
		this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAssemblyName);
		this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassName);
		this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassConfig);
		this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
		this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
		this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
		this.OBJECTTYPERowPanelMain.TabIndex = 0;
		this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
		// 
		// fieldControlTarget
		// 
						this.fieldControlTarget.AllowNull = true;
				this.fieldControlTarget.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
								this.fieldControlTarget.IsFieldReadOnly = false;
				this.fieldControlTarget.Location = new System.Drawing.Point(20, 20);
				this.fieldControlTarget.Name = "fieldControlTarget";
		        this.fieldControlTarget.Row = null;
				this.fieldControlTarget.Size = new System.Drawing.Size(450, 50);
				this.fieldControlTarget.TabIndex = 1;
				this.fieldControlTarget.Value = null;
					// 
		// fieldControlUIEvent
		// 
						this.fieldControlUIEvent.AllowNull = true;
				this.fieldControlUIEvent.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
								this.fieldControlUIEvent.IsFieldReadOnly = false;
				this.fieldControlUIEvent.Location = new System.Drawing.Point(20, 70);
				this.fieldControlUIEvent.Name = "fieldControlUIEvent";
		        this.fieldControlUIEvent.Row = null;
				this.fieldControlUIEvent.Size = new System.Drawing.Size(450, 50);
				this.fieldControlUIEvent.TabIndex = 1;
				this.fieldControlUIEvent.Value = null;
					// 
		// fieldControlEventCode
		// 
						this.fieldControlEventCode.AllowNull = true;
				this.fieldControlEventCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
								this.fieldControlEventCode.IsFieldReadOnly = false;
				this.fieldControlEventCode.Location = new System.Drawing.Point(20, 120);
				this.fieldControlEventCode.Name = "fieldControlEventCode";
		        this.fieldControlEventCode.Row = null;
				this.fieldControlEventCode.Size = new System.Drawing.Size(450, 50);
				this.fieldControlEventCode.TabIndex = 1;
				this.fieldControlEventCode.Value = null;
					// 
		// fieldControlAssemblyName
		// 
						this.fieldControlAssemblyName.AllowNull = true;
				this.fieldControlAssemblyName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
								this.fieldControlAssemblyName.IsFieldReadOnly = false;
				this.fieldControlAssemblyName.Location = new System.Drawing.Point(20, 170);
				this.fieldControlAssemblyName.Name = "fieldControlAssemblyName";
		        this.fieldControlAssemblyName.Row = null;
				this.fieldControlAssemblyName.Size = new System.Drawing.Size(450, 50);
				this.fieldControlAssemblyName.TabIndex = 1;
				this.fieldControlAssemblyName.Value = null;
					// 
		// fieldControlClassName
		// 
						this.fieldControlClassName.AllowNull = true;
				this.fieldControlClassName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
								this.fieldControlClassName.IsFieldReadOnly = false;
				this.fieldControlClassName.Location = new System.Drawing.Point(20, 220);
				this.fieldControlClassName.Name = "fieldControlClassName";
		        this.fieldControlClassName.Row = null;
				this.fieldControlClassName.Size = new System.Drawing.Size(450, 50);
				this.fieldControlClassName.TabIndex = 1;
				this.fieldControlClassName.Value = null;
					// 
		// fieldControlClassConfig
		// 
						this.fieldControlClassConfig.AllowNull = true;
				this.fieldControlClassConfig.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
								this.fieldControlClassConfig.IsFieldReadOnly = false;
				this.fieldControlClassConfig.Location = new System.Drawing.Point(20, 270);
				this.fieldControlClassConfig.Name = "fieldControlClassConfig";
		        this.fieldControlClassConfig.Row = null;
				this.fieldControlClassConfig.Size = new System.Drawing.Size(450, 50);
				this.fieldControlClassConfig.TabIndex = 1;
				this.fieldControlClassConfig.Value = null;
					// 
		// ROWUIEVENTSRowControl
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.OBJECTTYPERowPanelMain);
		this.Name = "ROWUIEVENTSRowControl";
		this.Size = new System.Drawing.Size(734, 320);
		this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
		this.OBJECTTYPERowPanelMain.ResumeLayout(false);
		this.ResumeLayout(false);

	
        }


        /// <summary>
        /// Empty overrides of the base class's custom-code hooks; code put here runs wherever the
        /// base class calls the hook.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// Receives the closing CancelEventArgs; as written it does nothing with them.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }

        /// <summary>
        /// Called by the base class after validation of the control collection; it adds no steps of
        /// its own.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        /// START FORM DESIGN CUSTOM CODE ////////////////////////////////////////////		

        protected override void AfterFormDesign_CustomCode()
        {
        }

        /// END FORM DESIGN CUSTOM CODE ////////////////////////////////////////////		



        /// START BUTTONS CUSTOM CODE ////////////////////////////////////////////		

        protected override void AfterSetButtons_CustomCode()
        {
        }

        /// <summary>
        /// Button-related hooks for delete, edit, selection and before-edit, all left empty here.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }

        /// <summary>
        /// Called after an edit action; nothing is added here.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }

        /// <summary>
        /// Called after a selection; nothing is added here.
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }

        /// <summary>
        /// Called before an edit begins; nothing is added here.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
        
        
        /// END BUTTONS CUSTOM CODE ////////////////////////////////////////////		

    }
}
