namespace BELLERIA.GUI.Win.Objects.BRIVEVEL
{
    using BELLERIA.GUI.Win;
    using BELLERIA.GUI.Win.Common;
    using BELLERIA.Resources;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Resources;
    using System.Windows.Forms;

    using System;
    using System.Collections;
    using System.Data;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using BELLERIA.BLL.Objects.BRIVEVEL;
    using BELLERIA.GUI.Win.Fields;
    using BELLERIA.GUI.Win.Common;
    using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

    /// <summary>
    /// Табличная часть для редактирования атрибутов и реквизитов объекта.
    /// </summary>
    public class QUAVEVIA_RPTC_TABLERowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
    {
        private System.Windows.Forms.Panel BRIVEVELRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTableRef;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCode;

        /// <summary>
        /// Конструктор
        /// </summary>
        public QUAVEVIA_RPTC_TABLERowControl()
            : this(null)
        {
        }

        protected string prop_extra_prefix = String.Empty;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="manager">Менеджер объектов</param>
        public QUAVEVIA_RPTC_TABLERowControl(IGUIObjectManager manager)
            : base(manager)
        {
            InitializeComponent();

            if (!this.DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Инициализация контрола
        /// </summary>
        /// <param name="rowToEdit">>Версия объекта для просмотра/редактирования</param>
        /// <param name="parentRowCollection">Родительская коллекция</param>
        /// <param name="documentControl">Контрол карточки</param>
        /// <param name="readOnly">Признак "только просмотр"</param>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit,
            BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                        "QUAVEVIA_RPTC_TABLE", string.Empty,
                        parentRowCollection.Document.Language,
                        parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                        "QUAVEVIA_RPTC_TABLE", string.Empty, rowToEdit.Language,
                        rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            this.prop_extra_prefix = prefix;
        }

        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        /// <summary>
        /// Установить свойства по Row
        /// </summary>
        /// <param name="Row">Версия объекта</param>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            this.fieldControlTableRef.FieldValue = (BELLERIA.BLL.Document.IField)(Row as QUAVEVIA_RPTC_TABLE).FIELD_TableRef;
            this.fieldControlTableRef.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlTableRef.DocumentStructName = DocumentStructName;
            this.fieldControlCode.FieldValue = (BELLERIA.BLL.Document.IField)(Row as QUAVEVIA_RPTC_TABLE).FIELD_Code;
            this.fieldControlCode.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlCode.DocumentStructName = DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }

        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl fc = null;

            switch (fieldName)
            {
                case "TableRef":
                    fc = fieldControlTableRef;
                    break;
                case "Code":
                    fc = fieldControlCode;
                    break;
            }

            return fc;
        }

        /// <summary>
        /// Сохранить изменения из контролов в Row
        /// </summary>
        /// <param name="Row">Версия объекта</param>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            this.fieldControlTableRef.ChangeField((BELLERIA.BLL.Document.IField)(Row as QUAVEVIA_RPTC_TABLE).FIELD_TableRef, Row);
            this.fieldControlCode.ChangeField((BELLERIA.BLL.Document.IField)(Row as QUAVEVIA_RPTC_TABLE).FIELD_Code, Row);

            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Инициализация
        /// </summary>
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_RPTC_TABLERowControl));
            string fieldTextToolTip = string.Empty;
            string fieldCaptionToolTip = string.Empty;
            string fieldEditToolTip = string.Empty;
            fieldCaptionToolTip = resources.GetString("fieldControlTableRef" + ".FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlTableRef" + ".FieldEditToolTip");
            this.fieldControlTableRef.XmlValue = "";
            this.fieldControlTableRef.ParentControl = this;
            this.fieldControlTableRef.ControlInit(GUIManager, this.Row, (BELLERIA.BLL.Document.IField)(this.Row as QUAVEVIA_RPTC_TABLE).FIELD_TableRef, this.ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Document.IRow)this.Row as QUAVEVIA_RPTC_TABLE).FIELD_TableRef).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Document.IRow)this.Row as QUAVEVIA_RPTC_TABLE).FIELD_TableRef).Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlTableRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlTableRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)(this.Row as QUAVEVIA_RPTC_TABLE).FIELD_TableRef).Name, fieldControlTableRef);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlTableRef, (BELLERIA.BLL.Document.IField)(this.Row as QUAVEVIA_RPTC_TABLE).FIELD_TableRef);
            fieldCaptionToolTip = resources.GetString("fieldControlCode" + ".FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlCode" + ".FieldEditToolTip");
            this.fieldControlCode.XmlValue = "";
            this.fieldControlCode.ParentControl = this;
            this.fieldControlCode.ControlInit(GUIManager, this.Row, (BELLERIA.BLL.Document.IField)(this.Row as QUAVEVIA_RPTC_TABLE).FIELD_Code, this.ReadOnly, Manager, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Document.IRow)this.Row as QUAVEVIA_RPTC_TABLE).FIELD_Code).AllowDBNull, ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Document.IRow)this.Row as QUAVEVIA_RPTC_TABLE).FIELD_Code).Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlCode.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)(this.Row as QUAVEVIA_RPTC_TABLE).FIELD_Code).Name, fieldControlCode);
            if (this.documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, this.fieldControlCode, (BELLERIA.BLL.Document.IField)(this.Row as QUAVEVIA_RPTC_TABLE).FIELD_Code);
            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                foreach (DictionaryEntry d in FieldControls)
                {
                    FieldControlBase fieldControlBase = (FieldControlBase)d.Value;
                    fieldControlBase.OnDataChanged -= ctl_OnDataChanged;
                    BRIVEVELRowPanelMain.Controls.Remove(fieldControlBase);
                    fieldControlBase.Dispose();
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
            result = result && this.fieldControlTableRef.ValidateFieldValue();
            result = result && this.fieldControlCode.ValidateFieldValue();
            AfterControlCollectionValidate();
            return result;
        }


        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;
            this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl,
                this));
        }

        /// <summary>
        /// Возвращает панель с контролами.
        /// </summary>
        protected override Panel PanelMain
        {
            get { return BRIVEVELRowPanelMain; }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            // скорректироуем параметры локализации
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_RPTC_TABLERowControl));
            if (this.Row != null) this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            if (this.fieldControlTableRef != null)
            {
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.fieldControlTableRef).InterfaceResourceSet = resources;
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.fieldControlTableRef).Localize(localizeParameters);
            }

            if (this.fieldControlCode != null)
            {
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.fieldControlCode).InterfaceResourceSet = resources;
                ((BELLERIA.GUI.Win.Common.LocalizableControlBase)this.fieldControlCode).Localize(localizeParameters);
            }
        }

        /// <summary>
        /// Освобождает ресурсы, занятые панелью редактора.
        /// </summary>
        /// <param name="disposing">Если равно <c>true</c>, то освобождаются все
        /// управляемые ресурсы.</param>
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
            this.BRIVEVELRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlTableRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.BRIVEVELRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // BRIVEVELRowPanelMain
            // 
            this.BRIVEVELRowPanelMain.AutoScroll = true;
            this.BRIVEVELRowPanelMain.Controls.Add(this.fieldControlTableRef);
            this.BRIVEVELRowPanelMain.Controls.Add(this.fieldControlCode);
            this.BRIVEVELRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BRIVEVELRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.BRIVEVELRowPanelMain.Name = "BRIVEVELRowPanelMain";
            this.BRIVEVELRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.BRIVEVELRowPanelMain.TabIndex = 0;
            this.BRIVEVELRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlTableRef
            // 
            this.fieldControlTableRef.AllowNull = true;
            this.fieldControlTableRef.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQsNCx0LvQuNGG0LAg0L7RgtGH0ZHRgtCw");
            this.fieldControlTableRef.IsFieldReadOnly = false;
            this.fieldControlTableRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlTableRef.Name = "fieldControlTableRef";
            this.fieldControlTableRef.Row = null;
            this.fieldControlTableRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTableRef.TabIndex = 1;
            this.fieldControlTableRef.Value = null;
            // 
            // fieldControlCode
            // 
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Row = null;
            this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCode.TabIndex = 1;
            this.fieldControlCode.Value = null;
            // 
            // QUAVEVIA_RPTC_TABLERowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BRIVEVELRowPanelMain);
            this.Name = "QUAVEVIA_RPTC_TABLERowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.BRIVEVELRowPanelMain, 0);
            this.BRIVEVELRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #region Расширение на уровне объекта для кастомизации
        protected override void AfterInit_CustomCode()
        { }
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        { }

        protected override void AfterControlCollectionValidate_CustomCode()
        { }
        protected override void AfterFormDesign_CustomCode()
        { }
        protected override void AfterSetButtons_CustomCode()
        { }
        protected override void AfterDelete_CustomCode()
        {  }
        protected override void AfterEdit_CustomCode()
        { }
        protected override void AfterSelection_CustomCode()
        { }
        protected override void BeforeEdit_CustomCode()
        { }
        #endregion Расширение на уровне объекта для кастомизации
    }
}
