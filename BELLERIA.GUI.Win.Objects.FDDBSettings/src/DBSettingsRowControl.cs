/*
 * Edits one DBSettings row through six field controls stacked on a scrolling panel. Init builds a
 * layout helper from the row, or from the parent collection's document for a new row, and then
 * passes control to the base. ControlCollectionInit binds each control to its field and registers
 * it in FieldControls. SetValues and ChangeValues rebind the controls to a row, Validate checks
 * them top to bottom, and doControlCollectionClear tears them down. Localization uses this type's
 * resources both for the controls and for the row's summary template. Every field-touching
 * override casts Row to DBSettings, so only rows of that type may be handed in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.FDDBSettings;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.FDDBSettings
{
  /// <summary>
  /// Row editor for a DBSettings row: one field control per column, bound, localized, validated and
  /// registered by field name in FieldControls.
  /// </summary>
  public class DBSettingsRowControl : PieceRowControlBase,IRowControl, IActiveItem, IControlLocalizator
  {
    /// <summary>
    /// Holds all six field controls. PanelMain hands it to the base, and doControlCollectionClear
    /// removes the controls from it.
    /// </summary>
    private System.Windows.Forms.Panel FDDBSettingsRowPanelMain;
    /// <summary>
    /// Public field controls, one per DBSettings column, created in InitializeComponent and looked
    /// up by field name through GetFieldControl.
    /// </summary>
    public FieldControlRow fieldControlDefLanguageRef;
    public FieldControlString fieldControlDBVersion;
    public FieldControlInt fieldControlSessionsStore;
    public FieldControlInt fieldControlLogsStore;
    public FieldControlEnum fieldControlMultilanguage;
    public FieldControlEnum fieldControlLockType;
    /// <summary>
    /// Parameterless path passes a null manager, so the main constructor skips localization.
    /// </summary>
    public DBSettingsRowControl():this(null)
    {
    }
    /// <summary>
    /// Empty until setPropertiesPrefix assigns it.
    /// </summary>
    protected string prop_extra_prefix = string.Empty;
  private System.ComponentModel.IContainer components = null;
  public DBSettingsRowControl( IGUIObjectManager manager ) : base( manager )
  {
      // Required for Win Form Designer support
      InitializeComponent();

      // The designer and the parameterless constructor both land here; localizing needs a manager,
      // so it is skipped for them.
      if( !DesignMode && manager != null )
      {
          // Captures Application.CurrentCulture at construction time. A later culture change needs
          // another Localize call.
          Localize( new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false ) );
      }
  }
   
    public override void Init(IGUIManager guiManager,IRow rowToEdit, IRowCollection parentRowCollection,IDocumentControl documentControl, bool readOnly)
    {
      // A null rowToEdit means a new row, so language and layout path come from the parent
      // collection's document; parentRowCollection must then be non-null.
      if (rowToEdit == null)
        layoutHelper_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "DBSettings", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      else
        layoutHelper_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "DBSettings", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
      // Runs after layoutHelper_ is built, because the propertiesFileName and
      // propertiesFullFileName getters dereference it.
      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }
    
    /// <summary>
    /// Overwrites any earlier prefix; the value is stored exactly as given, null included.
    /// </summary>
    public void setPropertiesPrefix( string prefix )
    {
        prop_extra_prefix = prefix;
    }
    protected override string propertiesFileName
    {
      // Taken from the layout helper built in Init for the "DBSettings" row-control layout and the
      // language of the row or of its document.
      get { return layoutHelper_.GetSettingsFileName(); }
    }

    protected override string propertiesFullFileName
    {
      // The full path, whereas propertiesFileName takes the name from GetSettingsFileName.
      get { return layoutHelper_.FileName; }
    }
    /// <summary>
    /// Assigns FieldValue directly on the existing controls. ChangeValues instead goes through
    /// ChangeField and also passes the row.
    /// </summary>
    protected override void ControlCollectionSetValues(IRow Row)
    {      
      // Row must be a DBSettings; any other type makes the "as" cast null and this line throws
      // NullReferenceException.
      fieldControlDefLanguageRef.FieldValue = (IField)(Row as DBSettings).FIELD_DefLanguageRef;
      // Each control also receives the host's DocumentTypeMode and DocumentStructName, the same
      // pair for all six fields.
      fieldControlDefLanguageRef.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlDefLanguageRef.DocumentStructName = this.DocumentStructName;
      
      fieldControlDBVersion.FieldValue = (IField)(Row as DBSettings).FIELD_DBVersion;
      fieldControlDBVersion.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlDBVersion.DocumentStructName = this.DocumentStructName;
      
      fieldControlSessionsStore.FieldValue = (IField)(Row as DBSettings).FIELD_SessionsStore;
      fieldControlSessionsStore.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlSessionsStore.DocumentStructName = this.DocumentStructName;
      
      fieldControlLogsStore.FieldValue = (IField)(Row as DBSettings).FIELD_LogsStore;
      fieldControlLogsStore.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlLogsStore.DocumentStructName = this.DocumentStructName;
      
      fieldControlMultilanguage.FieldValue = (IField)(Row as DBSettings).FIELD_Multilanguage;
      fieldControlMultilanguage.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlMultilanguage.DocumentStructName = this.DocumentStructName;
      
      fieldControlLockType.FieldValue = (IField)(Row as DBSettings).FIELD_LockType;
      fieldControlLockType.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlLockType.DocumentStructName = this.DocumentStructName;
      
      // Base runs last, after every field control is bound to the new row.
      base.ControlCollectionSetValues(Row);
    }
    /// <summary>
    /// Keys are exact, case-sensitive field names; an unknown name returns null rather than
    /// throwing.
    /// </summary>
    public override IFieldControl GetFieldControl( string fieldName)
    {
        // Stays null when no case matches. That includes a null fieldName, which a switch on
        // string accepts without throwing.
        IFieldControl result = null;      
        switch(fieldName) 
			{
            // For example, "DBVersion" returns fieldControlDBVersion, while "dbversion" matches no
            // case and returns null.
            case "DefLanguageRef":
        result = fieldControlDefLanguageRef;
				break;
            case "DBVersion":
        result = fieldControlDBVersion;
				break;
            case "SessionsStore":
        result = fieldControlSessionsStore;
				break;
            case "LogsStore":
        result = fieldControlLogsStore;
				break;
            case "Multilanguage":
        result = fieldControlMultilanguage;
				break;
            case "LockType":
        result = fieldControlLockType;
				break;
      }
      return result;
    }

    protected override void ControlCollectionChangeValues(IRow Row)
    {
      // Rebinds the existing controls to another row's fields instead of recreating them; Row must
      // be a DBSettings here too.
      fieldControlDefLanguageRef.ChangeField((IField)(Row as DBSettings).FIELD_DefLanguageRef,Row);
      fieldControlDBVersion.ChangeField((IField)(Row as DBSettings).FIELD_DBVersion,Row);
      fieldControlSessionsStore.ChangeField((IField)(Row as DBSettings).FIELD_SessionsStore,Row);
      fieldControlLogsStore.ChangeField((IField)(Row as DBSettings).FIELD_LogsStore,Row);
      fieldControlMultilanguage.ChangeField((IField)(Row as DBSettings).FIELD_Multilanguage,Row);
      fieldControlLockType.ChangeField((IField)(Row as DBSettings).FIELD_LockType,Row);
      
      // Base runs only after all six controls point at the new row.
      base.ControlCollectionChangeValues(Row);
    }

    /// <summary>
    /// The blocks run in panel order, DefLanguageRef first and LockType last, and each repeats the
    /// same steps: tooltips, reset, ControlInit, events, registration and subscription.
    /// </summary>
    protected override void ControlCollectionInit()
    {
      // GetString returns null when a key is missing, so an absent tooltip resource reaches
      // ControlInit as null.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBSettingsRowControl));
      string caption = string.Empty;
      string fieldCaptionToolTip = string.Empty;
      string fieldEditToolTip = string.Empty;
      fieldCaptionToolTip = resources.GetString("fieldControlDefLanguageRef.FieldCaptionToolTip");
      fieldEditToolTip = resources.GetString("fieldControlDefLanguageRef.FieldEditToolTip");
      // XmlValue is reset to an empty string before ControlInit binds the field.
      fieldControlDefLanguageRef.XmlValue = "";
      fieldControlDefLanguageRef.ParentControl = this;
      // Nullability and caption are passed from the field itself, AllowDBNull and Caption, rather
      // than from the designer's AllowNull and FieldCaption. The panel's ReadOnly flag is passed
      // through too.
      fieldControlDefLanguageRef.ControlInit(this.GUIManager, Row, (IField)(Row as DBSettings).FIELD_DefLanguageRef, ReadOnly, Manager, (Row as DBSettings).FIELD_DefLanguageRef.AllowDBNull, (Row as DBSettings).FIELD_DefLanguageRef.Caption,toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      // This base handler is unsubscribed again in doControlCollectionClear.
      fieldControlDefLanguageRef.OnDataChanged +=new GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlDefLanguageRef.OnSetError += new EventHandler(fieldControl_OnSetError);
      // Keyed by field Name; IDictionary.Add throws on a duplicate key, so running this again
      // without doControlCollectionClear fails here.
      FieldControls.Add((Row as DBSettings).FIELD_DefLanguageRef.Name, fieldControlDefLanguageRef);
      // Only when hosted by a document control; that control must implement IObjectUISubscriber or
      // the cast throws InvalidCastException.
      if ( this.documentControl_ != null ) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field( Row, fieldControlDefLanguageRef, (Row as DBSettings).FIELD_DefLanguageRef );
      
      fieldCaptionToolTip = resources.GetString("fieldControlDBVersion.FieldCaptionToolTip");
      fieldEditToolTip = resources.GetString("fieldControlDBVersion.FieldEditToolTip");
      fieldControlDBVersion.XmlValue = "";
      fieldControlDBVersion.ParentControl = this;
      fieldControlDBVersion.ControlInit(this.GUIManager, Row, (IField)(Row as DBSettings).FIELD_DBVersion, ReadOnly, Manager, (Row as DBSettings).FIELD_DBVersion.AllowDBNull, (Row as DBSettings).FIELD_DBVersion.Caption,toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlDBVersion.OnDataChanged +=new GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlDBVersion.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as DBSettings).FIELD_DBVersion.Name, fieldControlDBVersion);
      if ( this.documentControl_ != null ) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field( Row, fieldControlDBVersion, (Row as DBSettings).FIELD_DBVersion );
      // Set after ControlInit, as the last step for this field, so DBVersion is read-only even
      // when the panel itself is opened editable.
      fieldControlDBVersion.IsFieldReadOnly = true;
      
      // No range is checked in this class for the day counts. Any limit lies with the
      // FieldControlInt or the field.
      fieldCaptionToolTip = resources.GetString("fieldControlSessionsStore.FieldCaptionToolTip");
      fieldEditToolTip = resources.GetString("fieldControlSessionsStore.FieldEditToolTip");
      fieldControlSessionsStore.XmlValue = "";
      fieldControlSessionsStore.ParentControl = this;
      fieldControlSessionsStore.ControlInit(this.GUIManager, Row, (IField)(Row as DBSettings).FIELD_SessionsStore, ReadOnly, Manager, (Row as DBSettings).FIELD_SessionsStore.AllowDBNull, (Row as DBSettings).FIELD_SessionsStore.Caption,toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlSessionsStore.OnDataChanged +=new GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlSessionsStore.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as DBSettings).FIELD_SessionsStore.Name, fieldControlSessionsStore);
      if ( this.documentControl_ != null ) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field( Row, fieldControlSessionsStore, (Row as DBSettings).FIELD_SessionsStore );
      
      fieldCaptionToolTip = resources.GetString("fieldControlLogsStore.FieldCaptionToolTip");
      fieldEditToolTip = resources.GetString("fieldControlLogsStore.FieldEditToolTip");
      fieldControlLogsStore.XmlValue = "";
      fieldControlLogsStore.ParentControl = this;
      fieldControlLogsStore.ControlInit(this.GUIManager, Row, (IField)(Row as DBSettings).FIELD_LogsStore, ReadOnly, Manager, (Row as DBSettings).FIELD_LogsStore.AllowDBNull, (Row as DBSettings).FIELD_LogsStore.Caption,toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlLogsStore.OnDataChanged +=new GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlLogsStore.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as DBSettings).FIELD_LogsStore.Name, fieldControlLogsStore);
      if ( this.documentControl_ != null ) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field( Row, fieldControlLogsStore, (Row as DBSettings).FIELD_LogsStore );
      
      // The enum controls get no extra option setup here beyond what ControlInit receives.
      fieldCaptionToolTip = resources.GetString("fieldControlMultilanguage.FieldCaptionToolTip");
      fieldEditToolTip = resources.GetString("fieldControlMultilanguage.FieldEditToolTip");
      fieldControlMultilanguage.XmlValue = "";
      fieldControlMultilanguage.ParentControl = this;
      fieldControlMultilanguage.ControlInit(this.GUIManager, Row, (IField)(Row as DBSettings).FIELD_Multilanguage, ReadOnly, Manager, (Row as DBSettings).FIELD_Multilanguage.AllowDBNull, (Row as DBSettings).FIELD_Multilanguage.Caption,toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlMultilanguage.OnDataChanged +=new GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlMultilanguage.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as DBSettings).FIELD_Multilanguage.Name, fieldControlMultilanguage);
      if ( this.documentControl_ != null ) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field( Row, fieldControlMultilanguage, (Row as DBSettings).FIELD_Multilanguage );
      
      fieldCaptionToolTip = resources.GetString("fieldControlLockType.FieldCaptionToolTip");
      fieldEditToolTip = resources.GetString("fieldControlLockType.FieldEditToolTip");
      fieldControlLockType.XmlValue = "";
      fieldControlLockType.ParentControl = this;
      fieldControlLockType.ControlInit(this.GUIManager, Row, (IField)(Row as DBSettings).FIELD_LockType, ReadOnly, Manager, (Row as DBSettings).FIELD_LockType.AllowDBNull, (Row as DBSettings).FIELD_LockType.Caption,toolTip1, fieldCaptionToolTip, fieldEditToolTip);
      fieldControlLockType.OnDataChanged +=new GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlLockType.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as DBSettings).FIELD_LockType.Name, fieldControlLockType);
      if ( this.documentControl_ != null ) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field( Row, fieldControlLockType, (Row as DBSettings).FIELD_LockType );

      // Base runs after all six controls are registered in FieldControls.
      base.ControlCollectionInit();
    }

    /// <summary>
    /// Reports failure as false instead of throwing, so the caller has to check the result.
    /// </summary>
    protected override bool doControlCollectionClear()
    {
      // Starts true; only the catch can change it.
      bool Result = true;
      try
      {
        // FieldControls enumerates as DictionaryEntry. Every value must be a FieldControlBase, or
        // the cast throws and the catch turns that into false.
        foreach (System.Collections.DictionaryEntry FieldCtlDictionaryEntry in FieldControls)
        {
          FieldControlBase FieldControl = (FieldControlBase)FieldCtlDictionaryEntry.Value;
          // A new delegate over the same target and method compares equal, so this removes the
          // handler added in ControlCollectionInit.
          FieldControl.OnDataChanged -= new GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
          // Controls are removed from the panel, not from FieldControls, so the enumeration is not
          // modified inside the loop.
          FDDBSettingsRowPanelMain.Controls.Remove(FieldControl);
          // Disposed only after removal from the panel, so the panel never keeps a disposed child.
          FieldControl.Dispose();
        }
        // Cleared only after the loop, since changing the dictionary while enumerating it throws.
        FieldControls.Clear();      
      }
      catch
      {
        // Any exception stops the loop, so FieldControls keeps all its entries and some controls
        // may already be disposed.
        Result = false;
      }
      return Result;
    }

    protected override bool ControlCollectionValidate()
    {
      // Example: if SessionsStore fails, isValid becomes false and LogsStore, Multilanguage and
      // LockType are never validated. Only fields up to the topmost failure are checked.
      bool isValid = true;

      // && short-circuits: after the first invalid field the remaining ValidateFieldValue calls
      // are skipped.
      isValid = isValid && fieldControlDefLanguageRef.ValidateFieldValue();
            isValid = isValid && fieldControlDBVersion.ValidateFieldValue();
            isValid = isValid && fieldControlSessionsStore.ValidateFieldValue();
            isValid = isValid && fieldControlLogsStore.ValidateFieldValue();
            isValid = isValid && fieldControlMultilanguage.ValidateFieldValue();
            isValid = isValid && fieldControlLockType.ValidateFieldValue();

      // Runs whatever the validation result.
      AfterControlCollectionValidate();

      return isValid;
    }

    /// <summary>
    /// Hooked to the panel's Enter event in InitializeComponent, so focus moving into any field
    /// announces this row control as the active IRowControl item.
    /// </summary>
    private void panelMain_Enter(object sender, EventArgs e)
    {
      // Enter also fires on the design surface, where no selection is raised.
      if( DesignMode )
      return;
      this.Rise_OnItemSelect(new GUI.GUIEvents.ActiveItemArgument( GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this) );
    }

    /// <summary>
    /// The base reaches the field panel through this property rather than through the field.
    /// </summary>
    protected override Panel PanelMain
    {
        get
        {
            return FDDBSettingsRowPanelMain;
        }
    }
    /// <summary>
    /// Base localization runs first; then the summary template and each field control get this
    /// type's resources.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      base.doLocalize(localizeParameters);
      // A new resource manager is built on every call, and all six controls share this one
      // instance.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBSettingsRowControl));

      // Row is null until Init, so no summary template is set before that.
      if(Row != null)
        Row.SummaryTemplate = resources.GetString("SummaryTemplate");
                        
      // Null checks guard calls made before InitializeComponent has created the controls.
      if ( fieldControlDefLanguageRef != null)
      {                             
        fieldControlDefLanguageRef.InterfaceResourceSet = resources;
        fieldControlDefLanguageRef.Localize(localizeParameters);
      }                           
      if ( fieldControlDBVersion != null)
      {                             
        fieldControlDBVersion.InterfaceResourceSet = resources;
        fieldControlDBVersion.Localize(localizeParameters);
      }                           
      if ( fieldControlSessionsStore != null)
      {                             
        fieldControlSessionsStore.InterfaceResourceSet = resources;
        fieldControlSessionsStore.Localize(localizeParameters);
      }                           
      if ( fieldControlLogsStore != null)
      {                             
        fieldControlLogsStore.InterfaceResourceSet = resources;
        fieldControlLogsStore.Localize(localizeParameters);
      }                           
      if ( fieldControlMultilanguage != null)
      {                             
        fieldControlMultilanguage.InterfaceResourceSet = resources;
        fieldControlMultilanguage.Localize(localizeParameters);
      }                           
      if ( fieldControlLockType != null)
      {                             
        fieldControlLockType.InterfaceResourceSet = resources;
        fieldControlLockType.Localize(localizeParameters);
      }                         
    }

    protected override void Dispose( bool disposing )
    {
      // InitializeComponent never creates components, so it stays null here and the child controls
      // are left to base.Dispose.
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Designer code; rows stack 50 px apart from y=20, so the last one ends at 270 + 50 = 320, the
    /// panel and control height.
    /// </summary>
    private void InitializeComponent()
    {
      this.FDDBSettingsRowPanelMain = new System.Windows.Forms.Panel();
      this.fieldControlDefLanguageRef = new GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
      this.fieldControlDBVersion = new GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
      this.fieldControlSessionsStore = new GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
      this.fieldControlLogsStore = new GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
      this.fieldControlMultilanguage = new GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.fieldControlLockType = new GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.FDDBSettingsRowPanelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // FDDBSettingsRowPanelMain
      // 
      this.FDDBSettingsRowPanelMain.AutoScroll = true;
      this.FDDBSettingsRowPanelMain.Controls.Add(this.fieldControlDefLanguageRef);
      this.FDDBSettingsRowPanelMain.Controls.Add(this.fieldControlDBVersion);
      this.FDDBSettingsRowPanelMain.Controls.Add(this.fieldControlSessionsStore);
      this.FDDBSettingsRowPanelMain.Controls.Add(this.fieldControlLogsStore);
      this.FDDBSettingsRowPanelMain.Controls.Add(this.fieldControlMultilanguage);
      this.FDDBSettingsRowPanelMain.Controls.Add(this.fieldControlLockType);
      this.FDDBSettingsRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FDDBSettingsRowPanelMain.Location = new System.Drawing.Point(0, 0);
      this.FDDBSettingsRowPanelMain.Name = "FDDBSettingsRowPanelMain";
      this.FDDBSettingsRowPanelMain.Size = new System.Drawing.Size(734, 320);
      this.FDDBSettingsRowPanelMain.TabIndex = 0;
      this.FDDBSettingsRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
      // 
      // fieldControlDefLanguageRef
      // 
      this.fieldControlDefLanguageRef.AllowNull = true;
      this.fieldControlDefLanguageRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RGVmYXVsdCBMYW5ndWFnZQ==");
      this.fieldControlDefLanguageRef.IsFieldReadOnly = false;
      this.fieldControlDefLanguageRef.Location = new System.Drawing.Point(20, 20);
      this.fieldControlDefLanguageRef.Name = "fieldControlDefLanguageRef";
      this.fieldControlDefLanguageRef.Row = null;
      this.fieldControlDefLanguageRef.Size = new System.Drawing.Size(450, 50);
      this.fieldControlDefLanguageRef.TabIndex = 1;
      this.fieldControlDefLanguageRef.Value = null;
      // 
      // fieldControlDBVersion
      // 
      this.fieldControlDBVersion.AllowNull = true;
      this.fieldControlDBVersion.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("REIgVmVyc2lvbg==");
      this.fieldControlDBVersion.IsFieldReadOnly = false;
      this.fieldControlDBVersion.Location = new System.Drawing.Point(20, 70);
      this.fieldControlDBVersion.Name = "fieldControlDBVersion";
      this.fieldControlDBVersion.Row = null;
      this.fieldControlDBVersion.Size = new System.Drawing.Size(450, 50);
      this.fieldControlDBVersion.TabIndex = 1;
      this.fieldControlDBVersion.Value = null;
      // 
      // fieldControlSessionsStore
      // 
      this.fieldControlSessionsStore.AllowNull = true;
      this.fieldControlSessionsStore.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("U3RvcmUgc2Vzc2lvbnMgKGRheXMp");
      this.fieldControlSessionsStore.IsFieldReadOnly = false;
      this.fieldControlSessionsStore.Location = new System.Drawing.Point(20, 120);
      this.fieldControlSessionsStore.Name = "fieldControlSessionsStore";
      this.fieldControlSessionsStore.Row = null;
      this.fieldControlSessionsStore.Size = new System.Drawing.Size(450, 50);
      this.fieldControlSessionsStore.TabIndex = 1;
      this.fieldControlSessionsStore.Value = null;
      // 
      // fieldControlLogsStore
      // 
      this.fieldControlLogsStore.AllowNull = true;
      this.fieldControlLogsStore.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("U3RvcmUgbG9ncyAoZGF5cyk=");
      this.fieldControlLogsStore.IsFieldReadOnly = false;
      this.fieldControlLogsStore.Location = new System.Drawing.Point(20, 170);
      this.fieldControlLogsStore.Name = "fieldControlLogsStore";
      this.fieldControlLogsStore.Row = null;
      this.fieldControlLogsStore.Size = new System.Drawing.Size(450, 50);
      this.fieldControlLogsStore.TabIndex = 1;
      this.fieldControlLogsStore.Value = null;
      // 
      // fieldControlMultilanguage
      // 
      this.fieldControlMultilanguage.AllowNull = true;
      this.fieldControlMultilanguage.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("TXVsdGlsYW5ndWFnZQ==");
      this.fieldControlMultilanguage.IsFieldReadOnly = false;
      this.fieldControlMultilanguage.Location = new System.Drawing.Point(20, 220);
      this.fieldControlMultilanguage.Name = "fieldControlMultilanguage";
      this.fieldControlMultilanguage.Row = null;
      this.fieldControlMultilanguage.Size = new System.Drawing.Size(450, 50);
      this.fieldControlMultilanguage.TabIndex = 1;
      this.fieldControlMultilanguage.Value = null;
      // 
      // fieldControlLockType
      // 
      this.fieldControlLockType.AllowNull = true;
      this.fieldControlLockType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INCx0LvQvtC60LjRgNC+0LLQutC4");
      this.fieldControlLockType.IsFieldReadOnly = false;
      this.fieldControlLockType.Location = new System.Drawing.Point(20, 270);
      this.fieldControlLockType.Name = "fieldControlLockType";
      this.fieldControlLockType.Row = null;
      this.fieldControlLockType.Size = new System.Drawing.Size(450, 50);
      this.fieldControlLockType.TabIndex = 1;
      this.fieldControlLockType.Value = null;
      // 
      // DBSettingsRowControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.FDDBSettingsRowPanelMain);
      this.Name = "DBSettingsRowControl";
      this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(this.FDDBSettingsRowPanelMain, 0);
      this.FDDBSettingsRowPanelMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Overrides of the base customization hooks; all are empty, so this panel adds nothing at
    /// those points.
    /// </summary>
    protected override void AfterInit_CustomCode() {}
    /// <summary>
    /// The CancelEventArgs is left untouched, so this panel never cancels a close.
    /// </summary>
    protected override void BeforeClose_CustomCode(CancelEventArgs args) { }
    protected override void AfterControlCollectionValidate_CustomCode() { }
    protected override void AfterFormDesign_CustomCode() { }
    protected override void AfterSetButtons_CustomCode() { }

    protected override void AfterDelete_CustomCode() { }

    protected override void AfterEdit_CustomCode() { }

    protected override void AfterSelection_CustomCode() { }

    protected override void BeforeEdit_CustomCode() { }    
  }
}
