/*
 * A row editor that binds four field controls (two string, two document) to the matching fields of
 * an FDUSWPNavigatorEntry row, all laid out on one panel that fills the control. Init builds a
 * layout helper, from the row or, when there is none, from the parent collection's document, and
 * then hands over to the base class. ControlCollectionInit wires each control to its row field, to
 * the change and error handlers, to the FieldControls map and, when present, to the document
 * control. Values flow row to controls in ControlCollectionSetValues and back in
 * ControlCollectionChangeValues. Validation, clearing and localization walk the same four
 * controls.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.FDUserSettings
{

/// <summary>
/// Class that represents editor/viewer of the Row "Запись навигатора пользовательских настроек"
/// </summary>
public partial class FDUSWPNavigatorEntryRowControl : PieceRowControlBase
{
    /// <summary>
    /// Construct object without a manager
    /// </summary>
    public FDUSWPNavigatorEntryRowControl()
        : this(null)
    {
    }
    
    /// <summary>
    /// Holds the prefix given to setPropertiesPrefix; it starts as an empty string.
    /// </summary>
    protected string prop_extra_prefix = string.Empty;

    /// <summary>
    /// Variable that holds container of child components
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Construct object and localize it
    /// </summary>
    public FDUSWPNavigatorEntryRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager)
       : base(manager)
    {
        // The field controls must exist before Localize runs, because doLocalize reaches into
        // them. Localization is skipped in the designer and when no manager is given, which
        // includes the parameterless constructor, since it passes null.
        InitializeComponent();
        if ((!DesignMode) && (manager != null)) { Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false)); }
    }

    public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
    {
        // With no row to edit, the language and layout path come from the parent collection's
        // document, so parentRowCollection must not be null in that case. Otherwise both come from
        // the row itself.
        if (rowToEdit == null)
            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDUSWPNavigatorEntry", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
        else
            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDUSWPNavigatorEntry", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

        // layoutHelper_ is assigned just before this call, so propertiesFileName and
        // propertiesFullFileName have a helper to read from from this point on.
        base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }

    public void setPropertiesPrefix(string prefix)
    {
        prop_extra_prefix = prefix; 
    }


    protected override string propertiesFileName
    {
        // layoutHelper_ is assigned only in Init, so reading this property before Init
        // dereferences a null helper.
        get { return layoutHelper_.GetSettingsFileName(); }
    }

    protected override string propertiesFullFileName
    {
        get { return layoutHelper_.FileName; }
    }

    // чтение значений полей из объекта Row, в контролы
    protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
    {
        // The `as` cast gives null for a row of any other type, and that fails on the field
        // access, so the row must be an FDUSWPNavigatorEntry. Each control also receives this
        // control's DocumentTypeMode and DocumentStructName along with its value.
        this.fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry).FIELD_Name;
        this.fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
        this.fieldControlName.DocumentStructName = this.DocumentStructName;
        this.fieldControlCaption.FieldValue = (Row as BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry).FIELD_Caption;
        this.fieldControlCaption.DocumentTypeMode = this.DocumentTypeMode;
        this.fieldControlCaption.DocumentStructName = this.DocumentStructName;
        this.fieldControlJournal.FieldValue = (Row as BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry).FIELD_Journal;
        this.fieldControlJournal.DocumentTypeMode = this.DocumentTypeMode;
        this.fieldControlJournal.DocumentStructName = this.DocumentStructName;
        this.fieldControlDocumentRef.FieldValue = (Row as BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry).FIELD_DocumentRef;
        this.fieldControlDocumentRef.DocumentTypeMode = this.DocumentTypeMode;
        this.fieldControlDocumentRef.DocumentStructName = this.DocumentStructName;

        // The base step runs only after all four controls hold the row's values.
        base.ControlCollectionSetValues(Row);
    }

    /// <summary>
    ///  Получает контрол, связанный с полем объекта
    /// </summary>
    /// <param name="fieldName"></param>
    /// <returns></returns>
    public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
    {
        BELLERIA.GUI.Win.Fields.IFieldControl control = null;

        // The match is exact and case-sensitive: "Journal" returns fieldControlJournal, while
        // "journal" or an unknown name falls through and returns null.
        switch (fieldName)
        {
            case "Name":
                control = this.fieldControlName;
                break;
            case "Caption":
                control = this.fieldControlCaption;
                break;
            case "Journal":
                control = this.fieldControlJournal;
                break;
            case "DocumentRef":
                control = this.fieldControlDocumentRef;
                break;
        }
        return control;
    }

    // Запись значений полей из контролов в объект Row, для записиси объекта
    protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
    {
        // This is the reverse of ControlCollectionSetValues: each control writes its current value
        // into the matching field of the row through ChangeField. The same row-type requirement
        // applies.
        this.fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry).FIELD_Name, Row);
        this.fieldControlCaption.ChangeField((Row as BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry).FIELD_Caption, Row);
        this.fieldControlJournal.ChangeField((Row as BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry).FIELD_Journal, Row);
        this.fieldControlDocumentRef.ChangeField((Row as BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry).FIELD_DocumentRef, Row);

        base.ControlCollectionChangeValues(Row);
    }

    /// <summary>
    /// Инициалихирует каждый контрол и подписывает его на документ, для получения событий
    /// </summary>
    protected override void ControlCollectionInit()
    {
        // global ------------------------------
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDUSWPNavigatorEntryRowControl));

        // These two strings are reused by each of the four field blocks below and are overwritten
        // before each control is initialised.
        string fieldCaptionItemTT = string.Empty;
        string fieldEditItemTT = string.Empty;

        // Name -----------------
        fieldCaptionItemTT = resources.GetString("fieldControlName.FieldCaptionToolTip");
        // ResourceManager.GetString returns null when the key is missing, so a control can receive
        // null tooltip texts.
        fieldEditItemTT = resources.GetString("fieldControlName.FieldEditToolTip");


        // The XmlValue is cleared and the parent is set before ControlInit, so the control starts
        // without leftover XML state and knows its owning row control.
        this.fieldControlName.XmlValue = "";
        this.fieldControlName.ParentControl = this;
        ((BELLERIA.GUI.Win.Fields.FieldControlString)(this.fieldControlName)).ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_Name, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_Name.AllowDBNull, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_Name.Caption, toolTip1, fieldCaptionItemTT, fieldEditItemTT);
        // Edits in this control reach ctl_OnDataChanged, and error reports reach
        // fieldControl_OnSetError.
        this.fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        this.fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);

        // The key is the row field's Name. Adding the same key twice on a non-generic dictionary
        // throws, so doControlCollectionClear must empty FieldControls before this init can run
        // again.
        FieldControls.Add(((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_Name.Name, this.fieldControlName);
        // The subscription to the document is skipped when no document control is attached.
        if (documentControl_ != null)
            documentControl_.SubScribe_Field(Row, this.fieldControlName, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_Name);

        // Caption -----------------
        fieldCaptionItemTT = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
        fieldEditItemTT = resources.GetString("fieldControlCaption.FieldEditToolTip");


        this.fieldControlCaption.XmlValue = "";
        this.fieldControlCaption.ParentControl = this;
        ((BELLERIA.GUI.Win.Fields.FieldControlString)(this.fieldControlCaption)).ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_Caption, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_Caption.AllowDBNull, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_Caption.Caption, toolTip1, fieldCaptionItemTT, fieldEditItemTT);
        this.fieldControlCaption.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        this.fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);

        FieldControls.Add(((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_Caption.Name, this.fieldControlCaption);
        if (documentControl_ != null)
            documentControl_.SubScribe_Field(Row, this.fieldControlCaption, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_Caption);

        // Journal -----------------
        fieldCaptionItemTT = resources.GetString("fieldControlJournal.FieldCaptionToolTip");
        fieldEditItemTT = resources.GetString("fieldControlJournal.FieldEditToolTip");


        this.fieldControlJournal.XmlValue = "";
        this.fieldControlJournal.ParentControl = this;
        ((BELLERIA.GUI.Win.Fields.FieldControlDocument)(this.fieldControlJournal)).ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_Journal, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_Journal.AllowDBNull, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_Journal.Caption, toolTip1, fieldCaptionItemTT, fieldEditItemTT);
        this.fieldControlJournal.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        this.fieldControlJournal.OnSetError += new EventHandler(fieldControl_OnSetError);

        FieldControls.Add(((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_Journal.Name, this.fieldControlJournal);
        if (documentControl_ != null)
            documentControl_.SubScribe_Field(Row, this.fieldControlJournal, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_Journal);

        // DocumentRef -----------------
        fieldCaptionItemTT = resources.GetString("fieldControlDocumentRef.FieldCaptionToolTip");
        fieldEditItemTT = resources.GetString("fieldControlDocumentRef.FieldEditToolTip");


        this.fieldControlDocumentRef.XmlValue = "";
        this.fieldControlDocumentRef.ParentControl = this;
        ((BELLERIA.GUI.Win.Fields.FieldControlDocument)(this.fieldControlDocumentRef)).ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_DocumentRef, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_DocumentRef.AllowDBNull, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_DocumentRef.Caption, toolTip1, fieldCaptionItemTT, fieldEditItemTT);
        this.fieldControlDocumentRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        this.fieldControlDocumentRef.OnSetError += new EventHandler(fieldControl_OnSetError);

        FieldControls.Add(((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_DocumentRef.Name, this.fieldControlDocumentRef);
        if (documentControl_ != null)
            documentControl_.SubScribe_Field(Row, this.fieldControlDocumentRef, ((BELLERIA.BLL.Objects.FDUserSettings.FDUSWPNavigatorEntry)this.Row).FIELD_DocumentRef);

        // The base step runs only after all four controls are registered in FieldControls.
        base.ControlCollectionInit();
    }

    /// <summary>
    /// Удаляет каждый контрол и отписывается от документа
    /// </summary>
    protected override bool doControlCollectionClear()
    {
        // Returns false if any step throws. In that case FieldControls may be left only partly
        // cleared, and some controls may not have been removed or disposed.
        bool result = true;
        try
        {

            // The loop only reads FieldControls; it is emptied after the loop, because changing a
            // collection while enumerating it would throw.
            foreach (System.Collections.DictionaryEntry control in FieldControls)
            {
                BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)control.Value;
                // The handler is detached before Dispose so the control no longer calls back into
                // this row control.
                fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    this.FDUserSettingsRowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
            }
            FieldControls.Clear();
        }
        catch
        {
            result = false;
        }
        return result;
    }

    protected override bool ControlCollectionValidate()
    {
        // Each && short-circuits: if Name fails, then Caption, Journal and DocumentRef are not
        // validated at all, and result stays false.
        bool result = true;

        result = result && this.fieldControlName.ValidateFieldValue();
        result = result && this.fieldControlCaption.ValidateFieldValue();
        result = result && this.fieldControlJournal.ValidateFieldValue();
        result = result && this.fieldControlDocumentRef.ValidateFieldValue();

        // This runs whatever the outcome of the checks above.
        AfterControlCollectionValidate();

        return result;
    }

    private void panelMain_Enter(object sender, EventArgs e)
    {
        // Inside the designer there is no live row, so the event is not raised.
        if (this.DesignMode)
            return;

        // Reports this row control as the active item whenever focus enters the main panel;
        // InitializeComponent hooks this handler to the panel's Enter event.
        Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
    }

    /// <summary>
    /// Главная панель строки
    /// </summary>
    protected override System.Windows.Forms.Panel PanelMain
    {
        get
        {
            // This is the panel that InitializeComponent creates and docks, and it holds the four
            // field controls.
            return this.FDUserSettingsRowPanelMain;
        }
    }

    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
        // The base localization runs first, and then this class's own resources are applied.
        base.doLocalize(localizeParameters);

        // global ------------------------------
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDUSWPNavigatorEntryRowControl));
        // The summary template is set only when a row is attached; otherwise this step is skipped.
        if (Row != null)
            Row.SummaryTemplate = resources.GetString("SummaryTemplate");

        // Each control is checked for null before use, and then receives this class's resource set
        // before localizing itself, so its texts are looked up in these resources.
        if (this.fieldControlName != null)
        {
            this.fieldControlName.InterfaceResourceSet = resources;
            this.fieldControlName.Localize(localizeParameters);
        }
        if (this.fieldControlCaption != null)
        {
            this.fieldControlCaption.InterfaceResourceSet = resources;
            this.fieldControlCaption.Localize(localizeParameters);
        }
        if (this.fieldControlJournal != null)
        {
            this.fieldControlJournal.InterfaceResourceSet = resources;
            this.fieldControlJournal.Localize(localizeParameters);
        }
        if (this.fieldControlDocumentRef != null)
        {
            this.fieldControlDocumentRef.InterfaceResourceSet = resources;
            this.fieldControlDocumentRef.Localize(localizeParameters);
        }
    }

    /// <summary>
    /// Надлежащим образом освободите все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
        // The components container is released only on an explicit dispose, not from a finalizer
        // path.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Creates the four field controls with the GUI object manager and stacks them on the main
    /// panel at x=20 and y=20, 70, 120 and 170. Each is 450x50, so they sit 50 pixels apart and do
    /// not overlap. The panel is docked to fill the 734x320 control. SuspendLayout and ResumeLayout
    /// batch the layout work while the controls are added.
    /// </summary>
    private void InitializeComponent()
    {
        this.FDUserSettingsRowPanelMain = new System.Windows.Forms.Panel();
        this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
        this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
        this.fieldControlJournal = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
        this.fieldControlDocumentRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
        this.FDUserSettingsRowPanelMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // FDUserSettingsRowPanelMain
        // 
        this.FDUserSettingsRowPanelMain.AutoScroll = true;
        this.FDUserSettingsRowPanelMain.Controls.Add(this.fieldControlName);
        this.FDUserSettingsRowPanelMain.Controls.Add(this.fieldControlCaption);
        this.FDUserSettingsRowPanelMain.Controls.Add(this.fieldControlJournal);
        this.FDUserSettingsRowPanelMain.Controls.Add(this.fieldControlDocumentRef);
        this.FDUserSettingsRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.FDUserSettingsRowPanelMain.Location = new System.Drawing.Point(0, 0);
        this.FDUserSettingsRowPanelMain.Name = "FDUserSettingsRowPanelMain";
        this.FDUserSettingsRowPanelMain.Size = new System.Drawing.Size(734, 320);
        this.FDUserSettingsRowPanelMain.TabIndex = 0;
        this.FDUserSettingsRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
        // 
        // fieldControlName
        // 
        this.fieldControlName.AllowNull = true;
        this.fieldControlName.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
        this.fieldControlName.IsFieldReadOnly = false;
        this.fieldControlName.Location = new System.Drawing.Point(20, 20);
        this.fieldControlName.Name = "fieldControlName";
        this.fieldControlName.Row = null;
        this.fieldControlName.Size = new System.Drawing.Size(450, 50);
        this.fieldControlName.TabIndex = 1;
        this.fieldControlName.Value = null;
        // 
        // fieldControlCaption
        // 
        this.fieldControlCaption.AllowNull = true;
        this.fieldControlCaption.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
        this.fieldControlCaption.IsFieldReadOnly = false;
        this.fieldControlCaption.Location = new System.Drawing.Point(20, 70);
        this.fieldControlCaption.Name = "fieldControlCaption";
        this.fieldControlCaption.Row = null;
        this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
        this.fieldControlCaption.TabIndex = 1;
        this.fieldControlCaption.Value = null;
        // 
        // fieldControlJournal
        // 
        this.fieldControlJournal.AllowNull = true;
        this.fieldControlJournal.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JbRg9GA0L3QsNC7");
        this.fieldControlJournal.IsFieldReadOnly = false;
        this.fieldControlJournal.Location = new System.Drawing.Point(20, 120);
        this.fieldControlJournal.Name = "fieldControlJournal";
        this.fieldControlJournal.Row = null;
        this.fieldControlJournal.Size = new System.Drawing.Size(450, 50);
        this.fieldControlJournal.TabIndex = 1;
        this.fieldControlJournal.Value = null;
        // 
        // fieldControlDocumentRef
        // 
        this.fieldControlDocumentRef.AllowNull = true;
        this.fieldControlDocumentRef.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC60YPQvNC10L3Rgg==");
        this.fieldControlDocumentRef.IsFieldReadOnly = false;
        this.fieldControlDocumentRef.Location = new System.Drawing.Point(20, 170);
        this.fieldControlDocumentRef.Name = "fieldControlDocumentRef";
        this.fieldControlDocumentRef.Row = null;
        this.fieldControlDocumentRef.Size = new System.Drawing.Size(450, 50);
        this.fieldControlDocumentRef.TabIndex = 1;
        this.fieldControlDocumentRef.Value = null;
        // 
        // FDUSWPNavigatorEntryRowControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.FDUserSettingsRowPanelMain);
        this.Name = "FDUSWPNavigatorEntryRowControl";
        this.Size = new System.Drawing.Size(734, 320);
        this.Controls.SetChildIndex(this.FDUserSettingsRowPanelMain, 0);
        this.FDUserSettingsRowPanelMain.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion
    /// <summary>
    /// These hooks are overridden with empty bodies, so this row control adds no behaviour of its
    /// own at those points.
    /// </summary>
    protected override void AfterInit_CustomCode()
    { }

    protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
    { }

    /// <summary>
    /// Empty, so any custom code after validation does nothing here.
    /// </summary>
    protected override void AfterControlCollectionValidate_CustomCode()
    { }

    protected override void AfterFormDesign_CustomCode()
    { }

    protected override void AfterSetButtons_CustomCode()
    { }

    protected override void AfterDelete_CustomCode()
    { }

    protected override void AfterEdit_CustomCode()
    { }

    protected override void AfterSelection_CustomCode()
    { }

    protected override void BeforeEdit_CustomCode()
    { }
}
}
