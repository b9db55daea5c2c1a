/*
 * Binds one TypeMethods row to two string field controls, Caption and Code, inside a scrolling
 * panel. Init first builds the layout helper from the row's language, or from the parent
 * collection's document when no row is given, and then hands over to the base.
 * ControlCollectionInit wires each control to its field, its tooltips and the change and error
 * handlers, and registers it in FieldControls by field name. ControlCollectionSetValues and
 * ControlCollectionChangeValues point the same controls at another row's fields.
 * ControlCollectionValidate checks them in field order, and doControlCollectionClear unhooks,
 * removes and disposes everything that was registered.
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
/// Editing panel for one TypeMethods row, which the collection control of its part creates; written in the shape of
/// the part's other row controls: one field control per field of the row, bound, validated and localised in
/// field order.
/// </summary>
public class TypeMethodsRowControl : PieceRowControlBase
{
  #region Поля
  /// <summary>
  /// Docked panel that holds both field controls; PanelMain hands it to the base, and
  /// doControlCollectionClear removes the controls from it.
  /// </summary>
  private System.Windows.Forms.Panel RowPanelMain;
  public FieldControlString fieldControlCaption;
  public FieldControlString fieldControlCode;
  private System.ComponentModel.IContainer components = null;
  #endregion
  #region Конструктор
  public TypeMethodsRowControl()
  : this(null)
  {
  }
  /// <summary>
  /// Designer and parameterless construction pass a null manager, which skips localisation here, as
  /// does DesignMode.
  /// </summary>
  public TypeMethodsRowControl(IGUIObjectManager manager): base(manager)
  {
    InitializeComponent();
    if (!DesignMode && manager != null)
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
  }
  public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
  {
    // Language and layout path come from the row when there is one, otherwise from the parent
    // collection's document; if both are null this throws NullReferenceException.
    if (rowToEdit == null) layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "TypeMethods", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
    else layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "TypeMethods", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
    base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
  }
  #endregion
  #region properties
  /// <summary>
  /// Both file-name properties read layoutHelper_, so they depend on Init having run for this
  /// instance.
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
  protected override void ControlCollectionSetValues(IRow Row)
  {
      // The as-cast yields null for a row of another type, and the member access then throws
      // NullReferenceException; each control gets its field and document settings before the base
      // call.
      fieldControlCaption.FieldValue = (BLL.Document.IField)(Row as TypeMethods).FIELD_Caption;
      fieldControlCaption.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlCaption.DocumentStructName = this.DocumentStructName;
      fieldControlCode.FieldValue = (BLL.Document.IField)(Row as TypeMethods).FIELD_Code;
      fieldControlCode.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlCode.DocumentStructName = this.DocumentStructName;
    base.ControlCollectionSetValues(Row);
  }
  public override IFieldControl GetFieldControl(string fieldName)
  {
      IFieldControl result = null;
      // Matching is exact and case-sensitive: "Caption" returns fieldControlCaption, while
      // "caption" or any unknown name returns null.
      switch (fieldName)
      {
          case "Caption": result = fieldControlCaption; break;
          case "Code": result = fieldControlCode; break;
      }
      return result;
  }
  protected override void ControlCollectionChangeValues(IRow Row)
  {
      fieldControlCaption.ChangeField((BLL.Document.IField)(Row as TypeMethods).FIELD_Caption, Row);
      fieldControlCode.ChangeField((BLL.Document.IField)(Row as TypeMethods).FIELD_Code, Row);
      base.ControlCollectionChangeValues(Row);
  }
  protected override void ControlCollectionInit()
  {
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeMethodsRowControl));
    String strCaptionToolTip = String.Empty;
    String strFieldToolTip = String.Empty;

      // Tooltip keys are built from the control name; ResourceManager.GetString returns null when
      // a key is missing.
      strCaptionToolTip = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlCaption.FieldEditToolTip");
      fieldControlCaption.XmlValue = "";
      fieldControlCaption.ParentControl = this;
      // Nullability and caption are read from the field itself through FieldBase; unlike the
      // as-casts above, the hard cast throws InvalidCastException if Row is not a TypeMethods.
      fieldControlCaption.ControlInit(GUIManager, Row, ((IField)((TypeMethods)Row).FIELD_Caption), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((TypeMethods)Row).FIELD_Caption).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((TypeMethods)Row).FIELD_Caption).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlCaption.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);
      // The entry is keyed by the field's own Name; doControlCollectionClear walks these entries
      // to undo this step.
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((TypeMethods)Row).FIELD_Caption).Name, fieldControlCaption);
      // Subscription only happens when a document control was supplied, and that control must
      // implement IObjectUISubscriber or the cast throws.
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCaption, ((IField)((TypeMethods)Row).FIELD_Caption));

      strCaptionToolTip = resources.GetString("fieldControlCode.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlCode.FieldEditToolTip");
      fieldControlCode.XmlValue = "";
      fieldControlCode.ParentControl = this;
      fieldControlCode.ControlInit(GUIManager, Row, ((IField)((TypeMethods)Row).FIELD_Code), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((TypeMethods)Row).FIELD_Code).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((TypeMethods)Row).FIELD_Code).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((TypeMethods)Row).FIELD_Code).Name, fieldControlCode);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCode, ((IField)((TypeMethods)Row).FIELD_Code));

      base.ControlCollectionInit();
  }

  protected override bool doControlCollectionClear()
  {
      bool result = true;
      try
      {
          // Any exception stops the loop, skips Clear and makes the result false. The handler is
          // removed with a fresh delegate, which matches the one that was added because delegates
          // compare by target and method.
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
      // The && short-circuits, so if Caption fails, Code is not validated;
      // AfterControlCollectionValidate still runs either way.
      result = result && fieldControlCaption.ValidateFieldValue();
      result = result && fieldControlCode.ValidateFieldValue();
      AfterControlCollectionValidate();
      return result;
  }

  private void panelMain_Enter(object sender, EventArgs e)
  {
    // This is hooked to RowPanelMain.Enter; in the designer no selection event is raised.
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
    base.doLocalize(localizeParameters);
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeMethodsRowControl));
    // The null checks let this run when no row is bound; without a row, no summary template is
    // set. Both controls take this class's resource set.
    if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
    if (fieldControlCaption != null) { fieldControlCaption.InterfaceResourceSet = resources; fieldControlCaption.Localize(localizeParameters); }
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
  /// Caption sits at y 20 and Code at y 70, each 450 by 50 at x 20, inside a 734 by 320 panel, with
  /// tab order following field order.
  /// </summary>
  private void InitializeComponent()
  {
   this.RowPanelMain = new System.Windows.Forms.Panel();
   this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
   this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
   this.RowPanelMain.SuspendLayout();
   this.SuspendLayout();
   this.RowPanelMain.AutoScroll = true;
   this.RowPanelMain.Controls.Add(this.fieldControlCaption);
   this.RowPanelMain.Controls.Add(this.fieldControlCode);
   this.RowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
   this.RowPanelMain.Location = new System.Drawing.Point(0, 0);
   this.RowPanelMain.Name = "RowPanelMain";
   this.RowPanelMain.Size = new System.Drawing.Size(734, 320);
   this.RowPanelMain.TabIndex = 0;
   this.RowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
   this.fieldControlCaption.AllowNull = true;
   this.fieldControlCaption.IsFieldReadOnly = false;
   this.fieldControlCaption.Location = new System.Drawing.Point(20, 20);
   this.fieldControlCaption.Name = "fieldControlCaption";
   this.fieldControlCaption.Row = null;
   this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
   this.fieldControlCaption.TabIndex = 0;
   this.fieldControlCaption.Value = null;
   this.fieldControlCode.AllowNull = true;
   this.fieldControlCode.IsFieldReadOnly = false;
   this.fieldControlCode.Location = new System.Drawing.Point(20, 70);
   this.fieldControlCode.Name = "fieldControlCode";
   this.fieldControlCode.Row = null;
   this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
   this.fieldControlCode.TabIndex = 1;
   this.fieldControlCode.Value = null;
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.RowPanelMain);
   this.Name = "TypeMethodsRowControl";
   this.Size = new System.Drawing.Size(734, 320);
   this.Controls.SetChildIndex(this.RowPanelMain, 0);
   this.RowPanelMain.ResumeLayout(false);
   this.ResumeLayout(false);
  }
  #endregion

  #region Override functions
  /// <summary>
  /// These base hooks are left without behaviour for this row type.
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
