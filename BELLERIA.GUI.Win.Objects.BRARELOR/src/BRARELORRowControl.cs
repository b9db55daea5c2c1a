/*
 * Edits one BRARELOR document row through four field controls placed on a single scrolling panel.
 * The constructor builds the controls and localizes them when a manager is given. Init then
 * prepares the layout helper before handing over to the base row control. ControlCollectionInit
 * binds each control to its row field, hooks its change and error events, and registers it in
 * FieldControls under the field name. That dictionary is the shared state that GetFieldControl,
 * the value copy methods, validation and doControlCollectionClear work from, so teardown and
 * lookup only see controls that were registered there.
 */
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.BRARELOR
{
    /// <summary>
    /// Editor panel for one BRARELOR row with four field controls: report template, active flag,
    /// created-by account and prepared JSON memo.
    /// </summary>
    public class BRARELORRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Created in InitializeComponent with the GUI object manager and bound to their row fields
        /// only later, in ControlCollectionInit.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlReportTemplate;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedByAcc;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlPreparedJSONMethodics;
         /// <summary>
         /// Starts empty and changes only through setPropertiesPrefix.
         /// </summary>
         protected string  prop_extra_prefix = string.Empty;

        /// <summary>
        /// Passes a null manager, so the main constructor skips localization and the controls keep
        /// the captions set in InitializeComponent.
        /// </summary>
        public BRARELORRowControl() : this(null)
        {
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel BRARELORRowPanelMain;

        public BRARELORRowControl(IGUIObjectManager manager) : base(manager)
        {
            // Must run before Localize, because doLocalize works on the field controls that this
            // call creates.
            InitializeComponent();
            
            
            
            // Localization needs a manager and a running application; in the designer or with a
            // null manager the designer captions stay.
            if(!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

       

        /// <summary>
        /// Builds layoutHelper_ before base.Init. propertiesFileName and propertiesFullFileName
        /// dereference it, so they throw until this has run.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit,
            BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, the language and layout path come from the parent collection's
            // document, so parentRowCollection must not be null in that case; otherwise both come
            // from the row itself.
            if( rowToEdit == null )
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "BRARELOR" , 
                                string.Empty, parentRowCollection.Document.Language, 
                                        parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "BRARELOR", 
                                                    string.Empty,rowToEdit.Language , 
                                            rowToEdit.Manager.SessionInfo.PathLayouts);
            

            // Called last, so the base sees the layout helper already set for this row.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Replaces any earlier prefix; a null argument is stored as given.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Both getters forward to the helper created in Init and fail before Init has run.
        /// </summary>
        protected override string propertiesFileName
        {
            get { return this.layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName
        {
            get { return this.layoutHelper_.FileName; }
        }

        

        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
                 // Row must be a BRARELOR: 'as' gives null for any other type, and the member
                 // access then throws NullReferenceException. Each field gets its value and the
                 // document mode and struct name of this control.
                 this.fieldControlReportTemplate.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR).FIELD_ReportTemplate;
                    this.fieldControlReportTemplate.DocumentTypeMode = this.DocumentTypeMode;
                    this.fieldControlReportTemplate.DocumentStructName = this.DocumentStructName;
                
                this.fieldControlIsActive.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR).FIELD_IsActive;
                    this.fieldControlIsActive.DocumentTypeMode = this.DocumentTypeMode;
                    this.fieldControlIsActive.DocumentStructName = this.DocumentStructName;
                
                this.fieldControlCreatedByAcc.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR).FIELD_CreatedByAcc;
                    this.fieldControlCreatedByAcc.DocumentTypeMode = this.DocumentTypeMode;
                    this.fieldControlCreatedByAcc.DocumentStructName = this.DocumentStructName;
                
                this.fieldControlPreparedJSONMethodics.FieldValue = (Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR).FIELD_PreparedJSONMethodics;
                    this.fieldControlPreparedJSONMethodics.DocumentTypeMode = this.DocumentTypeMode;
                    this.fieldControlPreparedJSONMethodics.DocumentStructName = this.DocumentStructName;
                
            
            // Base handling runs only after all four field controls hold the row's values.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps a field name to its control. Matching is exact and case-sensitive, so "isactive" or
        /// an unknown name returns null rather than throwing.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
            
        {
            BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null;
            switch(fieldName)
            {
                
                case "ReportTemplate":
                    fieldControl = fieldControlReportTemplate;
                    break;
                    
                case "IsActive":
                    fieldControl = fieldControlIsActive;
                    break;
                    
                case "CreatedByAcc":
                    fieldControl = fieldControlCreatedByAcc;
                    break;
                    
                case "PreparedJSONMethodics":
                    fieldControl = fieldControlPreparedJSONMethodics;
                    break;
                    
            }
            return fieldControl;
            
        }

        /// <summary>
        /// Passes each BRARELOR field object, with the row, back to its control. The same cast rule
        /// as in ControlCollectionSetValues applies: a row of another type ends in
        /// NullReferenceException.
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            
            this.fieldControlReportTemplate.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR).FIELD_ReportTemplate,
                        Row);
            
            this.fieldControlIsActive.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR).FIELD_IsActive,
                        Row);
            
            this.fieldControlCreatedByAcc.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR).FIELD_CreatedByAcc,
                        Row);
            
            this.fieldControlPreparedJSONMethodics.ChangeField((Row as BELLERIA.BLL.Objects.BRARELOR.BRARELOR).FIELD_PreparedJSONMethodics,
                        Row);
            
            // The base step runs after all four fields have been handed to their controls.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Sets up the four controls in one fixed pattern: load caption and edit tooltips from the
        /// resources, clear XmlValue, set the parent, call ControlInit with this control's ReadOnly
        /// and the field's AllowDBNull and caption, hook events, register under the field's Name,
        /// then subscribe to the document control.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRARELORRowControl));
            // A direct cast, unlike the 'as' casts elsewhere, so a row of another type fails here
            // with InvalidCastException instead of a later null dereference.
            BELLERIA.BLL.Objects.BRARELOR.BRARELOR reportRule = (BELLERIA.BLL.Objects.BRARELOR.BRARELOR)Row;
            string styleName = string.Empty;
            string fieldCaptionToolTip = string.Empty;
            string fieldEditToolTip = string.Empty;
            // Tooltip strings are looked up under keys built from the control name plus
            // ".FieldCaptionToolTip" or ".FieldEditToolTip".
            fieldCaptionToolTip = resources.GetString( "fieldControlReportTemplate.FieldCaptionToolTip");
                fieldEditToolTip = resources.GetString( "fieldControlReportTemplate.FieldEditToolTip");
            this.fieldControlReportTemplate.XmlValue = "";
            fieldControlReportTemplate.ParentControl = this;
            this.fieldControlReportTemplate.ControlInit(GUIManager, Row, reportRule.FIELD_ReportTemplate, 
                this.ReadOnly, Manager,reportRule.FIELD_ReportTemplate.AllowDBNull,
                reportRule.FIELD_ReportTemplate.Caption,this.toolTip1, fieldCaptionToolTip,
                fieldEditToolTip);
                // Every control shares the same two handlers, so a change or error in any field
                // goes through one path in this control.
                this.fieldControlReportTemplate.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlReportTemplate.OnSetError += new System.EventHandler(fieldControl_OnSetError);
                  // The key is the field's Name property; doControlCollectionClear later walks
                  // these entries to unhook and dispose the controls.
                  this.FieldControls.Add(reportRule.FIELD_ReportTemplate.Name, fieldControlReportTemplate);
            
            // Subscription happens only when a document control is attached, and that object must
            // implement IObjectUISubscriber or the cast throws.
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlReportTemplate, 
                                                                                reportRule.FIELD_ReportTemplate);
            
            fieldCaptionToolTip = resources.GetString( "fieldControlIsActive.FieldCaptionToolTip");
                fieldEditToolTip = resources.GetString( "fieldControlIsActive.FieldEditToolTip");
            this.fieldControlIsActive.XmlValue = "";
            fieldControlIsActive.ParentControl = this;
            this.fieldControlIsActive.ControlInit(GUIManager, Row, reportRule.FIELD_IsActive, 
                this.ReadOnly, Manager,reportRule.FIELD_IsActive.AllowDBNull,
                reportRule.FIELD_IsActive.Caption,this.toolTip1, fieldCaptionToolTip,
                fieldEditToolTip);
                this.fieldControlIsActive.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlIsActive.OnSetError += new System.EventHandler(fieldControl_OnSetError);
                  this.FieldControls.Add(reportRule.FIELD_IsActive.Name, fieldControlIsActive);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlIsActive, 
                                                                                reportRule.FIELD_IsActive);
            
            fieldCaptionToolTip = resources.GetString( "fieldControlCreatedByAcc.FieldCaptionToolTip");
                fieldEditToolTip = resources.GetString( "fieldControlCreatedByAcc.FieldEditToolTip");
            this.fieldControlCreatedByAcc.XmlValue = "";
            fieldControlCreatedByAcc.ParentControl = this;
            this.fieldControlCreatedByAcc.ControlInit(GUIManager, Row, reportRule.FIELD_CreatedByAcc, 
                this.ReadOnly, Manager,reportRule.FIELD_CreatedByAcc.AllowDBNull,
                reportRule.FIELD_CreatedByAcc.Caption,this.toolTip1, fieldCaptionToolTip,
                fieldEditToolTip);
                this.fieldControlCreatedByAcc.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlCreatedByAcc.OnSetError += new System.EventHandler(fieldControl_OnSetError);
                  this.FieldControls.Add(reportRule.FIELD_CreatedByAcc.Name, fieldControlCreatedByAcc);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlCreatedByAcc, 
                                                                                reportRule.FIELD_CreatedByAcc);
            // Set after ControlInit, so the created-by field shows as read-only even when this
            // control was opened for editing.
            fieldControlCreatedByAcc.IsFieldReadOnly = true;
            
            fieldCaptionToolTip = resources.GetString( "fieldControlPreparedJSONMethodics.FieldCaptionToolTip");
                fieldEditToolTip = resources.GetString( "fieldControlPreparedJSONMethodics.FieldEditToolTip");
            this.fieldControlPreparedJSONMethodics.XmlValue = "";
            fieldControlPreparedJSONMethodics.ParentControl = this;
            this.fieldControlPreparedJSONMethodics.ControlInit(GUIManager, Row, reportRule.FIELD_PreparedJSONMethodics, 
                this.ReadOnly, Manager,reportRule.FIELD_PreparedJSONMethodics.AllowDBNull,
                reportRule.FIELD_PreparedJSONMethodics.Caption,this.toolTip1, fieldCaptionToolTip,
                fieldEditToolTip);
                this.fieldControlPreparedJSONMethodics.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlPreparedJSONMethodics.OnSetError += new System.EventHandler(fieldControl_OnSetError);
                  this.FieldControls.Add(reportRule.FIELD_PreparedJSONMethodics.Name, fieldControlPreparedJSONMethodics);
            
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlPreparedJSONMethodics, 
                                                                                reportRule.FIELD_PreparedJSONMethodics);
            
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Tears down every registered control: unhook the change handler, remove the control from
        /// the panel, dispose it, then empty FieldControls.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                foreach( System.Collections.DictionaryEntry fieldControl in FieldControls)
                {
                    GUI.Win.Fields.FieldControlBase control = (BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControl.Value;
                    // Removing a new delegate instance works because delegates compare by target
                    // and method, so this drops the handler added in ControlCollectionInit.
                    control.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
               
                    BRARELORRowPanelMain.Controls.Remove(control);
            
                    control.Dispose();
                }
                
                // Emptying the dictionary lets ControlCollectionInit register the same field names
                // again.
                this.FieldControls.Clear();
            }
            catch 
            { 
                // Any exception, including a failed cast to FieldControlBase, yields false.
                // Controls handled before the failure stay disposed, and FieldControls is then not
                // cleared.
                result = false;
            }
            return result;
        }

        protected override bool ControlCollectionValidate()
        {
            bool result = true;
            // The && stops at the first failure. If ReportTemplate fails, the other three
            // ValidateFieldValue calls never run and result stays false.
            result = result && this.fieldControlReportTemplate.ValidateFieldValue();
            result = result && this.fieldControlIsActive.ValidateFieldValue();
            result = result && this.fieldControlCreatedByAcc.ValidateFieldValue();
            result = result && this.fieldControlPreparedJSONMethodics.ValidateFieldValue();
            
            // Runs whether validation passed or failed.
            this.AfterControlCollectionValidate();
            return result;
        }

		/// <summary>
		/// Entering the panel reports this control as the active IRowControl item; in the designer
		/// nothing is raised.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
		    if( DesignMode ) 
                return;

			this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override System.Windows.Forms.Panel PanelMain
		{
			get { return BRARELORRowPanelMain; }
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// Base localization runs first, then this control's own resources are applied.
			base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRARELORRowControl));
            // With no row bound yet, the summary template is not set here.
            if( Row != null ) Row.SummaryTemplate = resources.GetString( "SummaryTemplate");
            
            
            // Each control gets this class's resource set before Localize; the null checks skip
            // any control that does not exist.
            if(this.fieldControlReportTemplate != null)
            {
                this.fieldControlReportTemplate.InterfaceResourceSet = resources;
                this.fieldControlReportTemplate.Localize(localizeParameters);
            }
            if(this.fieldControlIsActive != null)
            {
                this.fieldControlIsActive.InterfaceResourceSet = resources;
                this.fieldControlIsActive.Localize(localizeParameters);
            }
            if(this.fieldControlCreatedByAcc != null)
            {
                this.fieldControlCreatedByAcc.InterfaceResourceSet = resources;
                this.fieldControlCreatedByAcc.Localize(localizeParameters);
            }
            if(this.fieldControlPreparedJSONMethodics != null)
            {
                this.fieldControlPreparedJSONMethodics.InterfaceResourceSet = resources;
                this.fieldControlPreparedJSONMethodics.Localize(localizeParameters);
            }
            
            
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the components container is released here; the field controls live in the
			// control tree, which base.Dispose handles.
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.BRARELORRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlReportTemplate = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
            this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlCreatedByAcc = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlPreparedJSONMethodics = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.BRARELORRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // BRARELORRowPanelMain
            // 
            this.BRARELORRowPanelMain.AutoScroll = true;
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlReportTemplate);
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlIsActive);
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlCreatedByAcc);
            this.BRARELORRowPanelMain.Controls.Add(this.fieldControlPreparedJSONMethodics);
            this.BRARELORRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BRARELORRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.BRARELORRowPanelMain.Name = "BRARELORRowPanelMain";
            this.BRARELORRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.BRARELORRowPanelMain.TabIndex = 0;
            this.BRARELORRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlReportTemplate
            // 
            this.fieldControlReportTemplate.AllowNull = true;
            this.fieldControlReportTemplate.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KjQsNCx0LvQvtC9INC+0YLRh9GR0YLQsA==");
            this.fieldControlReportTemplate.IsFieldReadOnly = false;
            this.fieldControlReportTemplate.Location = new System.Drawing.Point(20, 20);
            this.fieldControlReportTemplate.Name = "fieldControlReportTemplate";
            this.fieldControlReportTemplate.Row = null;
            this.fieldControlReportTemplate.Size = new System.Drawing.Size(450, 50);
            this.fieldControlReportTemplate.TabIndex = 1;
            this.fieldControlReportTemplate.Value = null;
            // 
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90YvQuQ==");
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 70);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Row = null;
            this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActive.TabIndex = 1;
            this.fieldControlIsActive.Value = null;
            // 
            // fieldControlCreatedByAcc
            // 
            this.fieldControlCreatedByAcc.AllowNull = true;
            this.fieldControlCreatedByAcc.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            this.fieldControlCreatedByAcc.IsFieldReadOnly = false;
            this.fieldControlCreatedByAcc.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCreatedByAcc.Name = "fieldControlCreatedByAcc";
            this.fieldControlCreatedByAcc.Row = null;
            this.fieldControlCreatedByAcc.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCreatedByAcc.TabIndex = 1;
            this.fieldControlCreatedByAcc.Value = null;
            // 
            // fieldControlPreparedJSONMethodics
            // 
            this.fieldControlPreparedJSONMethodics.AllowNull = true;
            this.fieldControlPreparedJSONMethodics.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00LPQvtGC0L7QstC70LXQvdC90YvQtSDQvNC10YLQvtC00LjQutC4INGA0LDRgdGH0ZHRgtCw");
            this.fieldControlPreparedJSONMethodics.IsFieldReadOnly = false;
            this.fieldControlPreparedJSONMethodics.Location = new System.Drawing.Point(20, 170);
            this.fieldControlPreparedJSONMethodics.Name = "fieldControlPreparedJSONMethodics";
            this.fieldControlPreparedJSONMethodics.Row = null;
            this.fieldControlPreparedJSONMethodics.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPreparedJSONMethodics.TabIndex = 1;
            this.fieldControlPreparedJSONMethodics.Value = null;
            // 
            // BRARELORRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BRARELORRowPanelMain);
            this.Name = "BRARELORRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.BRARELORRowPanelMain, 0);
            this.BRARELORRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// These custom-code hooks are empty overrides, so this control adds nothing at these
        /// points in the base class's flow.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }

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

    }
}
