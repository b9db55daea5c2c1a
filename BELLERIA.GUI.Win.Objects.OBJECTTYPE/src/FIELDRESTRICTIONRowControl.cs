/*
 * Hosts a WinForms editor for one FIELDRESTRICTION document row, with four field editors in a
 * single docked panel: an integer editor, a row-reference editor and two enum editors. Init builds
 * a layout helper from the row's language and layout path, or from the parent collection's
 * document when there is no row, and then hands off to the base Init. ControlCollectionInit binds
 * each editor to its field, registers it in FieldControls and, when one exists, with the document
 * control. ControlCollectionSetValues loads the row into the editors,
 * ControlCollectionChangeValues writes edits back, ControlCollectionValidate checks the editors
 * and doControlCollectionClear tears them down. Localization gives every editor one resource set
 * and sets the row's summary template.
 */
using BELLERIA.BLL.Objects.OBJECTTYPE;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Common = BELLERIA.Common;
using BELLERIA.Common;
using BELLERIA.Resources;

using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
  public partial class FIELDRESTRICTIONRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
  {
    /// <summary>
    /// Chains with a null manager, so the constructor below creates the controls but skips
    /// localization.
    /// </summary>
    public FIELDRESTRICTIONRowControl() : this(null)
    {
    }

    public FIELDRESTRICTIONRowControl(IGUIObjectManager manager)
      : base(manager)
    {
      // Creates the panel and the four editors that Localize and the later hooks work on; without
      // it the doLocalize null checks would leave every editor unlocalized.
      InitializeComponent();

      // Localizes only at run time and only when a manager was given, using the current culture of
      // the application thread.
      if(!this.DesignMode && manager != null)
          Localize(new LocalizeParameters( System.Windows.Forms.Application.CurrentCulture, false, true, false));
    }


    /// <summary>
    /// layoutHelper_ is assigned before base.Init runs, so propertiesFileName and
    /// propertiesFullFileName, which dereference it, have a helper from then on.
    /// </summary>
    public override void Init(
      IGUIManager guiManager,
      IRow rowToEdit,
      IRowCollection parentRowCollection,
      IDocumentControl documentControl,
      bool readOnly) {

        // A null row takes its language and layout path from the parent collection's document, so
        // parentRowCollection must be non-null here or a NullReferenceException follows.
        if (rowToEdit == null)
        {
          layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl
                                           , "FIELDRESTRICTION"
                                           , string.Empty
                                           , parentRowCollection.Document.Language
                                           , parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
        }
        else
        {
          // With a row present, language and layout path come from the row itself and
          // parentRowCollection is not read here.
          layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl
                                           , "FIELDRESTRICTION"
                                           , string.Empty
                                           , rowToEdit.Language
                                           , rowToEdit.Manager.SessionInfo.PathLayouts);
        }

        // Base initialisation comes last so it sees the layout helper built above.
        base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }


    /// <summary>
    /// Extra property prefix, empty until setPropertiesPrefix sets it.
    /// </summary>
    protected string prop_extra_prefix = string.Empty;

    /// <summary>
    /// Устанавливает дополнительный префикс свойств.
    /// Пример @"_test"
    /// </summary>
    /// <param name="prefix"></param>
    public void setPropertiesPrefix(string prefix) {
      // Stores the prefix as given, with no check, so null or empty is kept unchanged.
      prop_extra_prefix = prefix;
    }


    /// <summary>
    /// Возвращает имя файла шаблона калонок.
    /// </summary>
    protected override string propertiesFileName {
      get {
        // Settings file name is derived by the layout helper, which only exists once Init has run.
        return layoutHelper_.GetSettingsFileName();
      }
    }


    protected override string propertiesFullFileName{
      // Full path of the layout file as held by the layout helper built in Init.
      get { return layoutHelper_.FileName;}
    }



    /// <summary>
    /// Загружает значения поля в контролы
    /// </summary>
    protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
    {
      // Each line uses 'Row as FIELDRESTRICTION'; a row of another type gives null there and the
      // field access throws NullReferenceException. Each editor also gets the base's document type
      // mode and struct name, so both must be set before this hook runs.
      this.fieldControlSequence.FieldValue = (Row as FIELDRESTRICTION).FIELD_Sequence;
      this.fieldControlSequence.DocumentTypeMode = base.DocumentTypeMode;
      this.fieldControlSequence.DocumentStructName = base.DocumentStructName; 
      this.fieldControlTheField.FieldValue = (Row as FIELDRESTRICTION).FIELD_TheField;
      this.fieldControlTheField.DocumentTypeMode = base.DocumentTypeMode;
      this.fieldControlTheField.DocumentStructName = base.DocumentStructName; 
      this.fieldControlAllowRead.FieldValue = (Row as FIELDRESTRICTION).FIELD_AllowRead;
      this.fieldControlAllowRead.DocumentTypeMode = base.DocumentTypeMode;
      this.fieldControlAllowRead.DocumentStructName = base.DocumentStructName; 
      this.fieldControlAllowModify.FieldValue = (Row as FIELDRESTRICTION).FIELD_AllowModify;
      this.fieldControlAllowModify.DocumentTypeMode = base.DocumentTypeMode;
      this.fieldControlAllowModify.DocumentStructName = base.DocumentStructName; 

      // The base step runs after all four editors hold their values.
      base.ControlCollectionSetValues(Row);
    }



    /// <summary>
    /// Maps a short field name to its editor. The switch is case-sensitive, so "sequence" or any
    /// unknown name returns null.
    /// </summary>
    public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
    {
      BELLERIA.GUI.Win.Fields.IFieldControl fldCntrl = null;

      switch (fieldName)
      {
        case "Sequence":
          fldCntrl = this.fieldControlSequence;
          break;
        case "TheField":
          fldCntrl = this.fieldControlTheField;
          break;
        case "AllowRead":
          fldCntrl = this.fieldControlAllowRead;
          break;
        case "AllowModify":
          fldCntrl = this.fieldControlAllowModify;
          break;
      }

      return fldCntrl;
    }


    /// <summary>
    /// Пересобирает строку документа (Row) после редактирования
    /// </summary>
    protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
    {
      // ChangeField pushes each editor's current value into the matching field of the given row,
      // in the order Sequence, TheField, AllowRead, AllowModify, before the base step runs.
      this.fieldControlSequence.ChangeField((Row as FIELDRESTRICTION).FIELD_Sequence, Row);
      this.fieldControlTheField.ChangeField((Row as FIELDRESTRICTION).FIELD_TheField, Row);
      this.fieldControlAllowRead.ChangeField((Row as FIELDRESTRICTION).FIELD_AllowRead, Row);
      this.fieldControlAllowModify.ChangeField((Row as FIELDRESTRICTION).FIELD_AllowModify, Row);

      base.ControlCollectionChangeValues(Row);
    }


    /// <summary>
    /// Формирует коллекцию контролов.
    /// </summary>
    protected override void ControlCollectionInit() {

      // Resource lookups below are keyed by editor name; ResourceManager.GetString returns null
      // for a missing key, so a tooltip may be passed on as null.
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(FIELDRESTRICTIONRowControl));
      string tooltipCaption = String.Empty;
      string tooltipEdit = String.Empty;



      tooltipCaption = resources.GetString(@"fieldControlSequence.FieldCaptionToolTip");
      tooltipEdit = resources.GetString(@"fieldControlSequence.FieldEditToolTip");

      // Clears the editor's XmlValue before ControlInit binds it to the field.
      this.fieldControlSequence.XmlValue = "";
      this.fieldControlSequence.ParentControl = this;
      // Binds the editor to this.Row and its Sequence field; the direct cast throws
      // InvalidCastException if Row is not a FIELDRESTRICTION. The field's AllowDBNull and Caption
      // are passed in, and ReadOnly comes from the Init argument.
      this.fieldControlSequence.ControlInit(
            this.GUIManager, // GUIManager
            this.Row,        // Строка документа
            ((FIELDRESTRICTION)this.Row).FIELD_Sequence,  // Поле
            this.ReadOnly,   // ReadOnly - параметр инициализации
            this.Manager,        // Менеджер для доступа к БД (GetFieldList)
            ((FIELDRESTRICTION)this.Row).FIELD_Sequence.AllowDBNull,   // Признак "поле обязательное"
            ((FIELDRESTRICTION)this.Row).FIELD_Sequence.Caption,  // Заголовок поля
            this.toolTip1,  // Для вывода подсказки при редактировании поля
            tooltipCaption,
            tooltipEdit
        );


      // Edits and errors in the editor are routed to this control's handlers.
      this.fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
      // Keyed by the field's Name, the same key a caller can use to find the editor in
      // FieldControls.
      FieldControls.Add(((FIELDRESTRICTION)this.Row).FIELD_Sequence.Name, this.fieldControlSequence);

      // The document control is optional; without it the field is not subscribed and nothing else
      // changes.
      if (this.documentControl_ != null)
        this.documentControl_.SubScribe_Field(this.Row
                                       , (BELLERIA.GUI.Win.Fields.IFieldControl)this.fieldControlSequence
                                       , ((FIELDRESTRICTION)this.Row).FIELD_Sequence);


      // Same bind, register and subscribe sequence for TheField, with its own tooltip keys.
      tooltipCaption = resources.GetString(@"fieldControlTheField.FieldCaptionToolTip");
      tooltipEdit = resources.GetString(@"fieldControlTheField.FieldEditToolTip");

      this.fieldControlTheField.XmlValue = "";
      this.fieldControlTheField.ParentControl = this;
      this.fieldControlTheField.ControlInit(
            this.GUIManager, // GUIManager
            this.Row,        // Строка документа
            ((FIELDRESTRICTION)this.Row).FIELD_TheField,  // Поле
            this.ReadOnly,   // ReadOnly - параметр инициализации
            this.Manager,        // Менеджер для доступа к БД (GetFieldList)
            ((FIELDRESTRICTION)this.Row).FIELD_TheField.AllowDBNull,   // Признак "поле обязательное"
            ((FIELDRESTRICTION)this.Row).FIELD_TheField.Caption,  // Заголовок поля
            this.toolTip1,  // Для вывода подсказки при редактировании поля
            tooltipCaption,
            tooltipEdit
        );


      this.fieldControlTheField.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlTheField.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((FIELDRESTRICTION)this.Row).FIELD_TheField.Name, this.fieldControlTheField);

      if (this.documentControl_ != null)
        this.documentControl_.SubScribe_Field(this.Row
                                       , (BELLERIA.GUI.Win.Fields.IFieldControl)this.fieldControlTheField
                                       , ((FIELDRESTRICTION)this.Row).FIELD_TheField);


      // Same sequence for the AllowRead enum editor.
      tooltipCaption = resources.GetString(@"fieldControlAllowRead.FieldCaptionToolTip");
      tooltipEdit = resources.GetString(@"fieldControlAllowRead.FieldEditToolTip");

      this.fieldControlAllowRead.XmlValue = "";
      this.fieldControlAllowRead.ParentControl = this;
      this.fieldControlAllowRead.ControlInit(
            this.GUIManager, // GUIManager
            this.Row,        // Строка документа
            ((FIELDRESTRICTION)this.Row).FIELD_AllowRead,  // Поле
            this.ReadOnly,   // ReadOnly - параметр инициализации
            this.Manager,        // Менеджер для доступа к БД (GetFieldList)
            ((FIELDRESTRICTION)this.Row).FIELD_AllowRead.AllowDBNull,   // Признак "поле обязательное"
            ((FIELDRESTRICTION)this.Row).FIELD_AllowRead.Caption,  // Заголовок поля
            this.toolTip1,  // Для вывода подсказки при редактировании поля
            tooltipCaption,
            tooltipEdit
        );


      this.fieldControlAllowRead.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlAllowRead.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((FIELDRESTRICTION)this.Row).FIELD_AllowRead.Name, this.fieldControlAllowRead);

      if (this.documentControl_ != null)
        this.documentControl_.SubScribe_Field(this.Row
                                       , (BELLERIA.GUI.Win.Fields.IFieldControl)this.fieldControlAllowRead
                                       , ((FIELDRESTRICTION)this.Row).FIELD_AllowRead);


      // Same sequence for the AllowModify enum editor.
      tooltipCaption = resources.GetString(@"fieldControlAllowModify.FieldCaptionToolTip");
      tooltipEdit = resources.GetString(@"fieldControlAllowModify.FieldEditToolTip");

      this.fieldControlAllowModify.XmlValue = "";
      this.fieldControlAllowModify.ParentControl = this;
      this.fieldControlAllowModify.ControlInit(
            this.GUIManager, // GUIManager
            this.Row,        // Строка документа
            ((FIELDRESTRICTION)this.Row).FIELD_AllowModify,  // Поле
            this.ReadOnly,   // ReadOnly - параметр инициализации
            this.Manager,        // Менеджер для доступа к БД (GetFieldList)
            ((FIELDRESTRICTION)this.Row).FIELD_AllowModify.AllowDBNull,   // Признак "поле обязательное"
            ((FIELDRESTRICTION)this.Row).FIELD_AllowModify.Caption,  // Заголовок поля
            this.toolTip1,  // Для вывода подсказки при редактировании поля
            tooltipCaption,
            tooltipEdit
        );


      this.fieldControlAllowModify.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
      this.fieldControlAllowModify.OnSetError += new EventHandler(fieldControl_OnSetError);
      FieldControls.Add(((FIELDRESTRICTION)this.Row).FIELD_AllowModify.Name, this.fieldControlAllowModify);

      if (this.documentControl_ != null)
        this.documentControl_.SubScribe_Field(this.Row
                                       , (BELLERIA.GUI.Win.Fields.IFieldControl)this.fieldControlAllowModify
                                       , ((FIELDRESTRICTION)this.Row).FIELD_AllowModify);


      // Base initialisation runs only after all four editors are bound and registered.
      base.ControlCollectionInit();

    } // ControlCollectionInit


    /// <summary>
    /// Чистит коллекцию контролов.
    /// </summary>
    protected override bool doControlCollectionClear() {
      // Returns true only if every editor was detached and FieldControls was emptied without an
      // exception.
      bool doneOk = true;
      try{
        // Every entry value is cast to FieldControlBase, so an entry of another type throws and
        // ends the loop early.
        foreach (System.Collections.DictionaryEntry c in this.FieldControls)
        {
          FieldControlBase fc = (FieldControlBase)(c.Value);
          // A new delegate instance still removes the handler, because delegate equality compares
          // target and method.
          fc.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);

          this.OBJECTTYPERowPanelMain.Controls.Remove(fc);
          // The editor is removed from the panel before it is disposed; the fieldControl fields
          // still point to the disposed instances afterwards.
          fc.Dispose();

        }  // foreach

        // Cleared after the loop, because changing a collection while enumerating it throws.
        this.FieldControls.Clear();
      }
      catch{
        // Any exception is swallowed; editors handled before it stay removed and disposed, and
        // FieldControls is not cleared.
        doneOk = false;
      }
      return doneOk;
    }   // doControlCollectionClear


    /// <summary>
    /// Возвращает результат валидации.
    /// </summary>
    protected override bool ControlCollectionValidate() {

      bool result = true;

      // The && chain stops at the first failure. If Sequence fails, for example, TheField,
      // AllowRead and AllowModify are not validated, so only the first error is shown.
      result = result && this.fieldControlSequence.ValidateFieldValue();
      result = result && this.fieldControlTheField.ValidateFieldValue();
      result = result && this.fieldControlAllowRead.ValidateFieldValue();
      result = result && this.fieldControlAllowModify.ValidateFieldValue();

      // Runs whether validation passed or failed, before the result is returned.
      this.AfterControlCollectionValidate();

      return result;
    }   // ControlCollectionValidate


    /// <summary>
    /// Focus entering the panel raises an item-select event that names this control as the active
    /// IRowControl; nothing is raised in the designer.
    /// </summary>
    private void panelMain_Enter(object sender, EventArgs e)
    {
      if (this.DesignMode)
        return;

      this.Rise_OnItemSelect(new ActiveItemArgument(
        ActiveItemArgument.ActiveItemType.IRowControl
      , this));
    }


    /// <summary>
    /// Gives the base class the panel that holds the editors.
    /// </summary>
    protected override Panel PanelMain
    {
      get { return this.OBJECTTYPERowPanelMain; }
    }

    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // Base localization runs first, then this type's own resources are applied.
      base.doLocalize(localizeParameters);

      // One resource manager serves both the summary template and every editor's resource set.
      ComponentResourceManager res = new ComponentResourceManager(typeof(FIELDRESTRICTIONRowControl));
      // Before Init there is no row, so the summary template is skipped.
      if (this.Row != null)
        this.Row.SummaryTemplate = res.GetString(@"SummaryTemplate");

      // Each editor is checked for null, so localizing before InitializeComponent or after a
      // partial setup does not throw.
      if (this.fieldControlSequence != null)
      {
        ((LocalizableControlBase)this.fieldControlSequence).InterfaceResourceSet = res;
        this.fieldControlSequence.Localize(localizeParameters);
      }
      if (this.fieldControlTheField != null)
      {
        ((LocalizableControlBase)this.fieldControlTheField).InterfaceResourceSet = res;
        this.fieldControlTheField.Localize(localizeParameters);
      }
      if (this.fieldControlAllowRead != null)
      {
        ((LocalizableControlBase)this.fieldControlAllowRead).InterfaceResourceSet = res;
        this.fieldControlAllowRead.Localize(localizeParameters);
      }
      if (this.fieldControlAllowModify != null)
      {
        ((LocalizableControlBase)this.fieldControlAllowModify).InterfaceResourceSet = res;
        this.fieldControlAllowModify.Localize(localizeParameters);
      }
    }


    protected override void Dispose(bool disposing)
    {
      // components is disposed only on an explicit Dispose and only if something created it.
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
      OBJECTTYPERowPanelMain = new Panel();
      this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
      this.fieldControlTheField = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
      this.fieldControlAllowRead = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.fieldControlAllowModify = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.OBJECTTYPERowPanelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // OBJECTTYPERowPanelMain
      // 
      this.OBJECTTYPERowPanelMain.AutoScroll = true;
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlSequence);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheField);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowRead);
      this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowModify);
      this.OBJECTTYPERowPanelMain.Dock = DockStyle.Fill;
      this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
      this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
      this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
      this.OBJECTTYPERowPanelMain.TabIndex = 0;
      this.OBJECTTYPERowPanelMain.Enter += panelMain_Enter;
      // 
      // fieldControlSequence
      // 
      this.fieldControlSequence.AllowNull = true;
      this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
      this.fieldControlSequence.IsFieldReadOnly = false;
      this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
      this.fieldControlSequence.Name = "fieldControlSequence";
      this.fieldControlSequence.Row = null;
      this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
      this.fieldControlSequence.TabIndex = 1;
      this.fieldControlSequence.Value = null;
      // 
      // fieldControlTheField
      // 
      this.fieldControlTheField.AllowNull = true;
      this.fieldControlTheField.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LUsINC90LAg0LrQvtGC0L7RgNC+0LUg0L3QsNC60LvQsNC00YvQstCw0LXRgtGB0Y8g0L7Qs9GA0LDQvdC40YfQtdC90LjQtQ==");
      this.fieldControlTheField.IsFieldReadOnly = false;
      this.fieldControlTheField.Location = new System.Drawing.Point(20, 70);
      this.fieldControlTheField.Name = "fieldControlTheField";
      this.fieldControlTheField.Row = null;
      this.fieldControlTheField.Size = new System.Drawing.Size(450, 50);
      this.fieldControlTheField.TabIndex = 1;
      this.fieldControlTheField.Value = null;
      // 
      // fieldControlAllowRead
      // 
      this.fieldControlAllowRead.AllowNull = true;
      this.fieldControlAllowRead.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvSDQv9GA0L7RgdC80L7RgtGA");
      this.fieldControlAllowRead.IsFieldReadOnly = false;
      this.fieldControlAllowRead.Location = new System.Drawing.Point(20, 120);
      this.fieldControlAllowRead.Name = "fieldControlAllowRead";
      this.fieldControlAllowRead.Row = null;
      this.fieldControlAllowRead.Size = new System.Drawing.Size(450, 50);
      this.fieldControlAllowRead.TabIndex = 1;
      this.fieldControlAllowRead.Value = null;
      // 
      // fieldControlAllowModify
      // 
      this.fieldControlAllowModify.AllowNull = true;
      this.fieldControlAllowModify.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0LXQvdCwINC80L7QtNC40YTQuNC60LDRhtC40Y8=");
      this.fieldControlAllowModify.IsFieldReadOnly = false;
      this.fieldControlAllowModify.Location = new System.Drawing.Point(20, 170);
      this.fieldControlAllowModify.Name = "fieldControlAllowModify";
      this.fieldControlAllowModify.Row = null;
      this.fieldControlAllowModify.Size = new System.Drawing.Size(450, 50);
      this.fieldControlAllowModify.TabIndex = 1;
      this.fieldControlAllowModify.Value = null;
      // 
      // FIELDRESTRICTIONRowControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.OBJECTTYPERowPanelMain);
      this.Name = "FIELDRESTRICTIONRowControl";
      this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
      this.OBJECTTYPERowPanelMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Panel that receives the editors and raises the Enter event; PanelMain returns it to the
    /// base.
    /// </summary>
    private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
    /// <summary>
    /// Public so other code can reach the editor directly; GetFieldControl("Sequence") returns the
    /// same instance.
    /// </summary>
    public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
    /// <summary>
    /// Editor for TheField, bound as a row reference.
    /// </summary>
    public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheField;
    /// <summary>
    /// Enum editor for AllowRead.
    /// </summary>
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowRead;
    /// <summary>
    /// Enum editor for AllowModify.
    /// </summary>
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowModify;
    /// <summary>
    /// Stays null unless something adds components, so Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
  }


  public partial class FIELDRESTRICTIONRowControl
  {
    #region Custom Code. Do not modify next lines !!!
    

    /// <summary>
    /// Empty hook overrides; each one is a place for per-form behaviour at the point its name
    /// gives.
    /// </summary>
    protected override void AfterInit_CustomCode() { 
    }

    /// <summary>
    /// Receives the CancelEventArgs of the close, so code added here can cancel it.
    /// </summary>
    protected override void BeforeClose_CustomCode(CancelEventArgs args) { 
    }


    /// <summary>
    /// Empty, so the AfterControlCollectionValidate call in ControlCollectionValidate adds no
    /// checks of its own here.
    /// </summary>
    protected override void AfterControlCollectionValidate_CustomCode() { 
    }

    protected override void AfterFormDesign_CustomCode() { 
    }

    protected override void AfterSetButtons_CustomCode() { 
    }

    protected override void AfterDelete_CustomCode() { 
    }

    protected override void AfterEdit_CustomCode() { 
    }


    protected override void AfterSelection_CustomCode() { 
    }

    protected override void BeforeEdit_CustomCode() { 
    }


    #endregion  // Custom Code. Do not modify previous lines !!!
  }    // FIELDRESTRICTIONRowControl

}  // namespace
