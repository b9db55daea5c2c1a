/*
 * Edits only the ExportReportRef field of an IXRIFEN_EXPORT_SET_REPORTS row in EDIT mode, through
 * one row-reference field control on a docked panel. The constructor fixes the mode and structure
 * name, builds the control and localizes it when given a manager. Init then picks the EDIT layout
 * from the row's language and the session layout path before calling the base class. The base
 * lifecycle drives the ControlCollection overrides, which cast the row to
 * IXRIFEN_EXPORT_SET_REPORTS and bind, refresh, validate or tear down the single control.
 * Resources are read during localization only when the parameters ask for the interface to be
 * localized.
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
    public class IXRIFEN_EXPORT_SET_REPORTSRowControl_EDIT : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
        private System.Windows.Forms.Panel GALNEVORowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlExportReportRef;	
		/// <summary>
		/// A null manager means the main constructor skips localization.
		/// </summary>
		public IXRIFEN_EXPORT_SET_REPORTSRowControl_EDIT() : this(null)
		{
		}

		protected string prop_extra_prefix = System.String.Empty;
        private System.ComponentModel.IContainer components = null;  	
		public IXRIFEN_EXPORT_SET_REPORTSRowControl_EDIT(IGUIObjectManager manager) : base(manager)  
        {
			// The mode and structure name are set before the panel is built;
			// ControlCollectionSetValues later copies DocumentTypeMode and DocumentStructName onto
			// the field control.
			this.documentTypeMode_ = "EDIT";
			this.documentStructName_ = "IXRIFEN_EXPORT_SET_REPORTS";
            InitializeComponent();
			if(!DesignMode && manager!=null)
			{
				Localize(new LocalizeParameters(CultureInfo.CurrentCulture, false, true,false));
			}					
        }

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {         
			// With no row to edit, the language and layout path come from the parent collection's
			// document, which then must be non-null.
			if(rowToEdit == null) 
			{
				this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_SET_REPORTS", "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				// The "EDIT" mode argument selects the EDIT layout, where the two-field row
				// control passes an empty mode.
				this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_SET_REPORTS", "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}	
  						
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
			
			
        }
                 
		public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
                
        /// <summary>
        /// Both getters call into layoutHelper_, so they work only after Init has assigned it.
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
        /// Row must be a IXRIFEN_EXPORT_SET_REPORTS or the cast throws.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
			
			this.fieldControlExportReportRef.FieldValue = ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef;
  			this.fieldControlExportReportRef.DocumentTypeMode = this.DocumentTypeMode;
			this.fieldControlExportReportRef.DocumentStructName = this.DocumentStructName;
			
			base.ControlCollectionSetValues(Row);
						
        }

        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Only "ExportReportRef" resolves here; "Sequence" returns null because this variant
            // has no control for it.
            IFieldControl ctl = null;

            switch (fieldName)
            {
                
				case "ExportReportRef":
					ctl = this.fieldControlExportReportRef;
					break;  
				
            }
            return ctl;
        }
                
        protected override void ControlCollectionChangeValues(IRow Row)
        {
			
			// The row must be an IXRIFEN_EXPORT_SET_REPORTS or the cast throws; mode and structure
			// name are not reapplied.
			this.fieldControlExportReportRef.ChangeField(((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef, Row);
			
			base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {
            // These are the same wiring steps as the two-field control, done for one field, except
            // that XmlValue is not cleared before ControlInit.
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSRowControl_EDIT));
			string caption = System.String.Empty;	
			string fieldCaptionToolTip = string.Empty;
            string fieldEditToolTip = string.Empty;
			fieldCaptionToolTip = resources.GetString("fieldControlExportReportRef.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlExportReportRef.FieldEditToolTip");
			this.fieldControlExportReportRef.ParentControl = this;						
            this.fieldControlExportReportRef.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef.AllowDBNull, ((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);            
			this.fieldControlExportReportRef.OnDataChanged += new FieldEventHandler (ctl_OnDataChanged);				
			this.fieldControlExportReportRef.OnSetError += new EventHandler(fieldControl_OnSetError);			
            this.FieldControls.Add(((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef.Name, fieldControlExportReportRef);
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(this.Row, fieldControlExportReportRef, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.GALNEVO.IXRIFEN_EXPORT_SET_REPORTS)Row).FIELD_ExportReportRef);
			base.ControlCollectionInit();
        }		

        
        /// <summary>
        /// The control is unhooked, removed from the panel and disposed, then the collection is
        /// cleared. Any exception returns false and leaves FieldControls uncleared.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool Result = true;
            try
            {
                foreach (DictionaryEntry item in this.FieldControls)
                {
                    FieldControlBase ctl = (FieldControlBase)item.Value;
                    // A fresh delegate for the same handler on this instance compares equal to the
                    // one added, so the removal takes effect.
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
			
			// Result is just the single control's outcome; AfterControlCollectionValidate runs
			// either way.
			Result = Result && this.fieldControlExportReportRef.ValidateFieldValue();
			
			this.AfterControlCollectionValidate();
			
			return Result;
        }
		/// <summary>
		/// Focus entering the panel or a child selects this row control as the active item, except
		/// in the designer.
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

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            
			// When LocalizeInterface is false, only base.doLocalize runs, and SummaryTemplate and
			// the field's resource set keep their previous values.
			if(localizeParameters.LocalizeInterface)
			{
				ComponentResourceManager resources = new ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSRowControl_EDIT));
				
				// The template is set only when a row is attached; a missing resource makes it
				// null.
				if(this.Row != null) this.Row.SummaryTemplate = resources.GetString("SummaryTemplate"); 
				
				if (this.fieldControlExportReportRef != null)
				{
					this.fieldControlExportReportRef.InterfaceResourceSet = resources;
					this.fieldControlExportReportRef.Localize(localizeParameters);
				}
				
			}
			
        }

        /// <summary>
        /// components is disposed only when disposing is true; base.Dispose is called in both
        /// cases.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IXRIFEN_EXPORT_SET_REPORTSRowControl_EDIT));
            this.GALNEVORowPanelMain = new System.Windows.Forms.Panel();
			
			this.fieldControlExportReportRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			
			this.GALNEVORowPanelMain.SuspendLayout();
            this.SuspendLayout();
            this.GALNEVORowPanelMain.AutoScroll = true;
			
            this.GALNEVORowPanelMain.Controls.Add(this.fieldControlExportReportRef);
			
            this.GALNEVORowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GALNEVORowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.GALNEVORowPanelMain.Name = "GALNEVORowPanelMain";
            this.GALNEVORowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.GALNEVORowPanelMain.TabIndex = 4;
            this.GALNEVORowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			
            this.fieldControlExportReportRef.AllowNull = true;
            this.fieldControlExportReportRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
			this.fieldControlExportReportRef.IsFieldReadOnly = false;
            this.fieldControlExportReportRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlExportReportRef.Name = "fieldControlExportReportRef";
            this.fieldControlExportReportRef.Row = null;
            this.fieldControlExportReportRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlExportReportRef.TabIndex = 0;
            this.fieldControlExportReportRef.Value = null;
			
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GALNEVORowPanelMain);
            this.Name = "IXRIFEN_EXPORT_SET_REPORTSRowControl_EDIT";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.GALNEVORowPanelMain, 0);
            this.GALNEVORowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion 
		
    }
}
