/*
 * Binds one Num_Values document row to a docked WinForms panel that holds three field controls: an
 * integer, a string and a Guid editor, one for each field of the row. The constructor builds the
 * panel and its controls, and it localizes them when a manager is given. Init then builds the
 * layout helper that the properties-file overrides read, and only after that passes control to
 * base.Init. The ControlCollection overrides share FieldControls and the three control fields:
 * they bind each control to its row field and register it, rebind the controls to another row,
 * validate them in a fixed order, and unhook and dispose them again. GetFieldControl maps a field
 * name back to its control.
 */
namespace BELLERIA.GUI.Win.Objects.STDNumerator
{
  /// <summary>
  /// Edits one Num_Values row through three field controls. Every method that reads Row casts it
  /// with "as", so a row of any other type gives null and the following member access throws
  /// NullReferenceException.
  /// </summary>
  public class Num_ValuesRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
  {
    /// <summary>
    /// Created in InitializeComponent, returned by PanelMain, and the container that
    /// doControlCollectionClear removes each field control from before disposing it.
    /// </summary>
    private System.Windows.Forms.Panel STDNumeratorRowPanelMain;

    /// <summary>
    /// Integer editor for FIELD_the_Value; GetFieldControl finds it under the name "the_Value".
    /// </summary>
    public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlthe_Value;

    /// <summary>
    /// String editor for FIELD_OwnerPartName; InitializeComponent places it second in the panel.
    /// </summary>
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOwnerPartName;

    /// <summary>
    /// Guid editor for FIELD_OwnerRowID; InitializeComponent places it last in the panel.
    /// </summary>
    public BELLERIA.GUI.Win.Fields.FieldControlGuid fieldControlOwnerRowID;

    /// <summary>
    /// Passes a null manager, so construction skips localization.
    /// </summary>
    public Num_ValuesRowControl()
    : this(null)
    {
    }

    /// <summary>
    /// Starts empty and changes only through setPropertiesPrefix.
    /// </summary>
    protected string prop_extra_prefix = string.Empty;

    /// <summary>
    /// Stays null unless something assigns it, which is why Dispose checks it before disposing.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
  
    /// <summary>
    /// InitializeComponent runs before Localize, so doLocalize finds the three field controls
    /// already created.
    /// </summary>
    public Num_ValuesRowControl(IGUIObjectManager manager) : base(manager)
    {
      InitializeComponent();

      // Localization is skipped in the designer and when built through the parameterless
      // constructor, which passes a null manager.
      if (!DesignMode && manager != null)
      {
        // The culture is read once, at construction; a later change of Application.CurrentCulture
        // needs another Localize call.
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,false,true,false));
      }
    }
               
    /// <summary>
    /// Both branches build a row-control layout helper for "Num_Values" with an empty third
    /// argument; they differ only in where language and layout path come from.
    /// </summary>
    public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)            
    {             
      // With no row to edit, language and layout path come from the parent collection's document,
      // so parentRowCollection must not be null in that case.
      if (rowToEdit == null)
      {
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,"Num_Values","",parentRowCollection.Document.Language,parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      }
      else
      {
        // This branch reads language and layout path from the row and its manager, so it does not
        // read parentRowCollection.
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,"Num_Values","",rowToEdit.Language,rowToEdit.Manager.SessionInfo.PathLayouts);
      }
      // The propertiesFileName and propertiesFullFileName overrides dereference layoutHelper_, so
      // it is assigned before control passes to base.Init.
      base.Init(guiManager, rowToEdit, parentRowCollection , documentControl, readOnly );
    }

    /// <summary>
    /// Stores the prefix as given, null included, with no check.
    /// </summary>
    public void setPropertiesPrefix(string prefix)
    {
      this.prop_extra_prefix=prefix;
    }

    /// <summary>
    /// Reads layoutHelper_, which this class assigns in Init, so the name depends on the language
    /// and layout path chosen there.
    /// </summary>
    protected override string propertiesFileName
    {
      get
      {
        return layoutHelper_.GetSettingsFileName();
      }
    }
    
    /// <summary>
    /// Returns the helper's full FileName, not the settings file name that propertiesFileName
    /// returns.
    /// </summary>
    protected override string propertiesFullFileName
    {
      get
      {
        return layoutHelper_.FileName;
      }
    } 

    /// <summary>
    /// Does the first binding of the controls; ControlCollectionChangeValues rebinds the same
    /// controls later without creating new ones.
    /// </summary>
    protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)            
    {       
      // Each control gets the row's field plus the document mode and structure name; the base call
      // comes last, after all three are bound.
      fieldControlthe_Value.FieldValue             = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_the_Value;
      // Mode and structure name come from this row control, so all three fields get the same
      // values.
      fieldControlthe_Value.DocumentTypeMode       = DocumentTypeMode;
      fieldControlthe_Value.DocumentStructName     = DocumentStructName;
         
      fieldControlOwnerPartName.FieldValue             = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_OwnerPartName;
      fieldControlOwnerPartName.DocumentTypeMode       = DocumentTypeMode;
      fieldControlOwnerPartName.DocumentStructName     = DocumentStructName;
         
      fieldControlOwnerRowID.FieldValue             = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_OwnerRowID;
      fieldControlOwnerRowID.DocumentTypeMode       = DocumentTypeMode;
      fieldControlOwnerRowID.DocumentStructName     = DocumentStructName;
      base.ControlCollectionSetValues ( Row);
    }
  
    /// <summary>
    /// Names must match exactly; an unknown name returns null.
    /// </summary>
    public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
    {
      // Starts as null and stays null when no case matches; a null fieldName also matches no case
      // and returns null.
      BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null ;
      switch (fieldName)
      {
        // Matching is case-sensitive, so "the_value" finds no control.
        case "the_Value"            : fieldControl = fieldControlthe_Value; break ;
                                                                                     
        case "OwnerPartName"            : fieldControl = fieldControlOwnerPartName; break ;
                                                                                     
        case "OwnerRowID"            : fieldControl = fieldControlOwnerRowID; break ;
      }
     
      return fieldControl;
    }

    /// <summary>
    /// Rebinds the existing controls to another row's fields instead of creating new ones, with the
    /// same Num_Values requirement on Row.
    /// </summary>
    protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)            
    {            
      // ChangeField gets both the new field and the row that owns it.
      fieldControlthe_Value.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_the_Value,Row);        
      fieldControlOwnerPartName.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_OwnerPartName,Row);        
      fieldControlOwnerRowID.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_OwnerRowID,Row);        
      // The base step runs last, after all three controls point at the new row.
      base.ControlCollectionChangeValues ( Row);
    }

    /// <summary>
    /// For each field the same sequence runs: read the two tooltip strings, clear XmlValue, set the
    /// parent, call ControlInit, hook the change and error events, add the control to
    /// FieldControls, and subscribe it to the document control. Only the field differs between the
    /// three blocks.
    /// </summary>
    protected override void ControlCollectionInit()         
    {           
      // Captions and tooltips are read from this type's resources; ResourceManager.GetString
      // returns null for a missing key.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Num_ValuesRowControl));

      string fieldName        = string.Empty;
      string fieldCaption     = string.Empty;
      string fieldDescription = string.Empty;

      // The resource keys are the control name plus a fixed suffix, so renaming a control also
      // means renaming its resource entries.
      fieldCaption     = resources.GetString("fieldControlthe_Value.FieldCaptionToolTip");
      fieldDescription = resources.GetString("fieldControlthe_Value.FieldEditToolTip");
                      
      // XmlValue is cleared before ControlInit binds the field to the row.
      fieldControlthe_Value.XmlValue             = ""; 
      fieldControlthe_Value.ParentControl        = ( IRowControl )this; 
           
      // ControlInit receives the field's own AllowDBNull and Caption from the row alongside
      // ReadOnly, the shared toolTip1 and the two resource strings.
      fieldControlthe_Value.ControlInit(
                                    GUIManager,
                                    Row,
                                    (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_the_Value,
                                    ReadOnly,
                                    this.Manager,
                                    (Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_the_Value.AllowDBNull,
                                    (Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_the_Value.Caption,
                                    this.toolTip1,
                                    fieldCaption,
                                    fieldDescription
                                    );

      // This same ctl_OnDataChanged handler is what doControlCollectionClear later removes again.
      fieldControlthe_Value.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlthe_Value.OnSetError    += new System.EventHandler(fieldControl_OnSetError);
      // IDictionary.Add rejects a key already present, so doControlCollectionClear has to run
      // before this method runs again on the same instance.
      FieldControls.Add((object)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_the_Value.Name, (object)fieldControlthe_Value);
      // Subscription to the document control happens only when one was supplied; editing still
      // works without it.
      if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, (fieldControlthe_Value as BELLERIA.GUI.Win.Fields.IFieldControl), (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_the_Value );
    
      // Same sequence as above, for OwnerPartName.
      fieldCaption     = resources.GetString("fieldControlOwnerPartName.FieldCaptionToolTip");
      fieldDescription = resources.GetString("fieldControlOwnerPartName.FieldEditToolTip");
                      
      fieldControlOwnerPartName.XmlValue             = ""; 
      fieldControlOwnerPartName.ParentControl        = ( IRowControl )this; 
           
      fieldControlOwnerPartName.ControlInit(
                                    GUIManager,
                                    Row,
                                    (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_OwnerPartName,
                                    ReadOnly,
                                    this.Manager,
                                    (Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_OwnerPartName.AllowDBNull,
                                    (Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_OwnerPartName.Caption,
                                    this.toolTip1,
                                    fieldCaption,
                                    fieldDescription
                                    );

      fieldControlOwnerPartName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlOwnerPartName.OnSetError    += new System.EventHandler(fieldControl_OnSetError);
      // The key is the field's Name taken from the row, so FieldControls is keyed by field name
      // and not by control name.
      FieldControls.Add((object)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_OwnerPartName.Name, (object)fieldControlOwnerPartName);
      if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, (fieldControlOwnerPartName as BELLERIA.GUI.Win.Fields.IFieldControl), (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_OwnerPartName );
    
      // Same sequence again, for OwnerRowID, the last of the three fields.
      fieldCaption     = resources.GetString("fieldControlOwnerRowID.FieldCaptionToolTip");
      fieldDescription = resources.GetString("fieldControlOwnerRowID.FieldEditToolTip");
                      
      fieldControlOwnerRowID.XmlValue             = ""; 
      fieldControlOwnerRowID.ParentControl        = ( IRowControl )this; 
           
      fieldControlOwnerRowID.ControlInit(
                                    GUIManager,
                                    Row,
                                    (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_OwnerRowID,
                                    ReadOnly,
                                    this.Manager,
                                    (Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_OwnerRowID.AllowDBNull,
                                    (Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_OwnerRowID.Caption,
                                    this.toolTip1,
                                    fieldCaption,
                                    fieldDescription
                                    );

      fieldControlOwnerRowID.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlOwnerRowID.OnSetError    += new System.EventHandler(fieldControl_OnSetError);
      FieldControls.Add((object)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_OwnerRowID.Name, (object)fieldControlOwnerRowID);
      if(documentControl_ != null)  ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, (fieldControlOwnerRowID as BELLERIA.GUI.Win.Fields.IFieldControl), (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.STDNumerator.Num_Values).FIELD_OwnerRowID );
    
      // The base step runs only after all three controls are registered in FieldControls and
      // subscribed.
      base.ControlCollectionInit();           
    }          

    /// <summary>
    /// Unhooks, removes and disposes each control listed in FieldControls, then empties the
    /// dictionary. It returns false instead of throwing when any step fails.
    /// </summary>
    protected override bool doControlCollectionClear()
    {
      bool b_result = true;        
      try       
      {
        foreach(System.Collections.DictionaryEntry entry in FieldControls)          
        {            
          // The cast expects each value to derive from FieldControlBase; any other value throws
          // InvalidCastException, which the catch below turns into a false result.
          BELLERIA.GUI.Win.Fields.FieldControlBase ctrl = (BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value;            
          // A new delegate for the same target and method compares equal, so -= removes the
          // handler that was added during init.
          ctrl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);            
          // The control is taken off the panel before it is disposed.
          STDNumeratorRowPanelMain.Controls.Remove(ctrl);            
          ctrl.Dispose();          
        }          
        // Clear is reached only if the loop finishes; after an exception the remaining entries
        // stay in FieldControls.
        FieldControls.Clear();        
      }       
      catch       
      {          
        // The catch swallows any exception from the loop or from Clear, and only the false result
        // reports it.
        b_result = false;        
      }        
      return b_result;      
    }                           
  
    /// <summary>
    /// Returns true only when all three controls validate; they are checked in the order the_Value,
    /// OwnerPartName, OwnerRowID.
    /// </summary>
    protected override bool ControlCollectionValidate()       
    {            
      // Starting at true means each step can only turn the result to false, never back to true.
      bool b_result = true;       
     
      // The && chain stops at the first failing field, so later fields are not validated once one
      // fails.
      b_result = b_result && fieldControlthe_Value              .ValidateFieldValue();
                                                                                      
      b_result = b_result && fieldControlOwnerPartName              .ValidateFieldValue();
                                                                                      
      b_result = b_result && fieldControlOwnerRowID              .ValidateFieldValue();
                                
      // This runs whether or not validation passed.
      AfterControlCollectionValidate();        
                      
      return b_result;
    }                
            
    /// <summary>
    /// InitializeComponent wires this handler to the panel's Enter event, so it runs when focus
    /// moves into the panel.
    /// </summary>
    private void panelMain_Enter(object sender, System.EventArgs e)          
    {            
      if(DesignMode) 
        return;      

      // Entering the panel reports this row as the selected item, but not in the designer.
      Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
    } 

    /// <summary>
    /// Gives the base class the designer-built panel that holds the field controls.
    /// </summary>
    protected override System.Windows.Forms.Panel PanelMain
    {
      get
      {
        return STDNumeratorRowPanelMain;
      }
    }

    /// <summary>
    /// Localizes the base first, then sets the row's summary template, then gives each field
    /// control this type's resource set before localizing it.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      base.doLocalize(localizeParameters);
      // A new resource manager for this type is built on each call and shared by the three
      // controls.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Num_ValuesRowControl));
      // SummaryTemplate is set only when a row is bound, and base localization runs first.
      if(Row!=null)Row.SummaryTemplate = resources.GetString("SummaryTemplate");
      // Each control is checked separately, so a null control skips only its own localization.
      if(fieldControlthe_Value != null)
      {              
        fieldControlthe_Value.InterfaceResourceSet = resources;
        fieldControlthe_Value.Localize(localizeParameters);
      }
      if(fieldControlOwnerPartName != null)
      {              
        fieldControlOwnerPartName.InterfaceResourceSet = resources;
        fieldControlOwnerPartName.Localize(localizeParameters);
      }
      if(fieldControlOwnerRowID != null)
      {              
        fieldControlOwnerRowID.InterfaceResourceSet = resources;
        fieldControlOwnerRowID.Localize(localizeParameters);
      }
    }

    protected override void Dispose(bool disposing)
    {
      // components is disposed only when it exists; the child controls are disposed with the
      // control tree in base.Dispose.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // base.Dispose runs for both values of disposing, after components has been handled.
      base.Dispose(disposing);
    }           
    
    /// <summary>
    /// The fields are stacked 50 pixels apart, which is their height, at y = 20, 70 and 120, so
    /// they touch without overlapping. All three share TabIndex 1, so their tab order follows their
    /// order in the panel.
    /// </summary>
    private void InitializeComponent()
    {
      this.STDNumeratorRowPanelMain = new System.Windows.Forms.Panel();
      this.fieldControlthe_Value = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
      this.fieldControlOwnerPartName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
      this.fieldControlOwnerRowID = new BELLERIA.GUI.Win.Fields.FieldControlGuid(this.GUIObjectManager);
      this.STDNumeratorRowPanelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // STDNumeratorRowPanelMain
      // 
      this.STDNumeratorRowPanelMain.AutoScroll = true;
      this.STDNumeratorRowPanelMain.Controls.Add(this.fieldControlthe_Value);
      this.STDNumeratorRowPanelMain.Controls.Add(this.fieldControlOwnerPartName);
      this.STDNumeratorRowPanelMain.Controls.Add(this.fieldControlOwnerRowID);
      this.STDNumeratorRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.STDNumeratorRowPanelMain.Location = new System.Drawing.Point(0, 0);
      this.STDNumeratorRowPanelMain.Name = "STDNumeratorRowPanelMain";
      this.STDNumeratorRowPanelMain.Size = new System.Drawing.Size(734, 320);
      this.STDNumeratorRowPanelMain.TabIndex = 0;
      this.STDNumeratorRowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
      // 
      // fieldControlthe_Value
      // 
      this.fieldControlthe_Value.AllowNull = true;
      this.fieldControlthe_Value.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjQtQ==");
      this.fieldControlthe_Value.IsFieldReadOnly = false;
      this.fieldControlthe_Value.Location = new System.Drawing.Point(20, 20);
      this.fieldControlthe_Value.Name = "fieldControlthe_Value";
      this.fieldControlthe_Value.Row = null;
      this.fieldControlthe_Value.Size = new System.Drawing.Size(450, 50);
      this.fieldControlthe_Value.TabIndex = 1;
      this.fieldControlthe_Value.Value = null;
      // 
      // fieldControlOwnerPartName
      // 
      this.fieldControlOwnerPartName.AllowNull = true;
      this.fieldControlOwnerPartName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7");
      this.fieldControlOwnerPartName.IsFieldReadOnly = false;
      this.fieldControlOwnerPartName.Location = new System.Drawing.Point(20, 70);
      this.fieldControlOwnerPartName.Name = "fieldControlOwnerPartName";
      this.fieldControlOwnerPartName.Row = null;
      this.fieldControlOwnerPartName.Size = new System.Drawing.Size(450, 50);
      this.fieldControlOwnerPartName.TabIndex = 1;
      this.fieldControlOwnerPartName.Value = null;
      // 
      // fieldControlOwnerRowID
      // 
      this.fieldControlOwnerRowID.AllowNull = true;
      this.fieldControlOwnerRowID.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQtNC10L3RgtC40YTQuNC60LDRgtC+0YAg0YHRgtGA0L7QutC4");
      this.fieldControlOwnerRowID.IsFieldReadOnly = false;
      this.fieldControlOwnerRowID.Location = new System.Drawing.Point(20, 120);
      this.fieldControlOwnerRowID.Name = "fieldControlOwnerRowID";
      this.fieldControlOwnerRowID.Row = null;
      this.fieldControlOwnerRowID.Size = new System.Drawing.Size(450, 50);
      this.fieldControlOwnerRowID.TabIndex = 1;
      this.fieldControlOwnerRowID.Value = null;
            
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.STDNumeratorRowPanelMain);
      this.Name = "Num_ValuesRowControl";
      this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(this.STDNumeratorRowPanelMain, 0);
      this.STDNumeratorRowPanelMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }        
   
    /// <summary>
    /// These hooks are empty, so the base class steps run here with no row-specific additions.
    /// </summary>
    protected override void AfterInit_CustomCode()
    {
     
    }    
   
    /// <summary>
    /// Empty, so args is passed on as received and Cancel keeps whatever value it already had.
    /// </summary>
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
