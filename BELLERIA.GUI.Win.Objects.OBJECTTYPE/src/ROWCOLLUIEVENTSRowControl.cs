/*
 * Edits one ROWCOLLUIEVENTS row in a WinForms control that lays six field controls out on one
 * scrolling panel. The constructor builds the controls and localizes them when a manager is given.
 * Init then chooses a layout helper before calling the base Init. ControlCollectionInit binds each
 * control to its row field, hooks its events and files it in FieldControls. SetValues and
 * ChangeValues push row fields into the controls, Validate checks them in a fixed order, and
 * doControlCollectionClear tears down whatever FieldControls holds. layoutHelper_ must be set
 * before the two properties file name getters are read.
 */
using System;
using System.Drawing;
using System.Collections;
using Microsoft.CSharp;
using Microsoft.Win32;
using System.Data;
using System.Data.Common;

using BELLERIA.BLL;
using BELLERIA.BLL.Fields;
using IRow = BELLERIA.BLL.Document.IRow;
using IField = BELLERIA.BLL.Document.IField;
using IRowCollection = BELLERIA.BLL.Document.IRowCollection;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;

using  BELLERIA.BLL.Objects.OBJECTTYPE;
using Common = BELLERIA.Common;
using SystemUtils = BELLERIA.Common.SystemUtils;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;



namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
  /// <summary>
  /// Row editor for ROWCOLLUIEVENTS rows; the per-field work is written out once for each of the
  /// six fields rather than looped.
  /// </summary>
  public class ROWCOLLUIEVENTSRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
  {


  /// <summary>
  /// Hosts all six field controls; PanelMain hands it to the base class, and
  /// doControlCollectionClear removes controls from it.
  /// </summary>
  private System.Windows.Forms.Panel   OBJECTTYPERowPanelMain;
    
	/// <summary>
	/// One control per row field; each field's name is the key that GetFieldControl and
	/// FieldControls use for it.
	/// </summary>
	public BELLERIA.GUI.Win.Fields.FieldControlRow  fieldControlTarget;
	public BELLERIA.GUI.Win.Fields.FieldControlEnum  fieldControlUIEvent;
	public BELLERIA.GUI.Win.Fields.FieldControlMemo  fieldControlEventCode;
	public BELLERIA.GUI.Win.Fields.FieldControlString  fieldControlAssemblyName;
	public BELLERIA.GUI.Win.Fields.FieldControlString  fieldControlClassName;
	public BELLERIA.GUI.Win.Fields.FieldControlMemo  fieldControlClassConfig;


	/// <summary>
	/// Passes a null manager, so the other constructor builds the controls but skips Localize.
	/// </summary>
	public ROWCOLLUIEVENTSRowControl():this(null)
    { }
    

/// <summary>
/// Starts empty and is changed only through setPropertiesPrefix.
/// </summary>
protected string prop_extra_prefix = "";

    /// <summary>
    /// Dispose disposes this container only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;


    public ROWCOLLUIEVENTSRowControl(IGUIObjectManager manager):base(manager)
    {
        // Creating the controls first lets Localize reach them; doLocalize's null checks would
        // otherwise skip every field control.
        InitializeComponent();
        // Localizes with the current UI culture, but not in the designer and not when no manager
        // was given.
        if (!DesignMode && manager != null)
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
    }

    /// <summary>
    /// <seealso cref="BELLERIA.GUI.Win.Common.RowControlBase"/>
    /// </summary>
    public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
    {
		// With no row, the language and layout path come from the parent collection's document, so
		// parentRowCollection must then be non-null or this throws NullReferenceException; both
		// branches use the same layout type and the name ROWCOLLUIEVENTS.
		if (rowToEdit == null)
			layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "ROWCOLLUIEVENTS", string.Empty,
				parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
		else layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "ROWCOLLUIEVENTS", string.Empty, rowToEdit.Language,
			rowToEdit.Manager.SessionInfo.PathLayouts);

        // layoutHelper_ is assigned before this call, so propertiesFileName and
        // propertiesFullFileName have a helper if the base Init reads them.
        base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }



	public void setPropertiesPrefix(string prefix)
    {
		// Only stores the prefix; the control is not rebuilt or reloaded here.
		prop_extra_prefix = prefix;
	}


	/// <summary>
	/// <seealso cref="BELLERIA.GUI.Win.Common.RowControlBase"/>
	/// </summary>
	protected override string propertiesFileName
    {
		// Reads layoutHelper_, which is null until Init runs, so reading this earlier throws.
		get{return layoutHelper_.GetSettingsFileName();}
	}

	protected override string propertiesFullFileName
    {
		get{return layoutHelper_.FileName;}
	}


  /// <summary>
  /// <see cref="BELLERIA.GUI.Win.Common.RowControlBase"/>
  /// </summary>
  protected override void ControlCollectionSetValues(IRow Row)
  {

      // Each field gets its row value plus the control's DocumentTypeMode and DocumentStructName;
      // the as-cast yields null for a row of another type, and the member access then throws
      // NullReferenceException.
      fieldControlTarget.FieldValue = (Row as ROWCOLLUIEVENTS).FIELD_Target;
      fieldControlTarget.DocumentTypeMode = DocumentTypeMode;
      fieldControlTarget.DocumentStructName = DocumentStructName;
      fieldControlUIEvent.FieldValue = (Row as ROWCOLLUIEVENTS).FIELD_UIEvent;
      fieldControlUIEvent.DocumentTypeMode = DocumentTypeMode;
      fieldControlUIEvent.DocumentStructName = DocumentStructName;
      fieldControlEventCode.FieldValue = (Row as ROWCOLLUIEVENTS).FIELD_EventCode;
      fieldControlEventCode.DocumentTypeMode = DocumentTypeMode;
      fieldControlEventCode.DocumentStructName = DocumentStructName;
      fieldControlAssemblyName.FieldValue = (Row as ROWCOLLUIEVENTS).FIELD_AssemblyName;
      fieldControlAssemblyName.DocumentTypeMode = DocumentTypeMode;
      fieldControlAssemblyName.DocumentStructName = DocumentStructName;
      fieldControlClassName.FieldValue = (Row as ROWCOLLUIEVENTS).FIELD_ClassName;
      fieldControlClassName.DocumentTypeMode = DocumentTypeMode;
      fieldControlClassName.DocumentStructName = DocumentStructName;
      fieldControlClassConfig.FieldValue = (Row as ROWCOLLUIEVENTS).FIELD_ClassConfig;
      fieldControlClassConfig.DocumentTypeMode = DocumentTypeMode;
      fieldControlClassConfig.DocumentStructName = DocumentStructName;
    
   
    // The base runs after all six controls hold their values.
    base.ControlCollectionSetValues(Row);

  }


/// <summary>
/// Maps a field name to its control; matching is exact and case-sensitive, so "target" or an
/// unknown name returns null.
/// </summary>
public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
{
	BELLERIA.GUI.Win.Fields.IFieldControl ctrRV = null;
switch(fieldName)
		{
			case "Target": ctrRV = fieldControlTarget; break; 
			case "UIEvent": ctrRV = fieldControlUIEvent; break; 
			case "EventCode": ctrRV = fieldControlEventCode; break; 
			case "AssemblyName": ctrRV = fieldControlAssemblyName; break; 
			case "ClassName": ctrRV = fieldControlClassName; break; 
			case "ClassConfig": ctrRV = fieldControlClassConfig; break; 
			
}
	return ctrRV;
}


	protected override void ControlCollectionChangeValues(IRow Row)
  {
    // Hands each control its field together with the whole row; the same as-cast rule as in
    // ControlCollectionSetValues applies.
    fieldControlTarget.ChangeField((Row as ROWCOLLUIEVENTS).FIELD_Target,Row);
    fieldControlUIEvent.ChangeField((Row as ROWCOLLUIEVENTS).FIELD_UIEvent,Row);
    fieldControlEventCode.ChangeField((Row as ROWCOLLUIEVENTS).FIELD_EventCode,Row);
    fieldControlAssemblyName.ChangeField((Row as ROWCOLLUIEVENTS).FIELD_AssemblyName,Row);
    fieldControlClassName.ChangeField((Row as ROWCOLLUIEVENTS).FIELD_ClassName,Row);
    fieldControlClassConfig.ChangeField((Row as ROWCOLLUIEVENTS).FIELD_ClassConfig,Row);
    // Called after all six fields have been handed over.
    base.ControlCollectionChangeValues(Row);
  }


	protected override void ControlCollectionInit()
  {
            // Tooltip strings are looked up per field in this type's resources;
            // ResourceManager.GetString returns null for a missing key, and that null is passed on
            // to ControlInit.
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLUIEVENTSRowControl));
            // Never changes, so every control gets an empty XmlValue.
            string stXmlValue = "";
            string stFieldCaptionToolTip = "";
            string stFieldEditToolTip = "";

                  stFieldCaptionToolTip = res.GetString("fieldControlTarget.FieldCaptionToolTip");
                  stFieldEditToolTip = res.GetString("fieldControlTarget.FieldEditToolTip");
        // Each field repeats the same steps: XmlValue, ParentControl, ControlInit, then both event
        // hooks, FieldControls and the optional subscription.
        fieldControlTarget.XmlValue = stXmlValue;
		fieldControlTarget.ParentControl = this;
        // ControlInit gets the field's AllowDBNull and Caption from the row, along with ReadOnly,
        // the managers and the shared toolTip1.
        fieldControlTarget.ControlInit(this.GUIManager, Row, ((ROWCOLLUIEVENTS)Row).FIELD_Target, ReadOnly, Manager, ((ROWCOLLUIEVENTS)Row).FIELD_Target.AllowDBNull, ((ROWCOLLUIEVENTS)Row).FIELD_Target.Caption, toolTip1, stFieldCaptionToolTip, stFieldEditToolTip);
		// Every field control reports data changes to the same ctl_OnDataChanged handler and
		// errors to fieldControl_OnSetError.
		fieldControlTarget.OnDataChanged += new global::BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
        fieldControlTarget.OnSetError += new EventHandler(fieldControl_OnSetError);
        // Keyed by the field's Name; doControlCollectionClear empties this collection, so a later
        // init starts from an empty set.
        FieldControls.Add(((ROWCOLLUIEVENTS)Row).FIELD_Target.Name, fieldControlTarget);
        
				// Only runs when a document control is attached; the cast throws
				// InvalidCastException if that control does not implement IObjectUISubscriber.
				if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTarget, ((ROWCOLLUIEVENTS)Row).FIELD_Target);
				
                  // The tooltip variables are overwritten for each field, so no field keeps the
                  // previous field's text.
                  stFieldCaptionToolTip = res.GetString("fieldControlUIEvent.FieldCaptionToolTip");
                  stFieldEditToolTip = res.GetString("fieldControlUIEvent.FieldEditToolTip");
        fieldControlUIEvent.XmlValue = stXmlValue;
		fieldControlUIEvent.ParentControl = this;
        fieldControlUIEvent.ControlInit(this.GUIManager, Row, ((ROWCOLLUIEVENTS)Row).FIELD_UIEvent, ReadOnly, Manager, ((ROWCOLLUIEVENTS)Row).FIELD_UIEvent.AllowDBNull, ((ROWCOLLUIEVENTS)Row).FIELD_UIEvent.Caption, toolTip1, stFieldCaptionToolTip, stFieldEditToolTip);
		fieldControlUIEvent.OnDataChanged += new global::BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
        fieldControlUIEvent.OnSetError += new EventHandler(fieldControl_OnSetError);
        FieldControls.Add(((ROWCOLLUIEVENTS)Row).FIELD_UIEvent.Name, fieldControlUIEvent);
        
				if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlUIEvent, ((ROWCOLLUIEVENTS)Row).FIELD_UIEvent);
				
                  stFieldCaptionToolTip = res.GetString("fieldControlEventCode.FieldCaptionToolTip");
                  stFieldEditToolTip = res.GetString("fieldControlEventCode.FieldEditToolTip");
        fieldControlEventCode.XmlValue = stXmlValue;
		fieldControlEventCode.ParentControl = this;
        fieldControlEventCode.ControlInit(this.GUIManager, Row, ((ROWCOLLUIEVENTS)Row).FIELD_EventCode, ReadOnly, Manager, ((ROWCOLLUIEVENTS)Row).FIELD_EventCode.AllowDBNull, ((ROWCOLLUIEVENTS)Row).FIELD_EventCode.Caption, toolTip1, stFieldCaptionToolTip, stFieldEditToolTip);
		fieldControlEventCode.OnDataChanged += new global::BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
        fieldControlEventCode.OnSetError += new EventHandler(fieldControl_OnSetError);
        FieldControls.Add(((ROWCOLLUIEVENTS)Row).FIELD_EventCode.Name, fieldControlEventCode);
        
				if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEventCode, ((ROWCOLLUIEVENTS)Row).FIELD_EventCode);
				
                  stFieldCaptionToolTip = res.GetString("fieldControlAssemblyName.FieldCaptionToolTip");
                  stFieldEditToolTip = res.GetString("fieldControlAssemblyName.FieldEditToolTip");
        fieldControlAssemblyName.XmlValue = stXmlValue;
		fieldControlAssemblyName.ParentControl = this;
        fieldControlAssemblyName.ControlInit(this.GUIManager, Row, ((ROWCOLLUIEVENTS)Row).FIELD_AssemblyName, ReadOnly, Manager, ((ROWCOLLUIEVENTS)Row).FIELD_AssemblyName.AllowDBNull, ((ROWCOLLUIEVENTS)Row).FIELD_AssemblyName.Caption, toolTip1, stFieldCaptionToolTip, stFieldEditToolTip);
		fieldControlAssemblyName.OnDataChanged += new global::BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
        fieldControlAssemblyName.OnSetError += new EventHandler(fieldControl_OnSetError);
        FieldControls.Add(((ROWCOLLUIEVENTS)Row).FIELD_AssemblyName.Name, fieldControlAssemblyName);
        
				if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAssemblyName, ((ROWCOLLUIEVENTS)Row).FIELD_AssemblyName);
				
                  stFieldCaptionToolTip = res.GetString("fieldControlClassName.FieldCaptionToolTip");
                  stFieldEditToolTip = res.GetString("fieldControlClassName.FieldEditToolTip");
        fieldControlClassName.XmlValue = stXmlValue;
		fieldControlClassName.ParentControl = this;
        fieldControlClassName.ControlInit(this.GUIManager, Row, ((ROWCOLLUIEVENTS)Row).FIELD_ClassName, ReadOnly, Manager, ((ROWCOLLUIEVENTS)Row).FIELD_ClassName.AllowDBNull, ((ROWCOLLUIEVENTS)Row).FIELD_ClassName.Caption, toolTip1, stFieldCaptionToolTip, stFieldEditToolTip);
		fieldControlClassName.OnDataChanged += new global::BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
        fieldControlClassName.OnSetError += new EventHandler(fieldControl_OnSetError);
        FieldControls.Add(((ROWCOLLUIEVENTS)Row).FIELD_ClassName.Name, fieldControlClassName);
        
				if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlClassName, ((ROWCOLLUIEVENTS)Row).FIELD_ClassName);
				
                  stFieldCaptionToolTip = res.GetString("fieldControlClassConfig.FieldCaptionToolTip");
                  stFieldEditToolTip = res.GetString("fieldControlClassConfig.FieldEditToolTip");
        fieldControlClassConfig.XmlValue = stXmlValue;
		fieldControlClassConfig.ParentControl = this;
        fieldControlClassConfig.ControlInit(this.GUIManager, Row, ((ROWCOLLUIEVENTS)Row).FIELD_ClassConfig, ReadOnly, Manager, ((ROWCOLLUIEVENTS)Row).FIELD_ClassConfig.AllowDBNull, ((ROWCOLLUIEVENTS)Row).FIELD_ClassConfig.Caption, toolTip1, stFieldCaptionToolTip, stFieldEditToolTip);
		fieldControlClassConfig.OnDataChanged += new global::BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
        fieldControlClassConfig.OnSetError += new EventHandler(fieldControl_OnSetError);
        FieldControls.Add(((ROWCOLLUIEVENTS)Row).FIELD_ClassConfig.Name, fieldControlClassConfig);
        
				if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlClassConfig, ((ROWCOLLUIEVENTS)Row).FIELD_ClassConfig);
				
  
    // The base runs only after all six controls are registered in FieldControls.
    base.ControlCollectionInit();
  }


  /// <summary>
  /// <see cref="BELLERIA.GUI.Win.Common.DocumentControlBase"/>
  /// </summary>
  protected override bool doControlCollectionClear()
  {
    // Reports false instead of throwing when teardown fails partway.
    bool bisOK = true;
    try
    {
      // FieldControls is enumerated as an IDictionary, so each value is a registered field
      // control.
      foreach (System.Collections.DictionaryEntry entry in FieldControls )
      {
        BELLERIA.GUI.Win.Fields.FieldControlBase ctl = ((BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value);
        // A new delegate for the same target and method still matches the one added in
        // ControlCollectionInit, so -= removes it.
        ctl.OnDataChanged -= new global::BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
        // The control is detached from the panel before Dispose.
        OBJECTTYPERowPanelMain.Controls.Remove(ctl);  
        // If the cast, removal or Dispose throws, the remaining entries are not processed and the
        // Clear below is skipped.
        ctl.Dispose();
      }
      FieldControls.Clear();
    }
    catch
    {
      // Any exception is swallowed; the caller sees only the false result.
      bisOK = false;
    }
    return bisOK;

  }
    
	/// <summary>
	/// <see cref="BELLERIA.GUI.Win.Common.DocumentControlBase"/>
	/// </summary>
	protected override bool ControlCollectionValidate()
	{
	    bool bisOK = true;
        // && short-circuits, so once a check fails the later controls are not validated; for
        // example, an invalid Target leaves UIEvent through ClassConfig unchecked.
        bisOK = bisOK && fieldControlTarget.ValidateFieldValue();
		bisOK = bisOK && fieldControlUIEvent.ValidateFieldValue();
		bisOK = bisOK && fieldControlEventCode.ValidateFieldValue();
		bisOK = bisOK && fieldControlAssemblyName.ValidateFieldValue();
		bisOK = bisOK && fieldControlClassName.ValidateFieldValue();
		bisOK = bisOK && fieldControlClassConfig.ValidateFieldValue();
    	// Runs whether validation passed or failed.
    	AfterControlCollectionValidate();
    	return bisOK;
  	}
    
  

  
  /// <summary>
  /// <see cref="BELLERIA.GUI.Win.Common.RowControlBase"/>
  /// </summary>
    private void panelMain_Enter(object sender, System.EventArgs e)
    {
      // The designer raises Enter too, so it is ignored there.
      if (DesignMode) return;
      // Entering the panel reports this row control as the selected item, tagged with
      // ActiveItemType.IRowControl.
      Rise_OnItemSelect(new  BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this)); 
    }



  /// <summary>
  /// <see cref="BELLERIA.GUI.Win.Common.RowControlBase"/>
  /// </summary>
  protected override System.Windows.Forms.Panel PanelMain
   {get{return OBJECTTYPERowPanelMain;}}


  /// <param name="localizeParameters"></param>
  protected override void doLocalize(LocalizeParameters localizeParameters)
  {
    // Base localization runs first; this type's resources are then applied to the row and to each
    // control.
    base.doLocalize(localizeParameters);
    
    System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLUIEVENTSRowControl));
    
    // The summary template is taken from this type's resources; GetString returns null if the key
    // is missing.
    if (Row!= null) Row.SummaryTemplate = res.GetString("SummaryTemplate");
    // Each control is checked for null, so any one that does not exist yet is skipped instead of
    // throwing.
    if (fieldControlTarget!= null)
    {
      
        // The resource set is assigned before Localize, so the control can look up its own strings
        // while localizing.
        fieldControlTarget.InterfaceResourceSet = res;
        fieldControlTarget.Localize(localizeParameters);
    }      
    if (fieldControlUIEvent!= null)
    {
      
        fieldControlUIEvent.InterfaceResourceSet = res;
        fieldControlUIEvent.Localize(localizeParameters);
    }      
    if (fieldControlEventCode!= null)
    {
      
        fieldControlEventCode.InterfaceResourceSet = res;
        fieldControlEventCode.Localize(localizeParameters);
    }      
    if (fieldControlAssemblyName!= null)
    {
      
        fieldControlAssemblyName.InterfaceResourceSet = res;
        fieldControlAssemblyName.Localize(localizeParameters);
    }      
    if (fieldControlClassName!= null)
    {
      
        fieldControlClassName.InterfaceResourceSet = res;
        fieldControlClassName.Localize(localizeParameters);
    }      
    if (fieldControlClassConfig!= null)
    {
      
        fieldControlClassConfig.InterfaceResourceSet = res;
        fieldControlClassConfig.Localize(localizeParameters);
    }      
  }//protected override void doLocalize(LocalizeParameters localizeParameters)

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
	    // The components container is disposed only on an explicit dispose, not from a finalizer,
	    // and only when it exists.
	    if( disposing && components != null )
	      {
		      components.Dispose();
	      }
	      // Always called, whatever disposing is.
	      base.Dispose( disposing );
    }


	#region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlTarget = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlUIEvent = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlEventCode = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlAssemblyName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlClassName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlClassConfig = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // OBJECTTYPERowPanelMain
            // 
            this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTarget);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlUIEvent);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlEventCode);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAssemblyName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassConfig);
            this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
      // 
      // fieldControlTarget
      // 
      this.fieldControlTarget.AllowNull = true;
      this.fieldControlTarget.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
      this.fieldControlTarget.IsFieldReadOnly = false;
      this.fieldControlTarget.Location = new System.Drawing.Point(20, 20);
      this.fieldControlTarget.Name = "fieldControlTarget";
      this.fieldControlTarget.Row = null;
      this.fieldControlTarget.Size = new System.Drawing.Size(450, 50);
      this.fieldControlTarget.TabIndex = 1;
      this.fieldControlTarget.Value = null;
      // 
      // fieldControlUIEvent
      // 
      this.fieldControlUIEvent.AllowNull = true;
      this.fieldControlUIEvent.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
      this.fieldControlUIEvent.IsFieldReadOnly = false;
      this.fieldControlUIEvent.Location = new System.Drawing.Point(20, 70);
      this.fieldControlUIEvent.Name = "fieldControlUIEvent";
      this.fieldControlUIEvent.Row = null;
      this.fieldControlUIEvent.Size = new System.Drawing.Size(450, 50);
      this.fieldControlUIEvent.TabIndex = 1;
      this.fieldControlUIEvent.Value = null;
      // 
      // fieldControlEventCode
      // 
      this.fieldControlEventCode.AllowNull = true;
      this.fieldControlEventCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
      this.fieldControlEventCode.IsFieldReadOnly = false;
      this.fieldControlEventCode.Location = new System.Drawing.Point(20, 120);
      this.fieldControlEventCode.Name = "fieldControlEventCode";
      this.fieldControlEventCode.Row = null;
      this.fieldControlEventCode.Size = new System.Drawing.Size(450, 50);
      this.fieldControlEventCode.TabIndex = 1;
      this.fieldControlEventCode.Value = null;
      // 
      // fieldControlAssemblyName
      // 
      this.fieldControlAssemblyName.AllowNull = true;
      this.fieldControlAssemblyName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
      this.fieldControlAssemblyName.IsFieldReadOnly = false;
      this.fieldControlAssemblyName.Location = new System.Drawing.Point(20, 170);
      this.fieldControlAssemblyName.Name = "fieldControlAssemblyName";
      this.fieldControlAssemblyName.Row = null;
      this.fieldControlAssemblyName.Size = new System.Drawing.Size(450, 50);
      this.fieldControlAssemblyName.TabIndex = 1;
      this.fieldControlAssemblyName.Value = null;
      // 
      // fieldControlClassName
      // 
      this.fieldControlClassName.AllowNull = true;
      this.fieldControlClassName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
      this.fieldControlClassName.IsFieldReadOnly = false;
      this.fieldControlClassName.Location = new System.Drawing.Point(20, 220);
      this.fieldControlClassName.Name = "fieldControlClassName";
      this.fieldControlClassName.Row = null;
      this.fieldControlClassName.Size = new System.Drawing.Size(450, 50);
      this.fieldControlClassName.TabIndex = 1;
      this.fieldControlClassName.Value = null;
      // 
      // fieldControlClassConfig
      // 
      this.fieldControlClassConfig.AllowNull = true;
      this.fieldControlClassConfig.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
      this.fieldControlClassConfig.IsFieldReadOnly = false;
      this.fieldControlClassConfig.Location = new System.Drawing.Point(20, 270);
      this.fieldControlClassConfig.Name = "fieldControlClassConfig";
      this.fieldControlClassConfig.Row = null;
      this.fieldControlClassConfig.Size = new System.Drawing.Size(450, 50);
      this.fieldControlClassConfig.TabIndex = 1;
      this.fieldControlClassConfig.Value = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "ROWCOLLUIEVENTSRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

    #region Designer code
/// <summary>
/// <see cref="BELLERIA.GUI.Win.Common.RowControlBase"/>
/// </summary>
protected override void AfterInit_CustomCode()
{
}

/// <summary>
/// <see cref="BELLERIA.GUI.Win.Common.RowControlBase"/>
/// </summary>
protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
{
}

/// <summary>
/// <see cref="BELLERIA.GUI.Win.Common.DocumentControlBase"/>
/// </summary>
protected override void AfterControlCollectionValidate_CustomCode()
{
}

/// <summary>
/// <see cref="BELLERIA.GUI.Win.Common.DocumentControlBase"/>
/// </summary>
protected override void AfterFormDesign_CustomCode()
{
}

/// <summary>
/// <see cref="BELLERIA.GUI.Win.Common.RowControlBase"/>
/// </summary>
protected override void AfterSetButtons_CustomCode()
{
}

/// <summary>
/// <see cref="BELLERIA.GUI.Win.Common.RowControlBase"/>
/// </summary>
protected override void AfterDelete_CustomCode()
{
}

/// <summary>
/// <see cref="BELLERIA.GUI.Win.Common.RowControlBase"/>
/// </summary>
protected override void AfterEdit_CustomCode()
{
}

/// <summary>
/// <see cref="BELLERIA.GUI.Win.Common.RowControlBase"/>
/// </summary>
protected override void AfterSelection_CustomCode()
{
}

/// <summary>
/// <see cref="BELLERIA.GUI.Win.Common.RowControlBase"/>
/// </summary>
protected override void BeforeEdit_CustomCode()
{
}


		#endregion
	}

}   
