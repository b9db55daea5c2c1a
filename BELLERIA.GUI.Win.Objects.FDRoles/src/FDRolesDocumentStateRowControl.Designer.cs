using System;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.FDRoles
{
    public class FDRolesDocumentStateRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// The required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FDRolesDocumentStateRowControl() : this(null)
        {
        }

        public FDRolesDocumentStateRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager)
            : base(manager)
        {
            InitializeComponent();

            // Это надо в контроле самого верхнего уровня
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDRolesDocumentState", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDRolesDocumentState", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }


        // Сформировать имя файла хранения данных контрола, в зависимости от его местоположения в дереве документа
        protected override string propertiesFileName
        {
            get
            {
                return (layoutHelper_.GetSettingsFileName());
            }
        }

        // Сформировать полное имя файла хранения данных контрола, в зависимости
        // от его местоположения в дереве документа
        protected override string propertiesFullFileName
        {
            get
            {
                return (layoutHelper_.FileName);
            }
        }
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Set the value of property for controls to corresponding field
        /// </summary>
        /// <param name="Row"></param>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            this.fieldControlTheState.FieldValue = (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_TheState as BELLERIA.BLL.Document.IField;
            this.fieldControlTheState.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlTheState.DocumentStructName = this.DocumentStructName;
            this.fieldControlTheMode.FieldValue = (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_TheMode as BELLERIA.BLL.Document.IField;
            this.fieldControlTheMode.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlTheMode.DocumentStructName = this.DocumentStructName;
            this.fieldControlAllowRead.FieldValue = (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowRead as BELLERIA.BLL.Document.IField;
            this.fieldControlAllowRead.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlAllowRead.DocumentStructName = this.DocumentStructName;
            this.fieldControlAllowWrite.FieldValue = (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowWrite as BELLERIA.BLL.Document.IField;
            this.fieldControlAllowWrite.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlAllowWrite.DocumentStructName = this.DocumentStructName;
            this.fieldControlAllowDelete.FieldValue = (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowDelete as BELLERIA.BLL.Document.IField;
            this.fieldControlAllowDelete.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlAllowDelete.DocumentStructName = this.DocumentStructName;
            this.fieldControlAllowStatusChange.FieldValue = (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowStatusChange as BELLERIA.BLL.Document.IField;
            this.fieldControlAllowStatusChange.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlAllowStatusChange.DocumentStructName = this.DocumentStructName;
            this.fieldControlAllowAccessControlList.FieldValue = (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowAccessControlList as BELLERIA.BLL.Document.IField;
            this.fieldControlAllowAccessControlList.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlAllowAccessControlList.DocumentStructName = this.DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Получить контрол для определённого поля
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl control = null;
            switch (fieldName)
            {
                case "TheState":
                    control = fieldControlTheState;
                    break;
                case "TheMode":
                    control = fieldControlTheMode;
                    break;
                case "AllowRead":
                    control = fieldControlAllowRead;
                    break;
                case "AllowWrite":
                    control = fieldControlAllowWrite;
                    break;
                case "AllowDelete":
                    control = fieldControlAllowDelete;
                    break;
                case "AllowStatusChange":
                    control = fieldControlAllowStatusChange;
                    break;
                case "AllowAccessControlList":
                    control = fieldControlAllowAccessControlList;
                    break;
            }
            return control;
        }

        /// <summary>
        /// Change language of displayed values for controls
        /// </summary>
        /// <param name="Row"></param>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            this.fieldControlTheState.ChangeField((Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_TheState as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlTheMode.ChangeField((Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_TheMode as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlAllowRead.ChangeField((Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowRead as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlAllowWrite.ChangeField((Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowWrite as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlAllowDelete.ChangeField((Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowDelete as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlAllowStatusChange.ChangeField((Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowStatusChange as BELLERIA.BLL.Document.IField, Row);
            this.fieldControlAllowAccessControlList.ChangeField((Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowAccessControlList as BELLERIA.BLL.Document.IField, Row);
            base.ControlCollectionChangeValues(Row);
        }


        #region Controls init
        /// <summary>
        /// Init the document controls for displaying purpose
        /// </summary>
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager tmpResources = new System.ComponentModel.ComponentResourceManager(typeof(FDRolesDocumentStateRowControl));
            string tmpFieldLabel = string.Empty;
            string tmpFieldToolTip = string.Empty;
            string tmpFieldDescription = string.Empty;
            #region Control theState :  
            //Set control properties
            #region FieldLabel, ToolTip and Description
            tmpFieldToolTip = tmpResources.GetString("fieldControlTheState.FieldCaptionToolTip");
            tmpFieldDescription = tmpResources.GetString("fieldControlTheState.FieldEditToolTip");
            #endregion

            this.fieldControlTheState.XmlValue = "";
            this.fieldControlTheState.ParentControl = this;
            this.fieldControlTheState.ControlInit(GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_TheState as BELLERIA.BLL.Document.IField, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_TheState.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_TheState.Caption, toolTip1, tmpFieldToolTip, tmpFieldDescription);
            this.fieldControlTheState.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlTheState.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_TheState.Name, this.fieldControlTheState);
            if (this.documentControl_ != null)
                (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(this.Row, this.fieldControlTheState as BELLERIA.GUI.Win.Fields.IFieldControl, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_TheState as BELLERIA.BLL.Document.IField);
            #endregion
            #region Control theMode :  
            //Set control properties
            #region FieldLabel, ToolTip and Description
            tmpFieldToolTip = tmpResources.GetString("fieldControlTheMode.FieldCaptionToolTip");
            tmpFieldDescription = tmpResources.GetString("fieldControlTheMode.FieldEditToolTip");
            #endregion

            this.fieldControlTheMode.XmlValue = "";
            this.fieldControlTheMode.ParentControl = this;
            this.fieldControlTheMode.ControlInit(GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_TheMode as BELLERIA.BLL.Document.IField, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_TheMode.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_TheMode.Caption, toolTip1, tmpFieldToolTip, tmpFieldDescription);
            this.fieldControlTheMode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlTheMode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_TheMode.Name, this.fieldControlTheMode);
            if (this.documentControl_ != null)
                (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(this.Row, this.fieldControlTheMode as BELLERIA.GUI.Win.Fields.IFieldControl, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_TheMode as BELLERIA.BLL.Document.IField);
            #endregion
            #region Control allowRead :  
            //Set control properties
            #region FieldLabel, ToolTip and Description
            tmpFieldToolTip = tmpResources.GetString("fieldControlAllowRead.FieldCaptionToolTip");
            tmpFieldDescription = tmpResources.GetString("fieldControlAllowRead.FieldEditToolTip");
            #endregion

            this.fieldControlAllowRead.XmlValue = "";
            this.fieldControlAllowRead.ParentControl = this;
            this.fieldControlAllowRead.ControlInit(GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowRead as BELLERIA.BLL.Document.IField, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowRead.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowRead.Caption, toolTip1, tmpFieldToolTip, tmpFieldDescription);
            this.fieldControlAllowRead.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlAllowRead.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowRead.Name, this.fieldControlAllowRead);
            if (this.documentControl_ != null)
                (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(this.Row, this.fieldControlAllowRead as BELLERIA.GUI.Win.Fields.IFieldControl, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowRead as BELLERIA.BLL.Document.IField);
            #endregion
            #region Control allowWrite :  
            //Set control properties
            #region FieldLabel, ToolTip and Description
            tmpFieldToolTip = tmpResources.GetString("fieldControlAllowWrite.FieldCaptionToolTip");
            tmpFieldDescription = tmpResources.GetString("fieldControlAllowWrite.FieldEditToolTip");
            #endregion

            this.fieldControlAllowWrite.XmlValue = "";
            this.fieldControlAllowWrite.ParentControl = this;
            this.fieldControlAllowWrite.ControlInit(GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowWrite as BELLERIA.BLL.Document.IField, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowWrite.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowWrite.Caption, toolTip1, tmpFieldToolTip, tmpFieldDescription);
            this.fieldControlAllowWrite.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlAllowWrite.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowWrite.Name, this.fieldControlAllowWrite);
            if (this.documentControl_ != null)
                (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(this.Row, this.fieldControlAllowWrite as BELLERIA.GUI.Win.Fields.IFieldControl, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowWrite as BELLERIA.BLL.Document.IField);
            #endregion
            #region Control allowDelete :  
            //Set control properties
            #region FieldLabel, ToolTip and Description
            tmpFieldToolTip = tmpResources.GetString("fieldControlAllowDelete.FieldCaptionToolTip");
            tmpFieldDescription = tmpResources.GetString("fieldControlAllowDelete.FieldEditToolTip");
            #endregion

            this.fieldControlAllowDelete.XmlValue = "";
            this.fieldControlAllowDelete.ParentControl = this;
            this.fieldControlAllowDelete.ControlInit(GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowDelete as BELLERIA.BLL.Document.IField, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowDelete.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowDelete.Caption, toolTip1, tmpFieldToolTip, tmpFieldDescription);
            this.fieldControlAllowDelete.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlAllowDelete.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowDelete.Name, this.fieldControlAllowDelete);
            if (this.documentControl_ != null)
                (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(this.Row, this.fieldControlAllowDelete as BELLERIA.GUI.Win.Fields.IFieldControl, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowDelete as BELLERIA.BLL.Document.IField);
            #endregion
            #region Control allowStatusChange :  
            //Set control properties
            #region FieldLabel, ToolTip and Description
            tmpFieldToolTip = tmpResources.GetString("fieldControlAllowStatusChange.FieldCaptionToolTip");
            tmpFieldDescription = tmpResources.GetString("fieldControlAllowStatusChange.FieldEditToolTip");
            #endregion

            this.fieldControlAllowStatusChange.XmlValue = "";
            this.fieldControlAllowStatusChange.ParentControl = this;
            this.fieldControlAllowStatusChange.ControlInit(GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowStatusChange as BELLERIA.BLL.Document.IField, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowStatusChange.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowStatusChange.Caption, toolTip1, tmpFieldToolTip, tmpFieldDescription);
            this.fieldControlAllowStatusChange.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlAllowStatusChange.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowStatusChange.Name, this.fieldControlAllowStatusChange);
            if (this.documentControl_ != null)
                (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(this.Row, this.fieldControlAllowStatusChange as BELLERIA.GUI.Win.Fields.IFieldControl, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowStatusChange as BELLERIA.BLL.Document.IField);
            #endregion
            #region Control allowAccessControlList :  
            //Set control properties
            #region FieldLabel, ToolTip and Description
            tmpFieldToolTip = tmpResources.GetString("fieldControlAllowAccessControlList.FieldCaptionToolTip");
            tmpFieldDescription = tmpResources.GetString("fieldControlAllowAccessControlList.FieldEditToolTip");
            #endregion

            this.fieldControlAllowAccessControlList.XmlValue = "";
            this.fieldControlAllowAccessControlList.ParentControl = this;
            this.fieldControlAllowAccessControlList.ControlInit(GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowAccessControlList as BELLERIA.BLL.Document.IField, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowAccessControlList.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowAccessControlList.Caption, toolTip1, tmpFieldToolTip, tmpFieldDescription);
            this.fieldControlAllowAccessControlList.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlAllowAccessControlList.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowAccessControlList.Name, this.fieldControlAllowAccessControlList);
            if (this.documentControl_ != null)
                (this.documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(this.Row, this.fieldControlAllowAccessControlList as BELLERIA.GUI.Win.Fields.IFieldControl, (Row as BELLERIA.BLL.Objects.FDRoles.FDRolesDocumentState).FIELD_AllowAccessControlList as BELLERIA.BLL.Document.IField);
            #endregion
            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear()
        {
            bool Result = true;
            try
            {
                foreach (System.Collections.DictionaryEntry d in FieldControls)
                {
                    BELLERIA.GUI.Win.Fields.FieldControlBase control = (BELLERIA.GUI.Win.Fields.FieldControlBase)d.Value;
                    control.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
                    this.FDRolesRowPanelMain.Controls.Remove(control);
                    control.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                Result = false;
            }
            return Result;
        }


        #endregion

        #region IEditor
        protected override bool ControlCollectionValidate()
        {
            bool Result = true;
            Result = Result && this.fieldControlTheState.ValidateFieldValue();
            Result = Result && this.fieldControlTheMode.ValidateFieldValue();
            Result = Result && this.fieldControlAllowRead.ValidateFieldValue();
            Result = Result && this.fieldControlAllowWrite.ValidateFieldValue();
            Result = Result && this.fieldControlAllowDelete.ValidateFieldValue();
            Result = Result && this.fieldControlAllowStatusChange.ValidateFieldValue();
            Result = Result && this.fieldControlAllowAccessControlList.ValidateFieldValue();

            AfterControlCollectionValidate();
            return Result;
        }
        #endregion IEditor
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override System.Windows.Forms.Panel PanelMain
        {
            get
            {
                return FDRolesRowPanelMain;
            }
        }


        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager tmpResources = new System.ComponentModel.ComponentResourceManager(typeof(FDRolesDocumentStateRowControl));
            if (this.Row != null)
                this.Row.SummaryTemplate = tmpResources.GetString("SummaryTemplate");
            if (this.fieldControlTheState != null)
            {
                this.fieldControlTheState.InterfaceResourceSet = tmpResources;
                this.fieldControlTheState.Localize(localizeParameters);
            }
            if (this.fieldControlTheMode != null)
            {
                this.fieldControlTheMode.InterfaceResourceSet = tmpResources;
                this.fieldControlTheMode.Localize(localizeParameters);
            }
            if (this.fieldControlAllowRead != null)
            {
                this.fieldControlAllowRead.InterfaceResourceSet = tmpResources;
                this.fieldControlAllowRead.Localize(localizeParameters);
            }
            if (this.fieldControlAllowWrite != null)
            {
                this.fieldControlAllowWrite.InterfaceResourceSet = tmpResources;
                this.fieldControlAllowWrite.Localize(localizeParameters);
            }
            if (this.fieldControlAllowDelete != null)
            {
                this.fieldControlAllowDelete.InterfaceResourceSet = tmpResources;
                this.fieldControlAllowDelete.Localize(localizeParameters);
            }
            if (this.fieldControlAllowStatusChange != null)
            {
                this.fieldControlAllowStatusChange.InterfaceResourceSet = tmpResources;
                this.fieldControlAllowStatusChange.Localize(localizeParameters);
            }
            if (this.fieldControlAllowAccessControlList != null)
            {
                this.fieldControlAllowAccessControlList.InterfaceResourceSet = tmpResources;
                this.fieldControlAllowAccessControlList.Localize(localizeParameters);
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FDRolesRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlTheState = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlTheMode = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlAllowRead = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlAllowWrite = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlAllowDelete = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlAllowStatusChange = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlAllowAccessControlList = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.FDRolesRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDRolesRowPanelMain
            // 
            this.FDRolesRowPanelMain.AutoScroll = true;
            this.FDRolesRowPanelMain.Controls.Add(this.fieldControlTheState);
            this.FDRolesRowPanelMain.Controls.Add(this.fieldControlTheMode);
            this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowRead);
            this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowWrite);
            this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowDelete);
            this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowStatusChange);
            this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAllowAccessControlList);
            this.FDRolesRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDRolesRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDRolesRowPanelMain.Name = "FDRolesRowPanelMain";
            this.FDRolesRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDRolesRowPanelMain.TabIndex = 0;
            this.FDRolesRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlTheState
            // 
            this.fieldControlTheState.AllowNull = true;
            this.fieldControlTheState.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNC1");
            this.fieldControlTheState.IsFieldReadOnly = false;
            this.fieldControlTheState.Location = new System.Drawing.Point(20, 20);
            this.fieldControlTheState.Name = "fieldControlTheState";
            this.fieldControlTheState.Row = null;
            this.fieldControlTheState.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheState.TabIndex = 1;
            this.fieldControlTheState.Value = null;
            // 
            // fieldControlTheMode
            // 
            this.fieldControlTheMode.AllowNull = true;
            this.fieldControlTheMode.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQtdC20LjQvA==");
            this.fieldControlTheMode.IsFieldReadOnly = false;
            this.fieldControlTheMode.Location = new System.Drawing.Point(20, 70);
            this.fieldControlTheMode.Name = "fieldControlTheMode";
            this.fieldControlTheMode.Row = null;
            this.fieldControlTheMode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheMode.TabIndex = 1;
            this.fieldControlTheMode.Value = null;
            // 
            // fieldControlAllowRead
            // 
            this.fieldControlAllowRead.AllowNull = true;
            this.fieldControlAllowRead.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KfRgtC10L3QuNC1");
            this.fieldControlAllowRead.IsFieldReadOnly = false;
            this.fieldControlAllowRead.Location = new System.Drawing.Point(20, 120);
            this.fieldControlAllowRead.Name = "fieldControlAllowRead";
            this.fieldControlAllowRead.Row = null;
            this.fieldControlAllowRead.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAllowRead.TabIndex = 1;
            this.fieldControlAllowRead.Value = null;
            // 
            // fieldControlAllowWrite
            // 
            this.fieldControlAllowWrite.AllowNull = true;
            this.fieldControlAllowWrite.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNC/0LjRgdGM");
            this.fieldControlAllowWrite.IsFieldReadOnly = false;
            this.fieldControlAllowWrite.Location = new System.Drawing.Point(20, 170);
            this.fieldControlAllowWrite.Name = "fieldControlAllowWrite";
            this.fieldControlAllowWrite.Row = null;
            this.fieldControlAllowWrite.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAllowWrite.TabIndex = 1;
            this.fieldControlAllowWrite.Value = null;
            // 
            // fieldControlAllowDelete
            // 
            this.fieldControlAllowDelete.AllowNull = true;
            this.fieldControlAllowDelete.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KPQtNCw0LvQtdC90LjQtQ==");
            this.fieldControlAllowDelete.IsFieldReadOnly = false;
            this.fieldControlAllowDelete.Location = new System.Drawing.Point(20, 220);
            this.fieldControlAllowDelete.Name = "fieldControlAllowDelete";
            this.fieldControlAllowDelete.Row = null;
            this.fieldControlAllowDelete.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAllowDelete.TabIndex = 1;
            this.fieldControlAllowDelete.Value = null;
            // 
            // fieldControlAllowStatusChange
            // 
            this.fieldControlAllowStatusChange.AllowNull = true;
            this.fieldControlAllowStatusChange.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvNC10L3QsCDRgdGC0LDRgtGD0YHQsA==");
            this.fieldControlAllowStatusChange.IsFieldReadOnly = false;
            this.fieldControlAllowStatusChange.Location = new System.Drawing.Point(20, 270);
            this.fieldControlAllowStatusChange.Name = "fieldControlAllowStatusChange";
            this.fieldControlAllowStatusChange.Row = null;
            this.fieldControlAllowStatusChange.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAllowStatusChange.TabIndex = 1;
            this.fieldControlAllowStatusChange.Value = null;
            // 
            // fieldControlAllowAccessControlList
            // 
            this.fieldControlAllowAccessControlList.AllowNull = true;
            this.fieldControlAllowAccessControlList.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30L3QsNGH0LXQvdC40LUg0L/RgNCw0LI=");
            this.fieldControlAllowAccessControlList.IsFieldReadOnly = false;
            this.fieldControlAllowAccessControlList.Location = new System.Drawing.Point(20, 320);
            this.fieldControlAllowAccessControlList.Name = "fieldControlAllowAccessControlList";
            this.fieldControlAllowAccessControlList.Row = null;
            this.fieldControlAllowAccessControlList.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAllowAccessControlList.TabIndex = 1;
            this.fieldControlAllowAccessControlList.Value = null;
            // 
            // FDRolesDocumentStateRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDRolesRowPanelMain);
            this.Name = "FDRolesDocumentStateRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDRolesRowPanelMain, 0);
            this.FDRolesRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Extra Code
        protected override void AfterInit_CustomCode()
        {
        }
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }
        /// <summary>
        /// Кастомный код после FormDesign
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }
        /// <summary>
        /// Кастомный код после проставления кнопок
        /// </summary>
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
        #endregion

        private System.Windows.Forms.Panel FDRolesRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheState;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheMode;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowRead;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowWrite;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowDelete;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowStatusChange;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowAccessControlList;
    }
}
