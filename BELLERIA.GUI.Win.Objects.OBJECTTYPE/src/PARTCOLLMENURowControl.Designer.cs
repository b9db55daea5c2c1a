namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using BELLERIA.GUI.Win.Fields;

    /// <summary>
    /// Summary description for PARTCOLLMENURowControl.
    /// </summary>
    public class PARTCOLLMENURowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
    {
        private Panel OBJECTTYPERowPanelMain;

        public FieldControlRow fieldControlTarget;
        public FieldControlString fieldControlName;
        public FieldControlString fieldControlCaption;
        public FieldControlString fieldControlToolTip;
        public FieldControlEnum fieldControlIsMenuItem;
        public FieldControlEnum fieldControlIsToolBarButton;
        public FieldControlString fieldControlHotKey;
        public FieldControlString fieldControlAssemblyName;
        public FieldControlString fieldControlClassName;
        public FieldControlMemo fieldControlClassConfig;
        public FieldControlMemo fieldControlCode;

        // для построения изменяемых имен свойств
        protected string prop_extra_prefix = string.Empty;

        public PARTCOLLMENURowControl()
            : this(null)
        {
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PARTCOLLMENURowControl(BELLERIA.GUI.Win.IGUIObjectManager manager)
            : base(manager)
        {
            // This call is required by the Windows.Forms Designer.
            this.InitializeComponent();

            if (!this.DesignMode && manager is not null)
                this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager,
      BELLERIA.BLL.Document.IRow rowToEdit,
      BELLERIA.BLL.Document.IRowCollection parentRowCollection,
      BELLERIA.GUI.Win.IDocumentControl documentControl,
      bool readOnly)
        {
            if (rowToEdit is null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                    BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "PARTCOLLMENU",
                    string.Empty,
                    parentRowCollection.Document.Language,
                    parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                    BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                    "PARTCOLLMENU",
                    string.Empty,
                    rowToEdit.Language,
                    rowToEdit.Manager.SessionInfo.PathLayouts);
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Если объект создавался через DocumentPredefinedStructName=Form, 
        /// то устанавливается префикс для папки со строковыми настройками
        /// </summary>
        /// <param name="prefix"></param>
        public void setPropertiesPrefix(string prefix)
        {
            this.prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Возвращает имя файла клиентских настроек (внутреннее для ControlSettingBase)
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // по идее, название файла клиентских настроек не зависит от DocumentTypeMode или DocumentPredefinedStructName
                // т.к. вся работа идет с построенным имененм layout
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

        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            fieldControlTarget.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Target;
            fieldControlTarget.DocumentTypeMode = DocumentTypeMode;
            fieldControlTarget.DocumentStructName = DocumentStructName;
            fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Name;
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;
            fieldControlCaption.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Caption;
            fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
            fieldControlCaption.DocumentStructName = DocumentStructName;
            fieldControlToolTip.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ToolTip;
            fieldControlToolTip.DocumentTypeMode = DocumentTypeMode;
            fieldControlToolTip.DocumentStructName = DocumentStructName;
            fieldControlIsMenuItem.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_IsMenuItem;
            fieldControlIsMenuItem.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsMenuItem.DocumentStructName = DocumentStructName;
            fieldControlIsToolBarButton.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_IsToolBarButton;
            fieldControlIsToolBarButton.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsToolBarButton.DocumentStructName = DocumentStructName;
            fieldControlHotKey.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_HotKey;
            fieldControlHotKey.DocumentTypeMode = DocumentTypeMode;
            fieldControlHotKey.DocumentStructName = DocumentStructName;
            fieldControlAssemblyName.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_AssemblyName;
            fieldControlAssemblyName.DocumentTypeMode = DocumentTypeMode;
            fieldControlAssemblyName.DocumentStructName = DocumentStructName;
            fieldControlClassName.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ClassName;
            fieldControlClassName.DocumentTypeMode = DocumentTypeMode;
            fieldControlClassName.DocumentStructName = DocumentStructName;
            fieldControlClassConfig.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ClassConfig;
            fieldControlClassConfig.DocumentTypeMode = DocumentTypeMode;
            fieldControlClassConfig.DocumentStructName = DocumentStructName;
            fieldControlCode.FieldValue = (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Code;
            fieldControlCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlCode.DocumentStructName = DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }

        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl ctl = null;
            switch (fieldName)
            {
                case "Target":
                    {
                        ctl = fieldControlTarget;
                        break;
                    }
                case "Name":
                    {
                        ctl = fieldControlName;
                        break;
                    }
                case "Caption":
                    {
                        ctl = fieldControlCaption;
                        break;
                    }
                case "ToolTip":
                    {
                        ctl = fieldControlToolTip;
                        break;
                    }
                case "IsMenuItem":
                    {
                        ctl = fieldControlIsMenuItem;
                        break;
                    }
                case "IsToolBarButton":
                    {
                        ctl = fieldControlIsToolBarButton;
                        break;
                    }
                case "HotKey":
                    {
                        ctl = fieldControlHotKey;
                        break;
                    }
                case "AssemblyName":
                    {
                        ctl = fieldControlAssemblyName;
                        break;
                    }
                case "ClassName":
                    {
                        ctl = fieldControlClassName;
                        break;
                    }
                case "ClassConfig":
                    {
                        ctl = fieldControlClassConfig;
                        break;
                    }
                case "Code":
                    {
                        ctl = fieldControlCode;
                        break;
                    }
            }
            return ctl;
        }

        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            fieldControlTarget.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Target, Row);
            fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Name, Row);
            fieldControlCaption.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Caption, Row);
            fieldControlToolTip.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ToolTip, Row);
            fieldControlIsMenuItem.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_IsMenuItem, Row);
            fieldControlIsToolBarButton.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_IsToolBarButton, Row);
            fieldControlHotKey.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_HotKey, Row);
            fieldControlAssemblyName.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_AssemblyName, Row);
            fieldControlClassName.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ClassName, Row);
            fieldControlClassConfig.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ClassConfig, Row);
            fieldControlCode.ChangeField((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Code, Row);
            base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTCOLLMENURowControl));
            string captionToolTip = string.Empty;
            string editToolTip = string.Empty;

            captionToolTip = resources.GetString("fieldControlTarget.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlTarget.FieldEditToolTip");
            //
            // fieldControlTarget
            //
            fieldControlTarget.XmlValue = @"";
            this.fieldControlTarget.ParentControl = this;
            this.fieldControlTarget.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Target, ReadOnly,
              this.Manager,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Target.AllowDBNull,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Target.Caption,
              this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlTarget.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlTarget.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Target.Name, this.fieldControlTarget);
            // subscribing to the PropertiesGrid
            if (documentControl_ is not null)
                documentControl_.SubScribe_Field(Row, fieldControlTarget, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Target);

            captionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
            //
            // fieldControlName
            //
            fieldControlName.XmlValue = @"";
            this.fieldControlName.ParentControl = this;
            this.fieldControlName.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Name, ReadOnly,
              this.Manager,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Name.AllowDBNull,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Name.Caption,
              this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlName.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Name.Name, this.fieldControlName);
            // subscribing to the PropertiesGrid
            if (documentControl_ is not null)
                documentControl_.SubScribe_Field(Row, fieldControlName, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Name);

            captionToolTip = resources.GetString("fieldControlCaption.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlCaption.FieldEditToolTip");
            //
            // fieldControlCaption
            //
            fieldControlCaption.XmlValue = @"";
            this.fieldControlCaption.ParentControl = this;
            this.fieldControlCaption.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Caption, ReadOnly,
              this.Manager,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Caption.AllowDBNull,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Caption.Caption,
              this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlCaption.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlCaption.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Caption.Name, this.fieldControlCaption);
            // subscribing to the PropertiesGrid
            if (documentControl_ is not null)
                documentControl_.SubScribe_Field(Row, fieldControlCaption, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Caption);

            captionToolTip = resources.GetString("fieldControlToolTip.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlToolTip.FieldEditToolTip");
            //
            // fieldControlToolTip
            //
            fieldControlToolTip.XmlValue = @"";
            this.fieldControlToolTip.ParentControl = this;
            this.fieldControlToolTip.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ToolTip, ReadOnly,
              this.Manager,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ToolTip.AllowDBNull,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ToolTip.Caption,
              this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlToolTip.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlToolTip.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ToolTip.Name, this.fieldControlToolTip);
            // subscribing to the PropertiesGrid
            if (documentControl_ is not null)
                documentControl_.SubScribe_Field(Row, fieldControlToolTip, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ToolTip);

            captionToolTip = resources.GetString("fieldControlIsMenuItem.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlIsMenuItem.FieldEditToolTip");
            //
            // fieldControlIsMenuItem
            //
            fieldControlIsMenuItem.XmlValue = @"";
            this.fieldControlIsMenuItem.ParentControl = this;
            this.fieldControlIsMenuItem.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_IsMenuItem, ReadOnly,
              this.Manager,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_IsMenuItem.AllowDBNull,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_IsMenuItem.Caption,
              this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlIsMenuItem.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsMenuItem.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_IsMenuItem.Name, this.fieldControlIsMenuItem);
            // subscribing to the PropertiesGrid
            if (documentControl_ is not null)
                documentControl_.SubScribe_Field(Row, fieldControlIsMenuItem, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_IsMenuItem);

            captionToolTip = resources.GetString("fieldControlIsToolBarButton.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlIsToolBarButton.FieldEditToolTip");
            //
            // fieldControlIsToolBarButton
            //
            fieldControlIsToolBarButton.XmlValue = @"";
            this.fieldControlIsToolBarButton.ParentControl = this;
            this.fieldControlIsToolBarButton.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_IsToolBarButton, ReadOnly,
              this.Manager,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_IsToolBarButton.AllowDBNull,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_IsToolBarButton.Caption,
              this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlIsToolBarButton.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsToolBarButton.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_IsToolBarButton.Name, this.fieldControlIsToolBarButton);
            // subscribing to the PropertiesGrid
            if (documentControl_ is not null)
                documentControl_.SubScribe_Field(Row, fieldControlIsToolBarButton, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_IsToolBarButton);

            captionToolTip = resources.GetString("fieldControlHotKey.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlHotKey.FieldEditToolTip");
            //
            // fieldControlHotKey
            //
            fieldControlHotKey.XmlValue = @"";
            this.fieldControlHotKey.ParentControl = this;
            this.fieldControlHotKey.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_HotKey, ReadOnly,
              this.Manager,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_HotKey.AllowDBNull,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_HotKey.Caption,
              this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlHotKey.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlHotKey.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_HotKey.Name, this.fieldControlHotKey);
            // subscribing to the PropertiesGrid
            if (documentControl_ is not null)
                documentControl_.SubScribe_Field(Row, fieldControlHotKey, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_HotKey);

            captionToolTip = resources.GetString("fieldControlAssemblyName.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlAssemblyName.FieldEditToolTip");
            //
            // fieldControlAssemblyName
            //
            fieldControlAssemblyName.XmlValue = @"";
            this.fieldControlAssemblyName.ParentControl = this;
            this.fieldControlAssemblyName.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_AssemblyName, ReadOnly,
              this.Manager,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_AssemblyName.AllowDBNull,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_AssemblyName.Caption,
              this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlAssemblyName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlAssemblyName.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_AssemblyName.Name, this.fieldControlAssemblyName);
            // subscribing to the PropertiesGrid
            if (documentControl_ is not null)
                documentControl_.SubScribe_Field(Row, fieldControlAssemblyName, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_AssemblyName);

            captionToolTip = resources.GetString("fieldControlClassName.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlClassName.FieldEditToolTip");
            //
            // fieldControlClassName
            //
            fieldControlClassName.XmlValue = @"";
            this.fieldControlClassName.ParentControl = this;
            this.fieldControlClassName.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ClassName, ReadOnly,
              this.Manager,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ClassName.AllowDBNull,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ClassName.Caption,
              this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlClassName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlClassName.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ClassName.Name, this.fieldControlClassName);
            // subscribing to the PropertiesGrid
            if (documentControl_ is not null)
                documentControl_.SubScribe_Field(Row, fieldControlClassName, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ClassName);

            captionToolTip = resources.GetString("fieldControlClassConfig.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlClassConfig.FieldEditToolTip");
            //
            // fieldControlClassConfig
            //
            fieldControlClassConfig.XmlValue = @"";
            this.fieldControlClassConfig.ParentControl = this;
            this.fieldControlClassConfig.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ClassConfig, ReadOnly,
              this.Manager,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ClassConfig.AllowDBNull,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ClassConfig.Caption,
              this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlClassConfig.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlClassConfig.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ClassConfig.Name, this.fieldControlClassConfig);
            // subscribing to the PropertiesGrid
            if (documentControl_ is not null)
                documentControl_.SubScribe_Field(Row, fieldControlClassConfig, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_ClassConfig);

            captionToolTip = resources.GetString("fieldControlCode.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlCode.FieldEditToolTip");
            //
            // fieldControlCode
            //
            fieldControlCode.XmlValue = @"";
            this.fieldControlCode.ParentControl = this;
            this.fieldControlCode.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Code, ReadOnly,
              this.Manager,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Code.AllowDBNull,
              (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Code.Caption,
              this.toolTip1, captionToolTip, editToolTip);
            this.fieldControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlCode.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Code.Name, this.fieldControlCode);
            // subscribing to the PropertiesGrid
            if (documentControl_ is not null)
                documentControl_.SubScribe_Field(Row, fieldControlCode, (Row as BELLERIA.BLL.Objects.OBJECTTYPE.PARTCOLLMENU).FIELD_Code);

            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                foreach (System.Collections.DictionaryEntry de in FieldControls)
                {
                    FieldControlBase ctl = (FieldControlBase)de.Value;
                    ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
                    this.OBJECTTYPERowPanelMain.Controls.Remove(ctl);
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
        protected override bool ControlCollectionValidate()
        {
            bool result = true;

            result = result && fieldControlTarget.ValidateFieldValue();
            result = result && fieldControlName.ValidateFieldValue();
            result = result && fieldControlCaption.ValidateFieldValue();
            result = result && fieldControlToolTip.ValidateFieldValue();
            result = result && fieldControlIsMenuItem.ValidateFieldValue();
            result = result && fieldControlIsToolBarButton.ValidateFieldValue();
            result = result && fieldControlHotKey.ValidateFieldValue();
            result = result && fieldControlAssemblyName.ValidateFieldValue();
            result = result && fieldControlClassName.ValidateFieldValue();
            result = result && fieldControlClassConfig.ValidateFieldValue();
            result = result && fieldControlCode.ValidateFieldValue();

            this.AfterControlCollectionValidate();

            return result;
        }
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (DesignMode)
                return;

            this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override Panel PanelMain
        {
            get
            {
                return this.OBJECTTYPERowPanelMain;
            }
        }

        /// <summary>
        /// Evaluates all localizable properties of PARTCOLLMENURowControl.
        /// </summary>
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PARTCOLLMENURowControl));

            // Evaluate Summary Template
            if (Row is not null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            if (fieldControlTarget is not null)
            {
                fieldControlTarget.InterfaceResourceSet = resources;
                fieldControlTarget.Localize(localizeParameters);
            }

            if (fieldControlName is not null)
            {
                fieldControlName.InterfaceResourceSet = resources;
                fieldControlName.Localize(localizeParameters);
            }

            if (fieldControlCaption is not null)
            {
                fieldControlCaption.InterfaceResourceSet = resources;
                fieldControlCaption.Localize(localizeParameters);
            }

            if (fieldControlToolTip is not null)
            {
                fieldControlToolTip.InterfaceResourceSet = resources;
                fieldControlToolTip.Localize(localizeParameters);
            }

            if (fieldControlIsMenuItem is not null)
            {
                fieldControlIsMenuItem.InterfaceResourceSet = resources;
                fieldControlIsMenuItem.Localize(localizeParameters);
            }

            if (fieldControlIsToolBarButton is not null)
            {
                fieldControlIsToolBarButton.InterfaceResourceSet = resources;
                fieldControlIsToolBarButton.Localize(localizeParameters);
            }

            if (fieldControlHotKey is not null)
            {
                fieldControlHotKey.InterfaceResourceSet = resources;
                fieldControlHotKey.Localize(localizeParameters);
            }

            if (fieldControlAssemblyName is not null)
            {
                fieldControlAssemblyName.InterfaceResourceSet = resources;
                fieldControlAssemblyName.Localize(localizeParameters);
            }

            if (fieldControlClassName is not null)
            {
                fieldControlClassName.InterfaceResourceSet = resources;
                fieldControlClassName.Localize(localizeParameters);
            }

            if (fieldControlClassConfig is not null)
            {
                fieldControlClassConfig.InterfaceResourceSet = resources;
                fieldControlClassConfig.Localize(localizeParameters);
            }

            if (fieldControlCode is not null)
            {
                fieldControlCode.InterfaceResourceSet = resources;
                fieldControlCode.Localize(localizeParameters);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components is not null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlTarget = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlToolTip = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlIsMenuItem = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsToolBarButton = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlHotKey = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlAssemblyName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlClassName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlClassConfig = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // OBJECTTYPERowPanelMain
            // 
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTarget);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlCaption);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlToolTip);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsMenuItem);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsToolBarButton);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlHotKey);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAssemblyName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassConfig);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlCode);
            this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
            this.OBJECTTYPERowPanelMain.Enter += new EventHandler(this.panelMain_Enter);
            // 
            // fieldControlTarget
            //
            this.fieldControlTarget.AllowNull = true;
            this.fieldControlTarget.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
            this.fieldControlTarget.IsFieldReadOnly = false;
            this.fieldControlTarget.Location = new System.Drawing.Point(20, 20);
            this.fieldControlTarget.Name = "fieldControlTarget";
            this.fieldControlTarget.Row = null;
            this.fieldControlTarget.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTarget.TabIndex = 1;
            this.fieldControlTarget.Value = null;
            // 
            // fieldControlName
            //
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlCaption
            //
            this.fieldControlCaption.AllowNull = true;
            this.fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
            this.fieldControlCaption.IsFieldReadOnly = false;
            this.fieldControlCaption.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCaption.Name = "fieldControlCaption";
            this.fieldControlCaption.Row = null;
            this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCaption.TabIndex = 1;
            this.fieldControlCaption.Value = null;
            // 
            // fieldControlToolTip
            //
            this.fieldControlToolTip.AllowNull = true;
            this.fieldControlToolTip.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00YHQutCw0LfQutCw");
            this.fieldControlToolTip.IsFieldReadOnly = false;
            this.fieldControlToolTip.Location = new System.Drawing.Point(20, 170);
            this.fieldControlToolTip.Name = "fieldControlToolTip";
            this.fieldControlToolTip.Row = null;
            this.fieldControlToolTip.Size = new System.Drawing.Size(450, 50);
            this.fieldControlToolTip.TabIndex = 1;
            this.fieldControlToolTip.Value = null;
            // 
            // fieldControlIsMenuItem
            //
            this.fieldControlIsMenuItem.AllowNull = true;
            this.fieldControlIsMenuItem.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQutC70Y7Rh9Cw0YLRjCDQsiDQvNC10L3Rjg==");
            this.fieldControlIsMenuItem.IsFieldReadOnly = false;
            this.fieldControlIsMenuItem.Location = new System.Drawing.Point(20, 220);
            this.fieldControlIsMenuItem.Name = "fieldControlIsMenuItem";
            this.fieldControlIsMenuItem.Row = null;
            this.fieldControlIsMenuItem.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsMenuItem.TabIndex = 1;
            this.fieldControlIsMenuItem.Value = null;
            // 
            // fieldControlIsToolBarButton
            //
            this.fieldControlIsToolBarButton.AllowNull = true;
            this.fieldControlIsToolBarButton.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JIg0YLRg9C70LHQsNGA");
            this.fieldControlIsToolBarButton.IsFieldReadOnly = false;
            this.fieldControlIsToolBarButton.Location = new System.Drawing.Point(20, 270);
            this.fieldControlIsToolBarButton.Name = "fieldControlIsToolBarButton";
            this.fieldControlIsToolBarButton.Row = null;
            this.fieldControlIsToolBarButton.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsToolBarButton.TabIndex = 1;
            this.fieldControlIsToolBarButton.Value = null;
            // 
            // fieldControlHotKey
            //
            this.fieldControlHotKey.AllowNull = true;
            this.fieldControlHotKey.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtGA0Y/Rh9Cw0Y8g0LrQu9Cw0LLQuNGI0LA=");
            this.fieldControlHotKey.IsFieldReadOnly = false;
            this.fieldControlHotKey.Location = new System.Drawing.Point(20, 320);
            this.fieldControlHotKey.Name = "fieldControlHotKey";
            this.fieldControlHotKey.Row = null;
            this.fieldControlHotKey.Size = new System.Drawing.Size(450, 50);
            this.fieldControlHotKey.TabIndex = 1;
            this.fieldControlHotKey.Value = null;
            // 
            // fieldControlAssemblyName
            //
            this.fieldControlAssemblyName.AllowNull = true;
            this.fieldControlAssemblyName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
            this.fieldControlAssemblyName.IsFieldReadOnly = false;
            this.fieldControlAssemblyName.Location = new System.Drawing.Point(20, 370);
            this.fieldControlAssemblyName.Name = "fieldControlAssemblyName";
            this.fieldControlAssemblyName.Row = null;
            this.fieldControlAssemblyName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAssemblyName.TabIndex = 1;
            this.fieldControlAssemblyName.Value = null;
            // 
            // fieldControlClassName
            //
            this.fieldControlClassName.AllowNull = true;
            this.fieldControlClassName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
            this.fieldControlClassName.IsFieldReadOnly = false;
            this.fieldControlClassName.Location = new System.Drawing.Point(20, 420);
            this.fieldControlClassName.Name = "fieldControlClassName";
            this.fieldControlClassName.Row = null;
            this.fieldControlClassName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlClassName.TabIndex = 1;
            this.fieldControlClassName.Value = null;
            // 
            // fieldControlClassConfig
            //
            this.fieldControlClassConfig.AllowNull = true;
            this.fieldControlClassConfig.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
            this.fieldControlClassConfig.IsFieldReadOnly = false;
            this.fieldControlClassConfig.Location = new System.Drawing.Point(20, 470);
            this.fieldControlClassConfig.Name = "fieldControlClassConfig";
            this.fieldControlClassConfig.Row = null;
            this.fieldControlClassConfig.Size = new System.Drawing.Size(450, 50);
            this.fieldControlClassConfig.TabIndex = 1;
            this.fieldControlClassConfig.Value = null;
            // 
            // fieldControlCode
            //
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.Location = new System.Drawing.Point(490, 20);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Row = null;
            this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCode.TabIndex = 1;
            this.fieldControlCode.Value = null;
            // 
            // PARTCOLLMENURowControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "PARTCOLLMENURowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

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
    }
}
