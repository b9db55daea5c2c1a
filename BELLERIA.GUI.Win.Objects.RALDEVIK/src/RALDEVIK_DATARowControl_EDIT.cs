/*
 * Edits one RALDEVIK_DATA row through four field controls on a docked, scrolling panel: three memo
 * controls and one date-time control. The constructor builds the controls and localises them when
 * a manager is supplied. Init then creates layoutHelper_ from the row's language, or the parent
 * document's, before handing off to base.Init. The base-class overrides then work on the four
 * controls in one fixed order: ControlCollectionInit wires them, SetValues fills them,
 * ChangeValues rebinds them, Validate checks them and doControlCollectionClear tears them down.
 * Between init and clear, FieldControls holds the controls keyed by field name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
public partial class RALDEVIK_DATARowControl_EDIT : PieceRowControlBase
,global::BELLERIA.GUI.Win.IRowControl
,global::BELLERIA.GUI.Win.IActiveItem
,global::BELLERIA.GUI.Win.IControlLocalizator

{
    /// <summary>
    /// Gives the Windows Forms designer the parameterless constructor it needs to create the
    /// control.
    /// </summary>
    public RALDEVIK_DATARowControl_EDIT()
        :
        this(null)
    {
    }

    protected string prop_extra_prefix = String.Empty;

    private global::System.ComponentModel.IContainer components = null;
    public RALDEVIK_DATARowControl_EDIT(IGUIObjectManager manager)
        : base(manager)
    {
        // These values match the "EDIT" / "RALDEVIK_DATA" pair passed to LayoutHelper in Init.
        // They are copied onto every field control in ControlCollectionSetValues.
        documentTypeMode_ = "EDIT";
        documentStructName_ = "RALDEVIK_DATA";
        // InitializeComponent must come before Localize, because doLocalize pushes resources into
        // the four field controls created there.
        InitializeComponent();

        // The parameterless constructor passes a null manager, so design-time and manager-less
        // instances are never localised here.
        if (!this.DesignMode && manager != null)
        {
            // Localises against Application.CurrentCulture as it stands when the control is built.
            this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

    }

    /// <summary>
    /// The layout language comes from the row when there is one. For a new row (rowToEdit null) it
    /// comes from the parent collection's document, so parentRowCollection must then be non-null.
    /// </summary>
    public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
    {
    	if (rowToEdit == null )
    	{
            // Both branches pass the same struct name and mode. Only the source of the language
            // and of PathLayouts differs.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_DATA", "EDIT"
    	    , parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
    	}
    	else
    	{
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_DATA", "EDIT"
    	    , rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
    	}

        // layoutHelper_ is assigned before base.Init because propertiesFileName and
        // propertiesFullFileName dereference it and are null-unsafe until then.
        base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }

#region Свойства поля prop_extra_prefix

/// <summary>
/// Stores the argument as given, with no check, so a null prefix is kept as null.
/// </summary>
public void setPropertiesPrefix(string prefix)
{
    prop_extra_prefix = prefix;
}


#endregion

}
}
#region Методы

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
partial class RALDEVIK_DATARowControl_EDIT
{
  #region СОЗДАНИЕ ПОЛЕЙ СТРОКИ

    /// <summary>
    /// All four controls are created in InitializeComponent, bound in ControlCollectionInit, found
    /// by field name through GetFieldControl and disposed in doControlCollectionClear.
    /// </summary>
    public FieldControlMemo fieldControlReportJSONData;
    public FieldControlMemo fieldControlJSONRules;
    public FieldControlMemo fieldControlJSONStruct;
    public FieldControlDateTime fieldControlDTJSONPrepared;

  #endregion

  #region СВОЙСТВО ИМЕНИ ФАЙЛА НАСТРОЕК
	 /// <summary>
	 /// Valid only after Init has created layoutHelper_.
	 /// </summary>
	 protected override string propertiesFileName
    {
        get { return layoutHelper_.GetSettingsFileName(); }
    }
  #endregion

  #region СВОЙСТВО ИМЕНИ ФАЙЛА РАЗМЕТКИ В ФАЙЛОВОЙ СИСТЕМЕ
	 protected override string propertiesFullFileName
    {
        get { return layoutHelper_.FileName; }
    }
  #endregion

  #region Заполнение контролов
    /// <summary>
    /// Hands each row field object straight to its control and stamps the control with this
    /// control's mode and struct name. The four blocks follow the same order as
    /// ControlCollectionInit.
    /// </summary>
    protected override void ControlCollectionSetValues(IRow Row)
    {
        
        // Row must be a RALDEVIK_DATA. With any other row type the as-cast yields null and this
        // line throws NullReferenceException.
        this.fieldControlReportJSONData.FieldValue = (IField) (Row as RALDEVIK_DATA).FIELD_ReportJSONData;
        this.fieldControlReportJSONData.DocumentTypeMode = this.DocumentTypeMode;
        this.fieldControlReportJSONData.DocumentStructName = this.DocumentStructName;

        this.fieldControlJSONRules.FieldValue = (IField) (Row as RALDEVIK_DATA).FIELD_JSONRules;
        this.fieldControlJSONRules.DocumentTypeMode = this.DocumentTypeMode;
        this.fieldControlJSONRules.DocumentStructName = this.DocumentStructName;

        this.fieldControlJSONStruct.FieldValue = (IField) (Row as RALDEVIK_DATA).FIELD_JSONStruct;
        this.fieldControlJSONStruct.DocumentTypeMode = this.DocumentTypeMode;
        this.fieldControlJSONStruct.DocumentStructName = this.DocumentStructName;

        this.fieldControlDTJSONPrepared.FieldValue = (IField) (Row as RALDEVIK_DATA).FIELD_DTJSONPrepared;
        this.fieldControlDTJSONPrepared.DocumentTypeMode = this.DocumentTypeMode;
        this.fieldControlDTJSONPrepared.DocumentStructName = this.DocumentStructName;


        // The base part runs only after all four controls hold the new row's fields.
        base.ControlCollectionSetValues(Row);
    }
#region Вспомогательный метод для доступа к полям

    /// <summary>
    /// Keys are the row's field names, matched case-sensitively. An unknown name returns null.
    /// </summary>
    public override IFieldControl GetFieldControl(string fieldName)
    {
        IFieldControl res = null;
        // These names match the FIELD_ properties of RALDEVIK_DATA. A new field therefore needs a
        // case here as well as its blocks in ControlCollectionInit, SetValues, ChangeValues,
        // Validate and doLocalize.
        switch (fieldName)
        {
        case "ReportJSONData":
            res = fieldControlReportJSONData;
    		break;
        case "JSONRules":
            res = fieldControlJSONRules;
    		break;
        case "JSONStruct":
            res = fieldControlJSONStruct;
    		break;
        case "DTJSONPrepared":
            res = fieldControlDTJSONPrepared;
    		break;
        
        }
        return res;
    }
#endregion

    /// <summary>
    /// Rebinds the existing controls to another row's fields instead of recreating them.
    /// </summary>
    protected override void ControlCollectionChangeValues(IRow Row)
    {
        
        // Each control receives both the new field and the row that owns it. As in SetValues, a
        // row of another type fails at the cast.
        this.fieldControlReportJSONData.ChangeField((IField) (Row as RALDEVIK_DATA).FIELD_ReportJSONData, Row);

        this.fieldControlJSONRules.ChangeField((IField) (Row as RALDEVIK_DATA).FIELD_JSONRules, Row);

        this.fieldControlJSONStruct.ChangeField((IField) (Row as RALDEVIK_DATA).FIELD_JSONStruct, Row);

        this.fieldControlDTJSONPrepared.ChangeField((IField) (Row as RALDEVIK_DATA).FIELD_DTJSONPrepared, Row);


        // The base part runs after all four controls have been rebound.
        base.ControlCollectionChangeValues(Row);
    }
  #endregion
  #region Создание

    protected override void ControlCollectionInit()
    {
        // Tooltip keys follow "<controlName>.FieldCaptionToolTip" / ".FieldEditToolTip". A missing
        // key makes GetString return null.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATARowControl_EDIT));
        string strFieldCaptionToolTip = string.Empty;
        string strFieldEditToolTip = string.Empty;
        string nestedMessageTitle = string.Empty;
        strFieldCaptionToolTip = resources.GetString("fieldControlReportJSONData.FieldCaptionToolTip");
        strFieldEditToolTip = resources.GetString("fieldControlReportJSONData.FieldEditToolTip");
        this.fieldControlReportJSONData.ParentControl = this;
        // Nullability and caption come from the row's field rather than from the designer values,
        // and toolTip1 is shared by all four controls.
        this.fieldControlReportJSONData.ControlInit(this.GUIManager, Row, ((RALDEVIK_DATA)Row).FIELD_ReportJSONData
            , this.ReadOnly, this.Manager, ((RALDEVIK_DATA)Row).FIELD_ReportJSONData.AllowDBNull, ((RALDEVIK_DATA)Row).FIELD_ReportJSONData.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);

        // ctl_OnDataChanged and fieldControl_OnSetError are the same two handlers attached to
        // every field control below.
        this.fieldControlReportJSONData.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        this.fieldControlReportJSONData.OnSetError += new EventHandler(fieldControl_OnSetError);

        // FieldControls is keyed by the field's Name. It is the collection
        // doControlCollectionClear walks to detach, remove and dispose each control.
        this.FieldControls.Add(((RALDEVIK_DATA)Row).FIELD_ReportJSONData.Name, this.fieldControlReportJSONData);
        // Subscribing is skipped when the row control is not hosted by a document control.
        if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlReportJSONData, ((RALDEVIK_DATA)Row).FIELD_ReportJSONData);
        strFieldCaptionToolTip = resources.GetString("fieldControlJSONRules.FieldCaptionToolTip");
        strFieldEditToolTip = resources.GetString("fieldControlJSONRules.FieldEditToolTip");
        this.fieldControlJSONRules.ParentControl = this;
        // Only ReportJSONData follows this.ReadOnly. This field, JSONStruct and DTJSONPrepared are
        // always initialised read-only, whatever mode the control is opened in.
        this.fieldControlJSONRules.ControlInit(this.GUIManager, Row, ((RALDEVIK_DATA)Row).FIELD_JSONRules
            , true, this.Manager, ((RALDEVIK_DATA)Row).FIELD_JSONRules.AllowDBNull, ((RALDEVIK_DATA)Row).FIELD_JSONRules.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);

        this.fieldControlJSONRules.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        this.fieldControlJSONRules.OnSetError += new EventHandler(fieldControl_OnSetError);

        this.FieldControls.Add(((RALDEVIK_DATA)Row).FIELD_JSONRules.Name, this.fieldControlJSONRules);
        if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlJSONRules, ((RALDEVIK_DATA)Row).FIELD_JSONRules);
        strFieldCaptionToolTip = resources.GetString("fieldControlJSONStruct.FieldCaptionToolTip");
        strFieldEditToolTip = resources.GetString("fieldControlJSONStruct.FieldEditToolTip");
        this.fieldControlJSONStruct.ParentControl = this;
        this.fieldControlJSONStruct.ControlInit(this.GUIManager, Row, ((RALDEVIK_DATA)Row).FIELD_JSONStruct
            , true, this.Manager, ((RALDEVIK_DATA)Row).FIELD_JSONStruct.AllowDBNull, ((RALDEVIK_DATA)Row).FIELD_JSONStruct.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);

        this.fieldControlJSONStruct.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        this.fieldControlJSONStruct.OnSetError += new EventHandler(fieldControl_OnSetError);

        this.FieldControls.Add(((RALDEVIK_DATA)Row).FIELD_JSONStruct.Name, this.fieldControlJSONStruct);
        if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlJSONStruct, ((RALDEVIK_DATA)Row).FIELD_JSONStruct);
        strFieldCaptionToolTip = resources.GetString("fieldControlDTJSONPrepared.FieldCaptionToolTip");
        strFieldEditToolTip = resources.GetString("fieldControlDTJSONPrepared.FieldEditToolTip");
        this.fieldControlDTJSONPrepared.ParentControl = this;
        this.fieldControlDTJSONPrepared.ControlInit(this.GUIManager, Row, ((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared
            , true, this.Manager, ((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared.AllowDBNull, ((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared.Caption, this.toolTip1, strFieldCaptionToolTip, strFieldEditToolTip);

        this.fieldControlDTJSONPrepared.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        this.fieldControlDTJSONPrepared.OnSetError += new EventHandler(fieldControl_OnSetError);

        this.FieldControls.Add(((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared.Name, this.fieldControlDTJSONPrepared);
        if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlDTJSONPrepared, ((RALDEVIK_DATA)Row).FIELD_DTJSONPrepared);


        // Base initialisation runs only after all four controls are initialised, registered in
        // FieldControls and, when hosted, subscribed.
        base.ControlCollectionInit();
    }
  #endregion
  #region Удаление

    protected override bool doControlCollectionClear()
    {
        bool result = true;
        // If any control throws, the loop stops and false is returned. Controls after that one
        // stay in FieldControls and are not disposed.
        try
        {
            // Enumerating DictionaryEntry items means FieldControls is a non-generic dictionary. A
            // value that is not a FieldControlBase would throw InvalidCastException at the cast
            // and end in the catch.
            foreach (System.Collections.DictionaryEntry lru in this.FieldControls)
            {
                FieldControlBase fieldControl = (FieldControlBase)lru.Value;
                // A fresh delegate still detaches the handler, because delegates compare equal by
                // target and method.
                fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                // The control is taken off the panel returned by PanelMain before it is disposed,
                // so the panel no longer lays out a disposed child.
                this.RALDEVIKRowPanelMain.Controls.Remove(fieldControl);
                fieldControl.Dispose();
            }

            // Clearing happens after the loop, because changing a collection while foreach
            // enumerates it throws.
            this.FieldControls.Clear();
        }
        catch
        {
            result = false;
        }
        return result;
    }
  #endregion

    /// <summary>
    /// Fields are checked in the same order in which they are created and laid out, so the topmost
    /// invalid field is the one that reports.
    /// </summary>
    protected override bool ControlCollectionValidate()
    {

        bool res = true;

        // && short-circuits, so fields after the first failing one are not validated and show no
        // error of their own.
        res = res && fieldControlReportJSONData.ValidateFieldValue();
        res = res && fieldControlJSONRules.ValidateFieldValue();
        res = res && fieldControlJSONStruct.ValidateFieldValue();
        res = res && fieldControlDTJSONPrepared.ValidateFieldValue();
        #region Дополнительные действия после валидации всех контролов

        // This runs even when validation has failed, and its outcome does not change the returned
        // result.
        AfterControlCollectionValidate();
        #endregion

        return res;
    }
}
}
#endregion


#region Компоненты

#region Свойства
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
partial class RALDEVIK_DATARowControl_EDIT
{
    private System.Windows.Forms.Panel RALDEVIKRowPanelMain;

}
}
#endregion

#region Методы
namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
partial class RALDEVIK_DATARowControl_EDIT
{
    /// <summary>
    /// This handler is wired to the panel's Enter event in InitializeComponent. Focus moving into
    /// any of the field controls on the panel therefore announces this row control as the active
    /// item.
    /// </summary>
    private void panelMain_Enter(object sender, EventArgs e)
    {
		// Keeps the designer from raising selection events while the panel is edited.
		if (this.DesignMode) return;

        this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
    }

    /// <summary>
    /// This is the designer-built panel that holds the field controls. doControlCollectionClear
    /// removes controls from this same panel.
    /// </summary>
    protected override Panel PanelMain
    {
        get { return this.RALDEVIKRowPanelMain; }
    }

    /// <summary>
    /// Base localisation runs first. After it, this control's own resources are applied to the
    /// bound row and to each field control.
    /// </summary>
    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
        base.doLocalize(localizeParameters);

        // Resources are only applied when interface localisation is requested. Otherwise only the
        // base class handles the call.
        if (localizeParameters.LocalizeInterface)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATARowControl_EDIT));

            // The row's summary template is taken from this control's resources. A row is needed,
            // so nothing is set before one is bound.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // The (object) cast makes this a plain reference check, bypassing any overloaded == on
            // the field control type.
            if ((object)this.fieldControlReportJSONData != null)
            {
        	    // All four controls share one resource manager, created per call from the same
        	    // type whose resources ControlCollectionInit reads the tooltips from.
        	    this.fieldControlReportJSONData.InterfaceResourceSet = resources;
        	    this.fieldControlReportJSONData.Localize(localizeParameters);
            }
            if ((object)this.fieldControlJSONRules != null)
            {
        	    this.fieldControlJSONRules.InterfaceResourceSet = resources;
        	    this.fieldControlJSONRules.Localize(localizeParameters);
            }
            if ((object)this.fieldControlJSONStruct != null)
            {
        	    this.fieldControlJSONStruct.InterfaceResourceSet = resources;
        	    this.fieldControlJSONStruct.Localize(localizeParameters);
            }
            if ((object)this.fieldControlDTJSONPrepared != null)
            {
        	    this.fieldControlDTJSONPrepared.InterfaceResourceSet = resources;
        	    this.fieldControlDTJSONPrepared.Localize(localizeParameters);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // components stays null unless the designer adds container-owned components.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the panel and the four field controls with designer defaults. Layout is suspended so
    /// that all property changes apply in one pass at ResumeLayout. Each control is 450x50 and sits
    /// 50 pixels below the previous one, at y = 20, 70, 120 and 170, so the last ends at y = 220
    /// inside the 279-high panel. Dock Fill then stretches the panel to whatever size the 734x320
    /// control is given.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_DATARowControl_EDIT));
        this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
        this.fieldControlReportJSONData = new global::BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
        this.fieldControlJSONRules = new global::BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
        this.fieldControlJSONStruct = new global::BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
        this.fieldControlDTJSONPrepared = new global::BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
        this.RALDEVIKRowPanelMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // RALDEVIKRowPanelMain
        // 
        this.RALDEVIKRowPanelMain.AutoScroll = true;
        this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlReportJSONData);
        this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlJSONRules);
        this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlJSONStruct);
        this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlDTJSONPrepared);
        this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
        this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
        this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
        this.RALDEVIKRowPanelMain.TabIndex = 4;
        this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
        // 
        // fieldControlReportJSONData
        // 
        this.fieldControlReportJSONData.AllowNull = true;
        this.fieldControlReportJSONData.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
        this.fieldControlReportJSONData.IsFieldReadOnly = false;
        this.fieldControlReportJSONData.Location = new System.Drawing.Point(20, 20);
        this.fieldControlReportJSONData.Name = "fieldControlReportJSONData";
        this.fieldControlReportJSONData.Row = null;
        this.fieldControlReportJSONData.Size = new System.Drawing.Size(450, 50);
        this.fieldControlReportJSONData.TabIndex = 0;
        this.fieldControlReportJSONData.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
        // 
        // fieldControlJSONRules
        // 
        this.fieldControlJSONRules.AllowNull = true;
        this.fieldControlJSONRules.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90YvQtSDQv9GA0LDQstC40LvQsA==");
        this.fieldControlJSONRules.IsFieldReadOnly = false;
        this.fieldControlJSONRules.Location = new System.Drawing.Point(20, 70);
        this.fieldControlJSONRules.Name = "fieldControlJSONRules";
        this.fieldControlJSONRules.Row = null;
        this.fieldControlJSONRules.Size = new System.Drawing.Size(450, 50);
        this.fieldControlJSONRules.TabIndex = 0;
        this.fieldControlJSONRules.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
        // 
        // fieldControlJSONStruct
        // 
        this.fieldControlJSONStruct.AllowNull = true;
        this.fieldControlJSONStruct.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("SlNPTiDQodGC0YDRg9C60YLRg9GA0LAg0LTQsNC90L3Ri9GF");
        this.fieldControlJSONStruct.IsFieldReadOnly = false;
        this.fieldControlJSONStruct.Location = new System.Drawing.Point(20, 120);
        this.fieldControlJSONStruct.Name = "fieldControlJSONStruct";
        this.fieldControlJSONStruct.Row = null;
        this.fieldControlJSONStruct.Size = new System.Drawing.Size(450, 50);
        this.fieldControlJSONStruct.TabIndex = 0;
        this.fieldControlJSONStruct.Value = ((BELLERIA.BLL.Fields.FieldString)(null));
        // 
        // fieldControlDTJSONPrepared
        // 
        this.fieldControlDTJSONPrepared.AllowNull = true;
        this.fieldControlDTJSONPrepared.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQutC+0LzQv9C40LvRj9GG0LjQuCDRgdGC0YDRg9C60YLRg9GA");
        this.fieldControlDTJSONPrepared.IsFieldReadOnly = false;
        this.fieldControlDTJSONPrepared.Location = new System.Drawing.Point(20, 170);
        this.fieldControlDTJSONPrepared.Name = "fieldControlDTJSONPrepared";
        this.fieldControlDTJSONPrepared.Row = null;
        this.fieldControlDTJSONPrepared.Size = new System.Drawing.Size(450, 50);
        this.fieldControlDTJSONPrepared.TabIndex = 0;
        this.fieldControlDTJSONPrepared.Value = ((BELLERIA.BLL.Fields.FieldDateTime)(null));
        // 
        // RALDEVIK_DATARowControl_EDIT
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.RALDEVIKRowPanelMain);
        this.Name = "RALDEVIK_DATARowControl_EDIT";
        this.Size = new System.Drawing.Size(734, 320);
        this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
        this.RALDEVIKRowPanelMain.ResumeLayout(false);
        this.ResumeLayout(false);

    }

}
}
#endregion
#endregion
