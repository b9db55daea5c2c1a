/*
 * Edits one IXRIFEN_EXPORT_SET_REPORTS row through two field controls on one docked panel: an
 * integer control for Sequence and a row-reference control for ExportReportRef. The constructor
 * builds the controls and, when it has a manager, localizes them. Init then picks the layout from
 * the row's language and the session layout path, and hands off to the base class. The base
 * lifecycle calls the ControlCollection overrides, which cast the row to
 * IXRIFEN_EXPORT_SET_REPORTS and bind, refresh, validate or tear down the two controls, always
 * Sequence first. This layout uses an empty mode, while the EDIT variant below shows only
 * ExportReportRef.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Globalization;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

using BELLERIA.BLL.Objects.GALNEVO;

using BELLERIA.GUI.GUIEvents;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
    /// <summary>
    /// Both field controls live in GALNEVORowPanelMain, which PanelMain exposes to the base class;
    /// FieldControls holds them by field name once ControlCollectionInit has run.
    /// </summary>
    public class IXRIFEN_EXPORT_SET_REPORTSRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
        private System.Windows.Forms.Panel GALNEVORowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;

		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlExportReportRef;	
		/// <summary>
		/// The parameterless constructor passes a null manager, so the main constructor skips
		/// localization.
		/// </summary>
		public IXRIFEN_EXPORT_SET_REPORTSRowControl() : this(null)
		{
		}

		protected string prop_extra_prefix = System.String.Empty;
        private System.ComponentModel.IContainer components = null;  	
		public IXRIFEN_EXPORT_SET_REPORTSRowControl(IGUIObjectManager manager) : base(manager)  
        {
            InitializeComponent();
			// Localization runs only outside the designer and only with a manager; otherwise the
			// controls keep the captions set in InitializeComponent.
			if(!DesignMode && manager!=null)
			{
				Localize(new LocalizeParameters(CultureInfo.CurrentCulture, false, true,false));
			}					
        }

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {         
			// With no row to edit, the language and layout path come from the parent collection's
			// document, so parentRowCollection must then be non-null or this throws.
			if(rowToEdit == null) 
			{
				this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_SET_REPORTS", System.String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_SET_REPORTS", System.String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}	
  						
			// layoutHelper_ is set before base.Init is called; the two properties getters below
			// call into it and would throw a NullReferenceException while it is still null.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
			
        }
                 
		public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
                
        /// <summary>
        /// Both getters forward to the layoutHelper_ that Init built for the
        /// IXRIFEN_EXPORT_SET_REPORTS row control layout with an empty mode.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return this.layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName
        {
            get
            {
                return this.layoutHelper_.FileName;
            }
        }
                		
        /// <summary>
        /// Row must be a IXRIFEN_EXPORT_SET_REPORTS or the casts throw. Each field control takes the
        /// panel's mode and structure name.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
			
			this.fieldControlSequence.FieldValue = ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_Sequence;
  			this.fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlSequence.DocumentStructName = this.DocumentStructName;
			
			this.fieldControlExportReportRef.FieldValue = ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef;
  			this.fieldControlExportReportRef.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlExportReportRef.DocumentStructName = this.DocumentStructName;
			
			base.ControlCollectionSetValues(Row);
						
        }

        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Any other name, including one that differs only in case from "Sequence" or
            // "ExportReportRef", falls through and returns null, so callers must handle a null
            // control.
            IFieldControl ctl = null;

            switch (fieldName)
            {
                
				case "Sequence":
					ctl = this.fieldControlSequence;
					break;  
				
				case "ExportReportRef":
					ctl = this.fieldControlExportReportRef;
					break;  
				
            }
            return ctl;
        }
                
        /// <summary>
        /// Row must be a IXRIFEN_EXPORT_SET_REPORTS here as well, or the casts throw.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
			
			// Rebinds the existing controls to the given row's fields and passes the row along;
			// unlike ControlCollectionSetValues, it leaves mode and structure name as they are.
			this.fieldControlSequence.ChangeField(((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_Sequence, Row);
			
			this.fieldControlExportReportRef.ChangeField(((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef, Row);
			
			base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {
            // Each field goes through the same steps: read its two tooltips from this control's
            // resources under keys made of the control name plus ".FieldCaptionToolTip" or
            // ".FieldEditToolTip", clear XmlValue, and call ControlInit with the field's
            // AllowDBNull and Caption. Then the change and error events are hooked, the control is
            // registered in FieldControls under the field's Name and, when a document control
            // exists, the field is subscribed to it.
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSRowControl));
			string caption = System.String.Empty;	
			string fieldCaptionToolTip = string.Empty;
            string fieldEditToolTip = string.Empty;
			fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
            this.fieldControlSequence.XmlValue = "";
			this.fieldControlSequence.ParentControl = this;						
            this.fieldControlSequence.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_Sequence, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_Sequence.AllowDBNull, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_Sequence.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);            
			this.fieldControlSequence.OnDataChanged += new FieldEventHandler (ctl_OnDataChanged);				
			this.fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);			
            // doControlCollectionClear walks this collection, so only controls added here are
            // unhooked, removed and disposed there.
            this.FieldControls.Add(((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_Sequence.Name, fieldControlSequence);
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(this.Row, fieldControlSequence, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_Sequence);
            fieldCaptionToolTip = resources.GetString("fieldControlExportReportRef.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlExportReportRef.FieldEditToolTip");
            this.fieldControlExportReportRef.XmlValue = "";
			this.fieldControlExportReportRef.ParentControl = this;						
            this.fieldControlExportReportRef.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef.AllowDBNull, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);            
			this.fieldControlExportReportRef.OnDataChanged += new FieldEventHandler (ctl_OnDataChanged);				
			this.fieldControlExportReportRef.OnSetError += new EventHandler(fieldControl_OnSetError);			
            this.FieldControls.Add(((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef.Name, fieldControlExportReportRef);
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(this.Row, fieldControlExportReportRef, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef);
			// The base step runs only after both controls are registered and subscribed.
			base.ControlCollectionInit();
        }		

        
        /// <summary>
        /// Each registered control is unhooked from ctl_OnDataChanged, removed from the panel and
        /// disposed, then the collection is emptied. If any step throws, the method returns false
        /// and FieldControls.Clear is not reached, so the remaining entries stay in the collection.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool Result = true;
            try
            {
                foreach (DictionaryEntry item in this.FieldControls)
                {
                    FieldControlBase ctl = (FieldControlBase)item.Value;
                    // The removal matches because a new delegate for the same method on the same
                    // instance compares equal to the one added in ControlCollectionInit.
                    ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    this.GALNEVORowPanelMain.Controls.Remove(ctl);
                    ctl.Dispose();
                }
                this.FieldControls.Clear();
            }
            catch
            {
                Result = false;
            }
            return Result;

        }

        protected override bool ControlCollectionValidate()
        {
            bool Result = true;
			
			// The && short-circuits: if Sequence fails, ExportReportRef.ValidateFieldValue is not
			// called at all, and Result stays false.
			Result = Result && this.fieldControlSequence.ValidateFieldValue();
			
			Result = Result && this.fieldControlExportReportRef.ValidateFieldValue();
			
			// AfterControlCollectionValidate runs whatever the result is, before that result is
			// returned.
			this.AfterControlCollectionValidate();
			
			return Result;
        }
		/// <summary>
		/// Enter fires when focus moves into the panel or any of its children, and this makes the
		/// row control the selected item; in the designer nothing is raised.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
        {
			if (DesignMode) return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override Panel PanelMain
        {
            get
            {
                return this.GALNEVORowPanelMain;
            }
        }

        /// <summary>
        /// Base localization runs first. This control's resources then supply the row's
        /// SummaryTemplate and become each field control's InterfaceResourceSet before that control
        /// localizes itself. This happens for any parameters, unlike the EDIT variant. If the
        /// "SummaryTemplate" resource is missing, GetString returns null and SummaryTemplate
        /// becomes null.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            
            ComponentResourceManager resources = new ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSRowControl));
            
			// The template is skipped while no row is attached.
			if(this.Row != null) this.Row.SummaryTemplate = resources.GetString("SummaryTemplate"); 
			
            if (this.fieldControlSequence != null)
            {
                this.fieldControlSequence.InterfaceResourceSet = resources;
                this.fieldControlSequence.Localize(localizeParameters);
            }
			
            if (this.fieldControlExportReportRef != null)
            {
                this.fieldControlExportReportRef.InterfaceResourceSet = resources;
                this.fieldControlExportReportRef.Localize(localizeParameters);
            }
			
        }

        /// <summary>
        /// components is disposed only on an explicit dispose (disposing true); base.Dispose runs
        /// in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GALNEVORowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			
			this.fieldControlExportReportRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			
			this.GALNEVORowPanelMain.SuspendLayout();
            this.SuspendLayout();
            this.GALNEVORowPanelMain.AutoScroll = true;
            this.GALNEVORowPanelMain.Controls.Add(this.fieldControlSequence);
			
			this.GALNEVORowPanelMain.Controls.Add(this.fieldControlExportReportRef);
			
            this.GALNEVORowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GALNEVORowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.GALNEVORowPanelMain.Name = "GALNEVORowPanelMain";
            this.GALNEVORowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.GALNEVORowPanelMain.TabIndex = 0;
            this.GALNEVORowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
			this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 1;
            this.fieldControlSequence.Value = null;
			
            this.fieldControlExportReportRef.AllowNull = true;
            this.fieldControlExportReportRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
			this.fieldControlExportReportRef.IsFieldReadOnly = false;
            this.fieldControlExportReportRef.Location = new System.Drawing.Point(20, 70);
            this.fieldControlExportReportRef.Name = "fieldControlExportReportRef";
            this.fieldControlExportReportRef.Row = null;
            this.fieldControlExportReportRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExportReportRef.TabIndex = 1;
            this.fieldControlExportReportRef.Value = null;
			
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GALNEVORowPanelMain);
            this.Name = "IXRIFEN_EXPORT_SET_REPORTSRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.GALNEVORowPanelMain, 0);
            this.GALNEVORowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion 
		
		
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
