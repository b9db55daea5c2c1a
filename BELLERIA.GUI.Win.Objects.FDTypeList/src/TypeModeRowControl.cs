/*
 * Binds one TypeMode row to eight field controls inside a scrolling panel: strings for Name and
 * Code, and enums for IsDynamic, DefaultMode, AllowExcel, AllowWord, AllowXML and AllowReport.
 * Init builds the layout helper from the row's language, or from the parent collection's document
 * when there is no row, and then calls the base. ControlCollectionInit wires each control in field
 * order to its field, its tooltips and the change and error handlers, and registers it in
 * FieldControls by field name. SetValues and ChangeValues rebind the same eight controls to
 * another row. Validation stops at the first failing field, and doControlCollectionClear undoes
 * the registrations.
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
/// Editing panel for one TypeMode row, which the collection control of its part creates; written in the shape of
/// the part's other row controls: one field control per field of the row, bound, validated and localised in
/// field order.
/// </summary>
public class TypeModeRowControl : PieceRowControlBase
{
  #region Поля
  /// <summary>
  /// Panel docked to fill the control; it holds all eight field controls, and its AutoScroll lets
  /// the lower ones be reached.
  /// </summary>
  private System.Windows.Forms.Panel RowPanelMain;
  /// <summary>
  /// The declaration order here is the field order that every method below repeats when it sets,
  /// binds, validates and localises the controls.
  /// </summary>
  public FieldControlString fieldControlName;
  public FieldControlString fieldControlCode;
  /// <summary>
  /// The six enum controls from here down are handled exactly like the two string controls above;
  /// only their field-control type differs.
  /// </summary>
  public FieldControlEnum fieldControlIsDynamic;
  public FieldControlEnum fieldControlDefaultMode;
  public FieldControlEnum fieldControlAllowExcel;
  public FieldControlEnum fieldControlAllowWord;
  public FieldControlEnum fieldControlAllowXML;
  public FieldControlEnum fieldControlAllowReport;
  private System.ComponentModel.IContainer components = null;
  #endregion
  #region Конструктор
  public TypeModeRowControl()
  : this(null)
  {
  }
  /// <summary>
  /// Passing a null manager, as the parameterless constructor does, skips localisation here, and so
  /// does running in the designer.
  /// </summary>
  public TypeModeRowControl(IGUIObjectManager manager): base(manager)
  {
    InitializeComponent();
    if (!DesignMode && manager != null)
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
  }
  /// <summary>
  /// Callers may pass a null rowToEdit, but then parentRowCollection must be non-null, because its
  /// document supplies the language and layout path.
  /// </summary>
  public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
  {
    // Both branches build the same kind of helper for "TypeMode"; only the source of the language
    // and the manager differs.
    if (rowToEdit == null) layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "TypeMode", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
    else layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "TypeMode", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
    // The helper is in place before the base runs, so the file-name properties below can be read
    // from then on.
    base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
  }
  #endregion
  #region properties
  /// <summary>
  /// This and propertiesFullFileName simply forward to layoutHelper_, so they need Init to have
  /// been called first.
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
      // The as-cast is repeated for every field; for a row of another type it yields null, and the
      // first member access throws NullReferenceException.
      fieldControlName.FieldValue = (BLL.Document.IField)(Row as TypeMode).FIELD_Name;
      fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlName.DocumentStructName = this.DocumentStructName;
      fieldControlCode.FieldValue = (BLL.Document.IField)(Row as TypeMode).FIELD_Code;
      fieldControlCode.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlCode.DocumentStructName = this.DocumentStructName;
      fieldControlIsDynamic.FieldValue = (BLL.Document.IField)(Row as TypeMode).FIELD_IsDynamic;
      fieldControlIsDynamic.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlIsDynamic.DocumentStructName = this.DocumentStructName;
      fieldControlDefaultMode.FieldValue = (BLL.Document.IField)(Row as TypeMode).FIELD_DefaultMode;
      fieldControlDefaultMode.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlDefaultMode.DocumentStructName = this.DocumentStructName;
      fieldControlAllowExcel.FieldValue = (BLL.Document.IField)(Row as TypeMode).FIELD_AllowExcel;
      fieldControlAllowExcel.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlAllowExcel.DocumentStructName = this.DocumentStructName;
      fieldControlAllowWord.FieldValue = (BLL.Document.IField)(Row as TypeMode).FIELD_AllowWord;
      fieldControlAllowWord.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlAllowWord.DocumentStructName = this.DocumentStructName;
      fieldControlAllowXML.FieldValue = (BLL.Document.IField)(Row as TypeMode).FIELD_AllowXML;
      fieldControlAllowXML.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlAllowXML.DocumentStructName = this.DocumentStructName;
      fieldControlAllowReport.FieldValue = (BLL.Document.IField)(Row as TypeMode).FIELD_AllowReport;
      fieldControlAllowReport.DocumentTypeMode = this.DocumentTypeMode;
      fieldControlAllowReport.DocumentStructName = this.DocumentStructName;
    // The base runs only after all eight controls have their fields and document settings.
    base.ControlCollectionSetValues(Row);
  }
  /// <summary>
  /// This maps each of the eight field names exactly and case-sensitively; "AllowXml" with a
  /// lowercase "ml", for example, does not match "AllowXML" and returns null.
  /// </summary>
  public override IFieldControl GetFieldControl(string fieldName)
  {
      IFieldControl result = null;
      switch (fieldName)
      {
          case "Name": result = fieldControlName; break;
          case "Code": result = fieldControlCode; break;
          case "IsDynamic": result = fieldControlIsDynamic; break;
          case "DefaultMode": result = fieldControlDefaultMode; break;
          case "AllowExcel": result = fieldControlAllowExcel; break;
          case "AllowWord": result = fieldControlAllowWord; break;
          case "AllowXML": result = fieldControlAllowXML; break;
          case "AllowReport": result = fieldControlAllowReport; break;
      }
      return result;
  }
  protected override void ControlCollectionChangeValues(IRow Row)
  {
      // Rebinds the controls in the same field order as SetValues, passing the row with each
      // field.
      fieldControlName.ChangeField((BLL.Document.IField)(Row as TypeMode).FIELD_Name, Row);
      fieldControlCode.ChangeField((BLL.Document.IField)(Row as TypeMode).FIELD_Code, Row);
      fieldControlIsDynamic.ChangeField((BLL.Document.IField)(Row as TypeMode).FIELD_IsDynamic, Row);
      fieldControlDefaultMode.ChangeField((BLL.Document.IField)(Row as TypeMode).FIELD_DefaultMode, Row);
      fieldControlAllowExcel.ChangeField((BLL.Document.IField)(Row as TypeMode).FIELD_AllowExcel, Row);
      fieldControlAllowWord.ChangeField((BLL.Document.IField)(Row as TypeMode).FIELD_AllowWord, Row);
      fieldControlAllowXML.ChangeField((BLL.Document.IField)(Row as TypeMode).FIELD_AllowXML, Row);
      fieldControlAllowReport.ChangeField((BLL.Document.IField)(Row as TypeMode).FIELD_AllowReport, Row);
      // The base change step runs after all eight controls are rebound.
      base.ControlCollectionChangeValues(Row);
  }
  protected override void ControlCollectionInit()
  {
    // One resource set serves all eight tooltip pairs, with keys of the form control name plus
    // FieldCaptionToolTip or FieldEditToolTip. GetString gives null for a missing key.
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeRowControl));
    String strCaptionToolTip = String.Empty;
    String strFieldToolTip = String.Empty;

      strCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
      // XmlValue is reset and the parent set before ControlInit receives the field, the read-only
      // flag and the field's own nullability and caption.
      fieldControlName.XmlValue = "";
      fieldControlName.ParentControl = this;
      // The hard casts here throw InvalidCastException if Row is not a TypeMode, unlike the
      // as-casts in SetValues.
      fieldControlName.ControlInit(GUIManager, Row, ((IField)((TypeMode)Row).FIELD_Name), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_Name).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_Name).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
      // Registration uses the field's Name as the key; doControlCollectionClear later walks these
      // entries to remove and dispose each control.
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_Name).Name, fieldControlName);
      // A document control is optional, but when one is given it must implement
      // IObjectUISubscriber or the cast throws.
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlName, ((IField)((TypeMode)Row).FIELD_Name));

      strCaptionToolTip = resources.GetString("fieldControlCode.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlCode.FieldEditToolTip");
      fieldControlCode.XmlValue = "";
      fieldControlCode.ParentControl = this;
      fieldControlCode.ControlInit(GUIManager, Row, ((IField)((TypeMode)Row).FIELD_Code), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_Code).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_Code).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_Code).Name, fieldControlCode);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCode, ((IField)((TypeMode)Row).FIELD_Code));

      // The enum fields from here on follow the identical five steps: tooltips, reset and parent,
      // ControlInit, handlers, registration and optional subscription.
      strCaptionToolTip = resources.GetString("fieldControlIsDynamic.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlIsDynamic.FieldEditToolTip");
      fieldControlIsDynamic.XmlValue = "";
      fieldControlIsDynamic.ParentControl = this;
      fieldControlIsDynamic.ControlInit(GUIManager, Row, ((IField)((TypeMode)Row).FIELD_IsDynamic), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_IsDynamic).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_IsDynamic).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlIsDynamic.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlIsDynamic.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_IsDynamic).Name, fieldControlIsDynamic);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlIsDynamic, ((IField)((TypeMode)Row).FIELD_IsDynamic));

      // Same wiring for DefaultMode; every control shares the same ctl_OnDataChanged and
      // fieldControl_OnSetError handlers.
      strCaptionToolTip = resources.GetString("fieldControlDefaultMode.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlDefaultMode.FieldEditToolTip");
      fieldControlDefaultMode.XmlValue = "";
      fieldControlDefaultMode.ParentControl = this;
      fieldControlDefaultMode.ControlInit(GUIManager, Row, ((IField)((TypeMode)Row).FIELD_DefaultMode), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_DefaultMode).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_DefaultMode).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlDefaultMode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlDefaultMode.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_DefaultMode).Name, fieldControlDefaultMode);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlDefaultMode, ((IField)((TypeMode)Row).FIELD_DefaultMode));

      strCaptionToolTip = resources.GetString("fieldControlAllowExcel.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlAllowExcel.FieldEditToolTip");
      fieldControlAllowExcel.XmlValue = "";
      fieldControlAllowExcel.ParentControl = this;
      fieldControlAllowExcel.ControlInit(GUIManager, Row, ((IField)((TypeMode)Row).FIELD_AllowExcel), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_AllowExcel).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_AllowExcel).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlAllowExcel.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlAllowExcel.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_AllowExcel).Name, fieldControlAllowExcel);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAllowExcel, ((IField)((TypeMode)Row).FIELD_AllowExcel));

      strCaptionToolTip = resources.GetString("fieldControlAllowWord.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlAllowWord.FieldEditToolTip");
      fieldControlAllowWord.XmlValue = "";
      fieldControlAllowWord.ParentControl = this;
      fieldControlAllowWord.ControlInit(GUIManager, Row, ((IField)((TypeMode)Row).FIELD_AllowWord), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_AllowWord).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_AllowWord).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlAllowWord.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlAllowWord.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_AllowWord).Name, fieldControlAllowWord);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAllowWord, ((IField)((TypeMode)Row).FIELD_AllowWord));

      strCaptionToolTip = resources.GetString("fieldControlAllowXML.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlAllowXML.FieldEditToolTip");
      fieldControlAllowXML.XmlValue = "";
      fieldControlAllowXML.ParentControl = this;
      fieldControlAllowXML.ControlInit(GUIManager, Row, ((IField)((TypeMode)Row).FIELD_AllowXML), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_AllowXML).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_AllowXML).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlAllowXML.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlAllowXML.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_AllowXML).Name, fieldControlAllowXML);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAllowXML, ((IField)((TypeMode)Row).FIELD_AllowXML));

      // AllowReport is the last control wired; base.ControlCollectionInit runs only after all
      // eight are registered and subscribed.
      strCaptionToolTip = resources.GetString("fieldControlAllowReport.FieldCaptionToolTip");
      strFieldToolTip = resources.GetString("fieldControlAllowReport.FieldEditToolTip");
      fieldControlAllowReport.XmlValue = "";
      fieldControlAllowReport.ParentControl = this;
      fieldControlAllowReport.ControlInit(GUIManager, Row, ((IField)((TypeMode)Row).FIELD_AllowReport), ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_AllowReport).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_AllowReport).Caption, toolTip1, strCaptionToolTip, strFieldToolTip);
      fieldControlAllowReport.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      fieldControlAllowReport.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((TypeMode)Row).FIELD_AllowReport).Name, fieldControlAllowReport);
      if (documentControl_ != null)
          ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAllowReport, ((IField)((TypeMode)Row).FIELD_AllowReport));

      base.ControlCollectionInit();
  }

  protected override bool doControlCollectionClear()
  {
      bool result = true;
      try
      {
          // Each control is unhooked from ctl_OnDataChanged with a fresh delegate, which equals
          // the added one because delegates compare by target and method. The control is then
          // taken off RowPanelMain and disposed.
          foreach (System.Collections.DictionaryEntry fieldControlEntry in FieldControls)
          {
              FieldControlBase fieldControl = (FieldControlBase)(fieldControlEntry.Value);
              fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
              this.RowPanelMain.Controls.Remove(fieldControl);
              fieldControl.Dispose();
          }
          // This is reached only if every entry was handled; an exception anywhere returns false
          // and leaves the entries in place.
          FieldControls.Clear();
      }
      catch { result = false; }
      return result;
  }
  protected override bool ControlCollectionValidate()
  {
      // The chain short-circuits in field order. For example, if DefaultMode fails, AllowExcel,
      // AllowWord, AllowXML and AllowReport are never validated, but
      // AfterControlCollectionValidate still runs and false is returned.
      bool result = true;
      result = result && fieldControlName.ValidateFieldValue();
      result = result && fieldControlCode.ValidateFieldValue();
      result = result && fieldControlIsDynamic.ValidateFieldValue();
      result = result && fieldControlDefaultMode.ValidateFieldValue();
      result = result && fieldControlAllowExcel.ValidateFieldValue();
      result = result && fieldControlAllowWord.ValidateFieldValue();
      result = result && fieldControlAllowXML.ValidateFieldValue();
      result = result && fieldControlAllowReport.ValidateFieldValue();
      AfterControlCollectionValidate();
      return result;
  }

  private void panelMain_Enter(object sender, EventArgs e)
  {
    // This handles RowPanelMain.Enter and reports this row control as the active item, except in
    // the designer.
    if (DesignMode) return;
    Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
  }
  /// <summary>
  /// The base reaches the container of the field controls only through this property.
  /// </summary>
  protected override System.Windows.Forms.Panel PanelMain
  {
      get { return this.RowPanelMain; }
  }
  #endregion
  protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
  {
    base.doLocalize(localizeParameters);
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TypeModeRowControl));
    // Without a bound row, no summary template is set; each control is localised only if it
    // exists, and all of them share this class's resource set.
    if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
    if (fieldControlName != null) { fieldControlName.InterfaceResourceSet = resources; fieldControlName.Localize(localizeParameters); }
    if (fieldControlCode != null) { fieldControlCode.InterfaceResourceSet = resources; fieldControlCode.Localize(localizeParameters); }
    if (fieldControlIsDynamic != null) { fieldControlIsDynamic.InterfaceResourceSet = resources; fieldControlIsDynamic.Localize(localizeParameters); }
    if (fieldControlDefaultMode != null) { fieldControlDefaultMode.InterfaceResourceSet = resources; fieldControlDefaultMode.Localize(localizeParameters); }
    if (fieldControlAllowExcel != null) { fieldControlAllowExcel.InterfaceResourceSet = resources; fieldControlAllowExcel.Localize(localizeParameters); }
    if (fieldControlAllowWord != null) { fieldControlAllowWord.InterfaceResourceSet = resources; fieldControlAllowWord.Localize(localizeParameters); }
    if (fieldControlAllowXML != null) { fieldControlAllowXML.InterfaceResourceSet = resources; fieldControlAllowXML.Localize(localizeParameters); }
    if (fieldControlAllowReport != null) { fieldControlAllowReport.InterfaceResourceSet = resources; fieldControlAllowReport.Localize(localizeParameters); }
  }

  /// <summary>
  /// Disposes the designer container when one exists, then the base.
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
  /// The eight controls are stacked 50 px apart at x 20, from y 20 to y 370, each 450 by 50. The
  /// last one ends at y 420, past the 320 px panel height, so AllowXML (320 to 370) and AllowReport
  /// (370 to 420) are only reached by scrolling. Tab indices 0 to 7 follow field order.
  /// </summary>
  private void InitializeComponent()
  {
   this.RowPanelMain = new System.Windows.Forms.Panel();
   this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
   this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
   this.fieldControlIsDynamic = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlDefaultMode = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlAllowExcel = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlAllowWord = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlAllowXML = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.fieldControlAllowReport = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
   this.RowPanelMain.SuspendLayout();
   this.SuspendLayout();
   this.RowPanelMain.AutoScroll = true;
   this.RowPanelMain.Controls.Add(this.fieldControlName);
   this.RowPanelMain.Controls.Add(this.fieldControlCode);
   this.RowPanelMain.Controls.Add(this.fieldControlIsDynamic);
   this.RowPanelMain.Controls.Add(this.fieldControlDefaultMode);
   this.RowPanelMain.Controls.Add(this.fieldControlAllowExcel);
   this.RowPanelMain.Controls.Add(this.fieldControlAllowWord);
   this.RowPanelMain.Controls.Add(this.fieldControlAllowXML);
   this.RowPanelMain.Controls.Add(this.fieldControlAllowReport);
   this.RowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
   this.RowPanelMain.Location = new System.Drawing.Point(0, 0);
   this.RowPanelMain.Name = "RowPanelMain";
   this.RowPanelMain.Size = new System.Drawing.Size(734, 320);
   this.RowPanelMain.TabIndex = 0;
   this.RowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
   this.fieldControlName.AllowNull = true;
   this.fieldControlName.IsFieldReadOnly = false;
   this.fieldControlName.Location = new System.Drawing.Point(20, 20);
   this.fieldControlName.Name = "fieldControlName";
   this.fieldControlName.Row = null;
   this.fieldControlName.Size = new System.Drawing.Size(450, 50);
   this.fieldControlName.TabIndex = 0;
   this.fieldControlName.Value = null;
   this.fieldControlCode.AllowNull = true;
   this.fieldControlCode.IsFieldReadOnly = false;
   this.fieldControlCode.Location = new System.Drawing.Point(20, 70);
   this.fieldControlCode.Name = "fieldControlCode";
   this.fieldControlCode.Row = null;
   this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
   this.fieldControlCode.TabIndex = 1;
   this.fieldControlCode.Value = null;
   this.fieldControlIsDynamic.AllowNull = true;
   this.fieldControlIsDynamic.IsFieldReadOnly = false;
   this.fieldControlIsDynamic.Location = new System.Drawing.Point(20, 120);
   this.fieldControlIsDynamic.Name = "fieldControlIsDynamic";
   this.fieldControlIsDynamic.Row = null;
   this.fieldControlIsDynamic.Size = new System.Drawing.Size(450, 50);
   this.fieldControlIsDynamic.TabIndex = 2;
   this.fieldControlIsDynamic.Value = null;
   this.fieldControlDefaultMode.AllowNull = true;
   this.fieldControlDefaultMode.IsFieldReadOnly = false;
   this.fieldControlDefaultMode.Location = new System.Drawing.Point(20, 170);
   this.fieldControlDefaultMode.Name = "fieldControlDefaultMode";
   this.fieldControlDefaultMode.Row = null;
   this.fieldControlDefaultMode.Size = new System.Drawing.Size(450, 50);
   this.fieldControlDefaultMode.TabIndex = 3;
   this.fieldControlDefaultMode.Value = null;
   this.fieldControlAllowExcel.AllowNull = true;
   this.fieldControlAllowExcel.IsFieldReadOnly = false;
   this.fieldControlAllowExcel.Location = new System.Drawing.Point(20, 220);
   this.fieldControlAllowExcel.Name = "fieldControlAllowExcel";
   this.fieldControlAllowExcel.Row = null;
   this.fieldControlAllowExcel.Size = new System.Drawing.Size(450, 50);
   this.fieldControlAllowExcel.TabIndex = 4;
   this.fieldControlAllowExcel.Value = null;
   this.fieldControlAllowWord.AllowNull = true;
   this.fieldControlAllowWord.IsFieldReadOnly = false;
   this.fieldControlAllowWord.Location = new System.Drawing.Point(20, 270);
   this.fieldControlAllowWord.Name = "fieldControlAllowWord";
   this.fieldControlAllowWord.Row = null;
   this.fieldControlAllowWord.Size = new System.Drawing.Size(450, 50);
   this.fieldControlAllowWord.TabIndex = 5;
   this.fieldControlAllowWord.Value = null;
   this.fieldControlAllowXML.AllowNull = true;
   this.fieldControlAllowXML.IsFieldReadOnly = false;
   this.fieldControlAllowXML.Location = new System.Drawing.Point(20, 320);
   this.fieldControlAllowXML.Name = "fieldControlAllowXML";
   this.fieldControlAllowXML.Row = null;
   this.fieldControlAllowXML.Size = new System.Drawing.Size(450, 50);
   this.fieldControlAllowXML.TabIndex = 6;
   this.fieldControlAllowXML.Value = null;
   this.fieldControlAllowReport.AllowNull = true;
   this.fieldControlAllowReport.IsFieldReadOnly = false;
   this.fieldControlAllowReport.Location = new System.Drawing.Point(20, 370);
   this.fieldControlAllowReport.Name = "fieldControlAllowReport";
   this.fieldControlAllowReport.Row = null;
   this.fieldControlAllowReport.Size = new System.Drawing.Size(450, 50);
   this.fieldControlAllowReport.TabIndex = 7;
   this.fieldControlAllowReport.Value = null;
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.RowPanelMain);
   this.Name = "TypeModeRowControl";
   this.Size = new System.Drawing.Size(734, 320);
   this.Controls.SetChildIndex(this.RowPanelMain, 0);
   this.RowPanelMain.ResumeLayout(false);
   this.ResumeLayout(false);
  }
  #endregion

  #region Override functions
  /// <summary>
  /// All base hooks are overridden with empty bodies, so this row type adds no behaviour at these
  /// points.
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
