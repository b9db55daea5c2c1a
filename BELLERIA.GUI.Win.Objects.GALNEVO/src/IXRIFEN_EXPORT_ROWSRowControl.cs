/*
 * Edits one IXRIFEN_EXPORT_ROWS row through five field controls stacked on a docked, scrolling
 * panel, hooking into PieceRowControlBase by overriding its lifecycle methods. Init builds a
 * layout helper from the row's language, or the parent document's language when there is no row,
 * and then hands over to the base; the two properties-file names are read from that helper.
 * ControlCollectionInit binds each control to its row field, wires its events and registers it in
 * FieldControls under the field name. ControlCollectionSetValues and ControlCollectionChangeValues
 * copy values into and out of the controls, doControlCollectionClear detaches and disposes
 * whatever FieldControls holds, and doLocalize gives every control the same resource manager.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using ObjectsGeneratedClasses = BELLERIA.BLL.Objects.GALNEVO;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;


namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
    /// <summary>
    /// Row editor for IXRIFEN_EXPORT_ROWS with five field controls on one scrolling panel. Layout
    /// settings are chosen per object type and language.
    /// </summary>
    public class IXRIFEN_EXPORT_ROWSRowControl : PieceRowControlBase
    {
        /// <summary>
        /// Docked to fill the control and set to AutoScroll; the designer places the five field
        /// controls at x=20 and y=20, 70, 120, 170 and 220, each 450x50, so the last one ends at
        /// y=270 inside the 320-pixel-high panel, and the scrollbars appear only when the control
        /// is shrunk below that.
        /// </summary>
        private System.Windows.Forms.Panel GALNEVORowPanelMain;

        /// <summary>
	    /// fieldControl Sequence  
	    /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
       /// <summary>
	    /// fieldControl MCode  
	    /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlMCode;
       /// <summary>
	    /// fieldControl RowRef  
	    /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlRowRef;
       /// <summary>
	    /// fieldControl InternalFullCode  
	    /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlInternalFullCode;
       /// <summary>
	    /// fieldControl IsActive  
	    /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
        /// <summary>
        /// Chains to the manager constructor with null, so InitializeComponent still runs but
        /// localization is skipped; the fields are then built with a null GUIObjectManager.
        /// </summary>
        public IXRIFEN_EXPORT_ROWSRowControl() : this((BELLERIA.GUI.Win.IGUIObjectManager)null){}

        /// <summary>
        /// Holds the value passed to setPropertiesPrefix; it is protected, so derived classes can
        /// read it.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

		IContainer components = null;
        public IXRIFEN_EXPORT_ROWSRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager) : base(manager)
        {
			// Must run first: it creates the panel and the five field controls that Localize and
			// every later override dereference.
			InitializeComponent();
            // Localization is skipped in the designer and when no manager is given, so captions
            // then keep their designer values.
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(Application.CurrentCulture , false , true , false));
            }
        }

       /// <summary>
       /// Chooses the layout helper before base.Init runs, because propertiesFileName and
       /// propertiesFullFileName read layoutHelper_ with no null check.
       /// </summary>
       public override void Init(
	    	BELLERIA.GUI.Win.IGUIManager guiManager,
		    BELLERIA.BLL.Document.IRow rowToEdit,
			BELLERIA.BLL.Document.IRowCollection parentRowCollection,
		    IDocumentControl documentControl,
		    bool readOnly
        )
		{
			// With no row to edit, the language and layout path come from the parent collection's
			// document, so parentRowCollection must then be non-null or this branch throws.
			if (rowToEdit == null)
			{
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_ROWS", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_EXPORT_ROWS", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
    		// The base receives the same arguments after the layout helper is in place; this
    		// override adds nothing else.
    		base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}
		
		/// <summary>
		/// Only stores the prefix; it has no effect on the layout helper built in Init.
		/// </summary>
		public void  setPropertiesPrefix(string prefix)
		{
			prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Settings file name as computed by the helper built in Init for the "IXRIFEN_EXPORT_ROWS"
		/// row layout.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Full path of the layout file, taken straight from the same helper.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}

		#region ControlCollectionSetValues
		/// <summary>
		/// Row must be a IXRIFEN_EXPORT_ROWS. With any other type, the `as` cast yields null and the
		/// field access throws NullReferenceException.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
			// Each control gets its row field first and then the document's type mode and struct
			// name; the same three assignments repeat for all five fields.
			fieldControlSequence.FieldValue = (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;
            fieldControlMCode.FieldValue = (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_MCode;
            fieldControlMCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlMCode.DocumentStructName = DocumentStructName;
            fieldControlRowRef.FieldValue = (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_RowRef;
            fieldControlRowRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlRowRef.DocumentStructName = DocumentStructName;
            fieldControlInternalFullCode.FieldValue = (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_InternalFullCode;
            fieldControlInternalFullCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlInternalFullCode.DocumentStructName = DocumentStructName;
            fieldControlIsActive.FieldValue = (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_IsActive;
            fieldControlIsActive.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsActive.DocumentStructName = DocumentStructName;

            // The base runs only after all five controls hold their new values.
            base.ControlCollectionSetValues(Row);
		}
		#endregion ControlCollectionSetValues 

		#region GetFieldControl
		/// <summary>
		/// Matches the exact, case-sensitive field name; any other name, including null, falls
		/// through and returns null rather than throwing.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl retval = null;
            switch (fieldName)
            {
                case "Sequence":
                    retval = fieldControlSequence;
                    break;
                case "MCode":
                    retval = fieldControlMCode;
                    break;
                case "RowRef":
                    retval = fieldControlRowRef;
                    break;
                case "InternalFullCode":
                    retval = fieldControlInternalFullCode;
                    break;
                case "IsActive":
                    retval = fieldControlIsActive;
                    break;
            }
            return retval;
        }
		#endregion GetFieldControl 
        
        #region ControlCollectionChangeValues
		/// <summary>
		/// Writes back in the reverse direction from ControlCollectionSetValues: each control
		/// applies its value to its own field object, with the whole row passed along, in the order
		/// Sequence, MCode, RowRef, InternalFullCode, IsActive, and the base runs last.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            fieldControlSequence.ChangeField((Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_Sequence, Row);
            fieldControlMCode.ChangeField((Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_MCode, Row);
            fieldControlRowRef.ChangeField((Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_RowRef, Row);
            fieldControlInternalFullCode.ChangeField((Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_InternalFullCode, Row);
            fieldControlIsActive.ChangeField((Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_IsActive, Row);
            base.ControlCollectionChangeValues(Row);
        }
		#endregion ControlCollectionChangeValues 

		#region ControlCollectionInit
        /// <summary>
        /// For each field the steps are: fetch the caption and help tooltip texts from resources,
        /// clear XmlValue, bind the control to the field with its nullability and caption,
        /// subscribe to change and error events, register it under the field's Name, and subscribe
        /// it to the document control if there is one.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Resources are looked up by "fieldControl<Name>.FieldCaptionToolTip" and
            // ".FieldEditToolTip"; a missing key gives null from GetString, which is then passed
            // on unchanged.
            System.ComponentModel.ComponentResourceManager rm = new ComponentResourceManager(typeof(IXRIFEN_EXPORT_ROWSRowControl));
            string enumWordingToolTipCaption = string.Empty;
            string enumWordingToolTipHelp = string.Empty;

            
            enumWordingToolTipCaption = rm.GetString("fieldControlSequence.FieldCaptionToolTip");
            enumWordingToolTipHelp = rm.GetString("fieldControlSequence.FieldEditToolTip");
            this.fieldControlSequence.XmlValue = "";
            this.fieldControlSequence.ParentControl = this;
            // AllowDBNull and Caption come from the row's field metadata, not from the designer's
            // AllowNull and FieldCaption, so the row's field settings are the ones passed to
            // ControlInit.
            this.fieldControlSequence.ControlInit(GUIManager, Row, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_Sequence, this.ReadOnly, Manager, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_Sequence.AllowDBNull, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_Sequence.Caption, this.toolTip1, enumWordingToolTipCaption, enumWordingToolTipHelp);
            fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlSequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // FieldControls is keyed by the field's Name, which is the collection
            // doControlCollectionClear later walks to dispose the controls.
            FieldControls.Add((Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_Sequence.Name, fieldControlSequence);
            // Without a document control the field is still fully bound; only the document-level
            // subscription is skipped.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlSequence, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_Sequence);
            enumWordingToolTipCaption = rm.GetString("fieldControlMCode.FieldCaptionToolTip");
            enumWordingToolTipHelp = rm.GetString("fieldControlMCode.FieldEditToolTip");
            this.fieldControlMCode.XmlValue = "";
            this.fieldControlMCode.ParentControl = this;
            this.fieldControlMCode.ControlInit(GUIManager, Row, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_MCode, this.ReadOnly, Manager, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_MCode.AllowDBNull, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_MCode.Caption, this.toolTip1, enumWordingToolTipCaption, enumWordingToolTipHelp);
            fieldControlMCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlMCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_MCode.Name, fieldControlMCode);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlMCode, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_MCode);
            enumWordingToolTipCaption = rm.GetString("fieldControlRowRef.FieldCaptionToolTip");
            enumWordingToolTipHelp = rm.GetString("fieldControlRowRef.FieldEditToolTip");
            this.fieldControlRowRef.XmlValue = "";
            this.fieldControlRowRef.ParentControl = this;
            this.fieldControlRowRef.ControlInit(GUIManager, Row, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_RowRef, this.ReadOnly, Manager, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_RowRef.AllowDBNull, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_RowRef.Caption, this.toolTip1, enumWordingToolTipCaption, enumWordingToolTipHelp);
            fieldControlRowRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlRowRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_RowRef.Name, fieldControlRowRef);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlRowRef, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_RowRef);
            enumWordingToolTipCaption = rm.GetString("fieldControlInternalFullCode.FieldCaptionToolTip");
            enumWordingToolTipHelp = rm.GetString("fieldControlInternalFullCode.FieldEditToolTip");
            this.fieldControlInternalFullCode.XmlValue = "";
            this.fieldControlInternalFullCode.ParentControl = this;
            this.fieldControlInternalFullCode.ControlInit(GUIManager, Row, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_InternalFullCode, this.ReadOnly, Manager, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_InternalFullCode.AllowDBNull, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_InternalFullCode.Caption, this.toolTip1, enumWordingToolTipCaption, enumWordingToolTipHelp);
            fieldControlInternalFullCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlInternalFullCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_InternalFullCode.Name, fieldControlInternalFullCode);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlInternalFullCode, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_InternalFullCode);
            enumWordingToolTipCaption = rm.GetString("fieldControlIsActive.FieldCaptionToolTip");
            enumWordingToolTipHelp = rm.GetString("fieldControlIsActive.FieldEditToolTip");
            this.fieldControlIsActive.XmlValue = "";
            this.fieldControlIsActive.ParentControl = this;
            this.fieldControlIsActive.ControlInit(GUIManager, Row, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_IsActive, this.ReadOnly, Manager, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_IsActive.AllowDBNull, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_IsActive.Caption, this.toolTip1, enumWordingToolTipCaption, enumWordingToolTipHelp);
            fieldControlIsActive.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsActive.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_IsActive.Name, fieldControlIsActive);
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlIsActive, (Row as ObjectsGeneratedClasses.IXRIFEN_EXPORT_ROWS).FIELD_IsActive);

            // The base runs after every field is registered, so FieldControls is already complete
            // when it is called.
            base.ControlCollectionInit();
        }
		#endregion ControlCollectionInit 

		#region doControlCollectionClear
        /// <summary>
        /// Each entry is cast to FieldControlBase, unhooked from the change handler, removed from
        /// the panel and disposed. If any step throws, the loop stops there, FieldControls.Clear is
        /// never reached and the method returns false instead of letting the exception out.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool retval = true;
            try
            {
                foreach (DictionaryEntry entry in FieldControls)
                {
                    BELLERIA.GUI.Win.Fields.FieldControlBase fc = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;
                    fc.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
                    this.GALNEVORowPanelMain.Controls.Remove(fc);
                    fc.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                retval = false;
            }
            return retval;
        }
		#endregion doControlCollectionClear 

		#region ControlCollectionValidate
        /// <summary>
        /// The &amp;&amp; short-circuits: once one control reports invalid, the controls after it
        /// are not validated at all, so with MCode invalid neither RowRef, InternalFullCode nor
        /// IsActive is checked. AfterControlCollectionValidate runs whatever the result.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool bFieldsAreValid = true;
			bFieldsAreValid = bFieldsAreValid && fieldControlSequence.ValidateFieldValue();
			bFieldsAreValid = bFieldsAreValid && fieldControlMCode.ValidateFieldValue();
			bFieldsAreValid = bFieldsAreValid && fieldControlRowRef.ValidateFieldValue();
			bFieldsAreValid = bFieldsAreValid && fieldControlInternalFullCode.ValidateFieldValue();
			bFieldsAreValid = bFieldsAreValid && fieldControlIsActive.ValidateFieldValue();

            // Фиксруем завершение Validate
            this.AfterControlCollectionValidate();          

            return bFieldsAreValid;
        }
		#endregion ControlCollectionValidate 

		#region ViewDocument_On...
        /// <summary>
        /// Wired to the panel's Enter event in InitializeComponent; focusing any field control
        /// inside the panel makes this row control the active item.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
			if (this.DesignMode) return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
		#endregion ViewDocument_On... 

		#region Localize
        /// <summary>
        /// Gives the base the panel that holds the field controls, rather than the outer control.
        /// </summary>
        protected override Panel PanelMain
        {
            get
            {
                return GALNEVORowPanelMain;
            }
        }

        /// <summary>
        /// Base localization runs first; then one resource manager for this type supplies the row's
        /// SummaryTemplate and is handed to each field control before it localizes.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager rm = new ComponentResourceManager(typeof(IXRIFEN_EXPORT_ROWSRowControl));
            // SummaryTemplate is set only once a row is bound; a localization call from the
            // constructor happens before Init and so skips it.
            if (Row != null) Row.SummaryTemplate = rm.GetString("SummaryTemplate");
            // The null guards keep localization from throwing if a control is missing; the same
            // pair of steps repeats for all five fields.
            if (fieldControlSequence != null) 
            {
                fieldControlSequence.InterfaceResourceSet = rm;
                fieldControlSequence.Localize(localizeParameters);
            }
            if (fieldControlMCode != null) 
            {
                fieldControlMCode.InterfaceResourceSet = rm;
                fieldControlMCode.Localize(localizeParameters);
            }
            if (fieldControlRowRef != null) 
            {
                fieldControlRowRef.InterfaceResourceSet = rm;
                fieldControlRowRef.Localize(localizeParameters);
            }
            if (fieldControlInternalFullCode != null) 
            {
                fieldControlInternalFullCode.InterfaceResourceSet = rm;
                fieldControlInternalFullCode.Localize(localizeParameters);
            }
            if (fieldControlIsActive != null) 
            {
                fieldControlIsActive.InterfaceResourceSet = rm;
                fieldControlIsActive.Localize(localizeParameters);
            }
        }
		#endregion Localize 

        #region ~ Code generated by "Windows Forms Designer" ~

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the panel and field controls are
            // children of this control, so base.Dispose handles them.
            if (disposing && components != null)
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
        	this.GALNEVORowPanelMain = new System.Windows.Forms.Panel(); 

        	this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager); 
        	this.fieldControlMCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager); 
        	this.fieldControlRowRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager); 
        	this.fieldControlInternalFullCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager); 
        	this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager); 

        	this.GALNEVORowPanelMain.SuspendLayout(); 
        	
        	this.SuspendLayout(); 
        	
        	// 
        	// GALNEVORowPanelMain
        	// 
        	this.GALNEVORowPanelMain.AutoScroll = true; 
        	this.GALNEVORowPanelMain.Controls.Add(this.fieldControlSequence); 
        	this.GALNEVORowPanelMain.Controls.Add(this.fieldControlMCode); 
        	this.GALNEVORowPanelMain.Controls.Add(this.fieldControlRowRef); 
        	this.GALNEVORowPanelMain.Controls.Add(this.fieldControlInternalFullCode); 
        	this.GALNEVORowPanelMain.Controls.Add(this.fieldControlIsActive); 
        	this.GALNEVORowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill; 
        	this.GALNEVORowPanelMain.Location = new System.Drawing.Point(0, 0); 
        	this.GALNEVORowPanelMain.Name = "GALNEVORowPanelMain"; 
        	this.GALNEVORowPanelMain.Size = new System.Drawing.Size(734, 320); 
        	this.GALNEVORowPanelMain.TabIndex = 0; 
        	this.GALNEVORowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter); 

        	// 
        	// fieldControlSequence
        	// 
        	this.fieldControlSequence.AllowNull = true; 
        	this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0Lo="); 
        	this.fieldControlSequence.IsFieldReadOnly = false; 
        	this.fieldControlSequence.Location = new System.Drawing.Point(20, 20); 
        	this.fieldControlSequence.Name = "fieldControlSequence"; 
        	this.fieldControlSequence.Row = null; 
        	this.fieldControlSequence.Size = new System.Drawing.Size(450, 50); 
        	this.fieldControlSequence.TabIndex = 1; 
        	this.fieldControlSequence.Value = null; 

        	// 
        	// fieldControlMCode
        	// 
        	this.fieldControlMCode.AllowNull = true; 
        	this.fieldControlMCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGB0YLRgNC+0LrQuA=="); 
        	this.fieldControlMCode.IsFieldReadOnly = false; 
        	this.fieldControlMCode.Location = new System.Drawing.Point(20, 70); 
        	this.fieldControlMCode.Name = "fieldControlMCode"; 
        	this.fieldControlMCode.Row = null; 
        	this.fieldControlMCode.Size = new System.Drawing.Size(450, 50); 
        	this.fieldControlMCode.TabIndex = 1; 
        	this.fieldControlMCode.Value = null; 

        	// 
        	// fieldControlRowRef
        	// 
        	this.fieldControlRowRef.AllowNull = true; 
        	this.fieldControlRowRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCwINC00LDQvdC90YvRhQ=="); 
        	this.fieldControlRowRef.IsFieldReadOnly = false; 
        	this.fieldControlRowRef.Location = new System.Drawing.Point(20, 120); 
        	this.fieldControlRowRef.Name = "fieldControlRowRef"; 
        	this.fieldControlRowRef.Row = null; 
        	this.fieldControlRowRef.Size = new System.Drawing.Size(450, 50); 
        	this.fieldControlRowRef.TabIndex = 1; 
        	this.fieldControlRowRef.Value = null; 

        	// 
        	// fieldControlInternalFullCode
        	// 
        	this.fieldControlInternalFullCode.AllowNull = true; 
        	this.fieldControlInternalFullCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQvdGD0YDQtdC90L3QuNC5INC60L7QtA=="); 
        	this.fieldControlInternalFullCode.IsFieldReadOnly = false; 
        	this.fieldControlInternalFullCode.Location = new System.Drawing.Point(20, 170); 
        	this.fieldControlInternalFullCode.Name = "fieldControlInternalFullCode"; 
        	this.fieldControlInternalFullCode.Row = null; 
        	this.fieldControlInternalFullCode.Size = new System.Drawing.Size(450, 50); 
        	this.fieldControlInternalFullCode.TabIndex = 1; 
        	this.fieldControlInternalFullCode.Value = null; 

        	// 
        	// fieldControlIsActive
        	// 
        	this.fieldControlIsActive.AllowNull = true; 
        	this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLRi9Cz0YDRg9C20LDRgtGM"); 
        	this.fieldControlIsActive.IsFieldReadOnly = false; 
        	this.fieldControlIsActive.Location = new System.Drawing.Point(20, 220); 
        	this.fieldControlIsActive.Name = "fieldControlIsActive"; 
        	this.fieldControlIsActive.Row = null; 
        	this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50); 
        	this.fieldControlIsActive.TabIndex = 1; 
        	this.fieldControlIsActive.Value = null; 

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.Controls.Add(this.GALNEVORowPanelMain);
            this.Name = "IXRIFEN_EXPORT_ROWSRowControl";
            this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.GALNEVORowPanelMain, 0);
            this.GALNEVORowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
		}
        #endregion ~ Code generated by "Windows Forms Designer" ~
		
		#region CustomCode
		
		/// <summary>
		/// These hook overrides are all empty; the base class decides when each one runs, and
		/// row-specific behaviour can be added here without touching the generated members above.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{	
		}
		
		protected override void BeforeClose_CustomCode(CancelEventArgs args)
		{
		}
		
        /// <summary>
        /// Reached through AfterControlCollectionValidate, which ControlCollectionValidate calls
        /// after the field checks whatever their result.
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
		
		/// <summary>
		/// Like the other hooks in this region, an empty override that the base class calls at its
		/// own point in the edit cycle.
		/// </summary>
		protected override void BeforeEdit_CustomCode()
        {
        }
		#endregion 
	}
}
