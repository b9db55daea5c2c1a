#region Using directives

using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using System;
using System.Windows.Forms;

using BLL = BELLERIA.BLL.Objects.OBJECTTYPE;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

#endregion

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE {
public class TYPEMENURESTRICTRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
{
    private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
    public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
    public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheTypeMenu;
    public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowIt;

    public TYPEMENURESTRICTRowControl()
        : this(null) // this-call of main constructor with null manager
    {
    }

    protected string prop_extra_prefix = string.Empty;

    private System.ComponentModel.IContainer components = null;

    public TYPEMENURESTRICTRowControl(IGUIObjectManager manager)
        : base(manager) // main constructor for Forms
    {
        InitializeComponent();
        #region Designer or Application mode

        if (!DesignMode && null != manager) // Localize after InitializeComponent
        {
            Localize(new BELLERIA.GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false)); // localization of control's UI
        }

        #endregion Designer or Application mode
    }

    public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
    {
        if (rowToEdit == null)
        {
            // create layout from document associated row collection
            this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "TYPEMENURESTRICT", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
        }
        else
        {
            // create layout from document associated row
            this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "TYPEMENURESTRICT", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
        }
        base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }

    // Set extra prefix
    /// <summary>
    /// Установка дополнительного префикса для параметров колонок
    /// </summary>
    /// <param name="prefix">префикс</param>
    public void setPropertiesPrefix(string prefix)
    {
        prop_extra_prefix = prefix;
    }

    protected override string propertiesFileName
    {
        get
        {
            return this.layoutHelper_.GetSettingsFileName();
        }
    }

    protected override string propertiesFullFileName
    {
        get
        {
            return this.layoutHelper_.FileName;
        }
    }

    protected override void ControlCollectionSetValues(IRow Row)
    {
        this.fieldControlSequence.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT).FIELD_Sequence;
        this.fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
        this.fieldControlSequence.DocumentStructName = this.DocumentStructName;

        this.fieldControlTheTypeMenu.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT).FIELD_TheTypeMenu;
        this.fieldControlTheTypeMenu.DocumentTypeMode = this.DocumentTypeMode;
        this.fieldControlTheTypeMenu.DocumentStructName = this.DocumentStructName;

        this.fieldControlAllowIt.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT).FIELD_AllowIt;
        this.fieldControlAllowIt.DocumentTypeMode = this.DocumentTypeMode;
        this.fieldControlAllowIt.DocumentStructName = this.DocumentStructName;

        base.ControlCollectionSetValues(Row);
    }

    public override IFieldControl GetFieldControl(string fieldName)
    {
        IFieldControl retVal = null;
        switch (fieldName)
        {
            case "Sequence":
                retVal = this.fieldControlSequence;
                break;
            case "TheTypeMenu":
                retVal = this.fieldControlTheTypeMenu;
                break;
            case "AllowIt":
                retVal = this.fieldControlAllowIt;
                break;
        }
        return retVal;
    }

    protected override void ControlCollectionChangeValues(IRow Row)
    {
        this.fieldControlSequence.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT).FIELD_Sequence, Row);
        this.fieldControlTheTypeMenu.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT).FIELD_TheTypeMenu, Row);
        this.fieldControlAllowIt.ChangeField((BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT).FIELD_AllowIt, Row);

        base.ControlCollectionChangeValues(Row);
    }

    protected override void ControlCollectionInit()
    {
        #region Designer or Application mode

        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TYPEMENURESTRICTRowControl));
        string field_caption_tooltip = string.Empty;
        string field_edit_tooltip = string.Empty;

        field_caption_tooltip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
        field_edit_tooltip = resources.GetString("fieldControlSequence.FieldEditToolTip");
        this.fieldControlSequence.XmlValue = "";
        this.fieldControlSequence.ParentControl = this;
        this.fieldControlSequence.ControlInit(this.GUIManager,
                                    this.Row,
                                    (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT)Row).FIELD_Sequence,
                                    this.ReadOnly,
                                    this.Manager,
                                    ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT)Row).FIELD_Sequence).AllowDBNull,
                                    ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT)Row).FIELD_Sequence).Caption,
                                    toolTip1,
                                    field_caption_tooltip,
                                    field_edit_tooltip);
        this.fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        this.fieldControlSequence.OnSetError+=new EventHandler(fieldControl_OnSetError);
        this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT)Row).FIELD_Sequence).Name, fieldControlSequence);

        if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT)Row).FIELD_Sequence);

        field_caption_tooltip = resources.GetString("fieldControlTheTypeMenu.FieldCaptionToolTip");
        field_edit_tooltip = resources.GetString("fieldControlTheTypeMenu.FieldEditToolTip");
        this.fieldControlTheTypeMenu.XmlValue = "";
        this.fieldControlTheTypeMenu.ParentControl = this;
        this.fieldControlTheTypeMenu.ControlInit(this.GUIManager,
                                    this.Row,
                                    (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT)Row).FIELD_TheTypeMenu,
                                    this.ReadOnly,
                                    this.Manager,
                                    ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT)Row).FIELD_TheTypeMenu).AllowDBNull,
                                    ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT)Row).FIELD_TheTypeMenu).Caption,
                                    toolTip1,
                                    field_caption_tooltip,
                                    field_edit_tooltip);
        this.fieldControlTheTypeMenu.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        this.fieldControlTheTypeMenu.OnSetError+=new EventHandler(fieldControl_OnSetError);
        this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT)Row).FIELD_TheTypeMenu).Name, fieldControlTheTypeMenu);

        if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlTheTypeMenu, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT)Row).FIELD_TheTypeMenu);

        field_caption_tooltip = resources.GetString("fieldControlAllowIt.FieldCaptionToolTip");
        field_edit_tooltip = resources.GetString("fieldControlAllowIt.FieldEditToolTip");
        this.fieldControlAllowIt.XmlValue = "";
        this.fieldControlAllowIt.ParentControl = this;
        this.fieldControlAllowIt.ControlInit(this.GUIManager,
                                    this.Row,
                                    (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT)Row).FIELD_AllowIt,
                                    this.ReadOnly,
                                    this.Manager,
                                    ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT)Row).FIELD_AllowIt).AllowDBNull,
                                    ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT)Row).FIELD_AllowIt).Caption,
                                    toolTip1,
                                    field_caption_tooltip,
                                    field_edit_tooltip);
        this.fieldControlAllowIt.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
        this.fieldControlAllowIt.OnSetError+=new EventHandler(fieldControl_OnSetError);
        this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT)Row).FIELD_AllowIt).Name, fieldControlAllowIt);

        if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAllowIt, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.TYPEMENURESTRICT)Row).FIELD_AllowIt);

        #endregion Designer or Application mode

        base.ControlCollectionInit();
    }

    protected override bool doControlCollectionClear()
    {
        bool retVal = true;
        try
        {
            foreach (System.Collections.DictionaryEntry control in FieldControls)
            {
                FieldControlBase ctl = control.Value as FieldControlBase;
                ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                this.OBJECTTYPERowPanelMain.Controls.Remove(ctl);
                ctl.Dispose();
            }
            FieldControls.Clear();
        }
        catch (Exception)
        {
            retVal = false;
        }
        return retVal;
    }

    protected override bool ControlCollectionValidate()
    {
        bool retVal = true;

        // Validate all enabled fields
        retVal = retVal && this.fieldControlSequence.ValidateFieldValue();
        retVal = retVal && this.fieldControlTheTypeMenu.ValidateFieldValue();
        retVal = retVal && this.fieldControlAllowIt.ValidateFieldValue();

        AfterControlCollectionValidate();
        return retVal;
    }

    private void panelMain_Enter(object sender, System.EventArgs e)
    {
        #region Designer or Application mode

        if (this.DesignMode)
        { return; }

        #endregion Designer or Application mode

        Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
    }

    #region Overriden properties

    protected override System.Windows.Forms.Panel PanelMain
    {
        get
        {
            return this.OBJECTTYPERowPanelMain;
        }
    }

    #endregion Overriden properties

    protected override void doLocalize(LocalizeParameters localizeParameters)
    {
        base.doLocalize(localizeParameters); // localization of caption and base fields

        #region Designer mode

        if (this.Row != null)
        {
            this.Row.SummaryTemplate = new System.ComponentModel.ComponentResourceManager(typeof(TYPEMENURESTRICTRowControl)).GetString("SummaryTemplate");
        }

        #endregion Designer mode

        #region Designer or Application mode

        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TYPEMENURESTRICTRowControl));
        if (this.fieldControlSequence != null)
        {
            this.fieldControlSequence.InterfaceResourceSet = resources; // fieldControlSequence
            this.fieldControlSequence.Localize(localizeParameters);
        }

        if (this.fieldControlTheTypeMenu != null)
        {
            this.fieldControlTheTypeMenu.InterfaceResourceSet = resources; // fieldControlTheTypeMenu
            this.fieldControlTheTypeMenu.Localize(localizeParameters);
        }

        if (this.fieldControlAllowIt != null)
        {
            this.fieldControlAllowIt.InterfaceResourceSet = resources; // fieldControlAllowIt
            this.fieldControlAllowIt.Localize(localizeParameters);
        }
        #endregion Designer or Application mode
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
        this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
        this.fieldControlTheTypeMenu = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
        this.fieldControlAllowIt = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
        this.OBJECTTYPERowPanelMain.SuspendLayout();
        this.SuspendLayout();
        //
        // OBJECTTYPERowPanelMain
        //
        this.OBJECTTYPERowPanelMain.AutoScroll = true;
        this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlSequence);
        this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheTypeMenu);
        this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowIt);
        this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
        this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
        this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
        this.OBJECTTYPERowPanelMain.TabIndex = 0;
        this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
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
        // fieldControlTheTypeMenu
        //
        this.fieldControlTheTypeMenu.AllowNull = true;
        this.fieldControlTheTypeMenu.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtCDQotC40L/QsA==");
        this.fieldControlTheTypeMenu.IsFieldReadOnly = false;
        this.fieldControlTheTypeMenu.Location = new System.Drawing.Point(20, 70);
        this.fieldControlTheTypeMenu.Name = "fieldControlTheTypeMenu";
        this.fieldControlTheTypeMenu.Row = null;
        this.fieldControlTheTypeMenu.Size = new System.Drawing.Size(450, 50);
        this.fieldControlTheTypeMenu.TabIndex = 1;
        this.fieldControlTheTypeMenu.Value = null;
        //
        // fieldControlAllowIt
        //
        this.fieldControlAllowIt.AllowNull = true;
        this.fieldControlAllowIt.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30YDQtdGI0ZHQvQ==");
        this.fieldControlAllowIt.IsFieldReadOnly = false;
        this.fieldControlAllowIt.Location = new System.Drawing.Point(20, 120);
        this.fieldControlAllowIt.Name = "fieldControlAllowIt";
        this.fieldControlAllowIt.Row = null;
        this.fieldControlAllowIt.Size = new System.Drawing.Size(450, 50);
        this.fieldControlAllowIt.TabIndex = 1;
        this.fieldControlAllowIt.Value = null;
        //
        // TYPEMENURESTRICTRowControl
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.OBJECTTYPERowPanelMain);
        this.Name = "TYPEMENURESTRICTRowControl";
        this.Size = new System.Drawing.Size(734, 320);
        this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
        this.OBJECTTYPERowPanelMain.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #region Virtual methods

    protected override void AfterInit_CustomCode()
    {
    }

    protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
    {
    }

    protected override void AfterControlCollectionValidate_CustomCode()
    {
    }

    protected override void AfterFormDesign_CustomCode()
    {
    }

    protected override void AfterSetButtons_CustomCode()
    {
    }

    protected override void AfterDelete_CustomCode()
    {
    }

    protected override void AfterEdit_CustomCode()
    {
    }

    protected override void AfterSelection_CustomCode()
    {
    }

    protected override void BeforeEdit_CustomCode()
    {
    }
    #endregion Virtual methods
}
}
