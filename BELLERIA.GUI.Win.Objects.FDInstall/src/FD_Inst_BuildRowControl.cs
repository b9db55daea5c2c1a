/*
 * Edits one FD_Inst_Build row through eight field controls (seven string fields and one
 * row-reference field for MainFileRef), all placed on a single docked panel. The constructor
 * builds the controls and localizes them. Init then creates the layout helper from the row's
 * language and layout path before passing everything to the base Init. The overrides below bind
 * each control to its row field, register it in the shared FieldControls dictionary under the
 * field's name, push values, validate and tear the controls down again. Row, FieldControls and
 * layoutHelper_ are the state that these overrides share.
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
    /// Row editor for FD_Inst_Build rows, built on PieceRowControlBase, and also exposed as an
    /// active item and a localizable control.
    /// </summary>
    public class FD_Inst_BuildRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    { 
    	
    	/// <summary>
    	/// Designer-friendly constructor: passes a null manager, so the main constructor skips
    	/// localization.
    	/// </summary>
    	public FD_Inst_BuildRowControl() : this(null)
    	{
    	}
    
        /// <summary>
        /// Container for every field control, created in InitializeComponent and returned by
        /// PanelMain; doControlCollectionClear removes field controls from it.
        /// </summary>
        Panel FDInstallRowPanelMain;  
        /// <summary>
        /// The field controls are public and are created once in InitializeComponent. Their order
        /// here matches the order used in every per-field method below.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPRODUCT_NAME;        
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPRODUCT_VERSION;        
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPRODUCT_PUBLISHER;        
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPRODUCT_WEB_SITE;        
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlLicensFilePath;        
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlMainFileRef;        
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlInstallDir;        
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlShortCutDir;        
		#region CustomCode

        // Здесь можно объявлять дополнительные переменные для элементов управления
        // и добавить обработчики событий
		
		protected string prop_extra_prefix = string.Empty;
		
        #endregion CustomCode
        
        #region Constructors
        /// <summary>
        /// Container disposed in Dispose when not null; nothing in this class assigns it, so it
        /// stays null unless set elsewhere.
        /// </summary>
        private IContainer components = null;
        
        /// <summary>
        /// Controls are built first so that Localize has non-null field controls to work on.
        /// </summary>
        public FD_Inst_BuildRowControl(IGUIObjectManager manager) : base(manager)
        {
            InitializeComponent();
            
            
            // Reads as "manager is not null": localization runs only at run time and only when a
            // manager was supplied.
            if (!this.DesignMode && manager is null == false)
            {
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }
        #endregion
        
        #region IRowControl Members
        /// <summary>
        /// Builds layoutHelper_ before calling base.Init, because the propertiesFileName and
        /// propertiesFullFileName overrides read it. The language and layout path come from the
        /// edited row when there is one, otherwise from the parent collection's document.
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A null rowToEdit is the new-row case. parentRowCollection must then be non-null, or
            // the Document access throws a NullReferenceException.
            if (rowToEdit is null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FD_Inst_Build", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {            
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FD_Inst_Build", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            // Base initialisation runs with layoutHelper_ already set for this row or document.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }       

        /// <summary>
        /// Stores the prefix exactly as given, including null or empty, with no validation. Each
        /// call overwrites the previous value.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
        	prop_extra_prefix = prefix;        	
        }
        #endregion       
        
        #region Properties
		
		#region ILayoutHelper Members
		
		/// <summary>
		/// Settings file name as computed by the layout helper. It is valid only after Init has
		/// assigned layoutHelper_.
		/// </summary>
		protected override string propertiesFileName
		{
			get { return layoutHelper_.GetSettingsFileName(); }
		}
		
		/// <summary>
		/// Full path of the layout file held by the same helper, so it carries the same dependence
		/// on Init.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get { return this.layoutHelper_.FileName; }
		}
		#endregion
        #endregion
        
        #region Methods

		/// <summary>
		/// Copies each FD_Inst_Build field object into its control, along with the control's
		/// document mode and structure name, then lets the base class finish. Row is cast with
		/// "as", so a row of another type gives null and the first field access throws a
		/// NullReferenceException.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
            this.fieldControlPRODUCT_NAME.FieldValue = (Row as FD_Inst_Build).FIELD_PRODUCT_NAME;
            this.fieldControlPRODUCT_NAME.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlPRODUCT_NAME.DocumentStructName = this.DocumentStructName;
            this.fieldControlPRODUCT_VERSION.FieldValue = (Row as FD_Inst_Build).FIELD_PRODUCT_VERSION;
            this.fieldControlPRODUCT_VERSION.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlPRODUCT_VERSION.DocumentStructName = this.DocumentStructName;
            this.fieldControlPRODUCT_PUBLISHER.FieldValue = (Row as FD_Inst_Build).FIELD_PRODUCT_PUBLISHER;
            this.fieldControlPRODUCT_PUBLISHER.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlPRODUCT_PUBLISHER.DocumentStructName = this.DocumentStructName;
            this.fieldControlPRODUCT_WEB_SITE.FieldValue = (Row as FD_Inst_Build).FIELD_PRODUCT_WEB_SITE;
            this.fieldControlPRODUCT_WEB_SITE.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlPRODUCT_WEB_SITE.DocumentStructName = this.DocumentStructName;
            this.fieldControlLicensFilePath.FieldValue = (Row as FD_Inst_Build).FIELD_LicensFilePath;
            this.fieldControlLicensFilePath.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlLicensFilePath.DocumentStructName = this.DocumentStructName;
            this.fieldControlMainFileRef.FieldValue = (Row as FD_Inst_Build).FIELD_MainFileRef;
            this.fieldControlMainFileRef.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlMainFileRef.DocumentStructName = this.DocumentStructName;
            this.fieldControlInstallDir.FieldValue = (Row as FD_Inst_Build).FIELD_InstallDir;
            this.fieldControlInstallDir.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlInstallDir.DocumentStructName = this.DocumentStructName;
            this.fieldControlShortCutDir.FieldValue = (Row as FD_Inst_Build).FIELD_ShortCutDir;
            this.fieldControlShortCutDir.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlShortCutDir.DocumentStructName = this.DocumentStructName;
            // Base values are set only after all eight field controls have theirs.
            base.ControlCollectionSetValues(Row);
		}
		
		/// <summary>
		/// Maps a field name to its control by exact, case-sensitive match. For example,
		/// "InstallDir" returns fieldControlInstallDir, while "installdir" or an unknown name falls
		/// to default and returns null, so callers must handle null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			BELLERIA.GUI.Win.Fields.IFieldControl result = null;
			switch (fieldName)
			{
               case "PRODUCT_NAME" : result = this.fieldControlPRODUCT_NAME; break;               case "PRODUCT_VERSION" : result = this.fieldControlPRODUCT_VERSION; break;               case "PRODUCT_PUBLISHER" : result = this.fieldControlPRODUCT_PUBLISHER; break;               case "PRODUCT_WEB_SITE" : result = this.fieldControlPRODUCT_WEB_SITE; break;               case "LicensFilePath" : result = this.fieldControlLicensFilePath; break;               case "MainFileRef" : result = this.fieldControlMainFileRef; break;               case "InstallDir" : result = this.fieldControlInstallDir; break;               case "ShortCutDir" : result = this.fieldControlShortCutDir; break;				default : break;
			}
			
			return result;
		}
		
        protected override void ControlCollectionChangeValues(IRow Row)
        {        	
            // Rebinds each control to the same-named field of the new Row in the fixed field
            // order. It has the same "as" cast behaviour as ControlCollectionSetValues for a row
            // of the wrong type.
            this.fieldControlPRODUCT_NAME.ChangeField((Row as FD_Inst_Build).FIELD_PRODUCT_NAME, Row);            this.fieldControlPRODUCT_VERSION.ChangeField((Row as FD_Inst_Build).FIELD_PRODUCT_VERSION, Row);            this.fieldControlPRODUCT_PUBLISHER.ChangeField((Row as FD_Inst_Build).FIELD_PRODUCT_PUBLISHER, Row);            this.fieldControlPRODUCT_WEB_SITE.ChangeField((Row as FD_Inst_Build).FIELD_PRODUCT_WEB_SITE, Row);            this.fieldControlLicensFilePath.ChangeField((Row as FD_Inst_Build).FIELD_LicensFilePath, Row);            this.fieldControlMainFileRef.ChangeField((Row as FD_Inst_Build).FIELD_MainFileRef, Row);            this.fieldControlInstallDir.ChangeField((Row as FD_Inst_Build).FIELD_InstallDir, Row);            this.fieldControlShortCutDir.ChangeField((Row as FD_Inst_Build).FIELD_ShortCutDir, Row);
            // The base change step runs after every field control has been rebound.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Wires each field control to its field on Row in the same fixed order. Each block reads
        /// two tooltips from this class's resources and initialises the control with the field's
        /// nullability and caption. It then hooks the data-changed and error handlers, registers
        /// the control in FieldControls under the field's Name and, when a document control exists,
        /// subscribes the field to it.
        /// </summary>
        protected override void ControlCollectionInit()
        {         	
            // Resources are looked up by this class's type; ResourceManager.GetString returns null
            // for a missing key, and that null is passed on as the tooltip text.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FD_Inst_BuildRowControl));
            string strFieldCaption = string.Empty;
            string strFieldCaptionToolTip = string.Empty;
            string strFieldEditToolTip = string.Empty;
                                                
            
            // fieldControlPRODUCT_NAME
            strFieldCaptionToolTip = resources.GetString("fieldControlPRODUCT_NAME.FieldCaptionToolTip");
            // Keys follow the pattern "<control name>.FieldEditToolTip", matching the pattern of
            // the caption tooltip key just above.
            strFieldEditToolTip = resources.GetString("fieldControlPRODUCT_NAME.FieldEditToolTip");
            // XmlValue is reset to an empty string before ControlInit binds the control to its
            // field.
            this.fieldControlPRODUCT_NAME.XmlValue="";
            this.fieldControlPRODUCT_NAME.ParentControl = this;
            // A direct cast is used here, so a Row that is not an FD_Inst_Build throws
            // InvalidCastException instead of yielding null.
            this.fieldControlPRODUCT_NAME.ControlInit(this.GUIManager, Row, ((FD_Inst_Build)Row).FIELD_PRODUCT_NAME, this.ReadOnly, this.Manager, ((FD_Inst_Build)Row).FIELD_PRODUCT_NAME.AllowDBNull, ((FD_Inst_Build)Row).FIELD_PRODUCT_NAME.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlPRODUCT_NAME.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlPRODUCT_NAME.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            // FieldControls is the dictionary that doControlCollectionClear enumerates. Adding a
            // field name that is already present is expected to throw, so the collection must be
            // cleared before this method runs a second time.
            FieldControls.Add(((FD_Inst_Build)Row).FIELD_PRODUCT_NAME.Name, this.fieldControlPRODUCT_NAME);
            // Document-level subscription is skipped when no document control was given to Init.
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlPRODUCT_NAME, ((FD_Inst_Build)Row).FIELD_PRODUCT_NAME);
                                                            
            
            // fieldControlPRODUCT_VERSION
            strFieldCaptionToolTip = resources.GetString("fieldControlPRODUCT_VERSION.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlPRODUCT_VERSION.FieldEditToolTip");
            this.fieldControlPRODUCT_VERSION.XmlValue="";
            this.fieldControlPRODUCT_VERSION.ParentControl = this;
            this.fieldControlPRODUCT_VERSION.ControlInit(this.GUIManager, Row, ((FD_Inst_Build)Row).FIELD_PRODUCT_VERSION, this.ReadOnly, this.Manager, ((FD_Inst_Build)Row).FIELD_PRODUCT_VERSION.AllowDBNull, ((FD_Inst_Build)Row).FIELD_PRODUCT_VERSION.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlPRODUCT_VERSION.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlPRODUCT_VERSION.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((FD_Inst_Build)Row).FIELD_PRODUCT_VERSION.Name, this.fieldControlPRODUCT_VERSION);
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlPRODUCT_VERSION, ((FD_Inst_Build)Row).FIELD_PRODUCT_VERSION);
                                                            
            
            // fieldControlPRODUCT_PUBLISHER
            strFieldCaptionToolTip = resources.GetString("fieldControlPRODUCT_PUBLISHER.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlPRODUCT_PUBLISHER.FieldEditToolTip");
            this.fieldControlPRODUCT_PUBLISHER.XmlValue="";
            this.fieldControlPRODUCT_PUBLISHER.ParentControl = this;
            this.fieldControlPRODUCT_PUBLISHER.ControlInit(this.GUIManager, Row, ((FD_Inst_Build)Row).FIELD_PRODUCT_PUBLISHER, this.ReadOnly, this.Manager, ((FD_Inst_Build)Row).FIELD_PRODUCT_PUBLISHER.AllowDBNull, ((FD_Inst_Build)Row).FIELD_PRODUCT_PUBLISHER.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlPRODUCT_PUBLISHER.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlPRODUCT_PUBLISHER.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((FD_Inst_Build)Row).FIELD_PRODUCT_PUBLISHER.Name, this.fieldControlPRODUCT_PUBLISHER);
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlPRODUCT_PUBLISHER, ((FD_Inst_Build)Row).FIELD_PRODUCT_PUBLISHER);
                                                            
            
            // fieldControlPRODUCT_WEB_SITE
            strFieldCaptionToolTip = resources.GetString("fieldControlPRODUCT_WEB_SITE.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlPRODUCT_WEB_SITE.FieldEditToolTip");
            this.fieldControlPRODUCT_WEB_SITE.XmlValue="";
            this.fieldControlPRODUCT_WEB_SITE.ParentControl = this;
            this.fieldControlPRODUCT_WEB_SITE.ControlInit(this.GUIManager, Row, ((FD_Inst_Build)Row).FIELD_PRODUCT_WEB_SITE, this.ReadOnly, this.Manager, ((FD_Inst_Build)Row).FIELD_PRODUCT_WEB_SITE.AllowDBNull, ((FD_Inst_Build)Row).FIELD_PRODUCT_WEB_SITE.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlPRODUCT_WEB_SITE.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlPRODUCT_WEB_SITE.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((FD_Inst_Build)Row).FIELD_PRODUCT_WEB_SITE.Name, this.fieldControlPRODUCT_WEB_SITE);
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlPRODUCT_WEB_SITE, ((FD_Inst_Build)Row).FIELD_PRODUCT_WEB_SITE);
                                                            
            
            // fieldControlLicensFilePath
            strFieldCaptionToolTip = resources.GetString("fieldControlLicensFilePath.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlLicensFilePath.FieldEditToolTip");
            this.fieldControlLicensFilePath.XmlValue="";
            this.fieldControlLicensFilePath.ParentControl = this;
            this.fieldControlLicensFilePath.ControlInit(this.GUIManager, Row, ((FD_Inst_Build)Row).FIELD_LicensFilePath, this.ReadOnly, this.Manager, ((FD_Inst_Build)Row).FIELD_LicensFilePath.AllowDBNull, ((FD_Inst_Build)Row).FIELD_LicensFilePath.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlLicensFilePath.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlLicensFilePath.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((FD_Inst_Build)Row).FIELD_LicensFilePath.Name, this.fieldControlLicensFilePath);
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlLicensFilePath, ((FD_Inst_Build)Row).FIELD_LicensFilePath);
                                                            
            
            // fieldControlMainFileRef
            strFieldCaptionToolTip = resources.GetString("fieldControlMainFileRef.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlMainFileRef.FieldEditToolTip");
            this.fieldControlMainFileRef.XmlValue="";
            this.fieldControlMainFileRef.ParentControl = this;
            // MainFileRef is the one row-reference control; it is initialised the same way as the
            // string controls.
            this.fieldControlMainFileRef.ControlInit(this.GUIManager, Row, ((FD_Inst_Build)Row).FIELD_MainFileRef, this.ReadOnly, this.Manager, ((FD_Inst_Build)Row).FIELD_MainFileRef.AllowDBNull, ((FD_Inst_Build)Row).FIELD_MainFileRef.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlMainFileRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlMainFileRef.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((FD_Inst_Build)Row).FIELD_MainFileRef.Name, this.fieldControlMainFileRef);
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlMainFileRef, ((FD_Inst_Build)Row).FIELD_MainFileRef);
                                                            
            
            // fieldControlInstallDir
            strFieldCaptionToolTip = resources.GetString("fieldControlInstallDir.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlInstallDir.FieldEditToolTip");
            this.fieldControlInstallDir.XmlValue="";
            this.fieldControlInstallDir.ParentControl = this;
            this.fieldControlInstallDir.ControlInit(this.GUIManager, Row, ((FD_Inst_Build)Row).FIELD_InstallDir, this.ReadOnly, this.Manager, ((FD_Inst_Build)Row).FIELD_InstallDir.AllowDBNull, ((FD_Inst_Build)Row).FIELD_InstallDir.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlInstallDir.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlInstallDir.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((FD_Inst_Build)Row).FIELD_InstallDir.Name, this.fieldControlInstallDir);
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlInstallDir, ((FD_Inst_Build)Row).FIELD_InstallDir);
                                                            
            
            // fieldControlShortCutDir
            strFieldCaptionToolTip = resources.GetString("fieldControlShortCutDir.FieldCaptionToolTip");
            strFieldEditToolTip = resources.GetString("fieldControlShortCutDir.FieldEditToolTip");
            this.fieldControlShortCutDir.XmlValue="";
            this.fieldControlShortCutDir.ParentControl = this;
            this.fieldControlShortCutDir.ControlInit(this.GUIManager, Row, ((FD_Inst_Build)Row).FIELD_ShortCutDir, this.ReadOnly, this.Manager, ((FD_Inst_Build)Row).FIELD_ShortCutDir.AllowDBNull, ((FD_Inst_Build)Row).FIELD_ShortCutDir.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);
            this.fieldControlShortCutDir.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlShortCutDir.OnSetError += new EventHandler(this.fieldControl_OnSetError);            
            FieldControls.Add(((FD_Inst_Build)Row).FIELD_ShortCutDir.Name, this.fieldControlShortCutDir);
            if (documentControl_ != null) documentControl_.SubScribe_Field (Row, fieldControlShortCutDir, ((FD_Inst_Build)Row).FIELD_ShortCutDir);
                                    
            // Base initialisation follows once all eight controls are registered and subscribed.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Detaches the data-changed handler from every registered control, removes the control
        /// from the main panel and disposes it, then empties FieldControls. Any exception,
        /// including a failed cast to FieldControlBase, makes the result false. In that case,
        /// controls after the failing one are left in place and FieldControls is not cleared.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                foreach (DictionaryEntry ctl in this.FieldControls)
                {
                    BELLERIA.GUI.Win.Fields.FieldControlBase fc = ((BELLERIA.GUI.Win.Fields.FieldControlBase) ctl.Value);
                    // A new delegate over the same instance method equals the one added in
                    // ControlCollectionInit, so this removes that subscription.
                    fc.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    this.FDInstallRowPanelMain.Controls.Remove(fc);
                    fc.Dispose();
                }
                // Reached only if every control was processed without an exception.
                this.FieldControls.Clear();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Validates the fields in a fixed order, and &amp;&amp; short-circuits. For example, if
        /// PRODUCT_VERSION fails, the publisher, web site, licence path, main file, install and
        /// shortcut checks are not called at all.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool result = true;
            result = result && this.fieldControlPRODUCT_NAME.ValidateFieldValue();
            result = result && this.fieldControlPRODUCT_VERSION.ValidateFieldValue();
            result = result && this.fieldControlPRODUCT_PUBLISHER.ValidateFieldValue();
            result = result && this.fieldControlPRODUCT_WEB_SITE.ValidateFieldValue();
            result = result && this.fieldControlLicensFilePath.ValidateFieldValue();
            result = result && this.fieldControlMainFileRef.ValidateFieldValue();
            result = result && this.fieldControlInstallDir.ValidateFieldValue();
            result = result && this.fieldControlShortCutDir.ValidateFieldValue();
            // Runs whether validation passed or failed, before the result is returned.
            AfterControlCollectionValidate();
            return result;
        }

        #endregion
        
        #region Events
        
        /// <summary>
        /// Entering the main panel announces this row control as the selected IRowControl item.
        /// Nothing is raised while in the designer.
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
		/// Supplies the base class with the panel that holds the field controls.
		/// </summary>
		override protected Panel PanelMain
		{
			get { return this.FDInstallRowPanelMain; }
		}
        
        #endregion PanelMain
        
        #region Localize
        /// <summary>
        /// Runs the base localization first, then applies this class's resources. Row's summary
        /// template comes from the "SummaryTemplate" resource, and each field control gets the
        /// resource set before being told to localize.
        /// </summary>
        override protected void doLocalize(LocalizeParameters localizeParameters)
        {
        	base.doLocalize(localizeParameters);
        	
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FD_Inst_BuildRowControl));
            // Localize is reached from the constructor before Init is called, so Row may still be
            // null here; the template is set only when a row exists.
            if (Row != null)Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // The null checks let this run even if a field control has not been created.
            if (this.fieldControlPRODUCT_NAME != null)
            {
                this.fieldControlPRODUCT_NAME.InterfaceResourceSet = resources;
                this.fieldControlPRODUCT_NAME.Localize(localizeParameters);
            }
            if (this.fieldControlPRODUCT_VERSION != null)
            {
                this.fieldControlPRODUCT_VERSION.InterfaceResourceSet = resources;
                this.fieldControlPRODUCT_VERSION.Localize(localizeParameters);
            }
            if (this.fieldControlPRODUCT_PUBLISHER != null)
            {
                this.fieldControlPRODUCT_PUBLISHER.InterfaceResourceSet = resources;
                this.fieldControlPRODUCT_PUBLISHER.Localize(localizeParameters);
            }
            if (this.fieldControlPRODUCT_WEB_SITE != null)
            {
                this.fieldControlPRODUCT_WEB_SITE.InterfaceResourceSet = resources;
                this.fieldControlPRODUCT_WEB_SITE.Localize(localizeParameters);
            }
            if (this.fieldControlLicensFilePath != null)
            {
                this.fieldControlLicensFilePath.InterfaceResourceSet = resources;
                this.fieldControlLicensFilePath.Localize(localizeParameters);
            }
            if (this.fieldControlMainFileRef != null)
            {
                this.fieldControlMainFileRef.InterfaceResourceSet = resources;
                this.fieldControlMainFileRef.Localize(localizeParameters);
            }
            if (this.fieldControlInstallDir != null)
            {
                this.fieldControlInstallDir.InterfaceResourceSet = resources;
                this.fieldControlInstallDir.Localize(localizeParameters);
            }
            if (this.fieldControlShortCutDir != null)
            {
                this.fieldControlShortCutDir.InterfaceResourceSet = resources;
                this.fieldControlShortCutDir.Localize(localizeParameters);
            }
        }
        #endregion Localize

        #region Particular control collection methods

        #region Dispose
        /// <summary>
        /// Disposes the components container when disposing and when it is not null, then always
        /// lets the base dispose.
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
            this.fieldControlPRODUCT_NAME = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlPRODUCT_VERSION = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlPRODUCT_PUBLISHER = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlPRODUCT_WEB_SITE = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlLicensFilePath = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlMainFileRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlInstallDir = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlShortCutDir = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.FDInstallRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            
            
            // FDInstallRowPanelMain
            this.FDInstallRowPanelMain.AutoScroll = true;
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlPRODUCT_NAME);
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlPRODUCT_VERSION);
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlPRODUCT_PUBLISHER);
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlPRODUCT_WEB_SITE);
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlLicensFilePath);
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlMainFileRef);
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlInstallDir);
            this.FDInstallRowPanelMain.Controls.Add(this.fieldControlShortCutDir);
            this.FDInstallRowPanelMain.Dock = DockStyle.Fill;
            this.FDInstallRowPanelMain.Location = new Point(0, 0);
            this.FDInstallRowPanelMain.Name = "FDInstallRowPanelMain";
            this.FDInstallRowPanelMain.Size = new Size(734, 320);
            this.FDInstallRowPanelMain.TabIndex = 0;
            this.FDInstallRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);            
            
            // fieldControlPRODUCT_NAME
            this.fieldControlPRODUCT_NAME.AllowNull = true;
            this.fieldControlPRODUCT_NAME.FieldCaption = SystemUtils.StringFromBase64String("UFJPRFVDVF9OQU1F");
            this.fieldControlPRODUCT_NAME.IsFieldReadOnly = false;
            this.fieldControlPRODUCT_NAME.Location = new Point(20, 20);
            this.fieldControlPRODUCT_NAME.Name = "fieldControlPRODUCT_NAME";
            this.fieldControlPRODUCT_NAME.Row = null;
            this.fieldControlPRODUCT_NAME.Size = new Size(450, 50);
            this.fieldControlPRODUCT_NAME.TabIndex = 1;
            this.fieldControlPRODUCT_NAME.Value = null;
            

            // fieldControlPRODUCT_VERSION
            this.fieldControlPRODUCT_VERSION.AllowNull = true;
            this.fieldControlPRODUCT_VERSION.FieldCaption = SystemUtils.StringFromBase64String("UFJPRFVDVF9WRVJTSU9O");
            this.fieldControlPRODUCT_VERSION.IsFieldReadOnly = false;
            this.fieldControlPRODUCT_VERSION.Location = new Point(20, 70);
            this.fieldControlPRODUCT_VERSION.Name = "fieldControlPRODUCT_VERSION";
            this.fieldControlPRODUCT_VERSION.Row = null;
            this.fieldControlPRODUCT_VERSION.Size = new Size(450, 50);
            this.fieldControlPRODUCT_VERSION.TabIndex = 1;
            this.fieldControlPRODUCT_VERSION.Value = null;
            

            // fieldControlPRODUCT_PUBLISHER
            this.fieldControlPRODUCT_PUBLISHER.AllowNull = true;
            this.fieldControlPRODUCT_PUBLISHER.FieldCaption = SystemUtils.StringFromBase64String("UFJPRFVDVF9QVUJMSVNIRVI=");
            this.fieldControlPRODUCT_PUBLISHER.IsFieldReadOnly = false;
            this.fieldControlPRODUCT_PUBLISHER.Location = new Point(20, 120);
            this.fieldControlPRODUCT_PUBLISHER.Name = "fieldControlPRODUCT_PUBLISHER";
            this.fieldControlPRODUCT_PUBLISHER.Row = null;
            this.fieldControlPRODUCT_PUBLISHER.Size = new Size(450, 50);
            this.fieldControlPRODUCT_PUBLISHER.TabIndex = 1;
            this.fieldControlPRODUCT_PUBLISHER.Value = null;
            

            // fieldControlPRODUCT_WEB_SITE
            this.fieldControlPRODUCT_WEB_SITE.AllowNull = true;
            this.fieldControlPRODUCT_WEB_SITE.FieldCaption = SystemUtils.StringFromBase64String("UFJPRFVDVF9XRUJfU0lURQ==");
            this.fieldControlPRODUCT_WEB_SITE.IsFieldReadOnly = false;
            this.fieldControlPRODUCT_WEB_SITE.Location = new Point(20, 170);
            this.fieldControlPRODUCT_WEB_SITE.Name = "fieldControlPRODUCT_WEB_SITE";
            this.fieldControlPRODUCT_WEB_SITE.Row = null;
            this.fieldControlPRODUCT_WEB_SITE.Size = new Size(450, 50);
            this.fieldControlPRODUCT_WEB_SITE.TabIndex = 1;
            this.fieldControlPRODUCT_WEB_SITE.Value = null;
            

            // fieldControlLicensFilePath
            this.fieldControlLicensFilePath.AllowNull = true;
            this.fieldControlLicensFilePath.FieldCaption = SystemUtils.StringFromBase64String("0KTQsNC50Lsg0YEg0LvQuNGG0LXQvdC30LjQvtC90L3Ri9C8INGB0L7Qs9C70LDRiNC10L3QuNC10Lw=");
            this.fieldControlLicensFilePath.IsFieldReadOnly = false;
            this.fieldControlLicensFilePath.Location = new Point(20, 220);
            this.fieldControlLicensFilePath.Name = "fieldControlLicensFilePath";
            this.fieldControlLicensFilePath.Row = null;
            this.fieldControlLicensFilePath.Size = new Size(450, 50);
            this.fieldControlLicensFilePath.TabIndex = 1;
            this.fieldControlLicensFilePath.Value = null;
            

            // fieldControlMainFileRef
            this.fieldControlMainFileRef.AllowNull = true;
            this.fieldControlMainFileRef.FieldCaption = SystemUtils.StringFromBase64String("0JPQu9Cw0LLQvdGL0Lkg0YTQsNC50Ls=");
            this.fieldControlMainFileRef.IsFieldReadOnly = false;
            this.fieldControlMainFileRef.Location = new Point(20, 270);
            this.fieldControlMainFileRef.Name = "fieldControlMainFileRef";
            this.fieldControlMainFileRef.Row = null;
            this.fieldControlMainFileRef.Size = new Size(450, 50);
            this.fieldControlMainFileRef.TabIndex = 1;
            this.fieldControlMainFileRef.Value = null;
            

            // fieldControlInstallDir
            this.fieldControlInstallDir.AllowNull = true;
            this.fieldControlInstallDir.FieldCaption = SystemUtils.StringFromBase64String("SW5zdGFsbERpcg==");
            this.fieldControlInstallDir.IsFieldReadOnly = false;
            this.fieldControlInstallDir.Location = new Point(20, 320);
            this.fieldControlInstallDir.Name = "fieldControlInstallDir";
            this.fieldControlInstallDir.Row = null;
            this.fieldControlInstallDir.Size = new Size(450, 50);
            this.fieldControlInstallDir.TabIndex = 1;
            this.fieldControlInstallDir.Value = null;
            

            // fieldControlShortCutDir
            this.fieldControlShortCutDir.AllowNull = true;
            this.fieldControlShortCutDir.FieldCaption = SystemUtils.StringFromBase64String("U2hvcnRDdXREaXI=");
            this.fieldControlShortCutDir.IsFieldReadOnly = false;
            this.fieldControlShortCutDir.Location = new Point(20, 370);
            this.fieldControlShortCutDir.Name = "fieldControlShortCutDir";
            this.fieldControlShortCutDir.Row = null;
            this.fieldControlShortCutDir.Size = new Size(450, 50);
            this.fieldControlShortCutDir.TabIndex = 1;
            this.fieldControlShortCutDir.Value = null;
            
            
            // FD_Inst_BuildRowControl
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.FDInstallRowPanelMain);
            this.Name = "FD_Inst_BuildRowControl";
            this.Size = new Size(734, 320);
		    this.Controls.SetChildIndex(FDInstallRowPanelMain, 0);  
            this.FDInstallRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);			
			
        }
        #endregion
        
        /// <summary>
        /// Empty override: because base is not called, any base behaviour at this point does not
        /// run. The same holds for each empty hook below.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {        	
        }
        
        /// <summary>
        /// Nothing is done before closing, so args is never changed and the close is never
        /// cancelled here.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }
        
        /// <summary>
        /// Empty hook; ControlCollectionValidate's result is not affected by it.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }
		
		/// <summary>
		/// Empty hook after form design, with no base call.
		/// </summary>
		protected override void AfterFormDesign_CustomCode()
        {        	
        }
		
		/// <summary>
		/// Empty hook after buttons are set, with no base call.
		/// </summary>
		protected override void AfterSetButtons_CustomCode()
        {        		
        }
		
        /// <summary>
        /// Empty hook after delete, with no base call.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }
        
        /// <summary>
        /// Empty hook after edit, with no base call.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }      
				
        /// <summary>
        /// Empty hook after selection, with no base call.
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }
        
        /// <summary>
        /// Empty hook before edit, so nothing here can block or prepare the edit.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
        
        #endregion
        #endregion
		        
    }
}
