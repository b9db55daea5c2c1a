using BELLERIA.GUI.Win.Common;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDPosition;

namespace BELLERIA.GUI.Win.Objects.STDPosition {
    /// <summary>
    /// Контрол, осуществляющий редактирование или просмотр элементов справочника. Код сгенерирован генератором GUI BELLERIA. 
    /// </summary>
    public class FDPositionRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, BELLERIA.GUI.Win.IRowControl, IActiveItem, IControlLocalizator {
        private System.Windows.Forms.Panel STDPositionRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPositionCode;


        /// <summary>
        /// Конструктор контрола. 
        /// </summary>
        public FDPositionRowControl()
            : this(null) {
        }

        protected string prop_extra_prefix = string.Empty;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор строки
        /// </summary>
        /// <param name="manager"></param>
        public FDPositionRowControl(IGUIObjectManager manager)
            : base(manager) {
            InitializeComponent();
            if (!DesignMode && manager != null) // чтобы VS нормально рисовал контрол в своем дизайнере
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }


        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly) {
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDPosition", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDPosition", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix) {
            this.prop_extra_prefix = prefix;
        }

        protected override string propertiesFileName {
            get {
                return layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName {
            get {
                return layoutHelper_.FileName;
            }
        }

        protected override void ControlCollectionSetValues(IRow Row) {
            //Автогенерация кода
            this.fieldControlName.FieldValue = (BELLERIA.BLL.Document.IField)(Row as FDPosition).FIELD_Name;
            this.fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlName.DocumentStructName = this.DocumentStructName;
            this.fieldControlNote.FieldValue = (BELLERIA.BLL.Document.IField)(Row as FDPosition).FIELD_Note;
            this.fieldControlNote.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlNote.DocumentStructName = this.DocumentStructName;
            this.fieldControlPositionCode.FieldValue = (BELLERIA.BLL.Document.IField)(Row as FDPosition).FIELD_PositionCode;
            this.fieldControlPositionCode.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlPositionCode.DocumentStructName = this.DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }

        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName) {
            BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null;

            switch (fieldName) {
                case "Name":
                    fieldControl = this.fieldControlName;
                    break;
                case "Note":
                    fieldControl = this.fieldControlNote;
                    break;
                case "PositionCode":
                    fieldControl = this.fieldControlPositionCode;
                    break;
            }

            return fieldControl;
        }

        protected override void ControlCollectionChangeValues(IRow Row) {
            //Автогенерация кода
            this.fieldControlName.ChangeField((BELLERIA.BLL.Document.IField)(Row as FDPosition).FIELD_Name, Row);
            this.fieldControlNote.ChangeField((BELLERIA.BLL.Document.IField)(Row as FDPosition).FIELD_Note, Row);
            this.fieldControlPositionCode.ChangeField((BELLERIA.BLL.Document.IField)(Row as FDPosition).FIELD_PositionCode, Row);

            base.ControlCollectionChangeValues(Row); // обязательно, чтобы главный документ синхронизировал значения
        }

        protected override void ControlCollectionInit() {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FDPositionRowControl));

            string toolTipText = string.Empty, toolTipTitle = string.Empty, toolTipStatus = string.Empty;

            // ////////
            //Автогенерация кода
            // ////////


            toolTipTitle = resources.GetString("fieldControlName.FieldCaptionToolTip");
            toolTipStatus = resources.GetString("fieldControlName.FieldEditToolTip");
            this.fieldControlName.XmlValue = "";
            this.fieldControlName.ParentControl = this;
            this.fieldControlName.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDPosition.FDPosition)Row).FIELD_Name, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDPosition.FDPosition)Row).FIELD_Name).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDPosition.FDPosition)Row).FIELD_Name).Caption, this.toolTip1, toolTipTitle, toolTipStatus);
            this.fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDPosition.FDPosition)Row).FIELD_Name).Name, this.fieldControlName);

            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlName, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDPosition.FDPosition)Row).FIELD_Name);


            toolTipTitle = resources.GetString("fieldControlNote.FieldCaptionToolTip");
            toolTipStatus = resources.GetString("fieldControlNote.FieldEditToolTip");
            this.fieldControlNote.XmlValue = "";
            this.fieldControlNote.ParentControl = this;
            this.fieldControlNote.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDPosition.FDPosition)Row).FIELD_Note, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDPosition.FDPosition)Row).FIELD_Note).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDPosition.FDPosition)Row).FIELD_Note).Caption, this.toolTip1, toolTipTitle, toolTipStatus);
            this.fieldControlNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlNote.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDPosition.FDPosition)Row).FIELD_Note).Name, this.fieldControlNote);

            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlNote, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDPosition.FDPosition)Row).FIELD_Note);


            toolTipTitle = resources.GetString("fieldControlPositionCode.FieldCaptionToolTip");
            toolTipStatus = resources.GetString("fieldControlPositionCode.FieldEditToolTip");
            this.fieldControlPositionCode.XmlValue = "";
            this.fieldControlPositionCode.ParentControl = this;
            this.fieldControlPositionCode.ControlInit(GUIManager, Row, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDPosition.FDPosition)Row).FIELD_PositionCode, ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDPosition.FDPosition)Row).FIELD_PositionCode).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDPosition.FDPosition)Row).FIELD_PositionCode).Caption, this.toolTip1, toolTipTitle, toolTipStatus);
            this.fieldControlPositionCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlPositionCode.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.STDPosition.FDPosition)Row).FIELD_PositionCode).Name, this.fieldControlPositionCode);

            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, this.fieldControlPositionCode, (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.STDPosition.FDPosition)Row).FIELD_PositionCode);

            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear() {
            bool result = true;
            try {
                foreach (System.Collections.DictionaryEntry dictionaryEntry in this.FieldControls) {
                    BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)dictionaryEntry.Value;
                    fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    this.STDPositionRowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }

                this.FieldControls.Clear();
            } catch
                {
                result = false;
            }
            return result;
        }

        protected override bool ControlCollectionValidate() {
            bool result = true;
            result = result && fieldControlName.ValidateFieldValue();
            result = result && fieldControlNote.ValidateFieldValue();
            result = result && fieldControlPositionCode.ValidateFieldValue();

            this.AfterControlCollectionValidate();
            return result;
        }

        private void panelMain_Enter(object sender, System.EventArgs e) {
            if (this.DesignMode) return;
            this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override System.Windows.Forms.Panel PanelMain {
            get {
                return STDPositionRowPanelMain;
            }
        }

        /// <summary>
        /// Локализация интерфейса
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters) {
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FDPositionRowControl));


            if (this.Row != null)
                this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            //Автогенерация кода
            if (this.fieldControlName != null) {
                this.fieldControlName.InterfaceResourceSet = resources;
                this.fieldControlName.Localize(localizeParameters);
            }

            if (this.fieldControlNote != null) {
                this.fieldControlNote.InterfaceResourceSet = resources;
                this.fieldControlNote.Localize(localizeParameters);
            }

            if (this.fieldControlPositionCode != null) {
                this.fieldControlPositionCode.InterfaceResourceSet = resources;
                this.fieldControlPositionCode.Localize(localizeParameters);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Меняем обработчики

        private void InitializeComponent() {
            this.STDPositionRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlPositionCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.STDPositionRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            this.STDPositionRowPanelMain.AutoScroll = true;
            this.STDPositionRowPanelMain.Controls.Add(fieldControlName);
            this.STDPositionRowPanelMain.Controls.Add(fieldControlNote);
            this.STDPositionRowPanelMain.Controls.Add(fieldControlPositionCode);
            this.STDPositionRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDPositionRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDPositionRowPanelMain.Name = "STDPositionRowPanelMain";
            this.STDPositionRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDPositionRowPanelMain.TabIndex = 0;
            this.STDPositionRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlNote
            // 
            this.fieldControlNote.AllowNull = true;
            this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
            this.fieldControlNote.IsFieldReadOnly = false;
            this.fieldControlNote.Location = new System.Drawing.Point(20, 70);
            this.fieldControlNote.Name = "fieldControlNote";
            this.fieldControlNote.Row = null;
            this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNote.TabIndex = 1;
            this.fieldControlNote.Value = null;
            // 
            // fieldControlPositionCode
            // 
            this.fieldControlPositionCode.AllowNull = true;
            this.fieldControlPositionCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QmtCf0JTQotCg");
            this.fieldControlPositionCode.IsFieldReadOnly = false;
            this.fieldControlPositionCode.Location = new System.Drawing.Point(20, 120);
            this.fieldControlPositionCode.Name = "fieldControlPositionCode";
            this.fieldControlPositionCode.Row = null;
            this.fieldControlPositionCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPositionCode.TabIndex = 1;
            this.fieldControlPositionCode.Value = null;


            // 
            // FDPositionRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDPositionRowPanelMain);
            this.Name = "FDPositionRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDPositionRowPanelMain, 0);
            this.STDPositionRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Обработчики стратегий вызова методов IBehavior

        protected override void AfterInit_CustomCode() {
            //Автогенерация кода
        }

        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args) {
            //Автогенерация кода
        }



        protected override void AfterControlCollectionValidate_CustomCode() {
            //Автогенерация кода

        }

        protected override void AfterFormDesign_CustomCode() {
            //Автогенерация кода
        }

        protected override void AfterSetButtons_CustomCode() {
            //Автогенерация кода
        }


        protected override void AfterDelete_CustomCode() {
            //Автогенерация кода
        }


        protected override void AfterEdit_CustomCode() {
            //Автогенерация кода
        }



        protected override void AfterSelection_CustomCode() {
            //Автогенерация кода
        }



        protected override void BeforeEdit_CustomCode() {
            //Автогенерация кода
        }

        #endregion
    }
}
