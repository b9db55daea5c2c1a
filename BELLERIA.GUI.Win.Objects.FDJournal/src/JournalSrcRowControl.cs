/*
 * Edits one JournalSrc row as a panel of six field controls, one for each field of the row. Init
 * builds a layout helper from the edited row, or from the parent collection's document when there
 * is no row, and then hands on to the base class. ControlCollectionInit binds each control to its
 * field, wires its change and error handlers, registers it in FieldControls under the field name
 * and, when a document control exists, subscribes it there. ControlCollectionSetValues and
 * ControlCollectionChangeValues later point the same controls at another row's fields, and
 * ControlCollectionValidate checks them in a fixed order. The field names in GetFieldControl, the
 * FIELD_ properties and the resource keys must stay in step for a field to be wired from end to
 * end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel;
using System.Drawing;


using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDJournal;


using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDJournal
{
/// <summary>
/// Row editor for JournalSrc rows; its six field controls are created once by InitializeComponent
/// and are then rebound to rows by the overrides below.
/// </summary>
public class JournalSrcRowControl : PieceRowControlBase
{
  #region Поля
  /// <summary>
  /// Prefix stored by setPropertiesPrefix; it starts empty.
  /// </summary>
  protected string prop_extra_prefix = String.Empty;
  /// <summary>
  /// Docked to fill the control, it parents all six field controls; PanelMain returns it and
  /// doControlCollectionClear removes controls from it.
  /// </summary>
  private System.Windows.Forms.Panel FDJournalRowPanelMain;
  public FieldControlRow fieldControlPartView;
  public FieldControlEnum fieldControlOnRun;
  public FieldControlString    fieldControlOpenMode;
  public FieldControlString fieldControlViewAlias;
  public FieldControlDocument fieldControlTheDefaultFilter;
  public FieldControlRow fieldControlDocumentState;
  
  /// <summary>
  /// Disposed in Dispose only when it is non-null.
  /// </summary>
  private System.ComponentModel.IContainer components = null;
  #endregion
  #region Конструктор
  /// <summary>
	/// Конструктор при дизайне формы
	/// </summary>
	public JournalSrcRowControl()
  : this(null)
  {
  }
  /// <summary>
  /// Констурктор для создания из кода
  /// </summary>
  /// <param name="manager"></param>
  public JournalSrcRowControl(IGUIObjectManager manager): base(manager)
  {
    // Runs before Localize because doLocalize writes resources into the field controls that
    // InitializeComponent creates here.
    InitializeComponent();
    // The parameterless designer constructor passes a null manager, so localization is skipped
    // both in the designer and for that constructor.
    if (!DesignMode && manager != null)
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
  }
  /// <summary>
  /// layoutHelper_ is assigned before base.Init so that propertiesFileName and
  /// propertiesFullFileName, which both dereference it, already have a value while base.Init runs.
  /// </summary>
  public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
  {
    // With no row to edit, the language and layout path come from parentRowCollection.Document, so
    // parentRowCollection must be non-null in that case; otherwise both come from the row itself,
    // always under the "JournalSrc" layout name.
    if (rowToEdit == null) layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "JournalSrc", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
    else layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "JournalSrc", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
    base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
  }
  #endregion
  /// <summary>
  /// Only stores the prefix in prop_extra_prefix.
  /// </summary>
  public void setPropertiesPrefix(string prefix)
  {
    prop_extra_prefix = prefix; 
  }
  #region properties
  /// <summary>
  /// Forwards to layoutHelper_, so it is usable only after Init has built the helper.
  /// </summary>
  protected override string propertiesFileName
  {
    get
    {
        return layoutHelper_.GetSettingsFileName();
    }
  }
  /// <summary>
  /// Full path of the layout file as held by the same helper, and likewise usable only after Init.
  /// </summary>
  protected override string propertiesFullFileName
  {
    get
    {
      return layoutHelper_.FileName;
    }
  }
  #endregion
  #region Переопределить
  /// <summary>
  /// Установка значения
  /// </summary>
  protected override void ControlCollectionSetValues(IRow Row)
  {
      // Row must be a JournalSrc: with any other type, `as` yields null and reading FIELD_PartView
      // throws NullReferenceException. Each control gets its field plus this control's
      // DocumentTypeMode and DocumentStructName.
      fieldControlPartView.FieldValue = (BLL.Document.IField)(Row as JournalSrc).FIELD_PartView;
      fieldControlPartView.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlPartView.DocumentStructName = this.DocumentStructName;
      fieldControlOnRun.FieldValue = (BLL.Document.IField)(Row as JournalSrc).FIELD_OnRun;
      fieldControlOnRun.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlOnRun.DocumentStructName = this.DocumentStructName;
      fieldControlOpenMode.FieldValue = (BLL.Document.IField)(Row as JournalSrc).FIELD_OpenMode;
      fieldControlOpenMode.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlOpenMode.DocumentStructName = this.DocumentStructName;
      fieldControlViewAlias.FieldValue = (BLL.Document.IField)(Row as JournalSrc).FIELD_ViewAlias;
      fieldControlViewAlias.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlViewAlias.DocumentStructName = this.DocumentStructName;
      fieldControlTheDefaultFilter.FieldValue = (BLL.Document.IField)(Row as JournalSrc).FIELD_TheDefaultFilter;
      fieldControlTheDefaultFilter.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlTheDefaultFilter.DocumentStructName = this.DocumentStructName;
      fieldControlDocumentState.FieldValue = (BLL.Document.IField)(Row as JournalSrc).FIELD_DocumentState;
      fieldControlDocumentState.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlDocumentState.DocumentStructName = this.DocumentStructName;

    // The base runs only after all six controls point at the new row's fields.
    base.ControlCollectionSetValues(Row);
  }
  /// <summary>
  /// Вернуть контрол АТРИБУТА(ПОЛЯ) 
  /// </summary>
  public override IFieldControl GetFieldControl(string fieldName)
  {
          // Names are matched exactly and case-sensitively: "ViewAlias" returns
          // fieldControlViewAlias, while "viewalias" or an unknown name falls through and returns
          // null.
          IFieldControl result = null;
          switch (fieldName)
          {
              case "PartView": result = fieldControlPartView; break;
              case "OnRun": result = fieldControlOnRun; break;
              case "OpenMode": result = fieldControlOpenMode; break;
              case "ViewAlias": result = fieldControlViewAlias; break;
              case "TheDefaultFilter": result = fieldControlTheDefaultFilter; break;
              case "DocumentState": result = fieldControlDocumentState; break;
          }
          return result;
  }
  protected override void ControlCollectionChangeValues(IRow Row)
  {
      // Rebinds each control to the new row's field and passes the row along as well; the same
      // JournalSrc precondition as in ControlCollectionSetValues applies.
      fieldControlPartView.ChangeField((BLL.Document.IField)(Row as JournalSrc).FIELD_PartView, Row);
      fieldControlOnRun.ChangeField((BLL.Document.IField)(Row as JournalSrc).FIELD_OnRun, Row);
      fieldControlOpenMode.ChangeField((BLL.Document.IField)(Row as JournalSrc).FIELD_OpenMode, Row);
      fieldControlViewAlias.ChangeField((BLL.Document.IField)(Row as JournalSrc).FIELD_ViewAlias, Row);
      fieldControlTheDefaultFilter.ChangeField((BLL.Document.IField)(Row as JournalSrc).FIELD_TheDefaultFilter, Row);
      fieldControlDocumentState.ChangeField((BLL.Document.IField)(Row as JournalSrc).FIELD_DocumentState, Row);
      base.ControlCollectionChangeValues(Row);
  }
  /// <summary>
  /// Создание полей документа
  /// </summary>
  protected override void ControlCollectionInit()
  {
    // Resources are looked up against this type. The tooltip keys follow the pattern
    // "<controlName>.FieldCaptionToolTip" and "<controlName>.FieldEditToolTip", so renaming a
    // control also means renaming its resource entries.
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalSrcRowControl));
    // These two strings are reused by all six blocks and are overwritten before each ControlInit.
    String strCaptionToolTip = String.Empty;
    String strFieldToolTip = String.Empty;

          strCaptionToolTip = resources.GetString("fieldControlPartView.FieldCaptionToolTip");
          strFieldToolTip = resources.GetString("fieldControlPartView.FieldEditToolTip");

      // XmlValue is cleared and ParentControl is set before ControlInit, so both are in place
      // while the control initializes.
      fieldControlPartView.XmlValue = "";
      fieldControlPartView.ParentControl = this;

      // The caption and null permission come from the row's field cast to FieldBase; if Row is not
      // a JournalSrc, or the field is not a FieldBase, the hard cast throws InvalidCastException
      // here.
      fieldControlPartView.ControlInit(GUIManager, Row, ((IField)((JournalSrc)Row).FIELD_PartView), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_PartView).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_PartView).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      // Подключить реакцию на OnDataChanged
      fieldControlPartView.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      // Errors reported by the control go to the shared fieldControl_OnSetError handler.
      fieldControlPartView.OnSetError += new EventHandler(fieldControl_OnSetError);
      // The field's Name is the key under which doControlCollectionClear later finds the control
      // in order to detach and dispose it.
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_PartView).Name, fieldControlPartView);

      // Subscription happens only when a document control exists; that object is cast to
      // IObjectUISubscriber and throws InvalidCastException if it does not implement it.
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlPartView, ((IField)((JournalSrc)Row).FIELD_PartView));

          strCaptionToolTip = resources.GetString("fieldControlOnRun.FieldCaptionToolTip");
          strFieldToolTip = resources.GetString("fieldControlOnRun.FieldEditToolTip");

      fieldControlOnRun.XmlValue = "";
      fieldControlOnRun.ParentControl = this;

      // The enum control follows the same sequence as the row control above: resources, reset,
      // ControlInit, handlers, registration, subscription.
      fieldControlOnRun.ControlInit(GUIManager, Row, ((IField)((JournalSrc)Row).FIELD_OnRun), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_OnRun).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_OnRun).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      // Подключить реакцию на OnDataChanged
      fieldControlOnRun.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlOnRun.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_OnRun).Name, fieldControlOnRun);

      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlOnRun, ((IField)((JournalSrc)Row).FIELD_OnRun));

          strCaptionToolTip = resources.GetString("fieldControlOpenMode.FieldCaptionToolTip");
          strFieldToolTip = resources.GetString("fieldControlOpenMode.FieldEditToolTip");

      fieldControlOpenMode.XmlValue = "";
      fieldControlOpenMode.ParentControl = this;

      fieldControlOpenMode.ControlInit(GUIManager, Row, ((IField)((JournalSrc)Row).FIELD_OpenMode), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_OpenMode).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_OpenMode).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      // Подключить реакцию на OnDataChanged
      fieldControlOpenMode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlOpenMode.OnSetError += new EventHandler(fieldControl_OnSetError);
      // OpenMode is registered under its field's Name, like the others.
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_OpenMode).Name, fieldControlOpenMode);

      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlOpenMode, ((IField)((JournalSrc)Row).FIELD_OpenMode));

          strCaptionToolTip = resources.GetString("fieldControlViewAlias.FieldCaptionToolTip");
          strFieldToolTip = resources.GetString("fieldControlViewAlias.FieldEditToolTip");

      fieldControlViewAlias.XmlValue = "";
      fieldControlViewAlias.ParentControl = this;

      fieldControlViewAlias.ControlInit(GUIManager, Row, ((IField)((JournalSrc)Row).FIELD_ViewAlias), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_ViewAlias).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_ViewAlias).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      // Подключить реакцию на OnDataChanged
      fieldControlViewAlias.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlViewAlias.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_ViewAlias).Name, fieldControlViewAlias);

      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlViewAlias, ((IField)((JournalSrc)Row).FIELD_ViewAlias));

          strCaptionToolTip = resources.GetString("fieldControlTheDefaultFilter.FieldCaptionToolTip");
          strFieldToolTip = resources.GetString("fieldControlTheDefaultFilter.FieldEditToolTip");

      fieldControlTheDefaultFilter.XmlValue = "";
      fieldControlTheDefaultFilter.ParentControl = this;

      // The document-typed control for the default filter is bound the same way; its caption also
      // comes from the row's field.
      fieldControlTheDefaultFilter.ControlInit(GUIManager, Row, ((IField)((JournalSrc)Row).FIELD_TheDefaultFilter), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_TheDefaultFilter).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_TheDefaultFilter).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      // Подключить реакцию на OnDataChanged
      fieldControlTheDefaultFilter.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlTheDefaultFilter.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_TheDefaultFilter).Name, fieldControlTheDefaultFilter);

      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheDefaultFilter, ((IField)((JournalSrc)Row).FIELD_TheDefaultFilter));

          strCaptionToolTip = resources.GetString("fieldControlDocumentState.FieldCaptionToolTip");
          strFieldToolTip = resources.GetString("fieldControlDocumentState.FieldEditToolTip");

      fieldControlDocumentState.XmlValue = "";
      fieldControlDocumentState.ParentControl = this;

      fieldControlDocumentState.ControlInit(GUIManager, Row, ((IField)((JournalSrc)Row).FIELD_DocumentState), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_DocumentState).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_DocumentState).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      // Подключить реакцию на OnDataChanged
      fieldControlDocumentState.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlDocumentState.OnSetError += new EventHandler(fieldControl_OnSetError);
      // DocumentState is the last of the six to be registered before the base runs.
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JournalSrc)Row).FIELD_DocumentState).Name, fieldControlDocumentState);

      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDocumentState, ((IField)((JournalSrc)Row).FIELD_DocumentState));

      // The base is called only after all six controls are registered in FieldControls.
      base.ControlCollectionInit();
  }
  
  /// <summary>
  /// Walks FieldControls, detaching each control's OnDataChanged handler, removing it from the
  /// panel and disposing it, then empties the collection. A new delegate built on the same target
  /// and method compares equal, so the `-=` removes the handler added in ControlCollectionInit. Any
  /// exception ends the loop, skips Clear and returns false, which leaves the remaining entries in
  /// place.
  /// </summary>
  protected override bool doControlCollectionClear()
  {
      bool result = true;
      try
      {
          foreach (System.Collections.DictionaryEntry fieldControlEntry in FieldControls)
          {
              // An entry that is not a FieldControlBase throws InvalidCastException here, which
              // the catch turns into a false result.
              FieldControlBase fieldControl = (FieldControlBase)(fieldControlEntry.Value);
              fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
              this.FDJournalRowPanelMain.Controls.Remove(fieldControl);
              fieldControl.Dispose();
          }
          FieldControls.Clear();
      }
      catch { result = false; }
      return result;
  }
  /// <summary>
  /// Проверить контролы и выдать признак успешности
  /// </summary>
  protected override bool ControlCollectionValidate()
  {
      // `&&` short-circuits, so after the first failure the later controls are not validated. For
      // example, if OnRun fails, OpenMode through DocumentState are never checked.
      // AfterControlCollectionValidate runs whatever the result.
      bool result = true;
      result = result && fieldControlPartView.ValidateFieldValue();
      result = result && fieldControlOnRun.ValidateFieldValue();
      result = result && fieldControlOpenMode.ValidateFieldValue();
      result = result && fieldControlViewAlias.ValidateFieldValue();
      result = result && fieldControlTheDefaultFilter.ValidateFieldValue();
      result = result && fieldControlDocumentState.ValidateFieldValue();
      AfterControlCollectionValidate();
      return result;
  }

  /// <summary>
  /// Entering the panel announces this control as the active row control; this is skipped in the
  /// designer.
  /// </summary>
  private void panelMain_Enter(object sender, EventArgs e)
  {
    if (DesignMode) return;
    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
  }
  /// <summary>
  /// Gives the base class the panel that holds the field controls.
  /// </summary>
  protected override System.Windows.Forms.Panel PanelMain
  {
      get { return this.FDJournalRowPanelMain; }
  }
  
  #endregion
  /// <summary>
  /// The base localizes first; then the row's summary template and each control's resources are
  /// refreshed from this type's resource set.
  /// </summary>
  protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
  {
    base.doLocalize(localizeParameters);
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalSrcRowControl));
    // Row is checked for null because the constructor localizes before Init, when there may be no
    // row yet.
    if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
    // The null checks cover calls made before InitializeComponent has created the controls.
    if (fieldControlPartView != null) { fieldControlPartView.InterfaceResourceSet = resources; fieldControlPartView.Localize(localizeParameters); }
    if (fieldControlOnRun != null) { fieldControlOnRun.InterfaceResourceSet = resources; fieldControlOnRun.Localize(localizeParameters); }
    if (fieldControlOpenMode != null) { fieldControlOpenMode.InterfaceResourceSet = resources; fieldControlOpenMode.Localize(localizeParameters); }
    if (fieldControlViewAlias != null) { fieldControlViewAlias.InterfaceResourceSet = resources; fieldControlViewAlias.Localize(localizeParameters); }
    if (fieldControlTheDefaultFilter != null) { fieldControlTheDefaultFilter.InterfaceResourceSet = resources; fieldControlTheDefaultFilter.Localize(localizeParameters); }
    if (fieldControlDocumentState != null) { fieldControlDocumentState.InterfaceResourceSet = resources; fieldControlDocumentState.Localize(localizeParameters); }
  }

  /// <summary>
  /// Only the designer container is disposed here; everything else is left to the base.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null)) 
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
   this.FDJournalRowPanelMain = new System.Windows.Forms.Panel();
   this.fieldControlPartView = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
   this.fieldControlOnRun = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlOpenMode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
   this.fieldControlViewAlias = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
   this.fieldControlTheDefaultFilter = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
   this.fieldControlDocumentState = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
   this.FDJournalRowPanelMain.SuspendLayout();
   this.SuspendLayout();
   // 
   // FDJournalRowPanelMain
   // 
   this.FDJournalRowPanelMain.AutoScroll = true;
   this.FDJournalRowPanelMain.Controls.Add(this.fieldControlPartView);
   this.FDJournalRowPanelMain.Controls.Add(this.fieldControlOnRun);
   this.FDJournalRowPanelMain.Controls.Add(this.fieldControlOpenMode);
   this.FDJournalRowPanelMain.Controls.Add(this.fieldControlViewAlias);
   this.FDJournalRowPanelMain.Controls.Add(this.fieldControlTheDefaultFilter);
   this.FDJournalRowPanelMain.Controls.Add(this.fieldControlDocumentState);
   this.FDJournalRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
   this.FDJournalRowPanelMain.Location = new System.Drawing.Point(0, 0);
   this.FDJournalRowPanelMain.Name = "FDJournalRowPanelMain";
   this.FDJournalRowPanelMain.Size = new System.Drawing.Size(734, 320);
   this.FDJournalRowPanelMain.TabIndex = 0;
   this.FDJournalRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
   // 
   // fieldControlPartView
   // 
   this.fieldControlPartView.AllowNull = true;
   this.fieldControlPartView.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LU=");
   this.fieldControlPartView.IsFieldReadOnly = false;
   this.fieldControlPartView.Location = new System.Drawing.Point(20, 20);
   this.fieldControlPartView.Name = "fieldControlPartView";
   this.fieldControlPartView.Row = null;
   this.fieldControlPartView.Size = new System.Drawing.Size(450, 50);
   this.fieldControlPartView.TabIndex = 1;
   this.fieldControlPartView.Value = null;
   // 
   // fieldControlOnRun
   // 
   this.fieldControlOnRun.AllowNull = true;
   this.fieldControlOnRun.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC4INC+0YLQutGA0YvRgtC40Lg=");
   this.fieldControlOnRun.IsFieldReadOnly = false;
   this.fieldControlOnRun.Location = new System.Drawing.Point(20, 70);
   this.fieldControlOnRun.Name = "fieldControlOnRun";
   this.fieldControlOnRun.Row = null;
   this.fieldControlOnRun.Size = new System.Drawing.Size(450, 50);
   this.fieldControlOnRun.TabIndex = 1;
   this.fieldControlOnRun.Value = null;
   // 
   // fieldControlOpenMode
   // 
   this.fieldControlOpenMode.AllowNull = true;
   this.fieldControlOpenMode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdC20LjQvCDQvtGC0LrRgNGL0YLQuNGP");
   this.fieldControlOpenMode.IsFieldReadOnly = false;
   this.fieldControlOpenMode.Location = new System.Drawing.Point(20, 120);
   this.fieldControlOpenMode.Name = "fieldControlOpenMode";
   this.fieldControlOpenMode.Row = null;
   this.fieldControlOpenMode.Size = new System.Drawing.Size(450, 50);
   this.fieldControlOpenMode.TabIndex = 1;
   this.fieldControlOpenMode.Value = null;
   // 
   // fieldControlViewAlias
   // 
   this.fieldControlViewAlias.AllowNull = true;
   this.fieldControlViewAlias.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgdC10LLQtNC+0L3QuNC8INC/0YDQtdC00YHRgtCw0LLQu9C10L3QuNGP");
   this.fieldControlViewAlias.IsFieldReadOnly = false;
   this.fieldControlViewAlias.Location = new System.Drawing.Point(20, 170);
   this.fieldControlViewAlias.Name = "fieldControlViewAlias";
   this.fieldControlViewAlias.Row = null;
   this.fieldControlViewAlias.Size = new System.Drawing.Size(450, 50);
   this.fieldControlViewAlias.TabIndex = 1;
   this.fieldControlViewAlias.Value = null;
   // 
   // fieldControlTheDefaultFilter
   // 
   this.fieldControlTheDefaultFilter.AllowNull = true;
   this.fieldControlTheDefaultFilter.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQuNC70YzRgtGAINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO");
   this.fieldControlTheDefaultFilter.IsFieldReadOnly = false;
   this.fieldControlTheDefaultFilter.Location = new System.Drawing.Point(20, 220);
   this.fieldControlTheDefaultFilter.Name = "fieldControlTheDefaultFilter";
   this.fieldControlTheDefaultFilter.Row = null;
   this.fieldControlTheDefaultFilter.Size = new System.Drawing.Size(450, 50);
   this.fieldControlTheDefaultFilter.TabIndex = 1;
   this.fieldControlTheDefaultFilter.Value = null;
   // 
   // fieldControlDocumentState
   // 
   this.fieldControlDocumentState.AllowNull = true;
   this.fieldControlDocumentState.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNC1INC00L7QutGD0LzQtdC90YLQsA==");
   this.fieldControlDocumentState.IsFieldReadOnly = false;
   this.fieldControlDocumentState.Location = new System.Drawing.Point(20, 270);
   this.fieldControlDocumentState.Name = "fieldControlDocumentState";
   this.fieldControlDocumentState.Row = null;
   this.fieldControlDocumentState.Size = new System.Drawing.Size(450, 50);
   this.fieldControlDocumentState.TabIndex = 1;
   this.fieldControlDocumentState.Value = null;
   // 
   // JournalSrcRowControl
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.FDJournalRowPanelMain);
   this.Name = "JournalSrcRowControl";
   this.Size = new System.Drawing.Size(734, 320);
   this.Controls.SetChildIndex(this.FDJournalRowPanelMain, 0);
   this.FDJournalRowPanelMain.ResumeLayout(false);
   this.ResumeLayout(false);

    }


  #endregion

  #region Override functions
  /// <summary>
	/// вызывается после Init - выполнения инициализации контрола
	/// </summary>
	protected override void AfterInit_CustomCode()
	{
	}
    /// <summary>
    /// вызывается перед закрытием карточки редактирования строки
    /// </summary>
    protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
    {
    }
    /// <summary>
    /// Эта функция вызывается после выполнения проверок всех атрибутов документа в функции ControlCollectionValidate
    /// </summary>
    protected override void AfterControlCollectionValidate_CustomCode()
    {
    }

    /// <summary>
    /// Empty: nothing is added to what the base does after the form design.
    /// </summary>
    protected override void AfterFormDesign_CustomCode()
    {
    }

    /// <summary>
    /// После установки кнопок управления
    /// </summary>
    protected override void AfterSetButtons_CustomCode()
    {
    }

    /// <summary>
    /// Empty: nothing is added after a row deletion.
    /// </summary>
    protected override void AfterDelete_CustomCode()
    {
    }

    /// <summary>
	/// После установки строки на редактирование
	/// </summary>
	protected override void AfterEdit_CustomCode()
    {
    }

    /// <summary>
	/// Функция вызывается после выбора строки в таблице. 
	/// При отобрадении карточки строки на экране 
	/// </summary>
	protected override void AfterSelection_CustomCode()
    {
    }

    /// <summary>
    /// Empty: nothing is added before a row is set up for editing.
    /// </summary>
    protected override void BeforeEdit_CustomCode()
    {
    }
  #endregion
} 


}
