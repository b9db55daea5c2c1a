/*
 * A Windows Forms row editor for one FIELD_BACKREF record, with two row-reference pickers
 * (PartRef, FieldRef) and two enum pickers (IsDocumentRef, IsAddNewRow) inside a single docked
 * panel. The constructor builds the child controls and localizes them. Init must run next: it sets
 * up the layout helper that the settings-file properties read, then hands off to the base class.
 * The base class drives the ControlCollection* overrides: Init wires each child to its record
 * field, SetValues and ChangeValues copy values between record and children, Validate checks them,
 * and Clear unhooks and disposes them. FieldControls is the name-keyed registry these steps share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Common;
using BELLERIA.GUI.Win;


namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// Элемент строки класса FIELD_BACKREF
    /// </summary>
    public class FIELD_BACKREFRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        #region Поля

        /// <summary>
        /// Главная панель для размещения дочерних контролов
        /// </summary>
        private Panel OBJECTTYPERowPanelMain;

        /// <summary>
        /// Контрол для выбора части
        /// </summary>
        public FieldControlRow fieldControlPartRef;

        /// <summary>
        /// Контрол для выбора поля
        /// </summary>
        public FieldControlRow fieldControlFieldRef;

        /// <summary>
        /// Контрол признака обратной ссылки на документ
        /// </summary>
        public FieldControlEnum fieldControlIsDocumentRef;

        /// <summary>
        /// Контрол признака добавления строки
        /// </summary>
        public FieldControlEnum fieldControlIsAddNewRow;
        #endregion

        #region Конструкторы

        /// <summary>
        /// The parameterless form passes a null manager, so the constructor below skips
        /// localization and only the designer-built controls exist.
        /// </summary>
        public FIELD_BACKREFRowControl() : this(null)
        {
        }

        /// <summary>
        /// Дополнительный префикс для имени файла свойств.
        /// Позволяет иметь разные настройки свойств для
        /// разных экземпляров контрола. Обычно имя диска + имя документа.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;
 
        /// <summary>
        /// Обязательный метод для поддержки конструктора
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// In C# base(manager) runs before this body, so anything the base sets up is in place when
        /// InitializeComponent creates the child field controls.
        /// </summary>
        public FIELD_BACKREFRowControl(IGUIObjectManager manager) :
            base(manager)
        {
            // Children are created before Localize so that doLocalize finds non-null child
            // controls and can localize each of them; localization is skipped in the designer and
            // when no manager was given.
            InitializeComponent();

            // Локализация
            if(!DesignMode && manager!=null)
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }
        #endregion

        #region Методы

        /// <summary>
        /// Инициализация контрола. Строка rowToEdit может быть 
        /// пустой, что символизирует режим добавления записи
        /// </summary>
        /// <param name="guiManager">Ссылка на менеджер GUI объектов</param>
        /// <param name="rowToEdit">Указатель на строку, которую мы сейчас редактируем. Может быть null</param>
        /// <param name="parentRowCollection">ссылка на родительскую коллекцию строк</param>
        /// <param name="documentControl">ссылка на контрол документа, которому принадлежит строка</param>
        /// <param name="readOnly">Признак того, что контрол будет работать в режиме "только читать"</param>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit,
            BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // Инициализация цепочки LayoutHelper-ов
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FIELD_BACKREF",
                    String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                    "FIELD_BACKREF", String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            // The layout helper is assigned before base.Init so that propertiesFileName and
            // propertiesFullFileName, which dereference layoutHelper_, see a value from then on.
            // In add mode (rowToEdit null) the language and layout path come from
            // parentRowCollection.Document, so parentRowCollection must then be non-null; in edit
            // mode they come from the row itself.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Установка дополнительного префикса свойств
        /// </summary>
        /// <param name="prefix">Дополнительный префикс для имени файла свойств</param>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Имя файла свойств
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // Only valid after Init, since layoutHelper_ is assigned there and not in the
                // constructor.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName
        {
            get
            {
                // The full path kept by the same layout helper that supplies the settings file
                // name above; it likewise needs Init to have run.
                return layoutHelper_.FileName;
            }
        }

        #region Инициализация и установка значений дочерных контролов

        /// <summary>
        /// Установка текущих значений из полей записи в дочерние контролы
        /// </summary>
        /// <param name="Row">Строка, в которой берутся значения</param>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Row is cast with "as", so a row that is not a FIELD_BACKREF yields null and the
            // member access throws NullReferenceException; callers must pass this record type.
            // Each child gets its record field as FieldValue.
            fieldControlPartRef.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF).FIELD_PartRef;

            // Each child also receives this control's document type mode and structure name, so
            // all four children work in the same document context as their parent row.
            fieldControlPartRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlPartRef.DocumentStructName = DocumentStructName;

            fieldControlFieldRef.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF).FIELD_FieldRef;

            fieldControlFieldRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlFieldRef.DocumentStructName = DocumentStructName;

            fieldControlIsDocumentRef.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF).FIELD_IsDocumentRef;

            fieldControlIsDocumentRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsDocumentRef.DocumentStructName = DocumentStructName;

            fieldControlIsAddNewRow.FieldValue = (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF).FIELD_IsAddNewRow;

            fieldControlIsAddNewRow.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsAddNewRow.DocumentStructName = DocumentStructName;

            // The base implementation runs only after all four children have their values.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Maps a record field name to its child editor. The switch is case-sensitive, and any name
        /// other than the four listed, including null, returns null rather than throwing.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl ctl = null;
            switch (fieldName)
            {
                case "PartRef":
                    ctl = fieldControlPartRef;
                    break;
                case "FieldRef":
                    ctl = fieldControlFieldRef;
                    break;
                case "IsDocumentRef":
                    ctl = fieldControlIsDocumentRef;
                    break;
                case "IsAddNewRow":
                    ctl = fieldControlIsAddNewRow;
                    break;
            }
            return ctl;
        }

        /// <summary>
        /// Запись текущих значений из дочерних контролов в поля записи
        /// </summary>
        /// <param name="Row">Строка, в которую заносятся значения</param>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // The reverse of ControlCollectionSetValues: each child writes its current value into
            // the matching field of Row through ChangeField. The same "as" cast rule applies, and
            // the base implementation runs last.
            fieldControlPartRef.ChangeField(
                (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF).FIELD_PartRef,Row);

            fieldControlFieldRef.ChangeField(
                (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF).FIELD_FieldRef,Row);

            fieldControlIsDocumentRef.ChangeField(
                (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF).FIELD_IsDocumentRef,Row);

            fieldControlIsAddNewRow.ChangeField(
                (BELLERIA.BLL.Document.IField)(Row as BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF).FIELD_IsAddNewRow,Row);

            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Инициализация дочерних контролов
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Tooltip texts are looked up per child under the keys
            // "<controlName>.FieldCaptionToolTip" and "<controlName>.FieldEditToolTip".
            // ResourceManager.GetString returns null when a key is missing, so a child may receive
            // null tooltips.
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FIELD_BACKREFRowControl));
            string ctlCaption = String.Empty;
            string fieldCaptionToolTip = String.Empty;
            string fieldEditToolTip = String.Empty;

            fieldCaptionToolTip = resourceManager.GetString("fieldControlPartRef.FieldCaptionToolTip");
            fieldEditToolTip = resourceManager.GetString("fieldControlPartRef.FieldEditToolTip");
            // применение свойств к контролу текста
            
            
            fieldControlPartRef.XmlValue = "";
            
            // ParentControl is set before ControlInit so the child already knows its owning row
            // control while it initializes.
            fieldControlPartRef.ParentControl = this;
            // ControlInit binds the child to this.Row and its PartRef field. It passes the
            // read-only mode and the managers, and takes AllowDBNull and Caption from the field's
            // FieldBase metadata, so the record decides whether the value may be empty and what
            // label is shown. The cast here is a direct cast, so a wrong row type throws
            // InvalidCastException.
            fieldControlPartRef.ControlInit(GUIManager,
                this.Row, 
                (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_PartRef,
                ReadOnly, Manager,
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_PartRef).AllowDBNull,
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_PartRef).Caption,
                toolTip1, fieldCaptionToolTip, fieldEditToolTip);

            // Both data-change and error events of the child go to the shared handlers, so every
            // child reports through the same two entry points.
            fieldControlPartRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlPartRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            // The child is registered under the field's Name. doControlCollectionClear later
            // iterates this registry to unhook and dispose the children, and then empties it.
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_PartRef).Name, fieldControlPartRef);

            // Подписка родительского контрола
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlPartRef,
                    (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_PartRef);
            // FieldRef repeats the PartRef sequence: tooltips, parent, ControlInit, event wiring,
            // registration, and subscription with the document control when one exists.
            fieldCaptionToolTip = resourceManager.GetString("fieldControlFieldRef.FieldCaptionToolTip");
            fieldEditToolTip = resourceManager.GetString("fieldControlFieldRef.FieldEditToolTip");
            // применение свойств к контролу текста
            
            
            fieldControlFieldRef.XmlValue = "";
            
            fieldControlFieldRef.ParentControl = this;
            fieldControlFieldRef.ControlInit(GUIManager,
                this.Row, 
                (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_FieldRef,
                ReadOnly, Manager,
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_FieldRef).AllowDBNull,
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_FieldRef).Caption,
                toolTip1, fieldCaptionToolTip, fieldEditToolTip);

            fieldControlFieldRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlFieldRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_FieldRef).Name, fieldControlFieldRef);

            // Подписка родительского контрола
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlFieldRef,
                    (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_FieldRef);
            // IsDocumentRef follows the same sequence, using an enum editor instead of a row
            // picker.
            fieldCaptionToolTip = resourceManager.GetString("fieldControlIsDocumentRef.FieldCaptionToolTip");
            fieldEditToolTip = resourceManager.GetString("fieldControlIsDocumentRef.FieldEditToolTip");
            // применение свойств к контролу текста
            
            
            fieldControlIsDocumentRef.XmlValue = "";
            
            fieldControlIsDocumentRef.ParentControl = this;
            fieldControlIsDocumentRef.ControlInit(GUIManager,
                this.Row, 
                (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_IsDocumentRef,
                ReadOnly, Manager,
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_IsDocumentRef).AllowDBNull,
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_IsDocumentRef).Caption,
                toolTip1, fieldCaptionToolTip, fieldEditToolTip);

            fieldControlIsDocumentRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsDocumentRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_IsDocumentRef).Name, fieldControlIsDocumentRef);

            // Подписка родительского контрола
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlIsDocumentRef,
                    (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_IsDocumentRef);
            // IsAddNewRow is the last child wired up in this method, again with the same sequence.
            fieldCaptionToolTip = resourceManager.GetString("fieldControlIsAddNewRow.FieldCaptionToolTip");
            fieldEditToolTip = resourceManager.GetString("fieldControlIsAddNewRow.FieldEditToolTip");
            // применение свойств к контролу текста
            
            
            fieldControlIsAddNewRow.XmlValue = "";
            
            fieldControlIsAddNewRow.ParentControl = this;
            fieldControlIsAddNewRow.ControlInit(GUIManager,
                this.Row, 
                (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_IsAddNewRow,
                ReadOnly, Manager,
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_IsAddNewRow).AllowDBNull,
                ((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_IsAddNewRow).Caption,
                toolTip1, fieldCaptionToolTip, fieldEditToolTip);

            fieldControlIsAddNewRow.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsAddNewRow.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((BELLERIA.BLL.Fields.FieldBase)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_IsAddNewRow).Name, fieldControlIsAddNewRow);

            // Подписка родительского контрола
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(this.Row, fieldControlIsAddNewRow,
                    (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.OBJECTTYPE.FIELD_BACKREF)this.Row).FIELD_IsAddNewRow);

            // The base implementation runs after all four children are initialized, registered and
            // subscribed.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Метод удаления дочерних контролов
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Any exception while unhooking, removing or disposing ends the loop and turns the
            // result to false; children not yet reached stay attached.
            bool result = true;
            try
            {
                // The registry is only read inside the loop; it is emptied after the loop, because
                // changing a collection while enumerating it throws.
                foreach (System.Collections.DictionaryEntry item in FieldControls)
                {
                    FieldControlBase ctl = (FieldControlBase)item.Value;

                    // Removing a newly created delegate works because .NET compares delegates by
                    // target and method, so it matches the handler added in ControlCollectionInit.
                    ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);

                    // The child is taken off the panel before Dispose so the panel no longer holds
                    // a disposed control.
                    OBJECTTYPERowPanelMain.Controls.Remove(ctl);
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

        #endregion

        protected override bool ControlCollectionValidate()
        {
            // The && chain short-circuits. If PartRef fails, the later ValidateFieldValue calls
            // are skipped. For example, PartRef true and FieldRef false leaves IsDocumentRef and
            // IsAddNewRow unchecked, and the result is false.
            bool result = true;
            result = result && fieldControlPartRef.ValidateFieldValue();
            result = result && fieldControlFieldRef.ValidateFieldValue();
            result = result && fieldControlIsDocumentRef.ValidateFieldValue();
            result = result && fieldControlIsAddNewRow.ValidateFieldValue();

            // Runs whatever the outcome of the checks above, before the result is returned.
            AfterControlCollectionValidate();

            return result;
        }

        #region События самого контрола
        // Эти события соответствуют какому нибудь объекту, например документ, или заголовок и тд
        // События в которых сам контрол отправляет сообщения родителю.
        // По сути, это механизм used controls

        protected override Panel PanelMain { get { return OBJECTTYPERowPanelMain; } }

        /// <summary>
        /// Wired to the panel's Enter event in InitializeComponent. When focus moves into the row,
        /// this raises item selection with this control as an IRowControl, so the owner learns
        /// which row is active.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // In the designer no selection is raised.
            if (DesignMode) return;
            this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        #endregion // --- События ---

        #region ILocalizableControl Members
        /// <summary>
        /// Запустить процесс локализации для активного контрола
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localization runs first, and this control's own resources are applied after
            // it.
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FIELD_BACKREFRowControl));
            // Localize is called from the constructor, before any row has been supplied by Init,
            // so the summary template is set only once a row exists.
            if(Row!=null)
                Row.SummaryTemplate = resourceManager.GetString("SummaryTemplate");


            if (fieldControlPartRef != null)
            {
                // Each child shares this control's resource manager before localizing, so its
                // texts resolve against the FIELD_BACKREFRowControl resources; the null checks
                // guard each child separately.
                fieldControlPartRef.InterfaceResourceSet = resourceManager;
                fieldControlPartRef.Localize(localizeParameters);
            }

            if (fieldControlFieldRef != null)
            {
                fieldControlFieldRef.InterfaceResourceSet = resourceManager;
                fieldControlFieldRef.Localize(localizeParameters);
            }

            if (fieldControlIsDocumentRef != null)
            {
                fieldControlIsDocumentRef.InterfaceResourceSet = resourceManager;
                fieldControlIsDocumentRef.Localize(localizeParameters);
            }

            if (fieldControlIsAddNewRow != null)
            {
                fieldControlIsAddNewRow.InterfaceResourceSet = resourceManager;
                fieldControlIsAddNewRow.Localize(localizeParameters);
            }
        }
        #endregion

        /// <summary>
        /// Очистка ресурсов, используемых после окончания работы контрола
        /// </summary>
        /// <param name="disposing">Значение true, если управляемые ресурсы должны быть удалены и false в противном случае</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a
            // finalizer. The base class then finishes the disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Метод генерится конструктором формочек
        /// </summary>
        private void InitializeComponent()
        {
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlPartRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlFieldRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlIsDocumentRef = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsAddNewRow = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlPartRef);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlFieldRef);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsDocumentRef);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsAddNewRow);
            this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
            this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            this.fieldControlPartRef.AllowNull = true;
            this.fieldControlPartRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KfQsNGB0YLRjA==");
            this.fieldControlPartRef.IsFieldReadOnly = false;
            this.fieldControlPartRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlPartRef.Name = "fieldControlPartRef";
            this.fieldControlPartRef.Row = null;
            this.fieldControlPartRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPartRef.TabIndex = 1;
            this.fieldControlPartRef.Value = null;
            this.fieldControlFieldRef.AllowNull = true;
            this.fieldControlFieldRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LU=");
            this.fieldControlFieldRef.IsFieldReadOnly = false;
            this.fieldControlFieldRef.Location = new System.Drawing.Point(20, 70);
            this.fieldControlFieldRef.Name = "fieldControlFieldRef";
            this.fieldControlFieldRef.Row = null;
            this.fieldControlFieldRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFieldRef.TabIndex = 1;
            this.fieldControlFieldRef.Value = null;
            this.fieldControlIsDocumentRef.AllowNull = true;
            this.fieldControlIsDocumentRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGA0LDRgtC90LDRjyDRgdGB0YvQu9C60LAg0L3QsCDQtNC+0LrRg9C80LXQvdGC");
            this.fieldControlIsDocumentRef.IsFieldReadOnly = false;
            this.fieldControlIsDocumentRef.Location = new System.Drawing.Point(20, 120);
            this.fieldControlIsDocumentRef.Name = "fieldControlIsDocumentRef";
            this.fieldControlIsDocumentRef.Row = null;
            this.fieldControlIsDocumentRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsDocumentRef.TabIndex = 1;
            this.fieldControlIsDocumentRef.Value = null;
            this.fieldControlIsAddNewRow.AllowNull = true;
            this.fieldControlIsAddNewRow.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtCx0LDQstC70Y/RgtGMINGB0YLRgNC+0LrRgw==");
            this.fieldControlIsAddNewRow.IsFieldReadOnly = false;
            this.fieldControlIsAddNewRow.Location = new System.Drawing.Point(20, 170);
            this.fieldControlIsAddNewRow.Name = "fieldControlIsAddNewRow";
            this.fieldControlIsAddNewRow.Row = null;
            this.fieldControlIsAddNewRow.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsAddNewRow.TabIndex = 1;
            this.fieldControlIsAddNewRow.Value = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "FIELD_BACKREFRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region Методы, которые предназначены для перегрузки в наследниках

        /// <summary>
        /// Метод вызывается после окончания инициализации контрола
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// Метод вызывается перед закрытием контрола 
        /// </summary>
        /// <param name="args">Аргумент отменяющий закрытие</param>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }

        /// <summary>
        /// Метод вызывается после проверки корректности данных в дочерних контрола
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        /// <summary>
        /// Метод вызывается конструктором формочек
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }

        /// <summary>
        /// Метод вызывается когда установлены кнопки
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }

        #endregion // Методы, которые предназначены для перегрузки в наследниках

        #region Стандартные кнопки управления

        /// <summary>
        /// Метод вызывается когда нажата кнопка удаления строки
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }

        /// <summary>
        /// Метод вызывается когда нажата кнопка редактирования строки
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }

        /// <summary>
        /// Метод вызывается когда выбрали строку в таблице
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }

        /// <summary>
        /// Метод вызывается когда нажата кнопка редактирования строки
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }

        #endregion

        #endregion
    }
}
