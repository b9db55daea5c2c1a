/*
 * Edits one FD_Inst_Section row through eight field controls stacked on one scrolling panel. Init
 * builds the layout helper from the row, or from the parent collection's document when there is no
 * row, and only then runs the base initialisation. ControlCollectionInit binds each control to its
 * field, wires its change and error events, registers it in FieldControls under the field name
 * and, when a document control is present, subscribes it there. ControlCollectionSetValues and
 * ControlCollectionChangeValues push a row's values into the same controls,
 * ControlCollectionValidate checks them in a fixed order, and doControlCollectionClear detaches
 * and disposes them. Localization sets the row's summary template and gives every control this
 * class's resource set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FDInstall;
using BELLERIA.BLL.Common.Utils;

namespace BELLERIA.GUI.Win.Objects.FDInstall
{
    /// <summary>
    /// Editor for one FD_Inst_Section row. It holds eight field controls on one docked panel and
    /// keeps a lookup from the row's field names to those controls.
    /// </summary>
    public class FD_Inst_SectionRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    { 
    	
    	/// <summary>
    	/// With a null manager the field controls are still built, but the other constructor does
    	/// not localize them.
    	/// </summary>
    	public FD_Inst_SectionRowControl() : this(null)
    	{
    	}
    
        /// <summary>
        /// Holds all eight field controls; PanelMain hands it to the base, and
        /// doControlCollectionClear removes controls from it.
        /// </summary>
        Panel FDInstallRowPanelMain;  
        /// <summary>
        /// The field controls are created in InitializeComponent before any row arrives. Each is
        /// bound to the row field with the same suffix, for example fieldControlTheName to
        /// FIELD_TheName.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTheName;        
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsVisible;        
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTheDescription;        
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsNotDeletable;        
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlTheTargetPlatform;        
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCustomSectionInstall;        
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsCustomSection;        
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCustomSectionUnInstall;        
		#region CustomCode

        // Здесь можно объявлять дополнительные переменные для элементов управления
        // и добавить обработчики событий
		
		protected string prop_extra_prefix = string.Empty;
		
        #endregion CustomCode
        
        #region Constructors
        /// <summary>
        /// Nothing in this class assigns it; Dispose touches it only when it is non-null.
        /// </summary>
        private IContainer components = null;
        
        /// <summary>
        /// InitializeComponent runs first so that Localize, which reaches every field control,
        /// finds them already created.
        /// </summary>
        public FD_Inst_SectionRowControl(IGUIObjectManager manager) : base(manager)
        {
            InitializeComponent();
            
            
            // Reads as manager != null; localization is skipped in the designer and when no
            // manager is given.
            if (!this.DesignMode && manager is null == false)
            {
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }
        #endregion
        
        #region IRowControl Members
        /// <summary>
        /// The layout helper is built before base.Init, and the two properties file names below
        /// read from it. With no row, language and layout path come from the parent collection's
        /// document, so parentRowCollection must then be non-null. With a row, both come from the
        /// row and its manager.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit is null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FD_Inst_Section", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {            
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FD_Inst_Section", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }       

        /// <summary>
        /// Replaces prop_extra_prefix, which starts as an empty string.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
        	prop_extra_prefix = prefix;        	
        }
        #endregion       
        
        #region Properties
		
		#region ILayoutHelper Members
		
		/// <summary>
		/// Both names come from layoutHelper_, so they only mean something after Init has created
		/// it: the short name comes from GetSettingsFileName and the full one from FileName.
		/// </summary>
		protected override string propertiesFileName
		{
			get { return layoutHelper_.GetSettingsFileName(); }
		}
		
		protected override string propertiesFullFileName
		{
			get { return this.layoutHelper_.FileName; }
		}
		#endregion
        #endregion
        
        #region Methods

		/// <summary>
		/// Row must be an FD_Inst_Section. With any other type the as cast yields null, and the first
		/// field access throws NullReferenceException. Each field gets the value first and then the
		/// document mode and structure name. The base call runs after all eight are filled.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
            this.fieldControlTheName.FieldValue = (Row as FD_Inst_Section).FIELD_TheName;
            this.fieldControlTheName.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlTheName.DocumentStructName = this.DocumentStructName;
            this.fieldControlIsVisible.FieldValue = (Row as FD_Inst_Section).FIELD_IsVisible;
            this.fieldControlIsVisible.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlIsVisible.DocumentStructName = this.DocumentStructName;
            this.fieldControlTheDescription.FieldValue = (Row as FD_Inst_Section).FIELD_TheDescription;
            this.fieldControlTheDescription.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlTheDescription.DocumentStructName = this.DocumentStructName;
            this.fieldControlIsNotDeletable.FieldValue = (Row as FD_Inst_Section).FIELD_IsNotDeletable;
            this.fieldControlIsNotDeletable.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlIsNotDeletable.DocumentStructName = this.DocumentStructName;
            this.fieldControlTheTargetPlatform.FieldValue = (Row as FD_Inst_Section).FIELD_TheTargetPlatform;
            this.fieldControlTheTargetPlatform.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlTheTargetPlatform.DocumentStructName = this.DocumentStructName;
            this.fieldControlCustomSectionInstall.FieldValue = (Row as FD_Inst_Section).FIELD_CustomSectionInstall;
            this.fieldControlCustomSectionInstall.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlCustomSectionInstall.DocumentStructName = this.DocumentStructName;
            this.fieldControlIsCustomSection.FieldValue = (Row as FD_Inst_Section).FIELD_IsCustomSection;
            this.fieldControlIsCustomSection.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlIsCustomSection.DocumentStructName = this.DocumentStructName;
            this.fieldControlCustomSectionUnInstall.FieldValue = (Row as FD_Inst_Section).FIELD_CustomSectionUnInstall;
            this.fieldControlCustomSectionUnInstall.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlCustomSectionUnInstall.DocumentStructName = this.DocumentStructName;
            base.ControlCollectionSetValues(Row);
		}
		
		/// <summary>
		/// Keys are the row's field names exactly as spelled, case-sensitive, e.g. "TheTargetPlatform"
		/// and not a corrected spelling. An unknown name returns null rather than throwing.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl result = null;
			// Each method in this class lists the eight controls by hand, so adding a field needs
			// a case here as well as entries in ControlCollectionInit, both value methods,
			// validation and doLocalize.
			switch (fieldName)
			{
               case "TheName" : result = this.fieldControlTheName; break;               case "IsVisible" : result = this.fieldControlIsVisible; break;               case "TheDescription" : result = this.fieldControlTheDescription; break;               case "IsNotDeletable" : result = this.fieldControlIsNotDeletable; break;               case "TheTargetPlatform" : result = this.fieldControlTheTargetPlatform; break;               case "CustomSectionInstall" : result = this.fieldControlCustomSectionInstall; break;               case "IsCustomSection" : result = this.fieldControlIsCustomSection; break;               case "CustomSectionUnInstall" : result = this.fieldControlCustomSectionUnInstall; break;				default : break;
			}
			
			return result;
		}
		
        /// <summary>
        /// Rebinds every control to the matching field of a new row through ChangeField, which also
        /// receives the row. Like ControlCollectionSetValues it relies on the as cast, so a row of
        /// another type fails with NullReferenceException at the first control.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {        	
            this.fieldControlTheName.ChangeField((Row as FD_Inst_Section).FIELD_TheName, Row);            this.fieldControlIsVisible.ChangeField((Row as FD_Inst_Section).FIELD_IsVisible, Row);            this.fieldControlTheDescription.ChangeField((Row as FD_Inst_Section).FIELD_TheDescription, Row);            this.fieldControlIsNotDeletable.ChangeField((Row as FD_Inst_Section).FIELD_IsNotDeletable, Row);            this.fieldControlTheTargetPlatform.ChangeField((Row as FD_Inst_Section).FIELD_TheTargetPlatform, Row);            this.fieldControlCustomSectionInstall.ChangeField((Row as FD_Inst_Section).FIELD_CustomSectionInstall, Row);            this.fieldControlIsCustomSection.ChangeField((Row as FD_Inst_Section).FIELD_IsCustomSection, Row);            this.fieldControlCustomSectionUnInstall.ChangeField((Row as FD_Inst_Section).FIELD_CustomSectionUnInstall, Row);
            // The base runs only after all eight controls point at the new row.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Runs the same steps for each of the eight controls in layout order, then calls the base.
        /// It uses hard casts, so a Row that is not an FD_Inst_Section throws InvalidCastException
        /// at the first field instead of a null reference.
        /// </summary>
        protected override void ControlCollectionInit()
        {         	
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FD_Inst_SectionRowControl));
            string strFieldCaption = string.Empty;
            // The tooltip strings are overwritten for each control before use.
            string strFieldCaptionToolTip = string.Empty;
            string strFieldEditToolTip = string.Empty;
                                                
            
            // fieldControlTheName
            strFieldCaptionToolTip = resources.GetString("fieldControlTheName.FieldCaptionToolTip");
            // Tooltip texts come from this class's resources; ResourceManager.GetString returns
            // null for a missing key, and that null is passed on to ControlInit unchanged.
            strFieldEditToolTip = resources.GetString("fieldControlTheName.FieldEditToolTip");
            // XmlValue is cleared and the parent is set before ControlInit binds the control to
            // the field.
            this.fieldControlTheName.XmlValue="";
            this.fieldControlTheName.ParentControl = this;
            // ControlInit receives the field, this control's ReadOnly, whether the field allows
            // DBNull, the field's own caption and the shared toolTip1.
            this.fieldControlTheName.ControlInit(this.GUIManager, Row, ((FD_Inst_Section)Row).FIELD_TheName, this.ReadOnly, this.Manager, ((FD_Inst_Section)Row).FIELD_TheName.AllowDBNull, ((FD_Inst_Section)Row).FIELD_TheName.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            // Data changes and errors from the control go to this control's handlers;
            // doControlCollectionClear detaches the data-changed handler again.
            this.fieldControlTheName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlTheName.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            // Registered under the field's Name; these entries are what doControlCollectionClear
            // walks when tearing the controls down.
            FieldControls.Add(((FD_Inst_Section)Row).FIELD_TheName.Name, this.fieldControlTheName);
            // Document-level subscription happens only when a document control was supplied.
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlTheName, ((FD_Inst_Section)Row).FIELD_TheName);
                                                            
            
            // fieldControlIsVisible
            strFieldCaptionToolTip = resources.GetString("fieldControlIsVisible.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlIsVisible.FieldEditToolTip");
            this.fieldControlIsVisible.XmlValue="";
            this.fieldControlIsVisible.ParentControl = this;
            this.fieldControlIsVisible.ControlInit(this.GUIManager, Row, ((FD_Inst_Section)Row).FIELD_IsVisible, this.ReadOnly, this.Manager, ((FD_Inst_Section)Row).FIELD_IsVisible.AllowDBNull, ((FD_Inst_Section)Row).FIELD_IsVisible.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlIsVisible.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsVisible.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((FD_Inst_Section)Row).FIELD_IsVisible.Name, this.fieldControlIsVisible);
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlIsVisible, ((FD_Inst_Section)Row).FIELD_IsVisible);
                                                            
            
            // fieldControlTheDescription
            strFieldCaptionToolTip = resources.GetString("fieldControlTheDescription.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlTheDescription.FieldEditToolTip");
            this.fieldControlTheDescription.XmlValue="";
            this.fieldControlTheDescription.ParentControl = this;
            this.fieldControlTheDescription.ControlInit(this.GUIManager, Row, ((FD_Inst_Section)Row).FIELD_TheDescription, this.ReadOnly, this.Manager, ((FD_Inst_Section)Row).FIELD_TheDescription.AllowDBNull, ((FD_Inst_Section)Row).FIELD_TheDescription.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlTheDescription.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlTheDescription.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((FD_Inst_Section)Row).FIELD_TheDescription.Name, this.fieldControlTheDescription);
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlTheDescription, ((FD_Inst_Section)Row).FIELD_TheDescription);
                                                            
            
            // fieldControlIsNotDeletable
            strFieldCaptionToolTip = resources.GetString("fieldControlIsNotDeletable.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlIsNotDeletable.FieldEditToolTip");
            this.fieldControlIsNotDeletable.XmlValue="";
            this.fieldControlIsNotDeletable.ParentControl = this;
            this.fieldControlIsNotDeletable.ControlInit(this.GUIManager, Row, ((FD_Inst_Section)Row).FIELD_IsNotDeletable, this.ReadOnly, this.Manager, ((FD_Inst_Section)Row).FIELD_IsNotDeletable.AllowDBNull, ((FD_Inst_Section)Row).FIELD_IsNotDeletable.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlIsNotDeletable.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsNotDeletable.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((FD_Inst_Section)Row).FIELD_IsNotDeletable.Name, this.fieldControlIsNotDeletable);
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlIsNotDeletable, ((FD_Inst_Section)Row).FIELD_IsNotDeletable);
                                                            
            
            // fieldControlTheTargetPlatform
            strFieldCaptionToolTip = resources.GetString("fieldControlTheTargetPlatform.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlTheTargetPlatform.FieldEditToolTip");
            this.fieldControlTheTargetPlatform.XmlValue="";
            this.fieldControlTheTargetPlatform.ParentControl = this;
            this.fieldControlTheTargetPlatform.ControlInit(this.GUIManager, Row, ((FD_Inst_Section)Row).FIELD_TheTargetPlatform, this.ReadOnly, this.Manager, ((FD_Inst_Section)Row).FIELD_TheTargetPlatform.AllowDBNull, ((FD_Inst_Section)Row).FIELD_TheTargetPlatform.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlTheTargetPlatform.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlTheTargetPlatform.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((FD_Inst_Section)Row).FIELD_TheTargetPlatform.Name, this.fieldControlTheTargetPlatform);
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlTheTargetPlatform, ((FD_Inst_Section)Row).FIELD_TheTargetPlatform);
                                                            
            
            // fieldControlCustomSectionInstall
            strFieldCaptionToolTip = resources.GetString("fieldControlCustomSectionInstall.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlCustomSectionInstall.FieldEditToolTip");
            this.fieldControlCustomSectionInstall.XmlValue="";
            this.fieldControlCustomSectionInstall.ParentControl = this;
            this.fieldControlCustomSectionInstall.ControlInit(this.GUIManager, Row, ((FD_Inst_Section)Row).FIELD_CustomSectionInstall, this.ReadOnly, this.Manager, ((FD_Inst_Section)Row).FIELD_CustomSectionInstall.AllowDBNull, ((FD_Inst_Section)Row).FIELD_CustomSectionInstall.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlCustomSectionInstall.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlCustomSectionInstall.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((FD_Inst_Section)Row).FIELD_CustomSectionInstall.Name, this.fieldControlCustomSectionInstall);
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlCustomSectionInstall, ((FD_Inst_Section)Row).FIELD_CustomSectionInstall);
                                                            
            
            // fieldControlIsCustomSection
            strFieldCaptionToolTip = resources.GetString("fieldControlIsCustomSection.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlIsCustomSection.FieldEditToolTip");
            this.fieldControlIsCustomSection.XmlValue="";
            this.fieldControlIsCustomSection.ParentControl = this;
            this.fieldControlIsCustomSection.ControlInit(this.GUIManager, Row, ((FD_Inst_Section)Row).FIELD_IsCustomSection, this.ReadOnly, this.Manager, ((FD_Inst_Section)Row).FIELD_IsCustomSection.AllowDBNull, ((FD_Inst_Section)Row).FIELD_IsCustomSection.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlIsCustomSection.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsCustomSection.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((FD_Inst_Section)Row).FIELD_IsCustomSection.Name, this.fieldControlIsCustomSection);
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlIsCustomSection, ((FD_Inst_Section)Row).FIELD_IsCustomSection);
                                                            
            
            // fieldControlCustomSectionUnInstall
            strFieldCaptionToolTip = resources.GetString("fieldControlCustomSectionUnInstall.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlCustomSectionUnInstall.FieldEditToolTip");
            this.fieldControlCustomSectionUnInstall.XmlValue="";
            this.fieldControlCustomSectionUnInstall.ParentControl = this;
            this.fieldControlCustomSectionUnInstall.ControlInit(this.GUIManager, Row, ((FD_Inst_Section)Row).FIELD_CustomSectionUnInstall, this.ReadOnly, this.Manager, ((FD_Inst_Section)Row).FIELD_CustomSectionUnInstall.AllowDBNull, ((FD_Inst_Section)Row).FIELD_CustomSectionUnInstall.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlCustomSectionUnInstall.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlCustomSectionUnInstall.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((FD_Inst_Section)Row).FIELD_CustomSectionUnInstall.Name, this.fieldControlCustomSectionUnInstall);
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlCustomSectionUnInstall, ((FD_Inst_Section)Row).FIELD_CustomSectionUnInstall);
                                    
            // The base step follows all eight registrations, so FieldControls is complete by then.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Unhooks, removes and disposes each registered control, then empties FieldControls. Any
        /// exception stops the loop and returns false; Clear is then not reached, so FieldControls
        /// keeps all its entries.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                foreach (DictionaryEntry ctl in this.FieldControls)
                {
                    BELLERIA.GUI.Win.Fields.FieldControlBase fc = ((BELLERIA.GUI.Win.Fields.FieldControlBase) ctl.Value);
                    // Removing with a new delegate works because delegates to the same method on
                    // the same target compare equal.
                    fc.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // The control leaves the panel before it is disposed.
                    this.FDInstallRowPanelMain.Controls.Remove(fc);
                    fc.Dispose();
                }
                this.FieldControls.Clear();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The &amp;&amp; chain stops at the first failure: if TheName fails, ValidateFieldValue is
        /// not called for the other seven, and the result stays false. Fields are checked in the
        /// same order as the layout.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool result = true;
            result = result && this.fieldControlTheName.ValidateFieldValue();
            result = result && this.fieldControlIsVisible.ValidateFieldValue();
            result = result && this.fieldControlTheDescription.ValidateFieldValue();
            result = result && this.fieldControlIsNotDeletable.ValidateFieldValue();
            result = result && this.fieldControlTheTargetPlatform.ValidateFieldValue();
            result = result && this.fieldControlCustomSectionInstall.ValidateFieldValue();
            result = result && this.fieldControlIsCustomSection.ValidateFieldValue();
            result = result && this.fieldControlCustomSectionUnInstall.ValidateFieldValue();
            // Runs whatever the validation result was.
            AfterControlCollectionValidate();
            return result;
        }

        #endregion
        
        #region Events
        
        /// <summary>
        /// Focus entering the panel marks this row control as the active item for listeners;
        /// nothing is raised in the designer.
        /// </summary>
        void panelMain_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        #endregion
        
        #region Custom Code
        
        #region PanelMain

		/// <summary>
		/// Gives the base class the panel that holds the field controls.
		/// </summary>
		override protected Panel PanelMain
		{
			get { return this.FDInstallRowPanelMain; }
		}
        
        #endregion PanelMain
        
        #region Localize
        /// <summary>
        /// Base localization runs first. The row, when present, then takes its summary template
        /// from the SummaryTemplate resource, and each control gets this class's resource set
        /// before it is localized.
        /// </summary>
        override protected void doLocalize(LocalizeParameters localizeParameters)
        {
        	base.doLocalize(localizeParameters);
        	
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FD_Inst_SectionRowControl));
            if (Row != null)Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // Each null check skips a control field that is not set, so the rest are still
            // localized.
            if (this.fieldControlTheName != null)
            {
                this.fieldControlTheName.InterfaceResourceSet = resources;
                this.fieldControlTheName.Localize(localizeParameters);
            }
            if (this.fieldControlIsVisible != null)
            {
                this.fieldControlIsVisible.InterfaceResourceSet = resources;
                this.fieldControlIsVisible.Localize(localizeParameters);
            }
            if (this.fieldControlTheDescription != null)
            {
                this.fieldControlTheDescription.InterfaceResourceSet = resources;
                this.fieldControlTheDescription.Localize(localizeParameters);
            }
            if (this.fieldControlIsNotDeletable != null)
            {
                this.fieldControlIsNotDeletable.InterfaceResourceSet = resources;
                this.fieldControlIsNotDeletable.Localize(localizeParameters);
            }
            if (this.fieldControlTheTargetPlatform != null)
            {
                this.fieldControlTheTargetPlatform.InterfaceResourceSet = resources;
                this.fieldControlTheTargetPlatform.Localize(localizeParameters);
            }
            if (this.fieldControlCustomSectionInstall != null)
            {
                this.fieldControlCustomSectionInstall.InterfaceResourceSet = resources;
                this.fieldControlCustomSectionInstall.Localize(localizeParameters);
            }
            if (this.fieldControlIsCustomSection != null)
            {
                this.fieldControlIsCustomSection.InterfaceResourceSet = resources;
                this.fieldControlIsCustomSection.Localize(localizeParameters);
            }
            if (this.fieldControlCustomSectionUnInstall != null)
            {
                this.fieldControlCustomSectionUnInstall.InterfaceResourceSet = resources;
                this.fieldControlCustomSectionUnInstall.Localize(localizeParameters);
            }
        }
        #endregion Localize

        #region Particular control collection methods

        #region Dispose
        /// <summary>
        /// The components container is disposed only on an explicit dispose and only when it
        /// exists; the base is always called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponent
        //NOTE: Visual studio не может отобразить унаследованные элементы
        //управления в дизайнере, поэтому стандартный код инициализации
        //логичнее разместить вручную, чем обойти эти проблемы.
        private void InitializeComponent()
        {
            this.FDInstallRowPanelMain = new Panel();
            this.fieldControlTheName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlIsVisible = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlTheDescription = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlIsNotDeletable = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlTheTargetPlatform = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlCustomSectionInstall = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlIsCustomSection = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlCustomSectionUnInstall = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.FDInstallRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            
            
            // FDInstallRowPanelMain
            this.FDInstallRowPanelMain.AutoScroll = true;
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlTheName);
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlIsVisible);
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlTheDescription);
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlIsNotDeletable);
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlTheTargetPlatform);
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlCustomSectionInstall);
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlIsCustomSection);
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlCustomSectionUnInstall);
            this.FDInstallRowPanelMain.Dock = DockStyle.Fill;
            this.FDInstallRowPanelMain.Location = new Point(0, 0);
            this.FDInstallRowPanelMain.Name = "FDInstallRowPanelMain";
            this.FDInstallRowPanelMain.Size = new Size(734, 320);
            this.FDInstallRowPanelMain.TabIndex = 0;
            this.FDInstallRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);            
            
            // fieldControlTheName
            this.fieldControlTheName.AllowNull = true;
            this.fieldControlTheName.FieldCaption = SystemUtils.StringFromBase64String("UFJPRFVDVF9OQU1F");
            this.fieldControlTheName.IsFieldReadOnly = false;
            this.fieldControlTheName.Location = new Point(20, 20);
            this.fieldControlTheName.Name = "fieldControlTheName";
            this.fieldControlTheName.Row = null;
            this.fieldControlTheName.Size = new Size(450, 50);
            this.fieldControlTheName.TabIndex = 1;
            this.fieldControlTheName.Value = null;
            

            // fieldControlIsVisible
            this.fieldControlIsVisible.AllowNull = true;
            this.fieldControlIsVisible.FieldCaption = SystemUtils.StringFromBase64String("UFJPRFVDVF9WRVJTSU9O");
            this.fieldControlIsVisible.IsFieldReadOnly = false;
            this.fieldControlIsVisible.Location = new Point(20, 70);
            this.fieldControlIsVisible.Name = "fieldControlIsVisible";
            this.fieldControlIsVisible.Row = null;
            this.fieldControlIsVisible.Size = new Size(450, 50);
            this.fieldControlIsVisible.TabIndex = 1;
            this.fieldControlIsVisible.Value = null;
            

            // fieldControlTheDescription
            this.fieldControlTheDescription.AllowNull = true;
            this.fieldControlTheDescription.FieldCaption = SystemUtils.StringFromBase64String("UFJPRFVDVF9QVUJMSVNIRVI=");
            this.fieldControlTheDescription.IsFieldReadOnly = false;
            this.fieldControlTheDescription.Location = new Point(20, 120);
            this.fieldControlTheDescription.Name = "fieldControlTheDescription";
            this.fieldControlTheDescription.Row = null;
            this.fieldControlTheDescription.Size = new Size(450, 50);
            this.fieldControlTheDescription.TabIndex = 1;
            this.fieldControlTheDescription.Value = null;
            

            // fieldControlIsNotDeletable
            this.fieldControlIsNotDeletable.AllowNull = true;
            this.fieldControlIsNotDeletable.FieldCaption = SystemUtils.StringFromBase64String("UFJPRFVDVF9XRUJfU0lURQ==");
            this.fieldControlIsNotDeletable.IsFieldReadOnly = false;
            this.fieldControlIsNotDeletable.Location = new Point(20, 170);
            this.fieldControlIsNotDeletable.Name = "fieldControlIsNotDeletable";
            this.fieldControlIsNotDeletable.Row = null;
            this.fieldControlIsNotDeletable.Size = new Size(450, 50);
            this.fieldControlIsNotDeletable.TabIndex = 1;
            this.fieldControlIsNotDeletable.Value = null;
            

            // fieldControlTheTargetPlatform
            this.fieldControlTheTargetPlatform.AllowNull = true;
            this.fieldControlTheTargetPlatform.FieldCaption = SystemUtils.StringFromBase64String("0KTQsNC50Lsg0YEg0LvQuNGG0LXQvdC30LjQvtC90L3Ri9C8INGB0L7Qs9C70LDRiNC10L3QuNC10Lw=");
            this.fieldControlTheTargetPlatform.IsFieldReadOnly = false;
            this.fieldControlTheTargetPlatform.Location = new Point(20, 220);
            this.fieldControlTheTargetPlatform.Name = "fieldControlTheTargetPlatform";
            this.fieldControlTheTargetPlatform.Row = null;
            this.fieldControlTheTargetPlatform.Size = new Size(450, 50);
            this.fieldControlTheTargetPlatform.TabIndex = 1;
            this.fieldControlTheTargetPlatform.Value = null;
            

            // fieldControlCustomSectionInstall
            this.fieldControlCustomSectionInstall.AllowNull = true;
            this.fieldControlCustomSectionInstall.FieldCaption = SystemUtils.StringFromBase64String("0JPQu9Cw0LLQvdGL0Lkg0YTQsNC50Ls=");
            this.fieldControlCustomSectionInstall.IsFieldReadOnly = false;
            this.fieldControlCustomSectionInstall.Location = new Point(20, 270);
            this.fieldControlCustomSectionInstall.Name = "fieldControlCustomSectionInstall";
            this.fieldControlCustomSectionInstall.Row = null;
            this.fieldControlCustomSectionInstall.Size = new Size(450, 50);
            this.fieldControlCustomSectionInstall.TabIndex = 1;
            this.fieldControlCustomSectionInstall.Value = null;
            

            // fieldControlIsCustomSection
            this.fieldControlIsCustomSection.AllowNull = true;
            this.fieldControlIsCustomSection.FieldCaption = SystemUtils.StringFromBase64String("SW5zdGFsbERpcg==");
            this.fieldControlIsCustomSection.IsFieldReadOnly = false;
            this.fieldControlIsCustomSection.Location = new Point(20, 320);
            this.fieldControlIsCustomSection.Name = "fieldControlIsCustomSection";
            this.fieldControlIsCustomSection.Row = null;
            this.fieldControlIsCustomSection.Size = new Size(450, 50);
            this.fieldControlIsCustomSection.TabIndex = 1;
            this.fieldControlIsCustomSection.Value = null;
            

            // fieldControlCustomSectionUnInstall
            this.fieldControlCustomSectionUnInstall.AllowNull = true;
            this.fieldControlCustomSectionUnInstall.FieldCaption = SystemUtils.StringFromBase64String("U2hvcnRDdXREaXI=");
            this.fieldControlCustomSectionUnInstall.IsFieldReadOnly = false;
            this.fieldControlCustomSectionUnInstall.Location = new Point(20, 370);
            this.fieldControlCustomSectionUnInstall.Name = "fieldControlCustomSectionUnInstall";
            this.fieldControlCustomSectionUnInstall.Row = null;
            this.fieldControlCustomSectionUnInstall.Size = new Size(450, 50);
            this.fieldControlCustomSectionUnInstall.TabIndex = 1;
            this.fieldControlCustomSectionUnInstall.Value = null;
            
            
            // FD_Inst_SectionRowControl
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.FDInstallRowPanelMain);
            this.Name = "FD_Inst_SectionRowControl";
            this.Size = new Size(734, 320);
		    this.Controls.SetChildIndex(FDInstallRowPanelMain, 0);  
            this.FDInstallRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);			
			
        }
        #endregion
        
        /// <summary>
        /// The overrides from here on are empty, so at each of these points this control adds
        /// nothing to the base behaviour.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {        	
        }
        
        /// <summary>
        /// args is left untouched, so closing is never cancelled here.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }
        
        /// <summary>
        /// No extra check follows validation of the field controls.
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
        /// No extra step happens before editing begins.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
        
        #endregion
        #endregion
		        
    }
}
