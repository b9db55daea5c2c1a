/*
 * This row control edits one STDPersonEMails row through three field controls: a sequence number,
 * an e-mail address and an active flag, all placed on one docked panel. Init creates a layout
 * helper, using the row's language and layout path or, without a row, those of the parent
 * collection's document, and then hands over to the base. ControlCollectionInit binds each field
 * control to its row field, wires its events and stores it in FieldControls under the field's
 * name, where GetFieldControl, doControlCollectionClear and the base read it.
 * ControlCollectionSetValues and ControlCollectionChangeValues push a row's fields into the same
 * three controls. ControlCollectionValidate checks them in a fixed order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;

 
using BELLERIA.Common;
using BELLERIA.Resources;

using BELLERIA.GUI.Win.Common;


using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDPerson;

using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common.ObjectRights;


namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	/// <summary>
    /// Summary description for STDPersonRowControl.
    /// </summary>
    public partial class STDPersonEMailsRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
    {


        /// <summary>
        /// This chains to the manager constructor with null, so InitializeComponent still runs but
        /// localization is skipped.
        /// </summary>
        public STDPersonEMailsRowControl()
            : this(null)
        { }

		/// <summary>
		/// The field controls are created in InitializeComponent, with no row, and are bound to the
		/// row's fields only in ControlCollectionInit.
		/// </summary>
		public FieldControlInt fieldControlSequence;
		public FieldControlString fieldControlEMail;
		public FieldControlEnum fieldControlIsActive;
        /// <summary>
        /// It holds the prefix passed to setPropertiesPrefix and starts as an empty string.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
		/// <summary>
		/// This is the docked panel that hosts all three field controls. PanelMain exposes it to
		/// the base, and doControlCollectionClear removes the controls from it.
		/// </summary>
		private System.Windows.Forms.Panel STDPersonRowPanelMain;
		private System.ComponentModel.IContainer components = null;

        public STDPersonEMailsRowControl(IGUIObjectManager manager)
            : base(manager)
        {
             // This call is required by the designer.
            InitializeComponent();
          
           
            // Localization is skipped in the designer and whenever no manager was supplied, as
            // with the parameterless constructor.
            if ((!base.DesignMode) && (manager != null))
            {
                this.Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, Boolean readOnly)
        {
            // Without a row, the language and layout path come from the parent collection's
            // document, so parentRowCollection must then be non-null.
            if (rowToEdit == null)
            {
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "STDPersonEMails", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "STDPersonEMails", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            // layoutHelper_ is set before base.Init because both property getters below
            // dereference it, and this covers any read made during base initialization.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);

        } // public override void Init(


        public void setPropertiesPrefix(string prefix)
        {
            this.prop_extra_prefix = prefix;
        } // public void setPropertiesPrefix(string prefix)


        /// <summary>
        /// The settings file name and the full layout file name both come from the helper built in
        /// Init, so they follow the row's language and the session's layout path.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return this.layoutHelper_.GetSettingsFileName();
            }
        } // protected override string propertiesFileName

        protected override string propertiesFullFileName
        {
            get
            {
                return this.layoutHelper_.FileName;
            }
        } // protected override string propertiesFullFileName


        /// <summary>
        /// Row is cast with as, so a row of any other type yields null and the first FIELD_ access
        /// throws. Each control receives its field value together with the document's type mode and
        /// struct name before the base pass runs.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {



            fieldControlSequence.FieldValue = (Row as STDPersonEMails).FIELD_Sequence;
	        fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
	        fieldControlSequence.DocumentStructName = DocumentStructName;
	         
            fieldControlEMail.FieldValue = (Row as STDPersonEMails).FIELD_EMail;
	        fieldControlEMail.DocumentTypeMode = DocumentTypeMode;
	        fieldControlEMail.DocumentStructName = DocumentStructName;
	         
            fieldControlIsActive.FieldValue = (Row as STDPersonEMails).FIELD_IsActive;
	        fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
	        fieldControlIsActive.DocumentStructName = DocumentStructName;
	         
            base.ControlCollectionSetValues (Row);
        }




        /// <summary>
        /// This maps a field name to its control by exact, case-sensitive match. For example,
        /// "EMail" gives fieldControlEMail, while "email" or any unlisted name returns null.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl u = null;
            
            switch (fieldName)
	        {
        		
		        case "Sequence": { u = fieldControlSequence; break; }	
		        
		        case "EMail": { u = fieldControlEMail; break; }	
		        
		        case "IsActive": { u = fieldControlIsActive; break; }
		
	        } // End of switch
            return u;
        }



        /// <summary>
        /// Each control is rebound to the matching field of the given row, which may be a different
        /// row than the one used at init, and the row itself is passed along. The base runs last.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
        
            fieldControlSequence.ChangeField((Row as STDPersonEMails).FIELD_Sequence, Row);
            fieldControlEMail.ChangeField((Row as STDPersonEMails).FIELD_EMail, Row);
            fieldControlIsActive.ChangeField((Row as STDPersonEMails).FIELD_IsActive, Row);
             
            base.ControlCollectionChangeValues(Row);

        }


        protected override void ControlCollectionInit()
        {
            // Tooltip texts are looked up under the keys <control name>.FieldCaptionToolTip and
            // <control name>.FieldEditToolTip in this control's resources. GetString returns null
            // for a missing key.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonEMailsRowControl));

            string fieldName = String.Empty;
	        string resourceFieldCaptionTip = String.Empty;
	        string resourceFieldMemo = String.Empty;
	
	        resourceFieldCaptionTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
	        resourceFieldMemo = resources.GetString("fieldControlSequence.FieldEditToolTip");
	         
            

          //fieldControlSequence
            fieldControlSequence.XmlValue		= "";
            fieldControlSequence.ParentControl = this; 
            // The nullability and caption passed here come from the row's own field definition,
            // separately from the AllowNull and FieldCaption values set in InitializeComponent.
            fieldControlSequence.ControlInit(this.GUIManager, 
		        Row, 
		        (Row as STDPersonEMails).FIELD_Sequence, 
		        this.ReadOnly, 
		        this.Manager, 
		        (Row as STDPersonEMails).FIELD_Sequence.AllowDBNull, 
		        (Row as STDPersonEMails).FIELD_Sequence.Caption, 
		        this.toolTip1,  
		        resourceFieldCaptionTip, 
		        resourceFieldMemo);
			
	        // Data changes and errors from this field flow to the handlers that all three controls
	        // share.
	        fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
	        fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
	        	
	        // The control is registered under the field's Name. This is the key GetFieldControl's
	        // callers and doControlCollectionClear work with.
	        FieldControls.Add((Row as STDPersonEMails).FIELD_Sequence.Name, fieldControlSequence); 
	

            // The document control is optional. When one is present it must implement
            // IObjectUISubscriber, or the explicit cast throws InvalidCastException.
            if (documentControl_ != null)
                ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, (Row as STDPersonEMails).FIELD_Sequence); 
          //fieldControlEMail
            resourceFieldCaptionTip = resources.GetString("fieldControlEMail.FieldCaptionToolTip");
	        resourceFieldMemo = resources.GetString("fieldControlEMail.FieldEditToolTip");
	         
            

          //fieldControlEMail
            fieldControlEMail.XmlValue		= "";
            // The EMail field goes through the same steps as Sequence, using its own field and
            // resource keys.
            fieldControlEMail.ParentControl = this; 
            fieldControlEMail.ControlInit(this.GUIManager, 
		        Row, 
		        (Row as STDPersonEMails).FIELD_EMail, 
		        this.ReadOnly, 
		        this.Manager, 
		        (Row as STDPersonEMails).FIELD_EMail.AllowDBNull, 
		        (Row as STDPersonEMails).FIELD_EMail.Caption, 
		        this.toolTip1,  
		        resourceFieldCaptionTip, 
		        resourceFieldMemo);
			
	        fieldControlEMail.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
	        fieldControlEMail.OnSetError += new EventHandler(fieldControl_OnSetError);
	        	
	        FieldControls.Add((Row as STDPersonEMails).FIELD_EMail.Name, fieldControlEMail); 
	

            // The subscription happens only when a document control exists, as for Sequence.
            if (documentControl_ != null)
                ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEMail, (Row as STDPersonEMails).FIELD_EMail); 
          //fieldControlIsActive
            resourceFieldCaptionTip = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
	        resourceFieldMemo = resources.GetString("fieldControlIsActive.FieldEditToolTip");
	         
            

          //fieldControlIsActive
            fieldControlIsActive.XmlValue		= "";
            // The IsActive field goes through the same steps again, using its own field and
            // resource keys.
            fieldControlIsActive.ParentControl = this; 
            fieldControlIsActive.ControlInit(this.GUIManager, 
		        Row, 
		        (Row as STDPersonEMails).FIELD_IsActive, 
		        this.ReadOnly, 
		        this.Manager, 
		        (Row as STDPersonEMails).FIELD_IsActive.AllowDBNull, 
		        (Row as STDPersonEMails).FIELD_IsActive.Caption, 
		        this.toolTip1,  
		        resourceFieldCaptionTip, 
		        resourceFieldMemo);
			
	        fieldControlIsActive.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
	        fieldControlIsActive.OnSetError += new EventHandler(fieldControl_OnSetError);
	        	
	        FieldControls.Add((Row as STDPersonEMails).FIELD_IsActive.Name, fieldControlIsActive); 
	

            if (documentControl_ != null)
                ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsActive, (Row as STDPersonEMails).FIELD_IsActive); 

            // The base initialization runs only after all three controls are bound and registered.
            base.ControlCollectionInit();

        }


        protected override Boolean doControlCollectionClear()
        {
            // The method reports failure as false instead of throwing. If a step fails partway,
            // the controls handled so far stay removed and disposed, and FieldControls is not
            // cleared.
            Boolean b = true;
            try
            {
                foreach (DictionaryEntry item in FieldControls)
                {
                    BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)item.Value;
                    // A new delegate instance still detaches the handler, because delegate removal
                    // compares target and method. OnSetError stays attached.
                    fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // The control is taken off the panel and then disposed, so the panel does not
                    // keep a disposed child.
                    this.STDPersonRowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                } // foreach (DictionaryEntry item in FieldControls) 
                FieldControls.Clear();
            }
            catch
            {
                b = false;
            } // try
            return b;
        } // protected override Boolean doControlCollectionClear()



        /// <summary>
        /// The &amp;&amp; short-circuits, so validation stops at the first failing field. For
        /// example, if Sequence fails, EMail and IsActive are never validated.
        /// AfterControlCollectionValidate runs whatever the result.
        /// </summary>
        protected override Boolean ControlCollectionValidate()
        {
            Boolean b = true;
            b = b && fieldControlSequence.ValidateFieldValue();
            b = b && fieldControlEMail.ValidateFieldValue();
            b = b && fieldControlIsActive.ValidateFieldValue();
            this.AfterControlCollectionValidate();
            return b;
        }

        /// <summary>
        /// Focus entering the panel announces this row control as the active item. In the designer
        /// nothing is raised.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        
        #region Fields

        /// <summary>
        /// The base reaches the panel that holds the field controls through this property.
        /// </summary>
        protected override Panel PanelMain
        {
            get
            {
                return this.STDPersonRowPanelMain;
            } // get
        } // protected override Panel panelMain


        #endregion Fields

        #region Methods

        /// <summary>
        /// Base localization runs first. The row's summary template and each field control's
        /// resource set and texts are refreshed after it, and every step is guarded against a null
        /// row or a control not yet created.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            base.doLocalize (localizeParameters); 
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonEMailsRowControl));
            
            // The template comes from the resource key SummaryTemplate. A missing key sets it to
            // null.
            if (this.Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            if (this.fieldControlSequence != null)
            {
	            this.fieldControlSequence.InterfaceResourceSet = resources;
	            this.fieldControlSequence.Localize(localizeParameters);
            }
			
            if (this.fieldControlEMail != null)
            {
	            this.fieldControlEMail.InterfaceResourceSet = resources;
	            this.fieldControlEMail.Localize(localizeParameters);
            }
			
            if (this.fieldControlIsActive != null)
            {
	            this.fieldControlIsActive.InterfaceResourceSet = resources;
	            this.fieldControlIsActive.Localize(localizeParameters);
            }
			
        }

        #endregion Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here. The panel and its field controls are
			// child controls, so base.Dispose disposes them.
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
			
            this.STDPersonRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlEMail = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.STDPersonRowPanelMain.SuspendLayout();
            this.SuspendLayout();
			 
            //
            // STDPersonRowPanelMain
            // 
            this.STDPersonRowPanelMain.AutoScroll = true;
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlEMail);
            this.STDPersonRowPanelMain.Controls.Add(this.fieldControlIsActive);
            this.STDPersonRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPersonRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDPersonRowPanelMain.Name = "STDPersonRowPanelMain";
            this.STDPersonRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDPersonRowPanelMain.TabIndex = 0;
            this.STDPersonRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            //  
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 1;
            this.fieldControlSequence.Value = null;
            //  
            // fieldControlEMail
            // 
            this.fieldControlEMail.AllowNull = true;
            this.fieldControlEMail.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RS1NYWls");
            this.fieldControlEMail.IsFieldReadOnly = false;
            this.fieldControlEMail.Location = new System.Drawing.Point(20, 70);
            this.fieldControlEMail.Name = "fieldControlEMail";
            this.fieldControlEMail.Row = null;
            this.fieldControlEMail.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEMail.TabIndex = 1;
            this.fieldControlEMail.Value = null;
            //  
            // fieldControlIsActive
            // 
            this.fieldControlIsActive.AllowNull = true;
            this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC10L0=");
            this.fieldControlIsActive.IsFieldReadOnly = false;
            this.fieldControlIsActive.Location = new System.Drawing.Point(20, 120);
            this.fieldControlIsActive.Name = "fieldControlIsActive";
            this.fieldControlIsActive.Row = null;
            this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActive.TabIndex = 1;
            this.fieldControlIsActive.Value = null;
            // 
            // STDPersonEMailsRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDPersonRowPanelMain);
            this.Name = "STDPersonEMailsRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDPersonRowPanelMain, 0);
            this.STDPersonRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		
	}
	
}
