using System;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{

  /// <summary>
  ///  интерфейс редактирования строки документа.
  /// </summary>
  public class RALDEVIK_CELL_COMMENTRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
  {
    #region Компоненты С#
    /// <summary>
    ///  менеджер форматирования элементов на поверхности
    /// </summary>
    private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
    public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlHeaderRef;
    public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlRowRef;
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
    public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPresetValue;
    #endregion

    #region Конструкторы
    /// <summary>
    ///  конструктор без параметров для работы редактора
    /// </summary>
    public RALDEVIK_CELL_COMMENTRowControl()
      : this(null)
    {
    }

    protected string prop_extra_prefix = string.Empty;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    ///  конструктор
    /// </summary>
    public RALDEVIK_CELL_COMMENTRowControl(IGUIObjectManager manager)
      : base(manager)
    {
      InitializeComponent();

      if (!DesignMode)
      {
        if (manager != null)
        {
          Localize(new LocalizeParameters(
            System.Windows.Forms.Application.CurrentCulture,
            false, true, false)
          );
        }
      }
    }
    #endregion

    // больше трюков для #970
    // при реальном добавлении строки, надо создать НОВЫЙ layoutHelper с полноценной строкой (это была она же в incomplete режиме)
    public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
    {
      if (rowToEdit == null)
      {
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
          BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
          "RALDEVIK_CELL_COMMENT", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      }
      else
      {
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
          BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
          "RALDEVIK_CELL_COMMENT", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
      }

      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }

    public void setPropertiesPrefix(string prefix)
    {
      prop_extra_prefix = prefix;
    }

    protected override string propertiesFileName
    {
      get
      {
        return layoutHelper_.GetSettingsFileName();
      }
    }

    protected override string propertiesFullFileName
    {
      get
      {
        return layoutHelper_.FileName;
      }
    }

    #region Методы класса
    /// <summary>
    ///  для каждого контрола коллекции вызывает SetValue() - переписать значения строки коллекции
    ///  в контролы элементов коллекции.
    /// </summary>
    protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
    {
      fieldControlHeaderRef.FieldValue = 
        (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_HeaderRef as BELLERIA.BLL.Document.IField;
      fieldControlHeaderRef.DocumentTypeMode = base.DocumentTypeMode;
      fieldControlHeaderRef.DocumentStructName = base.DocumentStructName;
      fieldControlRowRef.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_RowRef as BELLERIA.BLL.Document.IField;
      fieldControlRowRef.DocumentTypeMode = base.DocumentTypeMode;
      fieldControlRowRef.DocumentStructName = base.DocumentStructName;
      fieldControlIsActive.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_IsActive as BELLERIA.BLL.Document.IField;
      fieldControlIsActive.DocumentTypeMode = base.DocumentTypeMode;
      fieldControlIsActive.DocumentStructName = base.DocumentStructName;
      fieldControlNote.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_Note as BELLERIA.BLL.Document.IField;
      fieldControlNote.DocumentTypeMode = base.DocumentTypeMode;
      fieldControlNote.DocumentStructName = base.DocumentStructName;
      fieldControlPresetValue.FieldValue = (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_PresetValue as BELLERIA.BLL.Document.IField;
      fieldControlPresetValue.DocumentTypeMode = base.DocumentTypeMode;
      fieldControlPresetValue.DocumentStructName = base.DocumentStructName;

      base.ControlCollectionSetValues(Row);
    }

    public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
    {
      BELLERIA.GUI.Win.Fields.IFieldControl result = null;

      switch (fieldName)
      {
      case "HeaderRef":
        result = fieldControlHeaderRef;
        break;
      case "RowRef":
        result = fieldControlRowRef;
        break;
      case "IsActive":
        result = fieldControlIsActive;
        break;
      case "Note":
        result = fieldControlNote;
        break;
      case "PresetValue":
        result = fieldControlPresetValue;
        break;
      }

      return result;
    }

    /// <summary>
    ///  для каждого контрола коллекции вызывает ChangeValue() - внести значения из контролов в строку коллекции.
    /// </summary>
    protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
    {
      fieldControlHeaderRef.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_HeaderRef as BELLERIA.BLL.Document.IField, Row);
      fieldControlRowRef.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_RowRef as BELLERIA.BLL.Document.IField, Row);
      fieldControlIsActive.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_IsActive as BELLERIA.BLL.Document.IField, Row);
      fieldControlNote.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_Note as BELLERIA.BLL.Document.IField, Row);
      fieldControlPresetValue.ChangeField((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_PresetValue as BELLERIA.BLL.Document.IField, Row);

      base.ControlCollectionChangeValues(Row);
    }

    /// <summary>
    ///  инициализирует коллекцию контролов, создавая контролы для нужных полей строки.
    /// </summary>
    protected override void ControlCollectionInit()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_CELL_COMMENTRowControl));
      #region fieldControlHeaderRef
      string reason = string.Empty;
      string description = string.Empty;
      reason = resources.GetString("fieldControlHeaderRef.FieldCaptionToolTip");
      description = resources.GetString("fieldControlHeaderRef.FieldEditToolTip");

      fieldControlHeaderRef.XmlValue = "";
      fieldControlHeaderRef.ParentControl = this;
      fieldControlHeaderRef.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_HeaderRef, ReadOnly, Manager,
        (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_HeaderRef.AllowDBNull,
        (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_HeaderRef.Caption
      , toolTip1
      , reason
      , description);

      fieldControlHeaderRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
      fieldControlHeaderRef.OnSetError +=new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_HeaderRef.Name, fieldControlHeaderRef);

      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlHeaderRef, (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_HeaderRef as BELLERIA.BLL.Document.IField);
      #endregion
      #region fieldControlRowRef
      reason = resources.GetString("fieldControlRowRef.FieldCaptionToolTip");
      description = resources.GetString("fieldControlRowRef.FieldEditToolTip");

      fieldControlRowRef.XmlValue = "";
      fieldControlRowRef.ParentControl = this;
      fieldControlRowRef.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_RowRef, ReadOnly, Manager,
        (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_RowRef.AllowDBNull,
        (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_RowRef.Caption
      , toolTip1
      , reason
      , description);

      fieldControlRowRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
      fieldControlRowRef.OnSetError +=new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_RowRef.Name, fieldControlRowRef);

      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlRowRef, (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_RowRef as BELLERIA.BLL.Document.IField);
      #endregion
      #region fieldControlIsActive
      reason = resources.GetString("fieldControlIsActive.FieldCaptionToolTip");
      description = resources.GetString("fieldControlIsActive.FieldEditToolTip");

      fieldControlIsActive.XmlValue = "";
      fieldControlIsActive.ParentControl = this;
      fieldControlIsActive.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_IsActive, ReadOnly, Manager,
        (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_IsActive.AllowDBNull,
        (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_IsActive.Caption
      , toolTip1
      , reason
      , description);

      fieldControlIsActive.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
      fieldControlIsActive.OnSetError +=new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_IsActive.Name, fieldControlIsActive);

      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsActive, (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_IsActive as BELLERIA.BLL.Document.IField);
      #endregion
      #region fieldControlNote
      reason = resources.GetString("fieldControlNote.FieldCaptionToolTip");
      description = resources.GetString("fieldControlNote.FieldEditToolTip");

      fieldControlNote.XmlValue = "";
      fieldControlNote.ParentControl = this;
      fieldControlNote.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_Note, ReadOnly, Manager,
        (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_Note.AllowDBNull,
        (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_Note.Caption
      , toolTip1
      , reason
      , description);

      fieldControlNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
      fieldControlNote.OnSetError +=new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_Note.Name, fieldControlNote);

      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNote, (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_Note as BELLERIA.BLL.Document.IField);
      #endregion
      #region fieldControlPresetValue
      reason = resources.GetString("fieldControlPresetValue.FieldCaptionToolTip");
      description = resources.GetString("fieldControlPresetValue.FieldEditToolTip");

      fieldControlPresetValue.XmlValue = "";
      fieldControlPresetValue.ParentControl = this;
      fieldControlPresetValue.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_PresetValue, ReadOnly, Manager,
        (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_PresetValue.AllowDBNull,
        (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_PresetValue.Caption
      , toolTip1
      , reason
      , description);

      fieldControlPresetValue.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
      fieldControlPresetValue.OnSetError +=new EventHandler(fieldControl_OnSetError);
      FieldControls.Add((Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_PresetValue.Name, fieldControlPresetValue);

      if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlPresetValue, (Row as BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT).FIELD_PresetValue as BELLERIA.BLL.Document.IField);
      #endregion
      
      base.ControlCollectionInit();
    }

    /// <summary>
    ///  вызов очистки коллекции
    /// </summary>
    protected override bool doControlCollectionClear()
    {
      bool result = true;

      try
      {
        foreach (System.Collections.DictionaryEntry de in FieldControls)
        {
          BELLERIA.GUI.Win.Fields.FieldControlBase ctl = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
          ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
          PRIVONEXRowPanelMain.Controls.Remove(ctl);
          ctl.Dispose();
        }
        FieldControls.Clear();
      }
      catch
      {
        result = false;
      }

      return result;
    }

    /// <summary>
    ///  для каждого контрола коллекции вызывает ValidateFieldValue().
    /// </summary>
    protected override bool ControlCollectionValidate()
    {
      bool result = true;

      result = result && fieldControlHeaderRef.ValidateFieldValue();
      result = result && fieldControlRowRef.ValidateFieldValue();
      result = result && fieldControlIsActive.ValidateFieldValue();
      result = result && fieldControlNote.ValidateFieldValue();
      result = result && fieldControlPresetValue.ValidateFieldValue();
      AfterControlCollectionValidate();

      return result;
    }
    #endregion

    #region Компонет-специфические выборки методов
    /// <summary>
    ///  обработка входа в холст контролов элемента. Вызывает ItemSelect().
    /// </summary>
    private void panelMain_Enter(object sender, EventArgs e)
    {
      // в режиме дизайнера из-за поисков родительского DataGrid возникает проблема
      if (DesignMode) return;

      Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(
        BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
    }
    #endregion

    #region Дополнительные методы для ресурсов
    /// <summary>
    ///  вернуть панель
    /// </summary>
    protected override System.Windows.Forms.Panel PanelMain
    {
      get
      {
        return PRIVONEXRowPanelMain;
      }
    }

    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      base.doLocalize(localizeParameters);

      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_CELL_COMMENTRowControl));
      if (Row != null)
        Row.SummaryTemplate = resources.GetString("SummaryTemplate");
      if (fieldControlHeaderRef != null)
      {
        fieldControlHeaderRef.InterfaceResourceSet = resources;
        fieldControlHeaderRef.Localize(localizeParameters);
      }
      if (fieldControlRowRef != null)
      {
        fieldControlRowRef.InterfaceResourceSet = resources;
        fieldControlRowRef.Localize(localizeParameters);
      }
      if (fieldControlIsActive != null)
      {
        fieldControlIsActive.InterfaceResourceSet = resources;
        fieldControlIsActive.Localize(localizeParameters);
      }
      if (fieldControlNote != null)
      {
        fieldControlNote.InterfaceResourceSet = resources;
        fieldControlNote.Localize(localizeParameters);
      }
      if (fieldControlPresetValue != null)
      {
        fieldControlPresetValue.InterfaceResourceSet = resources;
        fieldControlPresetValue.Localize(localizeParameters);
      }
    }
    #endregion

    #region Вспомогательный код для компонента
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }


    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
      this.fieldControlHeaderRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(GUIObjectManager);
      this.fieldControlRowRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(GUIObjectManager);
      this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(GUIObjectManager);
      this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(GUIObjectManager);
      this.fieldControlPresetValue = new BELLERIA.GUI.Win.Fields.FieldControlString(GUIObjectManager);
      PRIVONEXRowPanelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // PRIVONEXRowPanelMain
      // 
      PRIVONEXRowPanelMain.AutoScroll = true;
      PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderRef);
      PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRowRef);
      PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
      PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNote);
      PRIVONEXRowPanelMain.Controls.Add(this.fieldControlPresetValue);
      PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
      PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
      PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 320);
      PRIVONEXRowPanelMain.TabIndex = 0;
      PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
      // 
      // fieldControlHeaderRef
      // 
      this.fieldControlHeaderRef.AllowNull = true;
      this.fieldControlHeaderRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNCw0YTQsCDQotCw0LHQu9C40YbRiw==");
      this.fieldControlHeaderRef.IsFieldReadOnly = false;
      this.fieldControlHeaderRef.Location = new System.Drawing.Point(20, 20);
      this.fieldControlHeaderRef.Name = "fieldControlHeaderRef";
      this.fieldControlHeaderRef.Row = null;
      this.fieldControlHeaderRef.Size = new System.Drawing.Size(450, 50);
      this.fieldControlHeaderRef.TabIndex = 1;
      this.fieldControlHeaderRef.Value = ((BELLERIA.BLL.Fields.FieldRow)(null));
      // 
      // fieldControlRowRef
      // 
      this.fieldControlRowRef.AllowNull = true;
      this.fieldControlRowRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtGA0L7QutCw");
      this.fieldControlRowRef.IsFieldReadOnly = false;
      this.fieldControlRowRef.Location = new System.Drawing.Point(20, 70);
      this.fieldControlRowRef.Name = "fieldControlRowRef";
      this.fieldControlRowRef.Row = null;
      this.fieldControlRowRef.Size = new System.Drawing.Size(450, 50);
      this.fieldControlRowRef.TabIndex = 1;
      this.fieldControlRowRef.Value = ((BELLERIA.BLL.Fields.FieldRow)(null));
      // 
      // fieldControlIsActive
      // 
      this.fieldControlIsActive.AllowNull = true;
      this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
      this.fieldControlIsActive.IsFieldReadOnly = false;
      this.fieldControlIsActive.Location = new System.Drawing.Point(20, 120);
      this.fieldControlIsActive.Name = "fieldControlIsActive";
      this.fieldControlIsActive.Row = null;
      this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
      this.fieldControlIsActive.TabIndex = 1;
      this.fieldControlIsActive.Value = ((BELLERIA.BLL.Fields.FieldEnum)(null));
      // 
      // fieldControlNote
      // 
      this.fieldControlNote.AllowNull = true;
      this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lk=");
      this.fieldControlNote.IsFieldReadOnly = false;
      this.fieldControlNote.Location = new System.Drawing.Point(20, 170);
      this.fieldControlNote.Name = "fieldControlNote";
      this.fieldControlNote.Row = null;
      this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
      this.fieldControlNote.TabIndex = 1;
      this.fieldControlNote.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
      // 
      // fieldControlPresetValue
      // 
      this.fieldControlPresetValue.AllowNull = true;
      this.fieldControlPresetValue.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjQtSAo0YLQvtC70YzQvtC6INGB0YLRgNC+0LrQsCk=");
      this.fieldControlPresetValue.IsFieldReadOnly = false;
      this.fieldControlPresetValue.Location = new System.Drawing.Point(20, 220);
      this.fieldControlPresetValue.Name = "fieldControlPresetValue";
      this.fieldControlPresetValue.Row = null;
      this.fieldControlPresetValue.Size = new System.Drawing.Size(450, 50);
      this.fieldControlPresetValue.TabIndex = 1;
      this.fieldControlPresetValue.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
      // 
      // RALDEVIK_CELL_COMMENTRowControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(PRIVONEXRowPanelMain);
      this.Name = "RALDEVIK_CELL_COMMENTRowControl";
      this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(PRIVONEXRowPanelMain, 0);
      PRIVONEXRowPanelMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    #region  AfterInitCodeFunctions
    protected override void AfterInit_CustomCode()
    {
    }
    #endregion
    #region  BeforeCloseCodeFunctions
    protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
    {
    }
    #endregion
    #region AfterControlCollectionValidateCodeFunctions
    protected override void AfterControlCollectionValidate_CustomCode()
    {
    }
    #endregion
    #region AfterFormDesignCodeFunctions
    protected override void AfterFormDesign_CustomCode()
    {
    }
    #endregion
    #region AfterSetButtonsCodeFunctions
    protected override void AfterSetButtons_CustomCode()
    {
    }
    #endregion
    #region AfterDeleteCodeFunctions
    protected override void AfterDelete_CustomCode()
    {
    }
    #endregion
    #region AfterEditCodeFunctions
    protected override void AfterEdit_CustomCode()
    {
    }
    #endregion
    #region AfterSelectionCodeFunctions
    protected override void AfterSelection_CustomCode()
    {
    }
    #endregion
    #region BeforeEditCodeFunctions
    protected override void BeforeEdit_CustomCode()
    {
    }
    #endregion

  }
}
