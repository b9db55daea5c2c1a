/*
 * Shows one LORRANIA_REPORT_TABLE_HEADER row as twelve field controls on a scrolling panel and
 * binds each control to the matching field of the row. The constructor builds the controls and
 * localizes them when a manager is given at run time. Init creates the layout helper that the
 * properties file name getters read, then hands over to the base Init. ControlCollectionInit binds
 * the controls, hooks their events and registers them in FieldControls. SetValues and ChangeValues
 * rebind the same controls, Validate checks them in a fixed order, and doControlCollectionClear
 * unhooks and disposes whatever FieldControls holds.
 */
#pragma warning disable 108

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using BELLERIA.GUI.Win.Fields;
    using BELLERIA.GUI.GUIEvents;
    using BELLERIA.GUI.Win.Common;
    using BELLERIA.BLL.Document;
    using BELLERIA.Common;
    using BELLERIA.BLL.Objects.PRIVONEX;
    using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

/// <summary>
/// Read-only row editor for one LORRANIA_REPORT_TABLE_HEADER row; its twelve field controls are listed
/// in the same order in every collection method below, so a new field must be added to each of
/// them.
/// </summary>
public class LORRANIA_REPORT_TABLE_HEADERRowControl_RO : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
{
    #region Виджеты
    /// <summary>
    /// Holds every field control and fills the whole row control; PanelMain hands it to the base
    /// class, and its Enter event reports this row as selected.
    /// </summary>
    private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
    /// <summary>
    /// Public, so outside code can reach a control directly; GetFieldControl returns these same
    /// instances by field name.
    /// </summary>
    public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
    public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActive;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlDBCode;
    public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlExcelIndex;
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlDataType;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlExcelMask;
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlHeaderType;
    public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlJSystemSettings;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlControlCode;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlControlCodeLocal;

    /// <summary>
    /// Starts empty and is changed only through setPropertiesPrefix.
    /// </summary>
    protected string prop_extra_prefix = string.Empty;
    /// <summary>
    /// InitializeComponent adds nothing to this container, so it stays null and the check in
    /// Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Parameterless form for the designer; a null manager also skips localization in the main
    /// constructor.
    /// </summary>
    public LORRANIA_REPORT_TABLE_HEADERRowControl_RO() : this((IGUIObjectManager)null)
    {
    }

    public LORRANIA_REPORT_TABLE_HEADERRowControl_RO(IGUIObjectManager manager) : base(manager)
    {
        // Set before InitializeComponent, so the mode and struct name hold from the start of the
        // control's life; SetFieldControlValue later copies DocumentTypeMode and
        // DocumentStructName onto each field control.
        documentTypeMode_ = "RO";
        documentStructName_ = "LORRANIA_REPORT_TABLE_HEADER";
        InitializeComponent();
        // Localizing needs the manager's resources, so it runs only at run time and only when a
        // manager was given.
        if (!this.DesignMode && manager != null)
        {
            // Uses the culture in Application.CurrentCulture; doLocalize below adds the per-field
            // captions and tooltips on top of the base localization.
            Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }
    }

    /// <summary>
    /// Follows the dispose pattern: the container is released only on managed disposal, and the
    /// base call always runs.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the twelve field controls, each 450 by 50, and stacks them down the panel in steps of
    /// 50. The first ten fill the left column from y 20 to y 470, so the tenth control ends at y
    /// 520. The last two sit in a second column at x 490, which ends at x 940. Both overrun the 734
    /// by 279 panel, so AutoScroll adds scroll bars. Layout is suspended while the children are
    /// added and resumed once at the end, and SetChildIndex puts the panel at the front of the
    /// z-order.
    /// </summary>
    void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERRowControl_RO));
        this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
        this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
        this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
        this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
        this.fieldControlIsActive = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
        this.fieldControlDBCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
        this.fieldControlExcelIndex = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
        this.fieldControlDataType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
        this.fieldControlExcelMask = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
        this.fieldControlHeaderType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
        this.fieldControlJSystemSettings = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
        this.fieldControlControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
        this.fieldControlControlCodeLocal = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
        this.PRIVONEXRowPanelMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // PRIVONEXRowPanelMain
        // 
        this.PRIVONEXRowPanelMain.AutoScroll = true;
        this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
        this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlName);
        this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlNote);
        this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlIsActive);
        this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDBCode);
        this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelIndex);
        this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlDataType);
        this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlExcelMask);
        this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderType);
        this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlJSystemSettings);
        this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControlCode);
        this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlControlCodeLocal);
        this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
        this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
        this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 279);
        this.PRIVONEXRowPanelMain.TabIndex = 4;
        this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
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
        this.fieldControlSequence.TabIndex = 0;
        this.fieldControlSequence.Value = null;
        // 
        // fieldControlName
        // 
        this.fieldControlName.AllowNull = true;
        this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
        this.fieldControlName.IsFieldReadOnly = false;
        this.fieldControlName.Location = new System.Drawing.Point(20, 70);
        this.fieldControlName.Name = "fieldControlName";
        this.fieldControlName.Row = null;
        this.fieldControlName.Size = new System.Drawing.Size(450, 50);
        this.fieldControlName.TabIndex = 0;
        this.fieldControlName.Value = null;
        // 
        // fieldControlNote
        // 
        this.fieldControlNote.AllowNull = true;
        this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNGB0YjQuNGA0LXQvdC90L7QtSDQvtC/0LjRgdCw0L3QuNC1");
        this.fieldControlNote.IsFieldReadOnly = false;
        this.fieldControlNote.Location = new System.Drawing.Point(20, 120);
        this.fieldControlNote.Name = "fieldControlNote";
        this.fieldControlNote.Row = null;
        this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
        this.fieldControlNote.TabIndex = 0;
        this.fieldControlNote.Value = null;
        // 
        // fieldControlIsActive
        // 
        this.fieldControlIsActive.AllowNull = true;
        this.fieldControlIsActive.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90LDRjw==");
        this.fieldControlIsActive.IsFieldReadOnly = false;
        this.fieldControlIsActive.Location = new System.Drawing.Point(20, 170);
        this.fieldControlIsActive.Name = "fieldControlIsActive";
        this.fieldControlIsActive.Row = null;
        this.fieldControlIsActive.Size = new System.Drawing.Size(450, 50);
        this.fieldControlIsActive.TabIndex = 0;
        this.fieldControlIsActive.Value = null;
        // 
        // fieldControlDBCode
        // 
        this.fieldControlDBCode.AllowNull = true;
        this.fieldControlDBCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INGB0YLRgNC+0LrQuCDQsiDQodCj0JHQlA==");
        this.fieldControlDBCode.IsFieldReadOnly = false;
        this.fieldControlDBCode.Location = new System.Drawing.Point(20, 220);
        this.fieldControlDBCode.Name = "fieldControlDBCode";
        this.fieldControlDBCode.Row = null;
        this.fieldControlDBCode.Size = new System.Drawing.Size(450, 50);
        this.fieldControlDBCode.TabIndex = 0;
        this.fieldControlDBCode.Value = null;
        // 
        // fieldControlExcelIndex
        // 
        this.fieldControlExcelIndex.AllowNull = true;
        this.fieldControlExcelIndex.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60LAg0LIgRXhjZWw=");
        this.fieldControlExcelIndex.IsFieldReadOnly = false;
        this.fieldControlExcelIndex.Location = new System.Drawing.Point(20, 270);
        this.fieldControlExcelIndex.Name = "fieldControlExcelIndex";
        this.fieldControlExcelIndex.Row = null;
        this.fieldControlExcelIndex.Size = new System.Drawing.Size(450, 50);
        this.fieldControlExcelIndex.TabIndex = 0;
        this.fieldControlExcelIndex.Value = null;
        // 
        // fieldControlDataType
        // 
        this.fieldControlDataType.AllowNull = true;
        this.fieldControlDataType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC00LDQvdC90YvRhQ==");
        this.fieldControlDataType.IsFieldReadOnly = false;
        this.fieldControlDataType.Location = new System.Drawing.Point(20, 320);
        this.fieldControlDataType.Name = "fieldControlDataType";
        this.fieldControlDataType.Row = null;
        this.fieldControlDataType.Size = new System.Drawing.Size(450, 50);
        this.fieldControlDataType.TabIndex = 0;
        this.fieldControlDataType.Value = null;
        // 
        // fieldControlExcelMask
        // 
        this.fieldControlExcelMask.AllowNull = true;
        this.fieldControlExcelMask.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RXhjZWwg0LzQsNGB0LrQsCDQstCy0L7QtNCw");
        this.fieldControlExcelMask.IsFieldReadOnly = false;
        this.fieldControlExcelMask.Location = new System.Drawing.Point(20, 370);
        this.fieldControlExcelMask.Name = "fieldControlExcelMask";
        this.fieldControlExcelMask.Row = null;
        this.fieldControlExcelMask.Size = new System.Drawing.Size(450, 50);
        this.fieldControlExcelMask.TabIndex = 0;
        this.fieldControlExcelMask.Value = null;
        // 
        // fieldControlHeaderType
        // 
        this.fieldControlHeaderType.AllowNull = true;
        this.fieldControlHeaderType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC60L7Qu9C+0L3QutC4");
        this.fieldControlHeaderType.IsFieldReadOnly = false;
        this.fieldControlHeaderType.Location = new System.Drawing.Point(20, 420);
        this.fieldControlHeaderType.Name = "fieldControlHeaderType";
        this.fieldControlHeaderType.Row = null;
        this.fieldControlHeaderType.Size = new System.Drawing.Size(450, 50);
        this.fieldControlHeaderType.TabIndex = 0;
        this.fieldControlHeaderType.Value = null;
        // 
        // fieldControlJSystemSettings
        // 
        this.fieldControlJSystemSettings.AllowNull = true;
        this.fieldControlJSystemSettings.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQuNGB0YLQtdC80L3Ri9C1INC90LDRgdGC0YDQvtC50LrQuA==");
        this.fieldControlJSystemSettings.IsFieldReadOnly = false;
        this.fieldControlJSystemSettings.Location = new System.Drawing.Point(20, 470);
        this.fieldControlJSystemSettings.Name = "fieldControlJSystemSettings";
        this.fieldControlJSystemSettings.Row = null;
        this.fieldControlJSystemSettings.Size = new System.Drawing.Size(450, 50);
        this.fieldControlJSystemSettings.TabIndex = 0;
        this.fieldControlJSystemSettings.Value = null;
        // 
        // fieldControlControlCode
        // 
        this.fieldControlControlCode.AllowNull = true;
        this.fieldControlControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuQ==");
        this.fieldControlControlCode.IsFieldReadOnly = false;
        this.fieldControlControlCode.Location = new System.Drawing.Point(490, 20);
        this.fieldControlControlCode.Name = "fieldControlControlCode";
        this.fieldControlControlCode.Row = null;
        this.fieldControlControlCode.Size = new System.Drawing.Size(450, 50);
        this.fieldControlControlCode.TabIndex = 0;
        this.fieldControlControlCode.Value = null;
        // 
        // fieldControlControlCodeLocal
        // 
        this.fieldControlControlCodeLocal.AllowNull = true;
        this.fieldControlControlCodeLocal.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0INC60L7QvdGC0YDQvtC70LXQuSDRgNC10LPQuNC+0L3QsNC70YzQvdGL0Lk=");
        this.fieldControlControlCodeLocal.IsFieldReadOnly = false;
        this.fieldControlControlCodeLocal.Location = new System.Drawing.Point(490, 70);
        this.fieldControlControlCodeLocal.Name = "fieldControlControlCodeLocal";
        this.fieldControlControlCodeLocal.Row = null;
        this.fieldControlControlCodeLocal.Size = new System.Drawing.Size(450, 50);
        this.fieldControlControlCodeLocal.TabIndex = 0;
        this.fieldControlControlCodeLocal.Value = null;
        // 
        // this
        // 
        base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.PRIVONEXRowPanelMain);
        this.Name = "LORRANIA_REPORT_TABLE_HEADERRowControl_RO";
        this.Size = new System.Drawing.Size(734, 320);
        this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
        this.PRIVONEXRowPanelMain.ResumeLayout(false);
        base.ResumeLayout(false);
    }

    /// <summary>
    /// Gives the base class the panel that holds the field controls.
    /// </summary>
    protected override Panel PanelMain { get { return PRIVONEXRowPanelMain; } }
    

    #endregion

    /// <summary>
    /// When rowToEdit is null, parentRowCollection and its Document must be set, or building the
    /// layout helper throws a NullReferenceException.
    /// </summary>
    public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
    {
        // A new row has no language or manager yet, so the layout comes from the parent
        // collection's document.
        if (rowToEdit == null)
        {
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "LORRANIA_REPORT_TABLE_HEADER", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
        }
        else
        {
            // Uses the same struct name and mode as the constructor; only the source of the
            // language and the layouts path changes.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "LORRANIA_REPORT_TABLE_HEADER", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
        }
        // layoutHelper_ must exist before base.Init, because the properties file name getters
        // below read it.
        base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }

    public void setPropertiesPrefix(string prefix)
    {
        prop_extra_prefix = prefix;
    }

    /// <summary>
    /// Valid only after Init has created layoutHelper_; read any earlier, the getter throws a
    /// NullReferenceException.
    /// </summary>
    protected override string propertiesFileName
    {
        get { return layoutHelper_.GetSettingsFileName(); }
    }

    /// <summary>
    /// Comes from the same helper as propertiesFileName, so both depend on the language and layouts
    /// path chosen in Init.
    /// </summary>
    protected override string propertiesFullFileName
    {
        get { return layoutHelper_.FileName; }
    }

	#region  Переменные ControlCollectionSetValues, ControlCollectionChangeValues, ControlCollectionInit, ControlCollectionErase

    /// <summary>
    /// Binds the field and stamps this row control's mode and struct name on the field control, so
    /// every control carries the same identity.
    /// </summary>
    private void SetFieldControlValue(FieldControlBase fieldControl, IField field)
    {
        fieldControl.FieldValue = field;
        fieldControl.DocumentTypeMode = DocumentTypeMode;
        fieldControl.DocumentStructName = DocumentStructName;
    }

    protected override void ControlCollectionSetValues(IRow Row)
    {
        // The row is taken to be a LORRANIA_REPORT_TABLE_HEADER; any other row type gives a null here.
        LORRANIA_REPORT_TABLE_HEADER header = Row as LORRANIA_REPORT_TABLE_HEADER;
        SetFieldControlValue(fieldControlSequence, header.FIELD_Sequence);
        SetFieldControlValue(fieldControlName, header.FIELD_Name);
        SetFieldControlValue(fieldControlNote, header.FIELD_Note);
        SetFieldControlValue(fieldControlIsActive, header.FIELD_IsActive);
        SetFieldControlValue(fieldControlDBCode, header.FIELD_DBCode);
        SetFieldControlValue(fieldControlExcelIndex, header.FIELD_ExcelIndex);
        SetFieldControlValue(fieldControlDataType, header.FIELD_DataType);
        SetFieldControlValue(fieldControlExcelMask, header.FIELD_ExcelMask);
        SetFieldControlValue(fieldControlHeaderType, header.FIELD_HeaderType);
        SetFieldControlValue(fieldControlJSystemSettings, header.FIELD_JSystemSettings);
        SetFieldControlValue(fieldControlControlCode, header.FIELD_ControlCode);
        SetFieldControlValue(fieldControlControlCodeLocal, header.FIELD_ControlCodeLocal);
        // The base part runs only after all twelve fields are bound.
        base.ControlCollectionSetValues(Row);
    }

    public override IFieldControl GetFieldControl(string fieldName)
    {
        // Names are matched exactly and case-sensitively; an unknown name returns null rather than
        // throwing.
        switch (fieldName)
        {
            // Keys are the control names without the fieldControl prefix; for example,
            // "ExcelIndex" returns fieldControlExcelIndex.
            case "Sequence": return fieldControlSequence;
            case "Name": return fieldControlName;
            case "Note": return fieldControlNote;
            case "IsActive": return fieldControlIsActive;
            case "DBCode": return fieldControlDBCode;
            case "ExcelIndex": return fieldControlExcelIndex;
            case "DataType": return fieldControlDataType;
            case "ExcelMask": return fieldControlExcelMask;
            case "HeaderType": return fieldControlHeaderType;
            case "JSystemSettings": return fieldControlJSystemSettings;
            case "ControlCode": return fieldControlControlCode;
            case "ControlCodeLocal": return fieldControlControlCodeLocal;
            default: return null;
        }
    }

    /// <summary>
    /// Rebinds the existing controls to another row's fields through ChangeField, which also gets
    /// the row. Unlike ControlCollectionSetValues, this leaves DocumentTypeMode and
    /// DocumentStructName on the controls as they were.
    /// </summary>
    protected override void ControlCollectionChangeValues(IRow Row)
    {
        LORRANIA_REPORT_TABLE_HEADER header = Row as LORRANIA_REPORT_TABLE_HEADER;
        fieldControlSequence.ChangeField(header.FIELD_Sequence, Row);
        fieldControlName.ChangeField(header.FIELD_Name, Row);
        fieldControlNote.ChangeField(header.FIELD_Note, Row);
        fieldControlIsActive.ChangeField(header.FIELD_IsActive, Row);
        fieldControlDBCode.ChangeField(header.FIELD_DBCode, Row);
        fieldControlExcelIndex.ChangeField(header.FIELD_ExcelIndex, Row);
        fieldControlDataType.ChangeField(header.FIELD_DataType, Row);
        fieldControlExcelMask.ChangeField(header.FIELD_ExcelMask, Row);
        fieldControlHeaderType.ChangeField(header.FIELD_HeaderType, Row);
        fieldControlJSystemSettings.ChangeField(header.FIELD_JSystemSettings, Row);
        fieldControlControlCode.ChangeField(header.FIELD_ControlCode, Row);
        fieldControlControlCodeLocal.ChangeField(header.FIELD_ControlCodeLocal, Row);
        base.ControlCollectionChangeValues(Row);
    }

    private void InitFieldControl(System.ComponentModel.ComponentResourceManager resources, FieldControlBase fieldControl, string controlName, BELLERIA.BLL.Fields.FieldBase field)
    {
        // Tooltip resource keys are the control's field name plus a suffix, so renaming a field
        // breaks the lookup; a missing key yields null.
        string captionToolTip = resources.GetString(controlName + ".FieldCaptionToolTip");
        string editToolTip = resources.GetString(controlName + ".FieldEditToolTip");
        // The parent is set before ControlInit, so the control already knows its host while it
        // initializes.
        fieldControl.ParentControl = this;
        // Nullability and caption are passed from the field itself, together with the shared
        // toolTip1 and the two tooltip texts looked up above.
        fieldControl.ControlInit(GUIManager, Row, (IField)field, true, Manager, field.AllowDBNull, field.Caption, toolTip1, captionToolTip, editToolTip);
        // doControlCollectionClear removes this OnDataChanged handler before it disposes the
        // control.
        fieldControl.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        fieldControl.OnSetError += new System.EventHandler(fieldControl_OnSetError);
        // Keyed by field name, so a second init without a clear in between adds a duplicate key.
        FieldControls.Add(field.Name, fieldControl);
        // Field subscriptions are made only when the row is hosted in a document control.
        if (documentControl_ != null)
            ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, (IFieldControl)fieldControl, (IField)field);
    }

    protected override void ControlCollectionInit()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERRowControl_RO));
        // A direct cast, so a row of another type throws InvalidCastException here instead of
        // giving null.
        LORRANIA_REPORT_TABLE_HEADER header = (LORRANIA_REPORT_TABLE_HEADER)Row;
        // nameof gives "fieldControlSequence", so the tooltip keys looked up are
        // "fieldControlSequence.FieldCaptionToolTip" and "fieldControlSequence.FieldEditToolTip".
        InitFieldControl(resources, fieldControlSequence, nameof(fieldControlSequence), header.FIELD_Sequence);
        InitFieldControl(resources, fieldControlName, nameof(fieldControlName), header.FIELD_Name);
        InitFieldControl(resources, fieldControlNote, nameof(fieldControlNote), header.FIELD_Note);
        InitFieldControl(resources, fieldControlIsActive, nameof(fieldControlIsActive), header.FIELD_IsActive);
        InitFieldControl(resources, fieldControlDBCode, nameof(fieldControlDBCode), header.FIELD_DBCode);
        InitFieldControl(resources, fieldControlExcelIndex, nameof(fieldControlExcelIndex), header.FIELD_ExcelIndex);
        InitFieldControl(resources, fieldControlDataType, nameof(fieldControlDataType), header.FIELD_DataType);
        InitFieldControl(resources, fieldControlExcelMask, nameof(fieldControlExcelMask), header.FIELD_ExcelMask);
        InitFieldControl(resources, fieldControlHeaderType, nameof(fieldControlHeaderType), header.FIELD_HeaderType);
        InitFieldControl(resources, fieldControlJSystemSettings, nameof(fieldControlJSystemSettings), header.FIELD_JSystemSettings);
        InitFieldControl(resources, fieldControlControlCode, nameof(fieldControlControlCode), header.FIELD_ControlCode);
        InitFieldControl(resources, fieldControlControlCodeLocal, nameof(fieldControlControlCodeLocal), header.FIELD_ControlCodeLocal);
        // The base part runs after every control is registered in FieldControls.
        base.ControlCollectionInit();
    }

    protected override bool doControlCollectionClear()
    {
        bool result = true;
        try
        {
            foreach (System.Collections.DictionaryEntry entry in FieldControls)
            {
                FieldControlBase fieldControl = (FieldControlBase)entry.Value;
                // A new delegate to the same method on the same instance compares equal, so this
                // removes the handler added at init.
                fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                // Removing controls from the panel inside the loop is allowed, because the loop
                // walks FieldControls and not the panel's Controls.
                PRIVONEXRowPanelMain.Controls.Remove(fieldControl);
                fieldControl.Dispose();
            }
            // The collection is emptied only if every control was released; any exception leaves
            // it as is and returns false.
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
        // && stops at the first field that fails, so later fields are not validated on that pass.
        bool result = fieldControlSequence.ValidateFieldValue()
            && fieldControlName.ValidateFieldValue()
            && fieldControlNote.ValidateFieldValue()
            && fieldControlIsActive.ValidateFieldValue()
            && fieldControlDBCode.ValidateFieldValue()
            && fieldControlExcelIndex.ValidateFieldValue()
            && fieldControlDataType.ValidateFieldValue()
            && fieldControlExcelMask.ValidateFieldValue()
            && fieldControlHeaderType.ValidateFieldValue()
            && fieldControlJSystemSettings.ValidateFieldValue()
            && fieldControlControlCode.ValidateFieldValue()
            && fieldControlControlCodeLocal.ValidateFieldValue();
        // Runs whether validation passed or not.
        AfterControlCollectionValidate();
        // Returns false as soon as any field fails, even though AfterControlCollectionValidate has
        // already run.
        return result;
    }

   #endregion

    private void panelMain_Enter(object sender, System.EventArgs e)
    {
        // Entering the panel in the designer must not raise a selection event.
        if (this.DesignMode) return;
        // Reports this row as the active item when focus moves into its panel.
        Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
    }

    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
        // The base part localizes first; this method then adds the per-field captions and
        // tooltips.
        base.doLocalize(localizeParameters);
        // Without the LocalizeInterface flag, only the base localization runs.
        if (localizeParameters.LocalizeInterface)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LORRANIA_REPORT_TABLE_HEADERRowControl_RO));
            // The summary template comes from this control's resources and is applied only when a
            // row is bound.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // Lists the controls in the same order as the other collection methods, so a new field
            // control must be added here as well.
            LocalizableControlBase[] fieldControls = new LocalizableControlBase[]
            {
                fieldControlSequence,
                fieldControlName,
                fieldControlNote,
                fieldControlIsActive,
                fieldControlDBCode,
                fieldControlExcelIndex,
                fieldControlDataType,
                fieldControlExcelMask,
                fieldControlHeaderType,
                fieldControlJSystemSettings,
                fieldControlControlCode,
                fieldControlControlCodeLocal
            };
            foreach (LocalizableControlBase fieldControl in fieldControls)
            {
                // Entries can be null, so they are skipped rather than dereferenced.
                if (fieldControl != null)
                {
                    // Each control gets this row control's resource set before Localize, so it
                    // reads its texts from the same resources as the summary template.
                    fieldControl.InterfaceResourceSet = resources;
                    fieldControl.Localize(localizeParameters);
                }
            }
        }
    }
}
}
