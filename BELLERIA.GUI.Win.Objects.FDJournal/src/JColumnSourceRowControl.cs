/*
 * Edits one JColumnSource row through two row-reference field controls, one for SrcPartView and
 * one for ViewField. The constructor creates and places them, and localises at once when a manager
 * is given. Init must run before anything reads the settings file names: it picks the layout from
 * the row, or from the parent collection's document when there is no row, and then calls the base
 * Init. ControlCollectionInit binds each control to its field, hooks the base's change and error
 * handlers, files the control in FieldControls and, when there is a document control, subscribes
 * it there. SetValues and ChangeValues later point the same controls at another row's fields, and
 * doControlCollectionClear unhooks and disposes them.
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
/// Editing panel for one JColumnSource row, which the collection control of its part creates; written in the shape of
/// the part's other row controls: one field control per field of the row, bound, validated and localised in
/// field order.
/// </summary>
public class JColumnSourceRowControl : PieceRowControlBase
{
  #region Поля
  /// <summary>
  /// A scrolling panel that holds both field controls; the base gets it through PanelMain, and
  /// entering it reports this control as the active item.
  /// </summary>
  private System.Windows.Forms.Panel RowPanelMain;
  /// <summary>
  /// Bound to FIELD_SrcPartView; GetFieldControl returns it for the name "SrcPartView".
  /// </summary>
  public FieldControlRow fieldControlSrcPartView;
  /// <summary>
  /// Bound to FIELD_ViewField; GetFieldControl returns it for the name "ViewField".
  /// </summary>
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
  public JColumnSourceRowControl()
  : this(null)
  {
  }
  public JColumnSourceRowControl(IGUIObjectManager manager): base(manager)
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
    // document; otherwise they come from the row. The mode is always an empty string.
    // layoutHelper_ must exist before base.Init, because both settings file properties read it.
    if (rowToEdit == null) layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "JColumnSource", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
    else layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "JColumnSource", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
    base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
  }
  #endregion
  #region properties
  /// <summary>
  /// Both properties read layoutHelper_, so they are valid only after Init has set it.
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
  /// Row must be a JColumnSource: the as-cast yields null for any other row, and the member access
  /// on the next line then throws. Each control gets its field and the document's type mode and
  /// struct name; the base runs last, after both controls are re-pointed.
  /// </summary>
  protected override void ControlCollectionSetValues(IRow Row)
  {
      fieldControlSrcPartView.FieldValue = (BLL.Document.IField)(Row as JColumnSource).FIELD_SrcPartView;
      fieldControlSrcPartView.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlSrcPartView.DocumentStructName = this.DocumentStructName;
      fieldControlViewField.FieldValue = (BLL.Document.IField)(Row as JColumnSource).FIELD_ViewField;
      fieldControlViewField.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlViewField.DocumentStructName = this.DocumentStructName;
    base.ControlCollectionSetValues(Row);
  }
  /// <summary>
  /// Maps a field name to its control and returns null for any other name. The string switch is
  /// case-sensitive, so "viewField" gives null.
  /// </summary>
  public override IFieldControl GetFieldControl(string fieldName)
  {
      IFieldControl result = null;
      switch (fieldName)
      {
          case "SrcPartView": result = fieldControlSrcPartView; break;
          case "ViewField": result = fieldControlViewField; break;
      }
      return result;
  }
  /// <summary>
  /// Unlike SetValues, ChangeField also receives the row, so the control is rebound to the field
  /// together with the row that owns it.
  /// </summary>
  protected override void ControlCollectionChangeValues(IRow Row)
  {
      fieldControlSrcPartView.ChangeField((BLL.Document.IField)(Row as JColumnSource).FIELD_SrcPartView, Row);
      fieldControlViewField.ChangeField((BLL.Document.IField)(Row as JColumnSource).FIELD_ViewField, Row);
      base.ControlCollectionChangeValues(Row);
  }
  protected override void ControlCollectionInit()
  {
    // Tooltips are looked up under "<control name>.FieldCaptionToolTip" and "<control
    // name>.FieldEditToolTip"; ResourceManager.GetString returns null when a key is missing.
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JColumnSourceRowControl));
    String strCaptionToolTip = String.Empty;
    String strFieldToolTip = String.Empty;

      strCaptionToolTip = resources.GetString("fieldControlSrcPartView.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlSrcPartView.FieldEditToolTip");
      // XmlValue is cleared before ControlInit binds the control.
      fieldControlSrcPartView.XmlValue = "";
      fieldControlSrcPartView.ParentControl = this;
      // Besides the row and the field, the control gets the read-only flag, the field's
      // AllowDBNull and Caption, the shared toolTip1 and both tooltip texts.
      fieldControlSrcPartView.ControlInit(GUIManager, Row, ((IField)((JColumnSource)Row).FIELD_SrcPartView), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JColumnSource)Row).FIELD_SrcPartView).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JColumnSource)Row).FIELD_SrcPartView).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlSrcPartView.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlSrcPartView.OnSetError += new EventHandler(fieldControl_OnSetError);
      // The key is the field's Name; doControlCollectionClear later walks and empties this same
      // map.
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JColumnSource)Row).FIELD_SrcPartView).Name, fieldControlSrcPartView);
      // Subscribing happens only when there is a document control, and that control must implement
      // IObjectUISubscriber for the cast to succeed.
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSrcPartView, ((IField)((JColumnSource)Row).FIELD_SrcPartView));

      strCaptionToolTip = resources.GetString("fieldControlViewField.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlViewField.FieldEditToolTip");
      fieldControlViewField.XmlValue = "";
      fieldControlViewField.ParentControl = this;
      fieldControlViewField.ControlInit(GUIManager, Row, ((IField)((JColumnSource)Row).FIELD_ViewField), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((JColumnSource)Row).FIELD_ViewField).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((JColumnSource)Row).FIELD_ViewField).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlViewField.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlViewField.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((JColumnSource)Row).FIELD_ViewField).Name, fieldControlViewField);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlViewField, ((IField)((JColumnSource)Row).FIELD_ViewField));

      // The base runs only after both controls are registered in FieldControls.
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
  /// Because of short-circuit evaluation, once SrcPartView fails, ViewField.ValidateFieldValue is
  /// not called at all. AfterControlCollectionValidate runs whatever the result.
  /// </summary>
  protected override bool ControlCollectionValidate()
  {
      bool result = true;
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
  /// The base localises first. The row's SummaryTemplate is then read from the resource key
  /// "SummaryTemplate", and each control gets this type's resource set before its own Localize
  /// call; the null checks skip controls that do not exist yet.
  /// </summary>
  protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
  {
    base.doLocalize(localizeParameters);
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JColumnSourceRowControl));
    if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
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
   this.fieldControlSrcPartView = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
   this.fieldControlViewField = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
   this.RowPanelMain.SuspendLayout();
   this.SuspendLayout();
   this.RowPanelMain.AutoScroll = true;
   this.RowPanelMain.Controls.Add(this.fieldControlSrcPartView);
   this.RowPanelMain.Controls.Add(this.fieldControlViewField);
   this.RowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
   this.RowPanelMain.Location = new System.Drawing.Point(0, 0);
   this.RowPanelMain.Name = "RowPanelMain";
   this.RowPanelMain.Size = new System.Drawing.Size(734, 320);
   this.RowPanelMain.TabIndex = 0;
   this.RowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
   this.fieldControlSrcPartView.AllowNull = true;
   this.fieldControlSrcPartView.IsFieldReadOnly = false;
   this.fieldControlSrcPartView.Location = new System.Drawing.Point(20, 20);
   this.fieldControlSrcPartView.Name = "fieldControlSrcPartView";
   this.fieldControlSrcPartView.Row = null;
   this.fieldControlSrcPartView.Size = new System.Drawing.Size(450, 50);
   this.fieldControlSrcPartView.TabIndex = 0;
   this.fieldControlSrcPartView.Value = null;
   this.fieldControlViewField.AllowNull = true;
   this.fieldControlViewField.IsFieldReadOnly = false;
   this.fieldControlViewField.Location = new System.Drawing.Point(20, 70);
   this.fieldControlViewField.Name = "fieldControlViewField";
   this.fieldControlViewField.Row = null;
   this.fieldControlViewField.Size = new System.Drawing.Size(450, 50);
   this.fieldControlViewField.TabIndex = 1;
   this.fieldControlViewField.Value = null;
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.RowPanelMain);
   this.Name = "JColumnSourceRowControl";
   this.Size = new System.Drawing.Size(734, 320);
   this.Controls.SetChildIndex(this.RowPanelMain, 0);
   this.RowPanelMain.ResumeLayout(false);
   this.ResumeLayout(false);
  }
  #endregion

  #region Override functions
  /// <summary>
  /// The base's custom-code hooks are all left empty here; this is where row-specific behaviour
  /// would be added.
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
