/*
 * Edits one JournalColumn row through eight field controls: an integer for sequence, strings for
 * Name and Caption, enums for ColumnAlignment, ColSort and GroupAggregation, and row references
 * for SrcPartView and ViewField. The constructor creates and places them, and localises at once
 * when a manager is given. Init must run before the settings file names are read: it picks the
 * layout from the row, or from the parent collection's document when there is no row, and then
 * calls the base Init. ControlCollectionInit binds each control to its field, hooks the base
 * handlers, files the control in FieldControls and subscribes it to the document control when
 * there is one. SetValues and ChangeValues re-point the same controls at another row. Validation,
 * localisation and clearing all walk the controls in the same fixed order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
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
/// Editing panel for one JournalColumn row, which the collection control of its part creates; written in the shape of
/// the part's other row controls: one field control per field of the row, bound, validated and localised in
/// field order.
/// </summary>
public class JournalColumnRowControl : PieceRowControlBase
{
  #region Поля
  /// <summary>
  /// A scrolling panel, 320 pixels high, that holds the controls. The eight controls start at y =
  /// 20 and are spaced 50 apart, so the last one ends at 370 + 50 = 420; AutoScroll gives the panel
  /// a scroll bar to reach the lower ones. The base gets this panel through PanelMain.
  /// </summary>
  private System.Windows.Forms.Panel RowPanelMain;
  /// <summary>
  /// An integer control bound to FIELD_sequence; its lookup name is lower-case "sequence".
  /// </summary>
  public FieldControlInt fieldControlsequence;
  public FieldControlString fieldControlName;
  public FieldControlString fieldControlCaption;
  /// <summary>
  /// The three enum controls are bound to ColumnAlignment, ColSort and GroupAggregation.
  /// </summary>
  public FieldControlEnum fieldControlColumnAlignment;
  public FieldControlEnum fieldControlColSort;
  public FieldControlEnum fieldControlGroupAggregation;
  /// <summary>
  /// The two row-reference controls are bound to SrcPartView and ViewField.
  /// </summary>
  public FieldControlRow fieldControlSrcPartView;
  public FieldControlRow fieldControlViewField;
  /// <summary>
  /// Dispose disposes this container only when it has been set.
  /// </summary>
  private System.ComponentModel.IContainer components = null;
  #endregion
  #region Конструктор
  /// <summary>
  /// Passes a null manager, so the main constructor skips its early localisation.
  /// </summary>
  public JournalColumnRowControl()
  : this(null)
  {
  }
  public JournalColumnRowControl(IGUIObjectManager manager): base(manager)
  {
    InitializeComponent();
    // Localising needs a manager and is skipped in the designer; when it runs, it uses the
    // application's current culture.
    if (!DesignMode && manager != null)
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
  }
  public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
  {
    // With no row to edit, the language and the layout folder come from the parent collection's
    // document; otherwise they come from the row. The mode is always empty. layoutHelper_ must be
    // set before base.Init, because both settings file properties read it.
    if (rowToEdit == null) layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "JournalColumn", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
    else layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "JournalColumn", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
    base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
  }
  #endregion
  #region properties
  /// <summary>
  /// Both properties read layoutHelper_, so they are valid only after Init.
  /// </summary>
  protected override string propertiesFileName
  {
    get { return layoutHelper_.GetSettingsFileName(); }
  }
  protected override string propertiesFullFileName
  {
    get { return layoutHelper_.FileName; }
  }
  #endregion
  #region Переопределить
  /// <summary>
  /// Row must be a JournalColumn: the as-cast yields null for any other row, and the member access
  /// on the next line then throws. Each of the eight controls gets its field plus the document's
  /// type mode and struct name; the base runs last, after every control is re-pointed.
  /// </summary>
  protected override void ControlCollectionSetValues(IRow Row)
  {
      fieldControlsequence.FieldValue = (BLL.Document.IField)(Row as JournalColumn).FIELD_sequence;
      fieldControlsequence.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlsequence.DocumentStructName = this.DocumentStructName;
      fieldControlName.FieldValue = (BLL.Document.IField)(Row as JournalColumn).FIELD_Name;
      fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlName.DocumentStructName = this.DocumentStructName;
      fieldControlCaption.FieldValue = (BLL.Document.IField)(Row as JournalColumn).FIELD_Caption;
      fieldControlCaption.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlCaption.DocumentStructName = this.DocumentStructName;
      fieldControlColumnAlignment.FieldValue = (BLL.Document.IField)(Row as JournalColumn).FIELD_ColumnAlignment;
      fieldControlColumnAlignment.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlColumnAlignment.DocumentStructName = this.DocumentStructName;
      fieldControlColSort.FieldValue = (BLL.Document.IField)(Row as JournalColumn).FIELD_ColSort;
      fieldControlColSort.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlColSort.DocumentStructName = this.DocumentStructName;
      fieldControlGroupAggregation.FieldValue = (BLL.Document.IField)(Row as JournalColumn).FIELD_GroupAggregation;
      fieldControlGroupAggregation.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlGroupAggregation.DocumentStructName = this.DocumentStructName;
      fieldControlSrcPartView.FieldValue = (BLL.Document.IField)(Row as JournalColumn).FIELD_SrcPartView;
      fieldControlSrcPartView.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlSrcPartView.DocumentStructName = this.DocumentStructName;
      fieldControlViewField.FieldValue = (BLL.Document.IField)(Row as JournalColumn).FIELD_ViewField;
      fieldControlViewField.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlViewField.DocumentStructName = this.DocumentStructName;
    base.ControlCollectionSetValues(Row);
  }
  /// <summary>
  /// Maps a field name to its control and returns null for any other name. The match is
  /// case-sensitive: "sequence" finds the integer control, while "Sequence" returns null.
  /// </summary>
  public override IFieldControl GetFieldControl(string fieldName)
  {
      IFieldControl result = null;
      switch (fieldName)
      {
          case "sequence": result = fieldControlsequence; break;
          case "Name": result = fieldControlName; break;
          case "Caption": result = fieldControlCaption; break;
          case "ColumnAlignment": result = fieldControlColumnAlignment; break;
          case "ColSort": result = fieldControlColSort; break;
          case "GroupAggregation": result = fieldControlGroupAggregation; break;
          case "SrcPartView": result = fieldControlSrcPartView; break;
          case "ViewField": result = fieldControlViewField; break;
      }
      return result;
  }
  /// <summary>
  /// Each control is rebound to its field together with the row that owns it, in the same order as
  /// SetValues; the base runs after all eight.
  /// </summary>
  protected override void ControlCollectionChangeValues(IRow Row)
  {
      fieldControlsequence.ChangeField((BLL.Document.IField)(Row as JournalColumn).FIELD_sequence, Row);
      fieldControlName.ChangeField((BLL.Document.IField)(Row as JournalColumn).FIELD_Name, Row);
      fieldControlCaption.ChangeField((BLL.Document.IField)(Row as JournalColumn).FIELD_Caption, Row);
      fieldControlColumnAlignment.ChangeField((BLL.Document.IField)(Row as JournalColumn).FIELD_ColumnAlignment, Row);
      fieldControlColSort.ChangeField((BLL.Document.IField)(Row as JournalColumn).FIELD_ColSort, Row);
      fieldControlGroupAggregation.ChangeField((BLL.Document.IField)(Row as JournalColumn).FIELD_GroupAggregation, Row);
      fieldControlSrcPartView.ChangeField((BLL.Document.IField)(Row as JournalColumn).FIELD_SrcPartView, Row);
      fieldControlViewField.ChangeField((BLL.Document.IField)(Row as JournalColumn).FIELD_ViewField, Row);
      base.ControlCollectionChangeValues(Row);
  }
  protected override void ControlCollectionInit()
  {
    // Tooltips are looked up under "<control name>.FieldCaptionToolTip" and "<control
    // name>.FieldEditToolTip"; ResourceManager.GetString returns null for a missing key. The two
    // strings are reused and overwritten for each control.
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalColumnRowControl));
    String strCaptionToolTip = String.Empty;
    String strFieldToolTip = String.Empty;

      strCaptionToolTip = resources.GetString("fieldControlsequence.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlsequence.FieldEditToolTip");
      // The pattern for each control: clear XmlValue, set this panel as its parent, bind it with
      // the read-only flag, AllowDBNull, Caption and tooltips, hook the data-changed and error
      // handlers, register it under the field's Name, and subscribe it to the document control
      // when there is one.
      fieldControlsequence.XmlValue = "";
      fieldControlsequence.ParentControl = this;
      fieldControlsequence.ControlInit(GUIManager, Row, ((IField)((JournalColumn)Row).FIELD_sequence), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_sequence).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_sequence).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlsequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlsequence.OnSetError += new EventHandler(fieldControl_OnSetError);
      // The key is the field's Name; doControlCollectionClear later walks and empties this same
      // map.
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_sequence).Name, fieldControlsequence);
      // The cast requires the document control to implement IObjectUISubscriber; with no document
      // control, nothing is subscribed.
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlsequence, ((IField)((JournalColumn)Row).FIELD_sequence));

      strCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
      fieldControlName.XmlValue = "";
      fieldControlName.ParentControl = this;
      // The string controls for Name and Caption follow the same steps with their own fields and
      // resource keys.
      fieldControlName.ControlInit(GUIManager, Row, ((IField)((JournalColumn)Row).FIELD_Name), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_Name).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_Name).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_Name).Name, fieldControlName);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, ((IField)((JournalColumn)Row).FIELD_Name));

      strCaptionToolTip = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlCaption.FieldEditToolTip");
      fieldControlCaption.XmlValue = "";
      fieldControlCaption.ParentControl = this;
      fieldControlCaption.ControlInit(GUIManager, Row, ((IField)((JournalColumn)Row).FIELD_Caption), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_Caption).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_Caption).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlCaption.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_Caption).Name, fieldControlCaption);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCaption, ((IField)((JournalColumn)Row).FIELD_Caption));

      strCaptionToolTip = resources.GetString("fieldControlColumnAlignment.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlColumnAlignment.FieldEditToolTip");
      fieldControlColumnAlignment.XmlValue = "";
      fieldControlColumnAlignment.ParentControl = this;
      // ColumnAlignment, ColSort and GroupAggregation are bound with the same steps; each one's
      // AllowDBNull and Caption come from its own FieldBase.
      fieldControlColumnAlignment.ControlInit(GUIManager, Row, ((IField)((JournalColumn)Row).FIELD_ColumnAlignment), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_ColumnAlignment).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_ColumnAlignment).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlColumnAlignment.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlColumnAlignment.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_ColumnAlignment).Name, fieldControlColumnAlignment);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlColumnAlignment, ((IField)((JournalColumn)Row).FIELD_ColumnAlignment));

      strCaptionToolTip = resources.GetString("fieldControlColSort.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlColSort.FieldEditToolTip");
      fieldControlColSort.XmlValue = "";
      fieldControlColSort.ParentControl = this;
      fieldControlColSort.ControlInit(GUIManager, Row, ((IField)((JournalColumn)Row).FIELD_ColSort), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_ColSort).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_ColSort).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlColSort.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlColSort.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_ColSort).Name, fieldControlColSort);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlColSort, ((IField)((JournalColumn)Row).FIELD_ColSort));

      strCaptionToolTip = resources.GetString("fieldControlGroupAggregation.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlGroupAggregation.FieldEditToolTip");
      fieldControlGroupAggregation.XmlValue = "";
      fieldControlGroupAggregation.ParentControl = this;
      fieldControlGroupAggregation.ControlInit(GUIManager, Row, ((IField)((JournalColumn)Row).FIELD_GroupAggregation), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_GroupAggregation).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_GroupAggregation).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlGroupAggregation.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlGroupAggregation.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_GroupAggregation).Name, fieldControlGroupAggregation);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlGroupAggregation, ((IField)((JournalColumn)Row).FIELD_GroupAggregation));

      strCaptionToolTip = resources.GetString("fieldControlSrcPartView.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlSrcPartView.FieldEditToolTip");
      fieldControlSrcPartView.XmlValue = "";
      fieldControlSrcPartView.ParentControl = this;
      // SrcPartView and ViewField are the same two fields that JColumnSourceRowControl edits, and
      // they are bound here in the same way.
      fieldControlSrcPartView.ControlInit(GUIManager, Row, ((IField)((JournalColumn)Row).FIELD_SrcPartView), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_SrcPartView).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_SrcPartView).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlSrcPartView.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlSrcPartView.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_SrcPartView).Name, fieldControlSrcPartView);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSrcPartView, ((IField)((JournalColumn)Row).FIELD_SrcPartView));

      strCaptionToolTip = resources.GetString("fieldControlViewField.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlViewField.FieldEditToolTip");
      fieldControlViewField.XmlValue = "";
      fieldControlViewField.ParentControl = this;
      fieldControlViewField.ControlInit(GUIManager, Row, ((IField)((JournalColumn)Row).FIELD_ViewField), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_ViewField).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_ViewField).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlViewField.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlViewField.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JournalColumn)Row).FIELD_ViewField).Name, fieldControlViewField);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlViewField, ((IField)((JournalColumn)Row).FIELD_ViewField));

      // The base runs only after all eight controls are registered in FieldControls.
      base.ControlCollectionInit();
  }

  /// <summary>
  /// Removes each registered control from the panel and disposes it, then empties the map. Any
  /// exception ends the loop, skips Clear and returns false, so the controls not yet visited stay
  /// in the map.
  /// </summary>
  protected override bool doControlCollectionClear()
  {
      bool result = true;
      try
      {
          foreach (System.Collections.DictionaryEntry fieldControlEntry in FieldControls)
          {
              FieldControlBase fieldControl = (FieldControlBase)(fieldControlEntry.Value);
              fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
              this.RowPanelMain.Controls.Remove(fieldControl);
              fieldControl.Dispose();
          }
          FieldControls.Clear();
      }
      catch { result = false; }
      return result;
  }
  /// <summary>
  /// Validation goes in field order and stops at the first failure. If Name fails, for example, the
  /// six controls from Caption to ViewField are not validated and the result is false.
  /// AfterControlCollectionValidate runs whatever the result.
  /// </summary>
  protected override bool ControlCollectionValidate()
  {
      bool result = true;
      result = result && fieldControlsequence.ValidateFieldValue();
      result = result && fieldControlName.ValidateFieldValue();
      result = result && fieldControlCaption.ValidateFieldValue();
      result = result && fieldControlColumnAlignment.ValidateFieldValue();
      result = result && fieldControlColSort.ValidateFieldValue();
      result = result && fieldControlGroupAggregation.ValidateFieldValue();
      result = result && fieldControlSrcPartView.ValidateFieldValue();
      result = result && fieldControlViewField.ValidateFieldValue();
      AfterControlCollectionValidate();
      return result;
  }

  /// <summary>
  /// Entering the panel reports this row control as the active item; in the designer nothing is
  /// raised.
  /// </summary>
  private void panelMain_Enter(object sender, EventArgs e)
  {
    if (DesignMode) return;
    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
  }
  protected override System.Windows.Forms.Panel PanelMain
  {
      get { return this.RowPanelMain; }
  }
  #endregion
  /// <summary>
  /// The base localises first. The row's SummaryTemplate is read from the resource key
  /// "SummaryTemplate", and each of the eight controls gets this type's resource set before its own
  /// Localize call; the null checks skip controls not yet created.
  /// </summary>
  protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
  {
    base.doLocalize(localizeParameters);
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalColumnRowControl));
    if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
    if (fieldControlsequence != null) { fieldControlsequence.InterfaceResourceSet = resources; fieldControlsequence.Localize(localizeParameters); }
    if (fieldControlName != null) { fieldControlName.InterfaceResourceSet = resources; fieldControlName.Localize(localizeParameters); }
    if (fieldControlCaption != null) { fieldControlCaption.InterfaceResourceSet = resources; fieldControlCaption.Localize(localizeParameters); }
    if (fieldControlColumnAlignment != null) { fieldControlColumnAlignment.InterfaceResourceSet = resources; fieldControlColumnAlignment.Localize(localizeParameters); }
    if (fieldControlColSort != null) { fieldControlColSort.InterfaceResourceSet = resources; fieldControlColSort.Localize(localizeParameters); }
    if (fieldControlGroupAggregation != null) { fieldControlGroupAggregation.InterfaceResourceSet = resources; fieldControlGroupAggregation.Localize(localizeParameters); }
    if (fieldControlSrcPartView != null) { fieldControlSrcPartView.InterfaceResourceSet = resources; fieldControlSrcPartView.Localize(localizeParameters); }
    if (fieldControlViewField != null) { fieldControlViewField.InterfaceResourceSet = resources; fieldControlViewField.Localize(localizeParameters); }
  }

  /// <summary>
  /// The base Dispose runs in every case, including when disposing is false.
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
  private void InitializeComponent()
  {
   this.RowPanelMain = new System.Windows.Forms.Panel();
   this.fieldControlsequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
   this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
   this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
   this.fieldControlColumnAlignment = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlColSort = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlGroupAggregation = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlSrcPartView = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
   this.fieldControlViewField = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
   this.RowPanelMain.SuspendLayout();
   this.SuspendLayout();
   this.RowPanelMain.AutoScroll = true;
   this.RowPanelMain.Controls.Add(this.fieldControlsequence);
   this.RowPanelMain.Controls.Add(this.fieldControlName);
   this.RowPanelMain.Controls.Add(this.fieldControlCaption);
   this.RowPanelMain.Controls.Add(this.fieldControlColumnAlignment);
   this.RowPanelMain.Controls.Add(this.fieldControlColSort);
   this.RowPanelMain.Controls.Add(this.fieldControlGroupAggregation);
   this.RowPanelMain.Controls.Add(this.fieldControlSrcPartView);
   this.RowPanelMain.Controls.Add(this.fieldControlViewField);
   this.RowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
   this.RowPanelMain.Location = new System.Drawing.Point(0, 0);
   this.RowPanelMain.Name = "RowPanelMain";
   this.RowPanelMain.Size = new System.Drawing.Size(734, 320);
   this.RowPanelMain.TabIndex = 0;
   this.RowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
   this.fieldControlsequence.AllowNull = true;
   this.fieldControlsequence.IsFieldReadOnly = false;
   this.fieldControlsequence.Location = new System.Drawing.Point(20, 20);
   this.fieldControlsequence.Name = "fieldControlsequence";
   this.fieldControlsequence.Row = null;
   this.fieldControlsequence.Size = new System.Drawing.Size(450, 50);
   this.fieldControlsequence.TabIndex = 0;
   this.fieldControlsequence.Value = null;
   this.fieldControlName.AllowNull = true;
   this.fieldControlName.IsFieldReadOnly = false;
   this.fieldControlName.Location = new System.Drawing.Point(20, 70);
   this.fieldControlName.Name = "fieldControlName";
   this.fieldControlName.Row = null;
   this.fieldControlName.Size = new System.Drawing.Size(450, 50);
   this.fieldControlName.TabIndex = 1;
   this.fieldControlName.Value = null;
   this.fieldControlCaption.AllowNull = true;
   this.fieldControlCaption.IsFieldReadOnly = false;
   this.fieldControlCaption.Location = new System.Drawing.Point(20, 120);
   this.fieldControlCaption.Name = "fieldControlCaption";
   this.fieldControlCaption.Row = null;
   this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
   this.fieldControlCaption.TabIndex = 2;
   this.fieldControlCaption.Value = null;
   this.fieldControlColumnAlignment.AllowNull = true;
   this.fieldControlColumnAlignment.IsFieldReadOnly = false;
   this.fieldControlColumnAlignment.Location = new System.Drawing.Point(20, 170);
   this.fieldControlColumnAlignment.Name = "fieldControlColumnAlignment";
   this.fieldControlColumnAlignment.Row = null;
   this.fieldControlColumnAlignment.Size = new System.Drawing.Size(450, 50);
   this.fieldControlColumnAlignment.TabIndex = 3;
   this.fieldControlColumnAlignment.Value = null;
   this.fieldControlColSort.AllowNull = true;
   this.fieldControlColSort.IsFieldReadOnly = false;
   this.fieldControlColSort.Location = new System.Drawing.Point(20, 220);
   this.fieldControlColSort.Name = "fieldControlColSort";
   this.fieldControlColSort.Row = null;
   this.fieldControlColSort.Size = new System.Drawing.Size(450, 50);
   this.fieldControlColSort.TabIndex = 4;
   this.fieldControlColSort.Value = null;
   this.fieldControlGroupAggregation.AllowNull = true;
   this.fieldControlGroupAggregation.IsFieldReadOnly = false;
   this.fieldControlGroupAggregation.Location = new System.Drawing.Point(20, 270);
   this.fieldControlGroupAggregation.Name = "fieldControlGroupAggregation";
   this.fieldControlGroupAggregation.Row = null;
   this.fieldControlGroupAggregation.Size = new System.Drawing.Size(450, 50);
   this.fieldControlGroupAggregation.TabIndex = 5;
   this.fieldControlGroupAggregation.Value = null;
   this.fieldControlSrcPartView.AllowNull = true;
   this.fieldControlSrcPartView.IsFieldReadOnly = false;
   this.fieldControlSrcPartView.Location = new System.Drawing.Point(20, 320);
   this.fieldControlSrcPartView.Name = "fieldControlSrcPartView";
   this.fieldControlSrcPartView.Row = null;
   this.fieldControlSrcPartView.Size = new System.Drawing.Size(450, 50);
   this.fieldControlSrcPartView.TabIndex = 6;
   this.fieldControlSrcPartView.Value = null;
   this.fieldControlViewField.AllowNull = true;
   this.fieldControlViewField.IsFieldReadOnly = false;
   this.fieldControlViewField.Location = new System.Drawing.Point(20, 370);
   this.fieldControlViewField.Name = "fieldControlViewField";
   this.fieldControlViewField.Row = null;
   this.fieldControlViewField.Size = new System.Drawing.Size(450, 50);
   this.fieldControlViewField.TabIndex = 7;
   this.fieldControlViewField.Value = null;
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.RowPanelMain);
   this.Name = "JournalColumnRowControl";
   this.Size = new System.Drawing.Size(734, 320);
   this.Controls.SetChildIndex(this.RowPanelMain, 0);
   this.RowPanelMain.ResumeLayout(false);
   this.ResumeLayout(false);
  }
  #endregion

  #region Override functions
  /// <summary>
  /// The base's custom-code hooks are all left empty here; row-specific behaviour for journal
  /// columns would go into them.
  /// </summary>
  protected override void AfterInit_CustomCode() { }
  protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) { }
  protected override void AfterControlCollectionValidate_CustomCode() { }
  protected override void AfterFormDesign_CustomCode() { }
  protected override void AfterSetButtons_CustomCode() { }
  protected override void AfterDelete_CustomCode() { }
  protected override void AfterEdit_CustomCode() { }
  protected override void AfterSelection_CustomCode() { }
  protected override void BeforeEdit_CustomCode() { }
  #endregion
}
}
