/*
 * Binds one Num_zones row to a single string field control placed in a docked, scrolling panel.
 * Init chooses where the layout settings come from: the row when one is given, otherwise the
 * parent collection's document. It then passes control to the base class. ControlCollectionInit
 * fills the field control and registers it in FieldControls under the field's name, and
 * doControlCollectionClear later walks those entries to unhook and dispose it. Localization runs
 * from the manager constructor and from doLocalize, which push a resource set into the field
 * control and a summary template onto the row.
 */
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.STDNumerator
{
  /// <summary>
  /// Edits one Num_zones row through its zone mask field control. Every method that reads Row casts it
  /// with "as", so a row of any other type gives null and the following member access throws
  /// NullReferenceException.
  /// </summary>
  public class Num_zonesRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
  {
    /// <summary>
    /// Hosts the field control. PanelMain hands it to the base class, and doControlCollectionClear
    /// removes field controls from it.
    /// </summary>
    private System.Windows.Forms.Panel STDNumeratorRowPanelMain;

    /// <summary>
    /// GetFieldControl returns this control for the name "ZoneMask".
    /// </summary>
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlZoneMask;



    /// <summary>
    /// Chains with a null manager, so the constructor below skips localization.
    /// </summary>
    public Num_zonesRowControl()
    : this(null)
    {
    }

    protected string prop_extra_prefix = string.Empty;

    private System.ComponentModel.IContainer components = null;
  
    /// <summary>
    /// InitializeComponent must come first because it creates fieldControlZoneMask, which Localize
    /// then configures.
    /// </summary>
    public Num_zonesRowControl(IGUIObjectManager manager) : base(manager)
    {
      InitializeComponent();

      // Skipped in the designer and whenever no manager is passed, as with the parameterless
      // constructor.
      if (!DesignMode && manager != null)
      {
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false));
      }
    }
               
    public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)            
    {             
      // With no row, the language and layout path come from the parent collection's document, so
      // parentRowCollection must then be non-null. With a row, the row's own language and manager
      // are used.
      if (rowToEdit == null)
      {
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,"Num_zones","",parentRowCollection.Document.Language,parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      }
      else
      {
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,"Num_zones","",rowToEdit.Language,rowToEdit.Manager.SessionInfo.PathLayouts);
      }
      // layoutHelper_ is assigned before the base call, so it is already set while base.Init runs.
      base.Init(guiManager, rowToEdit, parentRowCollection , documentControl, readOnly );
    }

    public void setPropertiesPrefix(string prefix)
    {
      this.prop_extra_prefix=prefix;
    }

    /// <summary>
    /// Both property getters dereference layoutHelper_, so they throw NullReferenceException if
    /// read before Init has assigned it.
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
      {
        return layoutHelper_.FileName;
      }
    } 

    protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)            
    {       
      // The control gets the row's field plus the document mode and structure name; the base call
      // comes last.
      fieldControlZoneMask.FieldValue             = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_zones).FIELD_ZoneMask;
      fieldControlZoneMask.DocumentTypeMode       = DocumentTypeMode;
      fieldControlZoneMask.DocumentStructName     = DocumentStructName;
         
         
      base.ControlCollectionSetValues ( Row);
    }
  
    /// <summary>
    /// Matching is exact and case-sensitive. Any other name, including null, falls through the
    /// switch and returns null.
    /// </summary>
    public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
    {
      BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null ;
      switch (fieldName)
      {
        case "ZoneMask"            : fieldControl = fieldControlZoneMask; break ;
                                                                                     
      }
     
      return fieldControl;
    }

    /// <summary>
    /// Rebinds the existing controls to another row's fields instead of creating new ones, with the
    /// same Num_zones requirement on Row.
    /// </summary>
    protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)            
    {            
      fieldControlZoneMask.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_zones).FIELD_ZoneMask,Row);        
      base.ControlCollectionChangeValues ( Row);
    }

    protected override void ControlCollectionInit()         
    {           
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Num_zonesRowControl));

      string fieldName        = string.Empty;
      string fieldCaption     = string.Empty;
      string fieldDescription = string.Empty;

      // ComponentResourceManager.GetString returns null for a missing key, so a missing resource
      // gives a null tooltip text.
      fieldCaption     = resources.GetString("fieldControlZoneMask.FieldCaptionToolTip");
      fieldDescription = resources.GetString("fieldControlZoneMask.FieldEditToolTip");
                      
      fieldControlZoneMask.XmlValue             = ""; 
      fieldControlZoneMask.ParentControl        = ( IRowControl )this; 
           
      fieldControlZoneMask.ControlInit(
                                    GUIManager,
                                    Row,
                                    (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_zones).FIELD_ZoneMask,
                                    ReadOnly,
                                    this.Manager,
                                    (Row as BELLERIA.BLL.Objects.STDNumerator.Num_zones).FIELD_ZoneMask.AllowDBNull,
                                    (Row as BELLERIA.BLL.Objects.STDNumerator.Num_zones).FIELD_ZoneMask.Caption,
                                    this.toolTip1,
                                    fieldCaption,
                                    fieldDescription
                                    );

      fieldControlZoneMask.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlZoneMask.OnSetError    += new System.EventHandler(fieldControl_OnSetError);
      // FieldControls is keyed by the field's Name. doControlCollectionClear casts every value to
      // FieldControlBase, so each control added here must derive from it.
      FieldControls.Add((object)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_zones).FIELD_ZoneMask.Name, (object)fieldControlZoneMask);
      // Subscription to the document control is skipped when documentControl_ is null.
      if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, (fieldControlZoneMask as BELLERIA.GUI.Win.Fields.IFieldControl), (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_zones).FIELD_ZoneMask );
    
      base.ControlCollectionInit();           
    }          

    /// <summary>
    /// Any exception while unhooking, removing or disposing stops the loop and returns false.
    /// FieldControls.Clear is then not reached, so the entries stay in the collection.
    /// </summary>
    protected override bool doControlCollectionClear()
    {
      bool b_result = true;        
      try       
      {
        foreach(System.Collections.DictionaryEntry entry in FieldControls)          
        {            
          BELLERIA.GUI.Win.Fields.FieldControlBase ctrl = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;            
          // Removing a freshly built delegate still detaches the handler added in
          // ControlCollectionInit, because delegate equality compares the target and the method.
          ctrl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);            
          STDNumeratorRowPanelMain.Controls.Remove(ctrl);            
          ctrl.Dispose();          
        }          
        FieldControls.Clear();        
      }       
      catch       
      {          
        b_result = false;        
      }        
      return b_result;      
    }                           
  
    /// <summary>
    /// With one field, the result is simply that field's ValidateFieldValue.
    /// AfterControlCollectionValidate runs even when validation fails.
    /// </summary>
    protected override bool ControlCollectionValidate()       
    {            
      bool b_result = true;       
     
      b_result = b_result && fieldControlZoneMask              .ValidateFieldValue();
                                                                                      
                                
      AfterControlCollectionValidate();        
                      
      return b_result;
    }                
            
    /// <summary>
    /// Entering the panel reports this row control as the active item to listeners.
    /// </summary>
    private void panelMain_Enter(object sender, System.EventArgs e)          
    {            
      if(DesignMode) 
        return;      

      Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
    } 

    protected override System.Windows.Forms.Panel PanelMain
    {
      get
      {
        return STDNumeratorRowPanelMain;
      }
    }

    /// <summary>
    /// Base localization runs first. Then this type's resources supply the row's summary template
    /// and the field control's resource set, each only when its target is non-null.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      base.doLocalize(localizeParameters);
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Num_zonesRowControl));
      if(Row!=null)Row.SummaryTemplate = resources.GetString("SummaryTemplate");
      if(fieldControlZoneMask != null)
      {              
        fieldControlZoneMask.InterfaceResourceSet = resources;
        fieldControlZoneMask.Localize(localizeParameters);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }           
    
    /// <summary>
    /// The mask field sits at y = 20 in the panel.
    /// </summary>
    private void InitializeComponent()
    {
      this.STDNumeratorRowPanelMain = new System.Windows.Forms.Panel();
      this.fieldControlZoneMask = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
      this.STDNumeratorRowPanelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // STDNumeratorRowPanelMain
      // 
      this.STDNumeratorRowPanelMain.AutoScroll = true;
      this.STDNumeratorRowPanelMain.Controls.Add(this.fieldControlZoneMask);
      this.STDNumeratorRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.STDNumeratorRowPanelMain.Location = new System.Drawing.Point(0, 0);
      this.STDNumeratorRowPanelMain.Name = "STDNumeratorRowPanelMain";
      this.STDNumeratorRowPanelMain.Size = new System.Drawing.Size(734, 320);
      this.STDNumeratorRowPanelMain.TabIndex = 0;
      this.STDNumeratorRowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
      // 
      // fieldControlZoneMask
      // 
      this.fieldControlZoneMask.AllowNull = true;
      this.fieldControlZoneMask.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQsNGB0LrQsCDQt9C+0L3Riw==");
      this.fieldControlZoneMask.IsFieldReadOnly = false;
      this.fieldControlZoneMask.Location = new System.Drawing.Point(20, 20);
      this.fieldControlZoneMask.Name = "fieldControlZoneMask";
      this.fieldControlZoneMask.Row = null;
      this.fieldControlZoneMask.Size = new System.Drawing.Size(450, 50);
      this.fieldControlZoneMask.TabIndex = 1;
      this.fieldControlZoneMask.Value = null;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.STDNumeratorRowPanelMain);
      this.Name = "Num_zonesRowControl";
      this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(this.STDNumeratorRowPanelMain, 0);
      this.STDNumeratorRowPanelMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }        
   
    /// <summary>
    /// These overrides have empty bodies, so none of these hooks adds behaviour for this row
    /// control.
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
