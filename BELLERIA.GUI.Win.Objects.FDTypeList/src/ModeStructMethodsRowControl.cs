/*
 * Edits a single ModeStructMethods row through three field controls, for Sequence, ThePartMethod
 * and AllowIt. The calls run in a set order. The constructor builds and localises the controls.
 * Init picks a layout file before handing over to the base class. ControlCollectionInit binds each
 * control to its row field, wires its events and registers it under the field's name.
 * ControlCollectionSetValues and ControlCollectionChangeValues later point the same controls at a
 * row's fields. The FieldControls map is the state these methods share: it is filled during init
 * and emptied by doControlCollectionClear, which unhooks, removes and disposes every registered
 * control.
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
using BELLERIA.BLL.Objects.FDTypeList;

using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
/// <summary>
/// Editing panel for one ModeStructMethods row, which the collection control of its part creates; written in the shape of
/// the part's other row controls: one field control per field of the row, bound, validated and localised in
/// field order.
/// </summary>
public class ModeStructMethodsRowControl : PieceRowControlBase
{
  #region Поля
  /// <summary>
  /// Host panel for the three field controls; it fills the whole control, scrolls when the content
  /// overflows, and PanelMain exposes it to the base class.
  /// </summary>
  private System.Windows.Forms.Panel RowPanelMain;
  public FieldControlInt fieldControlSequence;
  public FieldControlRow fieldControlThePartMethod;
  public FieldControlEnum fieldControlAllowIt;
  /// <summary>
  /// Container disposed in Dispose when it is non-null.
  /// </summary>
  private System.ComponentModel.IContainer components = null;
  #endregion
  #region Конструктор
  /// <summary>
  /// Chains to the manager overload with null, so the constructor-time Localize call below is
  /// skipped.
  /// </summary>
  public ModeStructMethodsRowControl()
  : this(null)
  {
  }
  public ModeStructMethodsRowControl(IGUIObjectManager manager): base(manager)
  {
    InitializeComponent();
    // Localisation is skipped in the designer and when no manager is given; at this point Row is
    // still null, so doLocalize leaves SummaryTemplate unset.
    if (!DesignMode && manager != null)
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
  }
  public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
  {
    // The layout helper must exist before base.Init, because propertiesFileName and
    // propertiesFullFileName read it. For a new row (rowToEdit null), the language and layout path
    // come from the parent collection's document, so parentRowCollection must be non-null in that
    // case.
    if (rowToEdit == null) layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "ModeStructMethods", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
    else layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "ModeStructMethods", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
    base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
  }
  #endregion
  #region properties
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
  protected override void ControlCollectionSetValues(IRow Row)
  {
      // Row must be a ModeStructMethods: with any other type, the as cast yields null and the
      // field access throws NullReferenceException. Each control gets its field plus the document
      // mode and struct name.
      fieldControlSequence.FieldValue = (BLL.Document.IField)(Row as ModeStructMethods).FIELD_Sequence;
      fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlSequence.DocumentStructName = this.DocumentStructName;
      fieldControlThePartMethod.FieldValue = (BLL.Document.IField)(Row as ModeStructMethods).FIELD_ThePartMethod;
      fieldControlThePartMethod.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlThePartMethod.DocumentStructName = this.DocumentStructName;
      fieldControlAllowIt.FieldValue = (BLL.Document.IField)(Row as ModeStructMethods).FIELD_AllowIt;
      fieldControlAllowIt.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlAllowIt.DocumentStructName = this.DocumentStructName;
    base.ControlCollectionSetValues(Row);
  }
  /// <summary>
  /// Maps a field name to its control by exact, case-sensitive match. Any other name returns null.
  /// </summary>
  public override IFieldControl GetFieldControl(string fieldName)
  {
      IFieldControl result = null;
      switch (fieldName)
      {
          case "Sequence": result = fieldControlSequence; break;
          case "ThePartMethod": result = fieldControlThePartMethod; break;
          case "AllowIt": result = fieldControlAllowIt; break;
      }
      return result;
  }
  protected override void ControlCollectionChangeValues(IRow Row)
  {
      // Rebinds each existing control to the matching field of another row, without recreating the
      // controls.
      fieldControlSequence.ChangeField((BLL.Document.IField)(Row as ModeStructMethods).FIELD_Sequence, Row);
      fieldControlThePartMethod.ChangeField((BLL.Document.IField)(Row as ModeStructMethods).FIELD_ThePartMethod, Row);
      fieldControlAllowIt.ChangeField((BLL.Document.IField)(Row as ModeStructMethods).FIELD_AllowIt, Row);
      base.ControlCollectionChangeValues(Row);
  }
  protected override void ControlCollectionInit()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModeStructMethodsRowControl));
    String strCaptionToolTip = String.Empty;
    String strFieldToolTip = String.Empty;

      // Each field goes through the same sequence. Its caption and edit tooltips are read from
      // this type's resources, and XmlValue is cleared. The control is initialised with the
      // field's AllowDBNull and Caption, and its data-change and error events are wired to the
      // shared handlers. Finally it is registered in FieldControls under the field's Name and,
      // when a document control exists, subscribed to it.
      strCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
      fieldControlSequence.XmlValue = "";
      fieldControlSequence.ParentControl = this;
      fieldControlSequence.ControlInit(GUIManager, Row, ((IField)((ModeStructMethods)Row).FIELD_Sequence), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((ModeStructMethods)Row).FIELD_Sequence).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((ModeStructMethods)Row).FIELD_Sequence).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((ModeStructMethods)Row).FIELD_Sequence).Name, fieldControlSequence);
      // The direct cast throws InvalidCastException if the document control does not implement
      // IObjectUISubscriber.
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, ((IField)((ModeStructMethods)Row).FIELD_Sequence));

      strCaptionToolTip = resources.GetString("fieldControlThePartMethod.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlThePartMethod.FieldEditToolTip");
      fieldControlThePartMethod.XmlValue = "";
      fieldControlThePartMethod.ParentControl = this;
      fieldControlThePartMethod.ControlInit(GUIManager, Row, ((IField)((ModeStructMethods)Row).FIELD_ThePartMethod), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((ModeStructMethods)Row).FIELD_ThePartMethod).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((ModeStructMethods)Row).FIELD_ThePartMethod).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlThePartMethod.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlThePartMethod.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((ModeStructMethods)Row).FIELD_ThePartMethod).Name, fieldControlThePartMethod);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlThePartMethod, ((IField)((ModeStructMethods)Row).FIELD_ThePartMethod));

      strCaptionToolTip = resources.GetString("fieldControlAllowIt.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlAllowIt.FieldEditToolTip");
      fieldControlAllowIt.XmlValue = "";
      fieldControlAllowIt.ParentControl = this;
      fieldControlAllowIt.ControlInit(GUIManager, Row, ((IField)((ModeStructMethods)Row).FIELD_AllowIt), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((ModeStructMethods)Row).FIELD_AllowIt).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((ModeStructMethods)Row).FIELD_AllowIt).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlAllowIt.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlAllowIt.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((ModeStructMethods)Row).FIELD_AllowIt).Name, fieldControlAllowIt);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAllowIt, ((IField)((ModeStructMethods)Row).FIELD_AllowIt));

      // Runs after all three controls are registered, so the base call sees a complete
      // FieldControls.
      base.ControlCollectionInit();
  }

  protected override bool doControlCollectionClear()
  {
      bool result = true;
      try
      {
          // Enumerates the map without changing it; the Clear call comes after the loop because
          // removing entries during enumeration would throw.
          foreach (System.Collections.DictionaryEntry fieldControlEntry in FieldControls)
          {
              FieldControlBase fieldControl = (FieldControlBase)(fieldControlEntry.Value);
              // A fresh delegate still unsubscribes, because delegates compare equal when their
              // target and method match.
              fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
              this.RowPanelMain.Controls.Remove(fieldControl);
              fieldControl.Dispose();
          }
          FieldControls.Clear();
      }
      catch { result = false; }
      return result;
  }
  protected override bool ControlCollectionValidate()
  {
      bool result = true;
      // The && operator short-circuits: once one field fails, the later fields are not validated.
      // For example, an invalid Sequence skips ThePartMethod and AllowIt.
      result = result && fieldControlSequence.ValidateFieldValue();
      result = result && fieldControlThePartMethod.ValidateFieldValue();
      result = result && fieldControlAllowIt.ValidateFieldValue();
      // Runs whether or not validation passed.
      AfterControlCollectionValidate();
      return result;
  }

  /// <summary>
  /// When focus enters the panel, this reports the row control as the active item; nothing is
  /// raised in the designer.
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
  protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
  {
    // The base localisation runs first; then this type's resource set is handed to each field
    // control before it localises itself.
    base.doLocalize(localizeParameters);
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModeStructMethodsRowControl));
    // The summary template is applied only once a row is bound.
    if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
    if (fieldControlSequence != null) { fieldControlSequence.InterfaceResourceSet = resources; fieldControlSequence.Localize(localizeParameters); }
    if (fieldControlThePartMethod != null) { fieldControlThePartMethod.InterfaceResourceSet = resources; fieldControlThePartMethod.Localize(localizeParameters); }
    if (fieldControlAllowIt != null) { fieldControlAllowIt.InterfaceResourceSet = resources; fieldControlAllowIt.Localize(localizeParameters); }
  }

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
   this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
   this.fieldControlThePartMethod = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
   this.fieldControlAllowIt = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.RowPanelMain.SuspendLayout();
   this.SuspendLayout();
   this.RowPanelMain.AutoScroll = true;
   this.RowPanelMain.Controls.Add(this.fieldControlSequence);
   this.RowPanelMain.Controls.Add(this.fieldControlThePartMethod);
   this.RowPanelMain.Controls.Add(this.fieldControlAllowIt);
   this.RowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
   this.RowPanelMain.Location = new System.Drawing.Point(0, 0);
   this.RowPanelMain.Name = "RowPanelMain";
   this.RowPanelMain.Size = new System.Drawing.Size(734, 320);
   this.RowPanelMain.TabIndex = 0;
   this.RowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
   this.fieldControlSequence.AllowNull = true;
   this.fieldControlSequence.IsFieldReadOnly = false;
   this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
   this.fieldControlSequence.Name = "fieldControlSequence";
   this.fieldControlSequence.Row = null;
   this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
   this.fieldControlSequence.TabIndex = 0;
   this.fieldControlSequence.Value = null;
   this.fieldControlThePartMethod.AllowNull = true;
   this.fieldControlThePartMethod.IsFieldReadOnly = false;
   this.fieldControlThePartMethod.Location = new System.Drawing.Point(20, 70);
   this.fieldControlThePartMethod.Name = "fieldControlThePartMethod";
   this.fieldControlThePartMethod.Row = null;
   this.fieldControlThePartMethod.Size = new System.Drawing.Size(450, 50);
   this.fieldControlThePartMethod.TabIndex = 1;
   this.fieldControlThePartMethod.Value = null;
   this.fieldControlAllowIt.AllowNull = true;
   this.fieldControlAllowIt.IsFieldReadOnly = false;
   this.fieldControlAllowIt.Location = new System.Drawing.Point(20, 120);
   this.fieldControlAllowIt.Name = "fieldControlAllowIt";
   this.fieldControlAllowIt.Row = null;
   this.fieldControlAllowIt.Size = new System.Drawing.Size(450, 50);
   this.fieldControlAllowIt.TabIndex = 2;
   this.fieldControlAllowIt.Value = null;
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.RowPanelMain);
   this.Name = "ModeStructMethodsRowControl";
   this.Size = new System.Drawing.Size(734, 320);
   this.Controls.SetChildIndex(this.RowPanelMain, 0);
   this.RowPanelMain.ResumeLayout(false);
   this.ResumeLayout(false);
  }
  #endregion

  #region Override functions
  /// <summary>
  /// Empty overrides of the base class's hook points; none of them adds any behaviour here.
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
