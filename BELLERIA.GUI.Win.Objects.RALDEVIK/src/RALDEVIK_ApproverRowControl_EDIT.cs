/*
 * Provides the edit-mode Windows Forms row control for a RALDEVIK_Approver row, with six field
 * editors: a row reference, a date-time, an integer and three enum fields. The constructor records
 * the "EDIT" mode and structure name, builds the designer controls, and localizes them when it
 * runs with a manager outside design mode. Init builds a LayoutHelper from the row, or from the
 * parent collection when there is no row, and then hands over to the base class. The overrides
 * below do four things: bind each editor to its row field, register it in the shared FieldControls
 * dictionary under the field's Name, push row values into it and validate it.
 * doControlCollectionClear empties that dictionary again. Both settings-file properties read the
 * LayoutHelper, so Init has to run before they are used.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.RALDEVIK;
using static BELLERIA.Common.IconManager;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
  /// <summary>
  /// ApproverRow редактирование объекта RALDEVIK_ApproverRowControl_EDIT
  /// ApproverRowControl.
  /// Класс пользовательского интерфейса для документа (строки) RALDEVIK_Approver
  /// </summary>
  public class RALDEVIK_ApproverRowControl_EDIT : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
  {
    /// <summary>
    /// Docked to fill the control and parent of all six field editors; it is returned as PanelMain,
    /// and its Enter event raises the row-selection notification.
    /// </summary>
    private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
    /// <summary>
    /// One public editor per RALDEVIK_Approver field; its type (row reference, date-time, enum,
    /// int) decides the editor shown, and GetFieldControl maps field names onto these fields.
    /// </summary>
    public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlApproverRef;
    public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlLastApprove;
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsApproved;
    public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsResetApprover;
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsBackDRAROLIO;

    /// <summary>
    /// Parameterless form used by the designer; it passes a null manager, so the constructor below
    /// skips localization.
    /// </summary>
    public RALDEVIK_ApproverRowControl_EDIT() : this(null)
    {
    }

    /// <summary>
    /// Префикс для свойств
    /// </summary>
    protected string prop_extra_prefix = string.Empty;

    // Required designer variable.
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Конструктор
    /// </summary>
    public RALDEVIK_ApproverRowControl_EDIT(IGUIObjectManager manager) : base(manager)
    {
      // The same EDIT mode and RALDEVIK_Approver structure name are passed to LayoutHelper in
      // Init, so they must stay in step with it.
      documentTypeMode_ = "EDIT";
      documentStructName_ = "RALDEVIK_Approver";

      // Required to designer support
      InitializeComponent();

      // установка текста калбаков(общих и индивидуальных полей документа
	  if (!DesignMode && manager != null)
	  {
		  // Runs after InitializeComponent so that the field editors localized in doLocalize
		  // already exist; it is skipped in the designer and when no manager was supplied.
		  Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
	  }
    }

    #region Init
    /// <summary>
    /// Метод для инициализации данных объекта в режиме вставки / редактирования
    /// </summary>
    /// <param name="guiManager">Менеджер объектов</param>
    /// <param name="rowToEdit">Документ.Строка для редактирования</param>
    /// <param name="documentControl">Карточки документов</param>
    /// <param name="readOnly">Флаг редактирования</param>
    public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
    {
      // A new row has no row object yet, so the language and layout path come from the parent
      // collection's document, and parentRowCollection must then be non-null; an existing row
      // supplies its own language and manager.
      if (rowToEdit == null)
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_Approver",
          "EDIT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      else
        layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_Approver",
          "EDIT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
      // Both settings-file property getters dereference layoutHelper_ without a check, so it is
      // assigned here before the call to base.Init.
      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }
    #endregion

    #region Properties
    /// <summary>
    /// PropertiesPrefix - префикс для свойств
    /// </summary>
    public void setPropertiesPrefix(string prefix)
    {
      // Stores the prefix in prop_extra_prefix, replacing any earlier value; the string is kept as
      // given, including null.
      prop_extra_prefix = prefix;
    }


    /// <summary>
    /// PropertiesFileName - имя файла для свойств
    /// </summary>
    protected override string propertiesFileName
    {
      get
      {
        // Delegates to the helper built in Init for structure "RALDEVIK_Approver" in "EDIT" mode.
        return layoutHelper_.GetSettingsFileName();
      }
    }

    /// <summary>
    /// PropertiesFileName - полное имя файла для свойств
    /// </summary>
    protected override string propertiesFullFileName
    {
      get
      {
        // Returns the helper's FileName unchanged, while propertiesFileName asks the helper for
        // its settings file name.
        return layoutHelper_.FileName;
      }
    }

    #endregion // Properties

    #region ControlCollection


    /// <summary>
    /// Установка значений полей
    /// </summary>
    protected override void ControlCollectionSetValues(IRow Row)
    {
      // The as-cast gives null for a row that is not a RALDEVIK_Approver, and the member access
      // then throws. Every row passed here must be of that type.
      fieldControlApproverRef.FieldValue                   = (Row as RALDEVIK_Approver).FIELD_ApproverRef;
      // Every editor also receives this control's mode and structure name, so all six share the
      // same values.
      fieldControlApproverRef.DocumentTypeMode = DocumentTypeMode;
      fieldControlApproverRef.DocumentStructName = DocumentStructName;

      fieldControlLastApprove.FieldValue                   = (Row as RALDEVIK_Approver).FIELD_LastApprove;
      fieldControlLastApprove.DocumentTypeMode = DocumentTypeMode;
      fieldControlLastApprove.DocumentStructName = DocumentStructName;

      fieldControlIsApproved.FieldValue                   = (Row as RALDEVIK_Approver).FIELD_IsApproved;
      fieldControlIsApproved.DocumentTypeMode = DocumentTypeMode;
      fieldControlIsApproved.DocumentStructName = DocumentStructName;

      fieldControlSequence.FieldValue                   = (Row as RALDEVIK_Approver).FIELD_Sequence;
      fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
      fieldControlSequence.DocumentStructName = DocumentStructName;

      fieldControlIsResetApprover.FieldValue                   = (Row as RALDEVIK_Approver).FIELD_IsResetApprover;
      fieldControlIsResetApprover.DocumentTypeMode = DocumentTypeMode;
      fieldControlIsResetApprover.DocumentStructName = DocumentStructName;

      fieldControlIsBackDRAROLIO.FieldValue                   = (Row as RALDEVIK_Approver).FIELD_IsBackDRAROLIO;
      fieldControlIsBackDRAROLIO.DocumentTypeMode = DocumentTypeMode;
      fieldControlIsBackDRAROLIO.DocumentStructName = DocumentStructName;

      // The base step runs only after all six editors hold the row's current field objects.
      base.ControlCollectionSetValues(Row);
    }

    /// <summary>
    /// Возвращает UI элемент соответствующий полю
    /// </summary>
    /// <param name="fieldName">имя поля</param>
    public override IFieldControl GetFieldControl(string fieldName)
    {
      // Any name outside the six listed returns null; matching is case-sensitive, so "sequence"
      // finds nothing.
      IFieldControl result = null;
      switch (fieldName)
      {
        case "ApproverRef": result = fieldControlApproverRef; break;
        case "LastApprove": result = fieldControlLastApprove; break;
        case "IsApproved": result = fieldControlIsApproved; break;
        case "Sequence": result = fieldControlSequence; break;
        case "IsResetApprover": result = fieldControlIsResetApprover; break;
        case "IsBackDRAROLIO": result = fieldControlIsBackDRAROLIO; break;
      }
      return result;
    }

    /// <summary>
    /// Сброс значений полей 
    /// </summary>
    protected override void ControlCollectionChangeValues(IRow Row)
    {
      // Unlike ControlCollectionSetValues, passes the row along with each field and leaves mode
      // and structure name as they are; the same as-cast rule applies.
      fieldControlApproverRef.ChangeField((Row as RALDEVIK_Approver).FIELD_ApproverRef, Row);
      fieldControlLastApprove.ChangeField((Row as RALDEVIK_Approver).FIELD_LastApprove, Row);
      fieldControlIsApproved.ChangeField((Row as RALDEVIK_Approver).FIELD_IsApproved, Row);
      fieldControlSequence.ChangeField((Row as RALDEVIK_Approver).FIELD_Sequence, Row);
      fieldControlIsResetApprover.ChangeField((Row as RALDEVIK_Approver).FIELD_IsResetApprover, Row);
      fieldControlIsBackDRAROLIO.ChangeField((Row as RALDEVIK_Approver).FIELD_IsBackDRAROLIO, Row);

      // The base step runs after all six editors have been updated.
      base.ControlCollectionChangeValues(Row);
    }

    /// <summary>
    /// Подключение обработчиков событий
    /// </summary>
    protected override void ControlCollectionInit()
    {
      // Tooltip texts are looked up under the keys "<editor name>.FieldCaptionToolTip" and
      // "<editor name>.FieldEditToolTip"; ResourceManager.GetString returns null for a missing
      // key, and that null is passed on to ControlInit.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl_EDIT));
      string toolTip1_caption = string.Empty;
      string tooltip_caption = string.Empty;
      string tooltip_edit = string.Empty;

      tooltip_caption = resources.GetString("fieldControlApproverRef.FieldCaptionToolTip");
      tooltip_edit = resources.GetString("fieldControlApproverRef.FieldEditToolTip");
      // Each of the six blocks follows the same order: set the parent, call ControlInit with the
      // row, the field, its AllowDBNull and Caption and the shared toolTip1, hook the events,
      // register the editor and subscribe it with the document.
      this.fieldControlApproverRef.ParentControl = this;
      this.fieldControlApproverRef.ControlInit(this.GUIManager,
                                                    Row,
                                                    ((RALDEVIK_Approver)Row).FIELD_ApproverRef,
                                                    true,
                                                    Manager,
                                                    ((RALDEVIK_Approver)Row).FIELD_ApproverRef.AllowDBNull,
                                                    ((RALDEVIK_Approver)Row).FIELD_ApproverRef.Caption,
                                                    toolTip1, tooltip_caption, tooltip_edit);
      // Data changes and errors from every editor go to the same two shared handlers, so a handler
      // cannot tell fields apart except through the sender.
      this.fieldControlApproverRef.OnDataChanged += ctl_OnDataChanged;
      this.fieldControlApproverRef.OnSetError += fieldControl_OnSetError;
      // FieldControls is an IDictionary keyed by the field's Name, and Add throws on a duplicate
      // key; running this method twice without doControlCollectionClear in between fails here.
      this.FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_ApproverRef.Name, fieldControlApproverRef);

	    // Document-level subscription happens only when the row control sits inside a document
	    // card; without one, the editor is still registered locally.
	    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlApproverRef, ((RALDEVIK_Approver)Row).FIELD_ApproverRef);

      tooltip_caption = resources.GetString("fieldControlLastApprove.FieldCaptionToolTip");
      tooltip_edit = resources.GetString("fieldControlLastApprove.FieldEditToolTip");
      this.fieldControlLastApprove.ParentControl = this;
      this.fieldControlLastApprove.ControlInit(this.GUIManager,
                                                    Row,
                                                    ((RALDEVIK_Approver)Row).FIELD_LastApprove,
                                                    true,
                                                    Manager,
                                                    ((RALDEVIK_Approver)Row).FIELD_LastApprove.AllowDBNull,
                                                    ((RALDEVIK_Approver)Row).FIELD_LastApprove.Caption,
                                                    toolTip1, tooltip_caption, tooltip_edit);
      this.fieldControlLastApprove.OnDataChanged += ctl_OnDataChanged;
      this.fieldControlLastApprove.OnSetError += fieldControl_OnSetError;
      this.FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_LastApprove.Name, fieldControlLastApprove);

	    // Same pattern as ApproverRef; the subscription ties this editor to the row's LastApprove
	    // field.
	    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlLastApprove, ((RALDEVIK_Approver)Row).FIELD_LastApprove);

      tooltip_caption = resources.GetString("fieldControlIsApproved.FieldCaptionToolTip");
      tooltip_edit = resources.GetString("fieldControlIsApproved.FieldEditToolTip");
      this.fieldControlIsApproved.ParentControl = this;
      this.fieldControlIsApproved.ControlInit(this.GUIManager,
                                                    Row,
                                                    ((RALDEVIK_Approver)Row).FIELD_IsApproved,
                                                    true,
                                                    Manager,
                                                    ((RALDEVIK_Approver)Row).FIELD_IsApproved.AllowDBNull,
                                                    ((RALDEVIK_Approver)Row).FIELD_IsApproved.Caption,
                                                    toolTip1, tooltip_caption, tooltip_edit);
      this.fieldControlIsApproved.OnDataChanged += ctl_OnDataChanged;
      this.fieldControlIsApproved.OnSetError += fieldControl_OnSetError;
      this.FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_IsApproved.Name, fieldControlIsApproved);

	    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsApproved, ((RALDEVIK_Approver)Row).FIELD_IsApproved);

      tooltip_caption = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
      tooltip_edit = resources.GetString("fieldControlSequence.FieldEditToolTip");
      this.fieldControlSequence.ParentControl = this;
      this.fieldControlSequence.ControlInit(this.GUIManager,
                                                    Row,
                                                    ((RALDEVIK_Approver)Row).FIELD_Sequence,
                                                    true,
                                                    Manager,
                                                    ((RALDEVIK_Approver)Row).FIELD_Sequence.AllowDBNull,
                                                    ((RALDEVIK_Approver)Row).FIELD_Sequence.Caption,
                                                    toolTip1, tooltip_caption, tooltip_edit);
      this.fieldControlSequence.OnDataChanged += ctl_OnDataChanged;
      this.fieldControlSequence.OnSetError += fieldControl_OnSetError;
      this.FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_Sequence.Name, fieldControlSequence);

	    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlSequence, ((RALDEVIK_Approver)Row).FIELD_Sequence);

      tooltip_caption = resources.GetString("fieldControlIsResetApprover.FieldCaptionToolTip");
      tooltip_edit = resources.GetString("fieldControlIsResetApprover.FieldEditToolTip");
      this.fieldControlIsResetApprover.ParentControl = this;
      this.fieldControlIsResetApprover.ControlInit(this.GUIManager,
                                                    Row,
                                                    ((RALDEVIK_Approver)Row).FIELD_IsResetApprover,
                                                    true,
                                                    Manager,
                                                    ((RALDEVIK_Approver)Row).FIELD_IsResetApprover.AllowDBNull,
                                                    ((RALDEVIK_Approver)Row).FIELD_IsResetApprover.Caption,
                                                    toolTip1, tooltip_caption, tooltip_edit);
      this.fieldControlIsResetApprover.OnDataChanged += ctl_OnDataChanged;
      this.fieldControlIsResetApprover.OnSetError += fieldControl_OnSetError;
      this.FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_IsResetApprover.Name, fieldControlIsResetApprover);

	    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsResetApprover, ((RALDEVIK_Approver)Row).FIELD_IsResetApprover);

      tooltip_caption = resources.GetString("fieldControlIsBackDRAROLIO.FieldCaptionToolTip");
      tooltip_edit = resources.GetString("fieldControlIsBackDRAROLIO.FieldEditToolTip");
      this.fieldControlIsBackDRAROLIO.ParentControl = this;
      this.fieldControlIsBackDRAROLIO.ControlInit(this.GUIManager,
                                                    Row,
                                                    ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO,
                                                    true,
                                                    Manager,
                                                    ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO.AllowDBNull,
                                                    ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO.Caption,
                                                    toolTip1, tooltip_caption, tooltip_edit);
      this.fieldControlIsBackDRAROLIO.OnDataChanged += ctl_OnDataChanged;
      this.fieldControlIsBackDRAROLIO.OnSetError += fieldControl_OnSetError;
      this.FieldControls.Add(((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO.Name, fieldControlIsBackDRAROLIO);

	    // The last of the six subscriptions; the order of the blocks matches the order in which
	    // the editors were added to the panel.
	    if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsBackDRAROLIO, ((RALDEVIK_Approver)Row).FIELD_IsBackDRAROLIO);

      // Called once all six editors are initialised, hooked and registered.
      base.ControlCollectionInit();
    }

    /// <summary>
    /// очистка контролов и подключенных обработчиков событии
    /// </summary>
    protected override bool doControlCollectionClear()
    {
      // The result is false if any step throws; editors handled before the failure stay removed
      // and disposed, and FieldControls is then not cleared.
      bool result = true;
      try
      {
        foreach (DictionaryEntry de in FieldControls)
        {
          // Assumes every entry is a FieldControlBase; any other value throws
          // InvalidCastException, which the catch below turns into false.
          FieldControlBase ctlToDelete = (FieldControlBase)de.Value;
          ctlToDelete.OnDataChanged -= ctl_OnDataChanged;

          // The editor is taken off the panel before it is disposed, so the panel never holds a
          // disposed child.
          RALDEVIKRowPanelMain.Controls.Remove(ctlToDelete);
          ctlToDelete.Dispose();
        }
        // Cleared after the loop, because changing a dictionary while a foreach enumerates it
        // throws InvalidOperationException.
        FieldControls.Clear();
      }
      catch
      {
        result = false;
      }
      return result;
    }

    /// <summary>
    /// Проверка полей на ПУСТО
    /// </summary>
    protected override bool ControlCollectionValidate()
    {
      // The && short-circuits: once a field fails, the later ones are not validated. For example,
      // if ApproverRef fails, ValidateFieldValue never runs for the other five.
      bool valid = true;
      valid = valid && fieldControlApproverRef.ValidateFieldValue();

      valid = valid && fieldControlLastApprove.ValidateFieldValue();

      valid = valid && fieldControlIsApproved.ValidateFieldValue();

      valid = valid && fieldControlSequence.ValidateFieldValue();

      valid = valid && fieldControlIsResetApprover.ValidateFieldValue();

      valid = valid && fieldControlIsBackDRAROLIO.ValidateFieldValue();

      // Called whether or not validation passed; it does not affect the returned value.
      AfterControlCollectionValidate();
      
      return valid;
    }


    /// <summary>
    /// Обработчик выбора строки
    /// </summary>
    private void panelMain_Enter(object sender, System.EventArgs e)
    {
      // No selection events fire while the control is hosted in the designer.
      if (DesignMode)
        return;

      // Fires each time focus enters the panel and passes this control as an IRowControl item.
      Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
    }
    #endregion ControlCollection

    #region IActiveItem
    /// <summary>
    /// Панель выбора
    /// </summary>
    protected override Panel PanelMain
    {
      get
      {
        // Exposes the designer-built panel; nothing here replaces it after InitializeComponent.
        return RALDEVIKRowPanelMain;
      }
    }
    #endregion

    #region IControlLocalizator
    /// <summary>
    /// Установка интерфейсных текстов
    /// </summary>
    /// <param name="localizeParameters"></param>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
      // The base localization runs first; the interface texts below are applied only when
      // LocalizeInterface is set.
      base.doLocalize(localizeParameters);

      if (localizeParameters.LocalizeInterface)
      {
        // A fresh resource manager for this control type supplies both the row summary template
        // and every editor's interface texts.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl_EDIT));

        // Row may be null when localization runs before a row is bound; the summary template is
        // then not set.
        if (Row != null)
          Row.SummaryTemplate = resources.GetString("SummaryTemplate");
        // Each editor gets the same resource set and then localizes itself; an editor that does
        // not exist yet is skipped.
        if (fieldControlApproverRef != null)
        {
          fieldControlApproverRef.InterfaceResourceSet = resources;
          fieldControlApproverRef.Localize(localizeParameters);
        }
        if (fieldControlLastApprove != null)
        {
          fieldControlLastApprove.InterfaceResourceSet = resources;
          fieldControlLastApprove.Localize(localizeParameters);
        }
        if (fieldControlIsApproved != null)
        {
          fieldControlIsApproved.InterfaceResourceSet = resources;
          fieldControlIsApproved.Localize(localizeParameters);
        }
        if (fieldControlSequence != null)
        {
          fieldControlSequence.InterfaceResourceSet = resources;
          fieldControlSequence.Localize(localizeParameters);
        }
        if (fieldControlIsResetApprover != null)
        {
          fieldControlIsResetApprover.InterfaceResourceSet = resources;
          fieldControlIsResetApprover.Localize(localizeParameters);
        }
        if (fieldControlIsBackDRAROLIO != null)
        {
          fieldControlIsBackDRAROLIO.InterfaceResourceSet = resources;
          fieldControlIsBackDRAROLIO.Localize(localizeParameters);
        }
      }
    }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Освобождение ресурсов
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Designer components are released only on an explicit Dispose call, while base.Dispose runs
      // in both cases.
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_ApproverRowControl_EDIT));
      this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
      this.fieldControlApproverRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
      this.fieldControlLastApprove = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
      this.fieldControlIsApproved = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
      this.fieldControlIsResetApprover = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.fieldControlIsBackDRAROLIO = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
      this.RALDEVIKRowPanelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // RALDEVIKRowPanelMain
      // 
      this.RALDEVIKRowPanelMain.AutoScroll = true;
      this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlApproverRef);
      this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlLastApprove);
      this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsApproved);
      this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlSequence);
      this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsResetApprover);
      this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlIsBackDRAROLIO);
      this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
      this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
      this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
      this.RALDEVIKRowPanelMain.TabIndex = 4;
      this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
      // 
      // fieldControlApproverRef
      // 
      this.fieldControlApproverRef.AllowNull = true;
      this.fieldControlApproverRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQtdC1INC70LjRhtC+");
      this.fieldControlApproverRef.IsFieldReadOnly = false;
      this.fieldControlApproverRef.Location = new System.Drawing.Point(20, 20);
      this.fieldControlApproverRef.Name = "fieldControlApproverRef";
      this.fieldControlApproverRef.Row = null;
      this.fieldControlApproverRef.Size = new System.Drawing.Size(450, 50);
      this.fieldControlApproverRef.TabIndex = 0;
      this.fieldControlApproverRef.Value = null;
      // 
      // fieldControlLastApprove
      // 
      this.fieldControlLastApprove.AllowNull = true;
      this.fieldControlLastApprove.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQv9C+0YHQu9C10LTQvdC10LPQviDRg9GC0LLQtdGA0LbQtNC10L3QuNGP");
      this.fieldControlLastApprove.IsFieldReadOnly = false;
      this.fieldControlLastApprove.Location = new System.Drawing.Point(20, 70);
      this.fieldControlLastApprove.Name = "fieldControlLastApprove";
      this.fieldControlLastApprove.Row = null;
      this.fieldControlLastApprove.Size = new System.Drawing.Size(450, 50);
      this.fieldControlLastApprove.TabIndex = 0;
      this.fieldControlLastApprove.Value = null;
      // 
      // fieldControlIsApproved
      // 
      this.fieldControlIsApproved.AllowNull = true;
      this.fieldControlIsApproved.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQtdC90L4=");
      this.fieldControlIsApproved.IsFieldReadOnly = false;
      this.fieldControlIsApproved.Location = new System.Drawing.Point(20, 120);
      this.fieldControlIsApproved.Name = "fieldControlIsApproved";
      this.fieldControlIsApproved.Row = null;
      this.fieldControlIsApproved.Size = new System.Drawing.Size(450, 50);
      this.fieldControlIsApproved.TabIndex = 0;
      this.fieldControlIsApproved.Value = null;
      // 
      // fieldControlSequence
      // 
      this.fieldControlSequence.AllowNull = true;
      this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
      this.fieldControlSequence.IsFieldReadOnly = false;
      this.fieldControlSequence.Location = new System.Drawing.Point(20, 170);
      this.fieldControlSequence.Name = "fieldControlSequence";
      this.fieldControlSequence.Row = null;
      this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
      this.fieldControlSequence.TabIndex = 0;
      this.fieldControlSequence.Value = null;
      // 
      // fieldControlIsResetApprover
      // 
      this.fieldControlIsResetApprover.AllowNull = true;
      this.fieldControlIsResetApprover.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQsdGA0LDRgdGL0LLQsNGC0Ywg0LTRgNGD0LPQuNC1INGD0YLQstC10YDQttC00LXQvdC40Y8=");
      this.fieldControlIsResetApprover.IsFieldReadOnly = false;
      this.fieldControlIsResetApprover.Location = new System.Drawing.Point(20, 220);
      this.fieldControlIsResetApprover.Name = "fieldControlIsResetApprover";
      this.fieldControlIsResetApprover.Row = null;
      this.fieldControlIsResetApprover.Size = new System.Drawing.Size(450, 50);
      this.fieldControlIsResetApprover.TabIndex = 0;
      this.fieldControlIsResetApprover.Value = null;
      // 
      // fieldControlIsBackDRAROLIO
      // 
      this.fieldControlIsBackDRAROLIO.AllowNull = true;
      this.fieldControlIsBackDRAROLIO.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgNCw0LfRgyDQstC+0LfQstGA0LDRidCw0YLRjCDQvtGC0YfRkdGCINCyINCc0LXQtNC40YbQuNC90YHQutGD0Y4g0L7RgNCz0LDQvdC40LfQsNGG0LjRjg==");
      this.fieldControlIsBackDRAROLIO.IsFieldReadOnly = false;
      this.fieldControlIsBackDRAROLIO.Location = new System.Drawing.Point(20, 270);
      this.fieldControlIsBackDRAROLIO.Name = "fieldControlIsBackDRAROLIO";
      this.fieldControlIsBackDRAROLIO.Row = null;
      this.fieldControlIsBackDRAROLIO.Size = new System.Drawing.Size(450, 50);
      this.fieldControlIsBackDRAROLIO.TabIndex = 0;
      this.fieldControlIsBackDRAROLIO.Value = null;
      // 
      // RALDEVIK_ApproverRowControl_EDIT
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.RALDEVIKRowPanelMain);
      this.Name = "RALDEVIK_ApproverRowControl_EDIT";
      this.Size = new System.Drawing.Size(734, 320);
      this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
      this.RALDEVIKRowPanelMain.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
