/*
 * Edits one RALDEVIK_SCAN row in FINISH mode through four field controls (creation date and time,
 * creator, image, note) that sit on a docked panel. Init builds the layout helper from the row's
 * language, or from the parent collection's document when there is no row; the properties-file
 * getters then read that helper, so Init must run before either getter is used. The collection
 * overrides bind each field control to the matching field of the row, copy values into and out of
 * it, validate it and tear it down, and each one calls its base implementation at the end. The
 * FieldControls dictionary, keyed by field name, is filled during init and emptied during clear.
 * Rows of any other type fail with a cast exception.
 */
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
  /// <summary>
  /// Row editor for RALDEVIK_SCAN rows. Creation date and creator are always locked, while image
  /// and note follow the control's ReadOnly flag.
  /// </summary>
  public class RALDEVIK_SCANRowControl_FINISH : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
  {
    /// <summary>
    /// Hosts all four field controls. PanelMain exposes it, its Enter event reports this control as
    /// the active item, and doControlCollectionClear takes the field controls out of it.
    /// </summary>
    private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
    public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
    public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedBy;
    public BELLERIA.GUI.Win.Fields.FieldControlImage fieldControlTheImage;
    public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheNote;

    /// <summary>
    /// Passes a null manager, so the other constructor skips localization, which suits designer
    /// use.
    /// </summary>
    public RALDEVIK_SCANRowControl_FINISH() : this(null) { }

    /// <summary>
    /// Written only by setPropertiesPrefix and holds an empty string until that is called.
    /// </summary>
    protected string prop_extra_prefix = string.Empty;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Sets the mode and structure names before the designer code runs, then localizes help only.
    /// Because interface localization is off here, the resource-driven branch of doLocalize does
    /// not run from this constructor.
    /// </summary>
    public RALDEVIK_SCANRowControl_FINISH(BELLERIA.GUI.Win.IGUIObjectManager manager)
      : base(manager)
    {
      documentTypeMode_ = "FINISH";
      documentStructName_ = "RALDEVIK_SCAN";

      this.InitializeComponent();
      // Skips localization in the designer and when no manager is supplied.
      if (!DesignMode && manager != null)
      {

        // Localize the context
        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture,
          false,//localizeInterface
          true, // localizeHelp
          false));//localizeExtraContent

      }
    }

    /// <summary>
    /// Инициализация контрола работы с записью объкта
    /// </summary>
    /// <param name="rowToEdit">Редактируемая запись</param>
    /// <param name="parentRowCollection">Коллекция записей, в которой находится запись</param>
    /// <param name="parentControl">контрол для работы с документом</param>
    /// <param name="readOnly">Только для чтения</param>
    public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection,
      BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
    {
      // Set Layout
      if (rowToEdit == null)
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl
          , "RALDEVIK_SCAN"
          , "FINISH"
          , parentRowCollection.Document.Language
          , parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      else
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl
          , "RALDEVIK_SCAN"
          , "FINISH"
          , rowToEdit.Language
          , rowToEdit.Manager.SessionInfo.PathLayouts);

      // call parent function with different langueages hande
      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);

    }

    /// <summary>
    /// Only stores the prefix and has no other effect in this class.
    /// </summary>
    public void setPropertiesPrefix(string prefix)
    {
      prop_extra_prefix = prefix;
    }

    /// <summary>
    /// The properties file name
    /// </summary>
    protected override string propertiesFileName
    {
      get
      {
        // Reads the layout helper built in Init, so it resolves to the RALDEVIK_SCAN/FINISH
        // template for the row's language.
        return layoutHelper_.GetSettingsFileName();
      }
    }
    /// <summary>
    /// The properties file name
    /// </summary>
    protected override string propertiesFullFileName
    {
      get
      {
        // Full path of the layout file resolved by layoutHelper_, so it is meaningful only after
        // Init has built the helper.
        return layoutHelper_.FileName;
      }
    }

    /// <summary>
    /// Наполняет коллекцию контролов значениями полей из записей 
    /// </summary>
    /// <param name="row">Запись</param>
    protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
    {

      // Дата и время создания
      fieldControlCreatedDT.FieldValue = (BELLERIA.BLL.Fields.FieldDateTime)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN).FIELD_CreatedDT;
      // The line above uses "as", so a row of another type becomes null and the member access
      // throws NullReferenceException. Each control also receives this control's mode and
      // structure names.
      fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
      fieldControlCreatedDT.DocumentStructName = DocumentStructName;

      // Создал
      fieldControlCreatedBy.FieldValue = (BELLERIA.BLL.Fields.FieldRow)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN).FIELD_CreatedBy;
      fieldControlCreatedBy.DocumentTypeMode = DocumentTypeMode;
      fieldControlCreatedBy.DocumentStructName = DocumentStructName;

      // TheImage
      fieldControlTheImage.FieldValue = (BELLERIA.BLL.Fields.FieldImage)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN).FIELD_TheImage;
      fieldControlTheImage.DocumentTypeMode = DocumentTypeMode;
      fieldControlTheImage.DocumentStructName = DocumentStructName;

      // Note
      fieldControlTheNote.FieldValue = (BELLERIA.BLL.Fields.FieldString)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN).FIELD_TheNote;
      fieldControlTheNote.DocumentTypeMode = DocumentTypeMode;
      fieldControlTheNote.DocumentStructName = DocumentStructName;


      // Base runs after all four controls hold their values.
      base.ControlCollectionSetValues(Row);
    }

    /// <summary>
    /// Возвращает контрол поля по его имени
    /// </summary>
    /// <param name="fieldName">Имя поля</param>
    public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
    {

      // Names are matched by exact, case-sensitive comparison. An unknown name such as "thenote"
      // or "Note" falls through every case and returns null.
      BELLERIA.GUI.Win.Fields.IFieldControl _result = null;

      switch (fieldName)
      {

        case "CreatedDT":
          _result = fieldControlCreatedDT;
          break;

        case "CreatedBy":
          _result = fieldControlCreatedBy;
          break;

        case "TheImage":
          _result = fieldControlTheImage;
          break;

        case "TheNote":
          _result = fieldControlTheNote;
          break;
      }

      return _result;

    }
    /// <summary>
    /// Обновляет поля в записи (вносит изменения из контрола в запись)
    /// </summary>
    /// <param name="row">Обновляемая запись</param>
    protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
    {
      // create date 
      fieldControlCreatedDT.ChangeField((BELLERIA.BLL.Fields.FieldDateTime)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN).FIELD_CreatedDT, Row);

      // создал
      fieldControlCreatedBy.ChangeField((BELLERIA.BLL.Fields.FieldRow)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN).FIELD_CreatedBy, Row);

      // TheImage
      fieldControlTheImage.ChangeField((BELLERIA.BLL.Fields.FieldImage)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN).FIELD_TheImage, Row);

      // Note
      fieldControlTheNote.ChangeField((BELLERIA.BLL.Fields.FieldString)(Row as BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN).FIELD_TheNote, Row);


      // Base runs only after all four fields have been written back, so it sees the updated row.
      base.ControlCollectionChangeValues(Row);
    }

    /// <summary>
    /// Инициализация коллекции контролов для работы с полями записи
    /// </summary>
    protected override void ControlCollectionInit()
    {
     
      // Reads strings from this type's resources for the current UI culture. A key that is missing
      // yields null for that tooltip.
      System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_SCANRowControl_FINISH));

      string CaptionToolTip = string.Empty;
      string EditToolTip = string.Empty;
      string _value = string.Empty; ;

      // Row must be a RALDEVIK_SCAN. The direct cast throws InvalidCastException for any other row
      // type.
      BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN scanRow = (BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_SCAN)Row;

      // Дата и время создания
      CaptionToolTip = manager.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
      EditToolTip = manager.GetString("fieldControlCreatedDT.FieldEditToolTip");

      // Parent is set before ControlInit so the field control can reach this row control while it
      // initializes.
      fieldControlCreatedDT.ParentControl = this;

      // Passes true where TheImage and TheNote pass ReadOnly, so the creation date opens read-only
      // even when the row control is editable.
      fieldControlCreatedDT.ControlInit(GUIManager, Row, scanRow.FIELD_CreatedDT, true, Manager, scanRow.FIELD_CreatedDT.AllowDBNull, scanRow.FIELD_CreatedDT.Caption, toolTip1, CaptionToolTip, EditToolTip);

      fieldControlCreatedDT.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlCreatedDT.OnSetError += new System.EventHandler(fieldControl_OnSetError);
      // Keyed by the field's own Name. This is the same key space that doControlCollectionClear
      // walks, so a second init should follow a clear.
      FieldControls.Add(scanRow.FIELD_CreatedDT.Name, fieldControlCreatedDT);

      // subscribe on document events
      if (documentControl_ != null)
        ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCreatedDT, scanRow.FIELD_CreatedDT);

      // Set after ControlInit and the subscription so it overrides anything they applied, and also
      // the false value set by InitializeComponent.
      fieldControlCreatedDT.IsFieldReadOnly = true;



      // Создал
      CaptionToolTip = manager.GetString("fieldControlCreatedBy.FieldCaptionToolTip");
      EditToolTip = manager.GetString("fieldControlCreatedBy.FieldEditToolTip");

      fieldControlCreatedBy.ParentControl = this;

      // Passes true like the creation date, so the creator is never editable from this form.
      fieldControlCreatedBy.ControlInit(GUIManager, Row, scanRow.FIELD_CreatedBy, true, Manager, scanRow.FIELD_CreatedBy.AllowDBNull, scanRow.FIELD_CreatedBy.Caption, toolTip1, CaptionToolTip, EditToolTip);

      fieldControlCreatedBy.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlCreatedBy.OnSetError += new System.EventHandler(fieldControl_OnSetError);
      FieldControls.Add(scanRow.FIELD_CreatedBy.Name, fieldControlCreatedBy);

      // subscribe on document events
      if (documentControl_ != null)
        ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlCreatedBy, scanRow.FIELD_CreatedBy);

      // Forced read-only after init, matching the creation date.
      fieldControlCreatedBy.IsFieldReadOnly = true;



      // TheImage
      CaptionToolTip = manager.GetString("fieldControlTheImage.FieldCaptionToolTip");
      EditToolTip = manager.GetString("fieldControlTheImage.FieldEditToolTip");

      fieldControlTheImage.ParentControl = this;

      // Uses the control's ReadOnly flag, and unlike the first two fields it is not forced
      // read-only afterwards.
      fieldControlTheImage.ControlInit(GUIManager, Row, scanRow.FIELD_TheImage, ReadOnly, Manager, scanRow.FIELD_TheImage.AllowDBNull, scanRow.FIELD_TheImage.Caption, toolTip1, CaptionToolTip, EditToolTip);

      fieldControlTheImage.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlTheImage.OnSetError += new System.EventHandler(fieldControl_OnSetError);
      FieldControls.Add(scanRow.FIELD_TheImage.Name, fieldControlTheImage);

      // subscribe on document events
      if (documentControl_ != null)
        ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheImage, scanRow.FIELD_TheImage);


      // Note
      CaptionToolTip = manager.GetString("fieldControlTheNote.FieldCaptionToolTip");
      EditToolTip = manager.GetString("fieldControlTheNote.FieldEditToolTip");

      fieldControlTheNote.ParentControl = this;

      // Uses ReadOnly like the image, so the note is editable whenever the row control is.
      fieldControlTheNote.ControlInit(GUIManager, Row, scanRow.FIELD_TheNote, ReadOnly, Manager, scanRow.FIELD_TheNote.AllowDBNull, scanRow.FIELD_TheNote.Caption, toolTip1, CaptionToolTip, EditToolTip);

      fieldControlTheNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
      fieldControlTheNote.OnSetError += new System.EventHandler(fieldControl_OnSetError);
      FieldControls.Add(scanRow.FIELD_TheNote.Name, fieldControlTheNote);

      // subscribe on document events
      if (documentControl_ != null)
        ((BELLERIA.GUI.Win.IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheNote, scanRow.FIELD_TheNote);


      // Base init runs last, once all four controls are registered in FieldControls.
      base.ControlCollectionInit();

    }
    /// <summary>
    /// Удаляет все контролы, привязанные к полям, отписывается от их событий
    /// </summary>
    protected override bool doControlCollectionClear()
    {
      bool res = true;
      try
      {
        // Walks every registered field control. FieldControls is cleared only after the loop,
        // because changing it during enumeration would throw.
        foreach (System.Collections.DictionaryEntry walker in FieldControls)
        {
          // An entry that is not a FieldControlBase throws InvalidCastException, which the catch
          // turns into a false result.
          BELLERIA.GUI.Win.Fields.FieldControlBase FieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)walker.Value;

          // Removal works with a fresh delegate because delegates compare equal by target and
          // method.
          FieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);


          // remove control from collection
          this.RALDEVIKRowPanelMain.Controls.Remove(FieldControl);

          //dispose
          FieldControl.Dispose();
        }
        FieldControls.Clear();
      }
      catch
      {
        // Controls disposed before the failure stay disposed, and FieldControls is not cleared on
        // this path.
        res = false;
      }
      return res;

    }
    /// <summary>
    /// Проверяет корректность данных во всех полях
    /// </summary>
    /// <returns>Флаг ошибки</returns>
    protected override bool ControlCollectionValidate()
    {

      // The && short-circuits, so once a field fails the later ValidateFieldValue calls are
      // skipped. For example, a failing creator means the image and note are not validated.
      bool bRes = true;


      // create date
      bRes = bRes && fieldControlCreatedDT.ValidateFieldValue();

      // создал
      bRes = bRes && fieldControlCreatedBy.ValidateFieldValue();

      // TheImage
      bRes = bRes && fieldControlTheImage.ValidateFieldValue();

      // Note
      bRes = bRes && fieldControlTheNote.ValidateFieldValue();

      // Runs whatever the result is, and the result is not passed to it.
      AfterControlCollectionValidate();

      return bRes;
    }

    private void panelMain_Enter(object sender, System.EventArgs e)
    {
      // Raises no selection event while in the designer.
      if (DesignMode) return;

      // Reports this row control, typed as IRowControl, as the selected item whenever focus enters
      // the panel.
      Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
    }

    protected override System.Windows.Forms.Panel PanelMain
    {
      // Gives the base class the panel that holds the field controls.
      get { return RALDEVIKRowPanelMain; }
    }

    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // Base localization runs first. The rest applies only when interface localization is
      // requested, which the constructor never does.
      base.doLocalize(localizeParameters);

      if (localizeParameters.LocalizeInterface)
      {
        System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_SCANRowControl_FINISH));

        // localize recordset's summary template
        if (Row != null)
          Row.SummaryTemplate = manager.GetString("SummaryTemplate");

        // The null checks let this run before InitializeComponent has created the field controls.
        if (fieldControlCreatedDT != null)
        {
          // The resource set is assigned before Localize so each control reads its interface
          // strings from this type's resources.
          fieldControlCreatedDT.InterfaceResourceSet = manager;
          fieldControlCreatedDT.Localize(localizeParameters);
        }
        if (fieldControlCreatedBy != null)
        {
          fieldControlCreatedBy.InterfaceResourceSet = manager;
          fieldControlCreatedBy.Localize(localizeParameters);
        }
        if (fieldControlTheImage != null)
        {
          fieldControlTheImage.InterfaceResourceSet = manager;
          fieldControlTheImage.Localize(localizeParameters);
        }
        if (fieldControlTheNote != null)
        {
          fieldControlTheNote.InterfaceResourceSet = manager;
          fieldControlTheNote.Localize(localizeParameters);
        }
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Only the components container is disposed here. The child controls are left to
      // base.Dispose, which disposes them with the control.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.RALDEVIK.RALDEVIK_SCANRowControl_FINISH));
      this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
      this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
      this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
      this.fieldControlTheImage = new BELLERIA.GUI.Win.Fields.FieldControlImage(this.GUIObjectManager);
      this.fieldControlTheNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
      this.RALDEVIKRowPanelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // RALDEVIKRowPanelMain
      // 
      this.RALDEVIKRowPanelMain.AutoScroll = true;
      this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
      this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedBy);
      this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTheImage);
      this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTheNote);
      this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
      this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
      this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
      this.RALDEVIKRowPanelMain.TabIndex = 4;
      this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
      // 
      // fieldControlCreatedDT
      // 
      this.fieldControlCreatedDT.AllowNull = true;
      this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDRgdC+0LfQtNCw0L3QuNGP");
      this.fieldControlCreatedDT.IsFieldReadOnly = false;
      this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 20);
      this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
      this.fieldControlCreatedDT.Row = null;
      this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
      this.fieldControlCreatedDT.TabIndex = 0;
      this.fieldControlCreatedDT.Value = null;
      // 
      // fieldControlCreatedBy
      // 
      this.fieldControlCreatedBy.AllowNull = true;
      this.fieldControlCreatedBy.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
      this.fieldControlCreatedBy.IsFieldReadOnly = false;
      this.fieldControlCreatedBy.Location = new System.Drawing.Point(20, 70);
      this.fieldControlCreatedBy.Name = "fieldControlCreatedBy";
      this.fieldControlCreatedBy.Row = null;
      this.fieldControlCreatedBy.Size = new System.Drawing.Size(450, 50);
      this.fieldControlCreatedBy.TabIndex = 0;
      this.fieldControlCreatedBy.Value = null;
      // 
      // fieldControlTheImage
      // 
      this.fieldControlTheImage.AllowNull = true;
      this.fieldControlTheImage.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQutCw0L0=");
      this.fieldControlTheImage.IsFieldReadOnly = false;
      this.fieldControlTheImage.Location = new System.Drawing.Point(20, 120);
      this.fieldControlTheImage.Name = "fieldControlTheImage";
      this.fieldControlTheImage.Row = null;
      this.fieldControlTheImage.Size = new System.Drawing.Size(450, 50);
      this.fieldControlTheImage.TabIndex = 0;
      this.fieldControlTheImage.Value = null;
      // 
      // fieldControlTheNote
      // 
      this.fieldControlTheNote.AllowNull = true;
      this.fieldControlTheNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
      this.fieldControlTheNote.IsFieldReadOnly = false;
      this.fieldControlTheNote.Location = new System.Drawing.Point(20, 170);
      this.fieldControlTheNote.Name = "fieldControlTheNote";
      this.fieldControlTheNote.Row = null;
      this.fieldControlTheNote.Size = new System.Drawing.Size(450, 50);
      this.fieldControlTheNote.TabIndex = 0;
      this.fieldControlTheNote.Value = null;
      // 
      // RALDEVIK_SCANRowControl_FINISH
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.RALDEVIKRowPanelMain);
      this.Name = "RALDEVIK_SCANRowControl_FINISH";
      this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
      this.RALDEVIKRowPanelMain.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
