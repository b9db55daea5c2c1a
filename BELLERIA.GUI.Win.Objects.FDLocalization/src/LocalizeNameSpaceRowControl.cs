/*
 * Edits a single LocalizeNameSpace row through one string field control placed on a scrolling
 * panel. The base class drives its life cycle. Init builds a layout helper from the row's
 * language, or from the parent collection's document when adding a new row. The ControlCollection
 * overrides then attach the field to the row, copy values between row and screen, validate, and
 * tear the field down again. The field is registered in FieldControls by its field name. Clearing
 * relies on that registry to unhook and dispose it. Localization reapplies this control's
 * resources to the field and to the row's summary template.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Objects;
using BELLERIA.BLL.Objects.FDLocalization;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.FDLocalization
{
	/// <summary>
	/// Pieza de control que permite editar la informacion referente a un LocalizeNameSpace
	/// </summary>
	public class LocalizeNameSpaceRowControl : PieceRowControlBase,IRowControl,IActiveItem,IControlLocalizator
	{
        /// <summary>
        /// Container for the field control; the base class reaches it through PanelMain, and
        /// doControlCollectionClear removes fields from it.
        /// </summary>
        private System.Windows.Forms.Panel FDLocalizationRowPanelMain;
		/// <summary>
		/// The only editor on this row control; it is bound to the row's FIELD_Name.
		/// </summary>
		public FieldControlString fieldControlName;

		/// <summary>
		/// Calling this with a null manager skips localization in the main constructor.
		/// </summary>
		public LocalizeNameSpaceRowControl():this(null)
		{
		}

		public LocalizeNameSpaceRowControl(IGUIObjectManager manager):base(manager)
		{
			// Required by Windows.Forms Designer
			InitializeComponent();
			// Localizes at construction only when a manager is supplied, so the field captions
			// match the current culture before any row is bound.
			if (!DesignMode && manager !=null)
			{
			    this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
			}
		}

        /// <summary>
        /// layoutHelper_ is assigned before base.Init, because the properties file name overrides
        /// below read it and would fail while it is still null.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A null row means a new row is being added, so language and layout path come from the
            // parent collection's document and manager instead of the row.
            if (rowToEdit == null)
            {
                this.layoutHelper_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "LocalizeNameSpace", string.Empty, parentRowCollection.Document.Language,
                    parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                this.layoutHelper_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "LocalizeNameSpace", string.Empty, rowToEdit.Language,
                    rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Holds a prefix set through setPropertiesPrefix; it starts empty.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
		
		public void setPropertiesPrefix(string prefix)
		{
			this.prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Short settings file name taken from the layout helper built in Init; it is only valid
		/// after Init.
		/// </summary>
		protected override string propertiesFileName
		{ get { return this.layoutHelper_.GetSettingsFileName(); } }

		/// <summary>
		/// Full path of the same layout file; like the short name, it needs Init to have run first.
		/// </summary>
		protected override string propertiesFullFileName
		{ get { return this.layoutHelper_.FileName; } }

#region generated-codecontrol
		/// <summary>
		/// Move the values from the database to the screen
		/// </summary>
		/// <param name="Row">A Row of type BLLElements</param>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
            // Row must be a LocalizeNameSpace; the as-cast yields null for any other row type, and
            // the property access then throws.
            this.fieldControlName.FieldValue = (Row as LocalizeNameSpace).FIELD_Name;
            this.fieldControlName.DocumentTypeMode = DocumentTypeMode;
			this.fieldControlName.DocumentStructName = DocumentStructName;
			
			//custome code starts
			//custome code ends
            
            base.ControlCollectionSetValues(Row);
		}

        /// <summary>
        /// Maps field names to their editors; only "Name" is known, and any other name, or
        /// different casing, returns null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl c = null;
            
            switch (fieldName)
			{
                case "Name":
                    c=this.fieldControlName;
					break;

                default:  // Do Nothing
					break;
			}
            return c;
        }


		/// <summary>
		/// Move the values from the screen to the database
		/// </summary>
		/// <param name="Row">A Row of type BLLElements</param>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
            //custome code starts
			//custome code ends
			this.fieldControlName.ChangeField((BELLERIA.BLL.Document.IField)(Row as LocalizeNameSpace).FIELD_Name,Row);
			//custome code starts
			//custome code ends
            base.ControlCollectionChangeValues(Row);
		}
		
	
		/// <summary>
		/// Initialize the FDControls on the Panel
		/// </summary>
		protected override void ControlCollectionInit()
		{
            //custome code starts
			//custome code ends
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalizeNameSpaceRowControl));
			
            // Stays empty if the lookups below are not reached; ResourceManager.GetString returns
            // null for a missing key, and that null is what ControlInit then receives.
            string FDControlCaptionToolTip=string.Empty;

            string FDControlEditToolTip=string.Empty;
            FDControlCaptionToolTip=resources.GetString("fieldControlName.FieldCaptionToolTip");
            FDControlEditToolTip=resources.GetString("fieldControlName.FieldEditToolTip");
								
          
			// The field is bound to FIELD_Name with that field's own AllowDBNull and Caption, and
			// uses the row control's read-only flag and tooltips.
			this.fieldControlName.XmlValue="";
			this.fieldControlName.ParentControl=this as IRowControl;
           this.fieldControlName.ControlInit(this.GUIManager,(BELLERIA.BLL.Document.IRow)this.Row,((LocalizeNameSpace)(this.Row)).FIELD_Name,this.ReadOnly,this.Manager,((FieldBase)((LocalizeNameSpace)(this.Row)).FIELD_Name).AllowDBNull,((FieldBase)((LocalizeNameSpace)(this.Row)).FIELD_Name).Caption,toolTip1,FDControlCaptionToolTip,FDControlEditToolTip);
			// Data changes in the field flow to ctl_OnDataChanged; doControlCollectionClear
			// removes this handler again.
			this.fieldControlName.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			this.fieldControlName.OnSetError+=new EventHandler(fieldControl_OnSetError);
			// Keyed by the field's Name; this dictionary is what doControlCollectionClear iterates
			// to unhook, remove and dispose each field.
			this.FieldControls.Add(((FieldBase)((LocalizeNameSpace)(this.Row)).FIELD_Name).Name,this.fieldControlName);
			// Without a document control the field is not subscribed for document updates, but it
			// still edits the row.
			if(this.documentControl_!=null)
				this.documentControl_.SubScribe_Field((BELLERIA.BLL.Document.IRow)this.Row,(IFieldControl)this.fieldControlName,((LocalizeNameSpace)(this.Row)).FIELD_Name);
			//custome code starts
			//custome code ends
            base.ControlCollectionInit();
		}
	
		/// <summary>
		/// Clean the FDControls,clear the pointer hash and dispose the FDControls
		/// </summary>
		protected override bool doControlCollectionClear()
		{
            // Returns true when every field has been unhooked, removed and disposed and the
            // registry is cleared; any exception aborts the loop and the method returns false.
            bool hayErrores=true;
			try
			{
				foreach(DictionaryEntry dc in this.FieldControls)
				{
					FieldControlBase c = (FieldControlBase)dc.Value;
					c.OnDataChanged-=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
                    // Removed from the panel before disposal, so the panel no longer holds a
                    // disposed child.
                    this.FDLocalizationRowPanelMain.Controls.Remove(c);
					c.Dispose();
				}
				this.FieldControls.Clear();
			}
			catch
			{
				hayErrores=false;
			}
            return hayErrores;

		}
		
	
		/// <summary>
		/// Validate the values on all the FDControls
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
            // With one field the result equals that field's validation;
            // AfterControlCollectionValidate runs whether or not validation passed.
            bool result = true;

            result = result && this.fieldControlName.ValidateFieldValue();
            this.AfterControlCollectionValidate();
			
            //custome code starts
			//custome code ends
            return result;
		}
		
		/// <summary>
		/// Gets the panel main (i.e. the parent container for all the row fields).
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get 
			{
				return this.FDLocalizationRowPanelMain;
			}
			
		}


        /// <summary>
        /// Entering any field on the panel announces this row control as the active item, except in
        /// the designer.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode) return;

            this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
#endregion

		/// <summary>
		/// Overridden LocalizeControl method:
        /// Apply culture changes to all the FDControls.
		/// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localization runs first, then this control's own resources are applied on
            // top of it.
            base.doLocalize(localizeParameters);

            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalizeNameSpaceRowControl));


            // The row's summary template is refreshed from this control's resources in the new
            // culture, but only while a row is bound.
            if (this.Row != null) this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // The field control and its resource set are updated together, so the field reads its
            // captions and tooltips from this control's resources.
            if (this.fieldControlName != null)
            {
                this.fieldControlName.InterfaceResourceSet = resources;
                this.fieldControlName.Localize(localizeParameters);
            }
        }

		#region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean the resources being used
		/// </summary>
		/// <param name="disposing">True to free resources; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here; the panel and field are disposed as
			// child controls by the base Dispose.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.FDLocalizationRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.FDLocalizationRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDLocalizationRowPanelMain
            // 
            this.FDLocalizationRowPanelMain.AutoScroll = true;
            this.FDLocalizationRowPanelMain.Controls.Add(this.fieldControlName);
            this.FDLocalizationRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDLocalizationRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDLocalizationRowPanelMain.Name = "FDLocalizationRowPanelMain";
            this.FDLocalizationRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDLocalizationRowPanelMain.TabIndex = 0;
            this.FDLocalizationRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);

            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = SystemUtils.StringFromBase64String("0JjQvNGP");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // LocalizeNameSpaceRowControl
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDLocalizationRowPanelMain);
            this.Name = "LocalizeNameSpaceRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDLocalizationRowPanelMain, 0);
            this.FDLocalizationRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// This hook and the ones that follow are empty overrides of base-class extension points,
		/// so no extra behaviour happens after init, close, validation, layout, button setup,
		/// delete, edit, selection or before edit.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{}

		protected override void BeforeClose_CustomCode(CancelEventArgs args)
		{}

		protected override void AfterControlCollectionValidate_CustomCode()
		{}
		
		protected override void AfterFormDesign_CustomCode()
		{}
		
		protected override void AfterSetButtons_CustomCode()
		{}
        
        protected override void AfterDelete_CustomCode()
        {}
        
        protected override void AfterEdit_CustomCode()
        {}
        
        protected override void AfterSelection_CustomCode()
        {}
        
        protected override void BeforeEdit_CustomCode()
        {}
    }
}
