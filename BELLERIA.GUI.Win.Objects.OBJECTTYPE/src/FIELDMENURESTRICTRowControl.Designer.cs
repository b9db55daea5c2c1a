namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE {
    public class FIELDMENURESTRICTRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose( bool disposing ) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlTheFieldMethod = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlAllowIt = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // OBJECTTYPERowPanelMain
            // 
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlSequence);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheFieldMethod);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAllowIt);
            this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
            this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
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
            // fieldControlTheFieldMethod
            // 
            this.fieldControlTheFieldMethod.AllowNull = true;
            this.fieldControlTheFieldMethod.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtCDQv9C+0LvRjw==");
            this.fieldControlTheFieldMethod.IsFieldReadOnly = false;
            this.fieldControlTheFieldMethod.Location = new System.Drawing.Point(20, 70);
            this.fieldControlTheFieldMethod.Name = "fieldControlTheFieldMethod";
            this.fieldControlTheFieldMethod.Row = null;
            this.fieldControlTheFieldMethod.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheFieldMethod.TabIndex = 1;
            this.fieldControlTheFieldMethod.Value = null;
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
            // FIELDMENURESTRICTRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "FIELDMENURESTRICTRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;

        protected string prop_extra_prefix = string.Empty;

        #endregion

        #region Поля
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheFieldMethod;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAllowIt;

        public FIELDMENURESTRICTRowControl() : this(null) {}

        public FIELDMENURESTRICTRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager) : base(manager)
        {
            InitializeComponent();
            if ( ! DesignMode && manager != null ) {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly) {
            if (rowToEdit == null)
            {
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FIELDMENURESTRICT", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                this.layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FIELDMENURESTRICT", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        #endregion
        #region ExtraPrefix

        public void setPropertiesPrefix(string prefix)
        {
            this.prop_extra_prefix = prefix;
        }

        #endregion
        #region Свойства

        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        #endregion

        #region Инициализация содержимого
        #region ControlCollectionSetValues
        /// <summary>
        /// Устятановка значений подчиненных контрлов в значения полей Row
        /// <summary>
        /// <param name="Row">Редактируемый Row</param>
        /// <returns>нет</returns>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            this.fieldControlSequence.FieldValue = ((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_Sequence);
            this.fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlSequence.DocumentStructName = DocumentStructName;
            this.fieldControlTheFieldMethod.FieldValue = ((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_TheFieldMethod);
            this.fieldControlTheFieldMethod.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlTheFieldMethod.DocumentStructName = DocumentStructName;
            this.fieldControlAllowIt.FieldValue = ((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_AllowIt);
            this.fieldControlAllowIt.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlAllowIt.DocumentStructName = DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }
        #endregion

        #region GetFieldControl
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl ctl = null;
            switch (fieldName)
            {
                case "Sequence":
                    ctl = this.fieldControlSequence;
                    break;
                case "TheFieldMethod":
                    ctl = this.fieldControlTheFieldMethod;
                    break;
                case "AllowIt":
                    ctl = this.fieldControlAllowIt;
                    break;
                default:
                    break;
            }

            return ctl;
        }
        #endregion

        #region ControlCollectionChangeValues
        /// <summary>
        /// Изменяет значения в полях Row при изменении значений в подчиненных контрлах
        /// <summary>
        /// <param name="Row">Row</param> 
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            this.fieldControlSequence.ChangeField(((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_Sequence), Row);
            this.fieldControlTheFieldMethod.ChangeField(((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_TheFieldMethod), Row);
            this.fieldControlAllowIt.ChangeField(((BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_AllowIt), Row);
            base.ControlCollectionChangeValues(Row);
        }
        #endregion

        #region ControlCollectionInit
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(FIELDMENURESTRICTRowControl));
            string caption = string.Empty;
            string captiontTooltip = string.Empty;
            string editTooltip = string.Empty;
                captiontTooltip = manager.GetString("fieldControlSequence.FieldCaptionToolTip");
                editTooltip = manager.GetString("fieldControlSequence.FieldEditToolTip");
                this.fieldControlSequence.XmlValue = "";
                this.fieldControlSequence.ParentControl = this;
                this.fieldControlSequence.ControlInit(GUIManager, this.Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_Sequence, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_Sequence.AllowDBNull, ((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_Sequence.Caption, toolTip1, captiontTooltip, editTooltip);
                this.fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlSequence.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_Sequence.Name, fieldControlSequence );
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlSequence, ((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_Sequence);
                captiontTooltip = manager.GetString("fieldControlTheFieldMethod.FieldCaptionToolTip");
                editTooltip = manager.GetString("fieldControlTheFieldMethod.FieldEditToolTip");
                this.fieldControlTheFieldMethod.XmlValue = "";
                this.fieldControlTheFieldMethod.ParentControl = this;
                this.fieldControlTheFieldMethod.ControlInit(GUIManager, this.Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_TheFieldMethod, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_TheFieldMethod.AllowDBNull, ((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_TheFieldMethod.Caption, toolTip1, captiontTooltip, editTooltip);
                this.fieldControlTheFieldMethod.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlTheFieldMethod.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_TheFieldMethod.Name, fieldControlTheFieldMethod );
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlTheFieldMethod, ((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_TheFieldMethod);
                captiontTooltip = manager.GetString("fieldControlAllowIt.FieldCaptionToolTip");
                editTooltip = manager.GetString("fieldControlAllowIt.FieldEditToolTip");
                this.fieldControlAllowIt.XmlValue = "";
                this.fieldControlAllowIt.ParentControl = this;
                this.fieldControlAllowIt.ControlInit(GUIManager, this.Row, ((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_AllowIt, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_AllowIt.AllowDBNull, ((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_AllowIt.Caption, toolTip1, captiontTooltip, editTooltip);
                this.fieldControlAllowIt.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                this.fieldControlAllowIt.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_AllowIt.Name, fieldControlAllowIt );
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, this.fieldControlAllowIt, ((BELLERIA.BLL.Objects.OBJECTTYPE.FIELDMENURESTRICT)Row).FIELD_AllowIt);
            base.ControlCollectionInit();
        }
        #endregion

        #region doControlCollectionClear
        protected override bool doControlCollectionClear()
        {
            bool ret = true;
            try
            {
                foreach (System.Collections.DictionaryEntry entry in this.FieldControls)
                {
                    BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = ((BELLERIA.GUI.Win.Fields.FieldControlBase)entry.Value);
                    fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    this.OBJECTTYPERowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }
                this.FieldControls.Clear();
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        #endregion

        #region ControlCollectionValidate
        /// <summary>
        /// Проверяет корректность полей
        /// <summary>
        protected override bool ControlCollectionValidate()
        {
            bool valid = true;
            valid = valid && this.fieldControlSequence.ValidateFieldValue();
            valid = valid && this.fieldControlTheFieldMethod.ValidateFieldValue();
            valid = valid && this.fieldControlAllowIt.ValidateFieldValue();

            AfterControlCollectionValidate();
            return valid;
        }
        #endregion
        #endregion

        #region События (EventHandler-ы)

        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (this.DesignMode) return;
            Rise_OnItemSelect(new GUI.GUIEvents.ActiveItemArgument(GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        #endregion

        /// <summary>
        /// Главная панель контрола записи
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return OBJECTTYPERowPanelMain; }
        }
        #region Локализация

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(FIELDMENURESTRICTRowControl));
            if (this.Row != null)
                this.Row.SummaryTemplate = manager.GetString("SummaryTemplate");
            if (this.fieldControlSequence != null)
            {
                this.fieldControlSequence.InterfaceResourceSet = manager;
                this.fieldControlSequence.Localize(localizeParameters);
            }
            if (this.fieldControlTheFieldMethod != null)
            {
                this.fieldControlTheFieldMethod.InterfaceResourceSet = manager;
                this.fieldControlTheFieldMethod.Localize(localizeParameters);
            }
            if (this.fieldControlAllowIt != null)
            {
                this.fieldControlAllowIt.InterfaceResourceSet = manager;
                this.fieldControlAllowIt.Localize(localizeParameters);
            }
        }
        #endregion
        #region Custom code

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


        #endregion


    }
}
