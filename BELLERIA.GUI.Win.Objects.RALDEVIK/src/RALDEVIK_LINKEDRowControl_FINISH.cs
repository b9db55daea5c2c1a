/*
 * Edits one RALDEVIK_LINKED row in FINISH mode, showing its ReportRef and DRAROLIORef document
 * fields and its IXRIFENSubType enum field inside a docked, auto-scrolling panel. The constructor
 * builds the three field controls and localizes them when a manager is supplied, and Init picks
 * the layout settings before handing over to the base class. ControlCollectionInit binds each
 * control to the row's field, wires its events and registers it in FieldControls.
 * ControlCollectionSetValues and ControlCollectionChangeValues rebind the same controls to a given
 * row. GetFieldControl finds a control by field name, and doControlCollectionClear detaches and
 * disposes the registered controls.
 */
#pragma warning disable 0115

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.GUI;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL.Objects.RALDEVIK;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
  public class RALDEVIK_LINKEDRowControl_FINISH : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl
  {
    /// <summary>
    /// Fills the whole control and hosts all three field controls; PanelMain exposes it to the base
    /// class, and doControlCollectionClear removes controls from it.
    /// </summary>
    private Panel RALDEVIKRowPanelMain;
   
    /// <summary>
    /// Created in InitializeComponent, so it exists before Init or ControlCollectionInit run; the
    /// same holds for the two field controls below.
    /// </summary>
    public FieldControlDocument fieldControlReportRef;
    
    public FieldControlDocument fieldControlDRAROLIORef;
    
    public FieldControlEnum fieldControlIXRIFENSubType;
    

    // Stub constructor for designer
    public RALDEVIK_LINKEDRowControl_FINISH() : this(null)
    {}

    /// <summary>
    /// Holds whatever setPropertiesPrefix last stored; it starts empty.
    /// </summary>
    protected string prop_extra_prefix = string.Empty;



    /// <summary>
    /// Disposed in Dispose only when it is not null.
    /// </summary>
    private IContainer components = null;
    
    /// <summary>
    /// A null manager, as passed by the parameterless constructor, skips localization, so the
    /// designer gets unlocalized controls.
    /// </summary>
    public RALDEVIK_LINKEDRowControl_FINISH(IGUIObjectManager manager) : base(manager)
    {
      // Set object type mode for this document control.
      documentTypeMode_ = "FINISH"; 
      
      // Name of document structure that is used for initialize current document control.
      // This name is used for initialize layoutHelper_ - for save and load control settings.
      documentStructName_ = "RALDEVIK_LINKED"; 
      
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      
      // Runs after InitializeComponent because localization needs the field controls to exist.
      if(!DesignMode && manager != null)
        Localize(new LocalizeParameters(Application.CurrentCulture,false,true,false));
    }

    public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl,bool readOnly)
    {
      // With no row to edit, language and layout path come from the parent collection's document,
      // so parentRowCollection must then be non-null; otherwise they come from the row itself.
      if(rowToEdit == null)
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
          "RALDEVIK_LINKED",          //documentStructName
          "FINISH",      //Настройки контрола RALDEVIK_LINKED типа FINISH, используемые по умолчанию
          parentRowCollection.Document.Language,      //language
          parentRowCollection.Document.Manager.SessionInfo.PathLayouts);//path
          else
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
          "RALDEVIK_LINKED",          //documentStructName
          "FINISH",      //Настройки контрола RALDEVIK_LINKED типа FINISH, используемые по умолчанию
          rowToEdit.Language,      //language
          rowToEdit.Manager.SessionInfo.PathLayouts);//path
    	
        // layoutHelper_ is assigned before base.Init so that it is in place when base.Init runs;
        // propertiesFileName and propertiesFullFileName both read it.
        base.Init(guiManager,rowToEdit, parentRowCollection, documentControl,readOnly);
    }
    
    /// <summary>
    /// Only stores the prefix; propertiesFileName and propertiesFullFileName come from
    /// layoutHelper_ and do not use it.
    /// </summary>
    public void setPropertiesPrefix(string prefix)
    {
      this.prop_extra_prefix = prefix;
    }

    /// <summary>
    /// Valid only once Init has assigned layoutHelper_.
    /// </summary>
    protected override string propertiesFileName
    {
      get
      {
        return layoutHelper_.GetSettingsFileName();
      }
    }

    protected override string propertiesFullFileName
    {
      get
      {return layoutHelper_.FileName;}
    }

    /// <summary>
    /// Row must be a RALDEVIK_LINKED, otherwise the cast yields null and the field access throws.
    /// Each control gets this panel's type mode and struct name so that they match the row control.
    /// </summary>
    protected override void ControlCollectionSetValues(IRow Row)
    {
       // The same as-cast is repeated for each field, so a row of another type fails on the first
       // line before any control is changed.
       this.fieldControlReportRef.FieldValue = (IField)(Row as RALDEVIK_LINKED).FIELD_ReportRef;
       this.fieldControlReportRef.DocumentTypeMode = this.DocumentTypeMode;
       this.fieldControlReportRef.DocumentStructName = this.DocumentStructName;
       this.fieldControlDRAROLIORef.FieldValue = (IField)(Row as RALDEVIK_LINKED).FIELD_DRAROLIORef;
       this.fieldControlDRAROLIORef.DocumentTypeMode = this.DocumentTypeMode;
       this.fieldControlDRAROLIORef.DocumentStructName = this.DocumentStructName;
       this.fieldControlIXRIFENSubType.FieldValue = (IField)(Row as RALDEVIK_LINKED).FIELD_IXRIFENSubType;
       this.fieldControlIXRIFENSubType.DocumentTypeMode = this.DocumentTypeMode;
       this.fieldControlIXRIFENSubType.DocumentStructName = this.DocumentStructName;
      // The base call comes last, after all three controls point at the new row's fields.
      base.ControlCollectionSetValues(Row);
    }

    /// <summary>
    /// Matching is exact and case-sensitive: "ReportRef" returns fieldControlReportRef, while
    /// "reportref" or any other name returns null.
    /// </summary>
    public override IFieldControl GetFieldControl(string fieldName)
    {
      IFieldControl resultControl = null;
      switch (fieldName)
      {
         case "ReportRef":
            resultControl = fieldControlReportRef;
            break;
         case "DRAROLIORef":
            resultControl = fieldControlDRAROLIORef;
            break;
         case "IXRIFENSubType":
            resultControl = fieldControlIXRIFENSubType;
            break;
      };
      return resultControl;
    }

        /// <summary>
        /// Unlike ControlCollectionSetValues, this leaves DocumentTypeMode and DocumentStructName
        /// as they are and passes the row along with each field.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            this.fieldControlReportRef.ChangeField((IField)(Row as RALDEVIK_LINKED).FIELD_ReportRef, Row);
                this.fieldControlDRAROLIORef.ChangeField((IField)(Row as RALDEVIK_LINKED).FIELD_DRAROLIORef, Row);
                this.fieldControlIXRIFENSubType.ChangeField((IField)(Row as RALDEVIK_LINKED).FIELD_IXRIFENSubType, Row);
            base.ControlCollectionChangeValues(Row);
        }

    protected override void ControlCollectionInit()
    {
      // Tooltip texts are read from this type's resources under keys such as
      // "fieldControlReportRef.FieldEditToolTip"; a missing key yields null.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_LINKEDRowControl_FINISH));
      string fieldCaption = string.Empty;
      string fieldCaptionToolTip = string.Empty;
      string fieldEditToolTip = string.Empty;
      
      fieldCaptionToolTip = resources.GetString("fieldControlReportRef.FieldCaptionToolTip");
      fieldEditToolTip = resources.GetString("fieldControlReportRef.FieldEditToolTip");
      
            fieldControlReportRef.ParentControl = this;
            // Here Row is cast directly rather than with as, so a row of the wrong type throws an
            // InvalidCastException; nullability and caption are taken from the field, not from the
            // designer values.
            fieldControlReportRef.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED)Row).FIELD_ReportRef, true, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED)Row).FIELD_ReportRef).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED)Row).FIELD_ReportRef).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlReportRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlReportRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            // The key is the field's own Name, which is how the controls end up in FieldControls
            // for doControlCollectionClear to find.
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED)Row).FIELD_ReportRef).Name, fieldControlReportRef);
            // Subscription with the document control happens only when one was supplied; the same
            // pattern repeats for the other two fields.
            if (documentControl_ != null)
              ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlReportRef, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED)Row).FIELD_ReportRef);
      

      fieldCaptionToolTip = resources.GetString("fieldControlDRAROLIORef.FieldCaptionToolTip");
      fieldEditToolTip = resources.GetString("fieldControlDRAROLIORef.FieldEditToolTip");
      
            fieldControlDRAROLIORef.ParentControl = this;
            fieldControlDRAROLIORef.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED)Row).FIELD_DRAROLIORef, true, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED)Row).FIELD_DRAROLIORef).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED)Row).FIELD_DRAROLIORef).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlDRAROLIORef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlDRAROLIORef.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED)Row).FIELD_DRAROLIORef).Name, fieldControlDRAROLIORef);
            if (documentControl_ != null)
              ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDRAROLIORef, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED)Row).FIELD_DRAROLIORef);
      

      fieldCaptionToolTip = resources.GetString("fieldControlIXRIFENSubType.FieldCaptionToolTip");
      fieldEditToolTip = resources.GetString("fieldControlIXRIFENSubType.FieldEditToolTip");
      
            fieldControlIXRIFENSubType.ParentControl = this;
            fieldControlIXRIFENSubType.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED)Row).FIELD_IXRIFENSubType, true, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED)Row).FIELD_IXRIFENSubType).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED)Row).FIELD_IXRIFENSubType).Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            fieldControlIXRIFENSubType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIXRIFENSubType.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED)Row).FIELD_IXRIFENSubType).Name, fieldControlIXRIFENSubType);
            if (documentControl_ != null)
              ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIXRIFENSubType, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_LINKED)Row).FIELD_IXRIFENSubType);
      
      // The base call runs after all three controls are registered.
      base.ControlCollectionInit();
    }

        /// <summary>
        /// Any exception during teardown is swallowed and reported as false, in which case
        /// FieldControls.Clear may not have run and some entries remain.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool resultValue = true;
            try
            {
                foreach (System.Collections.DictionaryEntry de in FieldControls)
                {
                    // Each entry is assumed to be a FieldControlBase; another type would throw and
                    // end the loop through the catch.
                    FieldControlBase ctl = (FieldControlBase)de.Value;
                    ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    this.RALDEVIKRowPanelMain.Controls.Remove(ctl);
                    ctl.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                resultValue = false;
            }
            return resultValue;
        }

        protected override bool ControlCollectionValidate()
        {
            // Because && short-circuits, once one field fails the later fields are not validated.
            bool res = true;
                       res = res && this.fieldControlReportRef.ValidateFieldValue();
            res = res && this.fieldControlDRAROLIORef.ValidateFieldValue();
            res = res && this.fieldControlIXRIFENSubType.ValidateFieldValue();
            
                   // Runs whatever the validation result was, before res is returned.
                   this.AfterControlCollectionValidate();
            return res;
        }


    private void panelMain_Enter(object sender, System.EventArgs e)
    {
        // Skipped in the designer, where no selection handling is wanted.
        if(DesignMode == true) return;
        Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl,this));
    }
    
    protected override Panel PanelMain
    {
      get { return RALDEVIKRowPanelMain; } 
    }
    
    /// <summary>
    /// The base localization runs first; the block below only acts when interface localization is
    /// requested.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      base.doLocalize(localizeParameters);

        if(localizeParameters.LocalizeInterface == true)
        {
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_LINKEDRowControl_FINISH));
            // The summary template text comes from this type's resources and is set only when a
            // row is bound.
            if (Row != null) Row.SummaryTemplate = res.GetString("SummaryTemplate");
            
      // The null checks skip any field control that is not present.
      if(fieldControlReportRef != null)
      {
        fieldControlReportRef.InterfaceResourceSet = res;
        fieldControlReportRef.Localize(localizeParameters);
      }
      
      if(fieldControlDRAROLIORef != null)
      {
        fieldControlDRAROLIORef.InterfaceResourceSet = res;
        fieldControlDRAROLIORef.Localize(localizeParameters);
      }
      
      if(fieldControlIXRIFENSubType != null)
      {
        fieldControlIXRIFENSubType.InterfaceResourceSet = res;
        fieldControlIXRIFENSubType.Localize(localizeParameters);
      }
      
        }
      
    }
    
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // In the shown code components is never assigned, so this branch only runs if something else
      // sets it.
      if(disposing && (components != null))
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
       System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_LINKEDRowControl_FINISH));
       this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
       this.fieldControlReportRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
       this.fieldControlDRAROLIORef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
       this.fieldControlIXRIFENSubType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);

      this.RALDEVIKRowPanelMain.SuspendLayout();
      this.SuspendLayout();
			// 
      // RALDEVIKRowPanelMain
      // 
      this.RALDEVIKRowPanelMain.AutoScroll = true;
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlReportRef);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlDRAROLIORef);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIXRIFENSubType);
			this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
			this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.RALDEVIKRowPanelMain.TabIndex = 4;
			this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlReportRef
			// 
			this.fieldControlReportRef.AllowNull = true;
			this.fieldControlReportRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
			this.fieldControlReportRef.IsFieldReadOnly = false;
			this.fieldControlReportRef.Location = new System.Drawing.Point(20, 20);
			this.fieldControlReportRef.Name = "fieldControlReportRef";
			this.fieldControlReportRef.Row = null;
			this.fieldControlReportRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlReportRef.TabIndex = 0;
			this.fieldControlReportRef.Value = null;

      // 
      // fieldControlDRAROLIORef
      // 
      this.fieldControlDRAROLIORef.AllowNull = true;
      this.fieldControlDRAROLIORef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LDRjyDQvtGA0LPQsNC90LjQt9Cw0YbQuNGP");
      this.fieldControlDRAROLIORef.IsFieldReadOnly = false;
      this.fieldControlDRAROLIORef.Location = new System.Drawing.Point(20, 70);
      this.fieldControlDRAROLIORef.Name = "fieldControlDRAROLIORef";
      this.fieldControlDRAROLIORef.Row = null;
      this.fieldControlDRAROLIORef.Size = new System.Drawing.Size(450, 50);
      this.fieldControlDRAROLIORef.TabIndex = 0;
      this.fieldControlDRAROLIORef.Value = null;

      // 
      // fieldControlIXRIFENSubType
      // 
      this.fieldControlIXRIFENSubType.AllowNull = true;
      this.fieldControlIXRIFENSubType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INGB0LLRj9C30Lg=");
      this.fieldControlIXRIFENSubType.IsFieldReadOnly = false;
      this.fieldControlIXRIFENSubType.Location = new System.Drawing.Point(20, 120);
      this.fieldControlIXRIFENSubType.Name = "fieldControlIXRIFENSubType";
      this.fieldControlIXRIFENSubType.Row = null;
      this.fieldControlIXRIFENSubType.Size = new System.Drawing.Size(450, 50);
      this.fieldControlIXRIFENSubType.TabIndex = 0;
      this.fieldControlIXRIFENSubType.Value = null;
			// 
			// RALDEVIK_LINKEDRowControl_FINISH
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIKRowPanelMain);
			this.Name = "RALDEVIK_LINKEDRowControl_FINISH";
			this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
      this.RALDEVIKRowPanelMain.ResumeLayout(false);
      this.ResumeLayout(false);
    }
		#endregion
  }
}
