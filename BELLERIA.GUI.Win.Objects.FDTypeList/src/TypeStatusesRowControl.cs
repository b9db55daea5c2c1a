/*
 * Provides the editing panel for one TypeStatuses row: a scrolling panel holding a GUID field
 * control for StatusID and string field controls for Name and Code. The constructor builds the
 * controls and localises them when a manager is given. Init picks the layout helper, which the
 * properties-file getters later read. The protected overrides are hooks for the base class.
 * ControlCollectionInit binds each control to its row field and registers it in FieldControls
 * under the field's name. doControlCollectionClear empties that dictionary again, and the other
 * hooks rebind, validate or localise the same three controls in field order.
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
/// Editing panel for one TypeStatuses row, which the collection control of its part creates; written in the shape of
/// the part's other row controls: one field control per field of the row, bound, validated and localised in
/// field order.
/// </summary>
public class TypeStatusesRowControl : PieceRowControlBase
{
  #region Поля
  private System.Windows.Forms.Panel RowPanelMain;
  public FieldControlGuid fieldControlStatusID;
  public FieldControlString fieldControlName;
  public FieldControlString fieldControlCode;
  private System.ComponentModel.IContainer components = null;
  #endregion
  #region Конструктор
  /// <summary>
  /// Chains with a null manager, so the constructor's localisation step is skipped.
  /// </summary>
  public TypeStatusesRowControl()
  : this(null)
  {
  }
  public TypeStatusesRowControl(IGUIObjectManager manager): base(manager)
  {
    InitializeComponent();
    // Localisation is skipped in the designer and when there is no manager, and uses the
    // application's current culture.
    if (!DesignMode && manager != null)
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
  }
  public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
  {
    // With no row to edit, the language and layouts path come from the parent collection's
    // document, so parentRowCollection must then be non-null or this line throws.
    if (rowToEdit == null) layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "TypeStatuses", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
    else layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "TypeStatuses", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
    // layoutHelper_ is assigned before base.Init, so anything reached from it can already read
    // propertiesFileName and propertiesFullFileName.
    base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
  }
  #endregion
  #region properties
  protected override string propertiesFileName
  {
    // Both getters dereference layoutHelper_, which only Init assigns, so they fail if read before
    // Init.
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
      // The "as TypeStatuses" cast yields null for any other row type, and reading FIELD_StatusID
      // then throws, so Row must be a TypeStatuses; each control also copies this control's
      // DocumentTypeMode and DocumentStructName.
      fieldControlStatusID.FieldValue = (BLL.Document.IField)(Row as TypeStatuses).FIELD_StatusID;
      fieldControlStatusID.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlStatusID.DocumentStructName = this.DocumentStructName;
      fieldControlName.FieldValue = (BLL.Document.IField)(Row as TypeStatuses).FIELD_Name;
      fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlName.DocumentStructName = this.DocumentStructName;
      fieldControlCode.FieldValue = (BLL.Document.IField)(Row as TypeStatuses).FIELD_Code;
      fieldControlCode.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlCode.DocumentStructName = this.DocumentStructName;
    base.ControlCollectionSetValues(Row);
  }
  /// <summary>
  /// Matching is exact and case-sensitive: "Code" returns fieldControlCode, while "code" or any
  /// unknown name returns null.
  /// </summary>
  public override IFieldControl GetFieldControl(string fieldName)
  {
      IFieldControl result = null;
      switch (fieldName)
      {
          case "StatusID": result = fieldControlStatusID; break;
          case "Name": result = fieldControlName; break;
          case "Code": result = fieldControlCode; break;
      }
      return result;
  }
  protected override void ControlCollectionChangeValues(IRow Row)
  {
      // Rebinds the existing controls to the same fields of the given row instead of building new
      // controls, then lets the base class finish.
      fieldControlStatusID.ChangeField((BLL.Document.IField)(Row as TypeStatuses).FIELD_StatusID, Row);
      fieldControlName.ChangeField((BLL.Document.IField)(Row as TypeStatuses).FIELD_Name, Row);
      fieldControlCode.ChangeField((BLL.Document.IField)(Row as TypeStatuses).FIELD_Code, Row);
      base.ControlCollectionChangeValues(Row);
  }
  protected override void ControlCollectionInit()
  {
    // Tooltips are looked up under "<control name>.FieldCaptionToolTip" and "<control
    // name>.FieldEditToolTip"; ResourceManager.GetString gives null for a missing key.
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeStatusesRowControl));
    String strCaptionToolTip = String.Empty;
    String strFieldToolTip = String.Empty;

      strCaptionToolTip = resources.GetString("fieldControlStatusID.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlStatusID.FieldEditToolTip");
      fieldControlStatusID.XmlValue = "";
      fieldControlStatusID.ParentControl = this;
      // Nullability and caption are taken from the business field itself, so they follow the row's
      // field definition rather than the designer values.
      fieldControlStatusID.ControlInit(GUIManager, Row, ((IField)((TypeStatuses)Row).FIELD_StatusID), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((TypeStatuses)Row).FIELD_StatusID).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((TypeStatuses)Row).FIELD_StatusID).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      // All three controls report changes and errors to the same base-class handlers.
      fieldControlStatusID.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlStatusID.OnSetError += new EventHandler(fieldControl_OnSetError);
      // Keyed by the business field's Name; doControlCollectionClear later walks this dictionary
      // to detach and dispose the controls.
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((TypeStatuses)Row).FIELD_StatusID).Name, fieldControlStatusID);
      // Subscription happens only when a document control was supplied.
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlStatusID, ((IField)((TypeStatuses)Row).FIELD_StatusID));

      strCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
      fieldControlName.XmlValue = "";
      fieldControlName.ParentControl = this;
      fieldControlName.ControlInit(GUIManager, Row, ((IField)((TypeStatuses)Row).FIELD_Name), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((TypeStatuses)Row).FIELD_Name).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((TypeStatuses)Row).FIELD_Name).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((TypeStatuses)Row).FIELD_Name).Name, fieldControlName);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, ((IField)((TypeStatuses)Row).FIELD_Name));

      strCaptionToolTip = resources.GetString("fieldControlCode.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlCode.FieldEditToolTip");
      fieldControlCode.XmlValue = "";
      fieldControlCode.ParentControl = this;
      fieldControlCode.ControlInit(GUIManager, Row, ((IField)((TypeStatuses)Row).FIELD_Code), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((TypeStatuses)Row).FIELD_Code).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((TypeStatuses)Row).FIELD_Code).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((TypeStatuses)Row).FIELD_Code).Name, fieldControlCode);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCode, ((IField)((TypeStatuses)Row).FIELD_Code));

      // The base step runs after all three controls are registered in FieldControls.
      base.ControlCollectionInit();
  }

  protected override bool doControlCollectionClear()
  {
      bool result = true;
      try
      {
          // The loop enumerates FieldControls, not RowPanelMain.Controls, so removing controls
          // from the panel inside it does not disturb the enumeration.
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
  protected override bool ControlCollectionValidate()
  {
      bool result = true;
      // && short-circuits, so validation stops at the first failing field: if Name fails, Code is
      // never validated and the result is false.
      result = result && fieldControlStatusID.ValidateFieldValue();
      result = result && fieldControlName.ValidateFieldValue();
      result = result && fieldControlCode.ValidateFieldValue();
      // The after-validation hook runs whether or not validation passed.
      AfterControlCollectionValidate();
      return result;
  }

  private void panelMain_Enter(object sender, EventArgs e)
  {
    // Entering the panel announces this row control as the active item, except in the designer.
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
    // The base class localises first. The summary template is set on the row only when a row is
    // bound, and each field control is then given this control's resources before it localises
    // itself.
    base.doLocalize(localizeParameters);
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeStatusesRowControl));
    if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
    if (fieldControlStatusID != null) { fieldControlStatusID.InterfaceResourceSet = resources; fieldControlStatusID.Localize(localizeParameters); }
    if (fieldControlName != null) { fieldControlName.InterfaceResourceSet = resources; fieldControlName.Localize(localizeParameters); }
    if (fieldControlCode != null) { fieldControlCode.InterfaceResourceSet = resources; fieldControlCode.Localize(localizeParameters); }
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
  /// <summary>
  /// Lays out the three controls at x=20 and y=20, 70 and 120, each 450×50, so they stack 50 pixels
  /// apart with tab order 0–2. All three are created with GUIObjectManager, and layout is suspended
  /// until setup ends.
  /// </summary>
  private void InitializeComponent()
  {
   this.RowPanelMain = new System.Windows.Forms.Panel();
   this.fieldControlStatusID = new BELLERIA.GUI.Win.Fields.FieldControlGuid(this.GUIObjectManager);
   this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
   this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
   this.RowPanelMain.SuspendLayout();
   this.SuspendLayout();
   this.RowPanelMain.AutoScroll = true;
   this.RowPanelMain.Controls.Add(this.fieldControlStatusID);
   this.RowPanelMain.Controls.Add(this.fieldControlName);
   this.RowPanelMain.Controls.Add(this.fieldControlCode);
   this.RowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
   this.RowPanelMain.Location = new System.Drawing.Point(0, 0);
   this.RowPanelMain.Name = "RowPanelMain";
   this.RowPanelMain.Size = new System.Drawing.Size(734, 320);
   this.RowPanelMain.TabIndex = 0;
   this.RowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
   this.fieldControlStatusID.AllowNull = true;
   this.fieldControlStatusID.IsFieldReadOnly = false;
   this.fieldControlStatusID.Location = new System.Drawing.Point(20, 20);
   this.fieldControlStatusID.Name = "fieldControlStatusID";
   this.fieldControlStatusID.Row = null;
   this.fieldControlStatusID.Size = new System.Drawing.Size(450, 50);
   this.fieldControlStatusID.TabIndex = 0;
   this.fieldControlStatusID.Value = null;
   this.fieldControlName.AllowNull = true;
   this.fieldControlName.IsFieldReadOnly = false;
   this.fieldControlName.Location = new System.Drawing.Point(20, 70);
   this.fieldControlName.Name = "fieldControlName";
   this.fieldControlName.Row = null;
   this.fieldControlName.Size = new System.Drawing.Size(450, 50);
   this.fieldControlName.TabIndex = 1;
   this.fieldControlName.Value = null;
   this.fieldControlCode.AllowNull = true;
   this.fieldControlCode.IsFieldReadOnly = false;
   this.fieldControlCode.Location = new System.Drawing.Point(20, 120);
   this.fieldControlCode.Name = "fieldControlCode";
   this.fieldControlCode.Row = null;
   this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
   this.fieldControlCode.TabIndex = 2;
   this.fieldControlCode.Value = null;
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.RowPanelMain);
   this.Name = "TypeStatusesRowControl";
   this.Size = new System.Drawing.Size(734, 320);
   this.Controls.SetChildIndex(this.RowPanelMain, 0);
   this.RowPanelMain.ResumeLayout(false);
   this.ResumeLayout(false);
  }
  #endregion

  #region Override functions
  /// <summary>
  /// Empty customisation hooks that the base class can call; per-type behaviour goes in their
  /// bodies.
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
