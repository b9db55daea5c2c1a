/*
 * Provides the Windows Forms editor for one localization row, with four field controls: the type
 * drop-down, the key string, the multi-line value and the image. InitializeComponent creates the
 * panel and the four controls. The constructor then localizes them when a manager is supplied.
 * Init builds the layout helper from the row or its parent document before handing over to the
 * base class. The base-class hook overrides copy field values from the row into the controls
 * (ControlCollectionSetValues) and back (ControlCollectionChangeValues), and wire, validate and
 * tear down the controls. Those overrides share the Row, the FieldControls collection keyed by
 * field name, and toolTip1.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDLocalization;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.FDLocalization
{
    /// <summary>
    /// Класс управления строки редактирования "Локализация фронт ресурса BELLERIA"
    /// </summary>
    public class FDLocalizationRowRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Parent of the four field controls, docked to fill the row control. Its Enter event
        /// raises item selection, and doControlCollectionClear removes each field control from it.
        /// </summary>
        Panel FDLocalizationRowPanelMain;

        /// <summary>
        /// Выпадающий список "Тип"
        /// </summary>		
        public FieldControlEnum fieldControlResourceType;

        /// <summary>
        /// Строка "Ключ"
        /// </summary>		
        public FieldControlString fieldControlRowKey;

        /// <summary>
        /// Многострочное поле "Значение"
        /// </summary>		
        public FieldControlMemo fieldControlRowValue;

        /// <summary>
        /// Изображение "Изображение"
        /// </summary>		
        public FieldControlImage fieldControlTheImage;

        /// <summary>
        /// Конструктор без параметров
        /// </summary>
        public FDLocalizationRowRowControl()
            : this(null)
        { }

        /// <summary>
        /// Конструктор с параметрами
        /// </summary>
        /// <param name="manager">Менеджер объектов</param>
        public FDLocalizationRowRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            //
            // Требуется для поддержки конструктора формы Windows Forms
            //
            InitializeComponent();

            //
            // Получаем языковые файлы
            //
            if (!DesignMode && manager != null)
                this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// Инициализация настроек
        /// </summary>
        /// <param name="guiManager">Конструктор GUI управляющего класса</param>
        /// <param name="rowToEdit">Строка с данными</param>
        /// <param name="parentRowCollection">Родительская колекция строк</param>
        /// <param name="documentControl">Родительский контрол документа</param>
        /// <param name="readOnly">Только для чтения</param>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            //
            // Иначе тянет от ориджинального объекта (важно при вставке объекта из клипбоарда)
            //
            if (rowToEdit == null)
            {
                // With no row to edit, the language and the layouts path come from the parent
                // collection's document, so parentRowCollection must not be null in this case.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDLocalizationRow",
                    string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // With a row present, the language and layouts path are read from the row and its
                // own manager instead of from the parent collection.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDLocalizationRow",
                    string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            // layoutHelper_ is assigned above before the base initialization, so the two
            // properties-file properties below can be read from this point on.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Holds the prefix given to setPropertiesPrefix; it starts as an empty string.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Stores the given prefix as it is, with no checks, overwriting any earlier value.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
        /// <summary>
        /// Полноценный путь к XML файлу свойств колонок таблицы строки
        /// </summary>
        protected override string propertiesFileName
        {
            // Reads layoutHelper_, which Init assigns, so this property relies on Init having run.
            get
            {
                // The layout helper was created with the RowControl layout type, the
                // "FDLocalizationRow" name and the current language, and it resolves the settings
                // file name from them.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Полноценный путь к XML файлу свойств колонок таблицы строки
        /// </summary>
        protected override string propertiesFullFileName
        {
            // Like propertiesFileName, this depends on layoutHelper_ having been created in Init.
            get
            {
                // Returns the helper's full file name, as opposed to the settings file name
                // returned by propertiesFileName.
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Перенести значения полей из редактируемой строки "Локализация фронт ресурса BELLERIA"
        /// в поля ввода контрола
        /// </summary>
        /// <param name="Row">Редактируемая строка</param>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // The "as" cast yields null for a row that is not an FDLocalizationRow, and the member
            // access then throws NullReferenceException. Each control receives its matching row
            // field together with this control's DocumentTypeMode and DocumentStructName.
            this.fieldControlResourceType.FieldValue = (IField)(Row as FDLocalizationRow).FIELD_ResourceType;
            this.fieldControlResourceType.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlResourceType.DocumentStructName = DocumentStructName;
            this.fieldControlRowKey.FieldValue = (IField)(Row as FDLocalizationRow).FIELD_RowKey;
            this.fieldControlRowKey.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlRowKey.DocumentStructName = DocumentStructName;
            this.fieldControlRowValue.FieldValue = (IField)(Row as FDLocalizationRow).FIELD_RowValue;
            this.fieldControlRowValue.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlRowValue.DocumentStructName = DocumentStructName;
            this.fieldControlTheImage.FieldValue = (IField)(Row as FDLocalizationRow).FIELD_TheImage;
            this.fieldControlTheImage.DocumentTypeMode = DocumentTypeMode;
            this.fieldControlTheImage.DocumentStructName = DocumentStructName;
            // The base handling runs only after all four controls have received their fields.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Получить интерфейс контрола с указанным именем поля
        /// </summary>
        /// <param name="fieldName"> Имя поля строки строки</param>
        /// <returns> Интерфейс контрола ввода объекта IFieldControl</returns>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Remains null for any name without a matching case.
            IFieldControl fieldControl = null;
            // The string switch compares names exactly and case-sensitively. For example, "RowKey"
            // returns fieldControlRowKey, while "rowkey" or an empty string returns null.
            switch (fieldName)
            {
                case "ResourceType":
                    fieldControl = fieldControlResourceType;
                    break;

                case "RowKey":
                    fieldControl = fieldControlRowKey;
                    break;

                case "RowValue":
                    fieldControl = fieldControlRowValue;
                    break;

                case "TheImage":
                    fieldControl = fieldControlTheImage;
                    break;

                default:
                    break;
            }
            return fieldControl;
        }

        /// <summary>
        /// Перенести значения полей ввода контрола в редактируемую строку
        /// "Локализация фронт ресурса BELLERIA"
        /// </summary>
        /// <param name="Row">Редактируемая строка</param>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Each control writes its edited value into the given field of Row, which is also
            // passed along. The order of writes is type, key, value, then image.
            this.fieldControlResourceType.ChangeField((IField)(Row as FDLocalizationRow).FIELD_ResourceType, Row);
            this.fieldControlRowKey.ChangeField((IField)(Row as FDLocalizationRow).FIELD_RowKey, Row);
            this.fieldControlRowValue.ChangeField((IField)(Row as FDLocalizationRow).FIELD_RowValue, Row);
            this.fieldControlTheImage.ChangeField((IField)(Row as FDLocalizationRow).FIELD_TheImage, Row);
            // The base handling runs after all four fields have been written back to the row.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Инициализация полей ввода уровня представления
        /// </summary>
        protected override void ControlCollectionInit()
        {
            //Инициализация "Выпадающий список "Тип""
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDLocalizationRowRowControl));
            // Both tooltip texts are reloaded from this class's resources for each control, under
            // the keys "<control name>.FieldCaptionToolTip" and "<control name>.FieldEditToolTip".
            string fieldCaptionToolTip__ = String.Empty;
            string fieldEditToolTip__ = String.Empty;
            fieldCaptionToolTip__ = resources.GetString("fieldControlResourceType.FieldCaptionToolTip");
            fieldEditToolTip__ = resources.GetString("fieldControlResourceType.FieldEditToolTip");
            // XmlValue is reset to an empty string before ControlInit runs.
            fieldControlResourceType.XmlValue = "";
            fieldControlResourceType.ParentControl = this;
            // ControlInit receives the row field, the read-only flag, the manager, and the field's
            // AllowDBNull and Caption. The direct casts throw InvalidCastException if Row is not
            // an FDLocalizationRow.
            fieldControlResourceType.ControlInit(GUIManager, Row, ((FDLocalizationRow)Row).FIELD_ResourceType, ReadOnly, Manager, ((FieldBase)((FDLocalizationRow)Row).FIELD_ResourceType).AllowDBNull, ((FieldBase)((FDLocalizationRow)Row).FIELD_ResourceType).Caption, this.toolTip1, fieldCaptionToolTip__, fieldEditToolTip__);
            // Edits and errors from the control are routed to this row control's shared handlers.
            fieldControlResourceType.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlResourceType.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            // The control is registered under the field's Name, which is the key
            // doControlCollectionClear later walks over.
            this.FieldControls.Add(((FieldBase)((FDLocalizationRow)Row).FIELD_ResourceType).Name, fieldControlResourceType);
            // Field subscription happens only when a document control is attached; otherwise the
            // control works without it.
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlResourceType, ((FDLocalizationRow)Row).FIELD_ResourceType);

            //Инициализация "Строка "Ключ""
            fieldCaptionToolTip__ = resources.GetString("fieldControlRowKey.FieldCaptionToolTip");
            // The same sequence for the key string: tooltips, reset, ControlInit, handlers,
            // registration and optional subscription.
            fieldEditToolTip__ = resources.GetString("fieldControlRowKey.FieldEditToolTip");
            fieldControlRowKey.XmlValue = "";
            fieldControlRowKey.ParentControl = this;
            fieldControlRowKey.ControlInit(GUIManager, Row, ((FDLocalizationRow)Row).FIELD_RowKey, ReadOnly, Manager, ((FieldBase)((FDLocalizationRow)Row).FIELD_RowKey).AllowDBNull, ((FieldBase)((FDLocalizationRow)Row).FIELD_RowKey).Caption, this.toolTip1, fieldCaptionToolTip__, fieldEditToolTip__);
            fieldControlRowKey.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlRowKey.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((FieldBase)((FDLocalizationRow)Row).FIELD_RowKey).Name, fieldControlRowKey);
            // Subscribes the key control to the document control, if one is attached.
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlRowKey, ((FDLocalizationRow)Row).FIELD_RowKey);

            //Инициализация "Многострочное поле "Значение""
            fieldCaptionToolTip__ = resources.GetString("fieldControlRowValue.FieldCaptionToolTip");
            // Repeats the sequence for the multi-line value control.
            fieldEditToolTip__ = resources.GetString("fieldControlRowValue.FieldEditToolTip");
            fieldControlRowValue.XmlValue = "";
            fieldControlRowValue.ParentControl = this;
            fieldControlRowValue.ControlInit(GUIManager, Row, ((FDLocalizationRow)Row).FIELD_RowValue, ReadOnly, Manager, ((FieldBase)((FDLocalizationRow)Row).FIELD_RowValue).AllowDBNull, ((FieldBase)((FDLocalizationRow)Row).FIELD_RowValue).Caption, this.toolTip1, fieldCaptionToolTip__, fieldEditToolTip__);
            fieldControlRowValue.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlRowValue.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((FieldBase)((FDLocalizationRow)Row).FIELD_RowValue).Name, fieldControlRowValue);
            // Subscribes the value control to the document control, if one is attached.
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlRowValue, ((FDLocalizationRow)Row).FIELD_RowValue);

            //Инициализация "Изображение "Изображение""
            fieldCaptionToolTip__ = resources.GetString("fieldControlTheImage.FieldCaptionToolTip");
            // Repeats the sequence for the image control, the last of the four.
            fieldEditToolTip__ = resources.GetString("fieldControlTheImage.FieldEditToolTip");
            fieldControlTheImage.XmlValue = "";
            fieldControlTheImage.ParentControl = this;
            fieldControlTheImage.ControlInit(GUIManager, Row, ((FDLocalizationRow)Row).FIELD_TheImage, ReadOnly, Manager, ((FieldBase)((FDLocalizationRow)Row).FIELD_TheImage).AllowDBNull, ((FieldBase)((FDLocalizationRow)Row).FIELD_TheImage).Caption, this.toolTip1, fieldCaptionToolTip__, fieldEditToolTip__);
            fieldControlTheImage.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlTheImage.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((FieldBase)((FDLocalizationRow)Row).FIELD_TheImage).Name, fieldControlTheImage);
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, fieldControlTheImage, ((FDLocalizationRow)Row).FIELD_TheImage);
            // The base initialization runs after all four controls are registered in
            // FieldControls.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Разрушить все поля ввода уровня представления
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Starts as true and becomes false if any step below throws.
            bool ret = true;
            try
            {
                // Walks every registered field control, detaches its OnDataChanged handler,
                // removes it from the main panel and disposes it.
                foreach (DictionaryEntry item in this.FieldControls)
                {
                    IFieldControl col = (IFieldControl)item.Value;
                    col.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
                    this.FDLocalizationRowPanelMain.Controls.Remove((Control)col);
                    ((Control)col).Dispose();
                }
                // Clear is reached only if the loop finished. After an exception, the catch
                // returns false and FieldControls keeps its entries.
                this.FieldControls.Clear();
            }
            catch
            {
                // Any exception is swallowed here, so callers learn of a failure only through the
                // false return value.
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Провести необходимые проверки корректности заполнения полей ввода контрола
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // Each && short-circuits, so validation stops at the first failing control. For
            // example, if the key fails, the value and image controls are not validated and the
            // result is false.
            bool ret = true;
            //Выпадающий список "Тип"
            ret = ret && fieldControlResourceType.ValidateFieldValue();
            //Строка "Ключ"
            ret = ret && fieldControlRowKey.ValidateFieldValue();
            //Многострочное поле "Значение"
            ret = ret && fieldControlRowValue.ValidateFieldValue();
            //Изображение "Изображение"
            ret = ret && fieldControlTheImage.ValidateFieldValue();
            // Runs whatever the result of the checks above, including after a failure.
            AfterControlCollectionValidate();
            return ret;
        }

        /// <summary>
        /// Обработчик события о входе в панель (должен вызывать событие Rise_OnItemSelect)
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // Skipped in the designer so that no selection event is raised at design time.
            if (DesignMode)
                return;
            // Reports this row control as the active IRowControl item.
            this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }
        #region RowControl Members

        /// <summary>
        /// Свойсто: Панель формы
        /// </summary>		
        protected override Panel PanelMain
        {
            // Exposes the main panel to the base class.
            get
            {
                // Returns the panel that holds the four field controls.
                return FDLocalizationRowPanelMain;
            }
        }
        #endregion

        #region Localizer
        // Функции для динамической локализации формы
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localization runs first, and the resources for this class are loaded after
            // it.
            base.doLocalize(localizeParameters);

            // A new resource manager is created on every call and is handed to each field control
            // below.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDLocalizationRowRowControl));
            // The summary template is set only when a row is attached.
            if (this.Row != null)
                this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // контрол - выпадающий список "Тип"
            if (fieldControlResourceType != null)
            {
                // The null checks let this run before the field controls exist. Each control gets
                // the shared resource set and then localizes itself with the same parameters.
                fieldControlResourceType.InterfaceResourceSet = resources;
                fieldControlResourceType.Localize(localizeParameters);
            }
            // контрол - строка "Ключ"
            if (fieldControlRowKey != null)
            {
                // Localizes the key control in the same way.
                fieldControlRowKey.InterfaceResourceSet = resources;
                fieldControlRowKey.Localize(localizeParameters);
            }
            // контрол - многострочное поле "Значение"
            if (fieldControlRowValue != null)
            {
                // Localizes the value control in the same way.
                fieldControlRowValue.InterfaceResourceSet = resources;
                fieldControlRowValue.Localize(localizeParameters);
            }
            // контрол - изображение "Изображение"
            if (fieldControlTheImage != null)
            {
                // Localizes the image control in the same way.
                fieldControlTheImage.InterfaceResourceSet = resources;
                fieldControlTheImage.Localize(localizeParameters);
            }
        }

        /// <summary>
        /// Освобождение занятых ресурсов
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only when it is set.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base disposal always runs last, whether or not disposing is true.
            base.Dispose(disposing);
        }

        #endregion Localizer
        #region Component Designer generated code

        /// <summary>
        /// Container for designer components. It is disposed in Dispose(bool) when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.FDLocalizationRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlResourceType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlRowKey = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlRowValue = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlTheImage = new BELLERIA.GUI.Win.Fields.FieldControlImage(this.GUIObjectManager);
            this.FDLocalizationRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDLocalizationRowPanelMain
            // 
            this.FDLocalizationRowPanelMain.AutoScroll = true;
            this.FDLocalizationRowPanelMain.Controls.Add(this.fieldControlResourceType);
            this.FDLocalizationRowPanelMain.Controls.Add(this.fieldControlRowKey);
            this.FDLocalizationRowPanelMain.Controls.Add(this.fieldControlRowValue);
            this.FDLocalizationRowPanelMain.Controls.Add(this.fieldControlTheImage);
            this.FDLocalizationRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDLocalizationRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDLocalizationRowPanelMain.Name = "FDLocalizationRowPanelMain";
            this.FDLocalizationRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDLocalizationRowPanelMain.TabIndex = 0;
            this.FDLocalizationRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlResourceType
            // 
            this.fieldControlResourceType.AllowNull = true;
            this.fieldControlResourceType.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/");
            this.fieldControlResourceType.IsFieldReadOnly = false;
            this.fieldControlResourceType.Location = new System.Drawing.Point(20, 20);
            this.fieldControlResourceType.Name = "fieldControlResourceType";
            this.fieldControlResourceType.Row = null;
            this.fieldControlResourceType.Size = new System.Drawing.Size(450, 50);
            this.fieldControlResourceType.TabIndex = 1;
            this.fieldControlResourceType.Value = null;
            // 
            // fieldControlRowKey
            // 
            this.fieldControlRowKey.AllowNull = true;
            this.fieldControlRowKey.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQu9GO0Yc=");
            this.fieldControlRowKey.IsFieldReadOnly = false;
            this.fieldControlRowKey.Location = new System.Drawing.Point(20, 70);
            this.fieldControlRowKey.Name = "fieldControlRowKey";
            this.fieldControlRowKey.Row = null;
            this.fieldControlRowKey.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRowKey.TabIndex = 1;
            this.fieldControlRowKey.Value = null;
            // 
            // fieldControlRowValue
            // 
            this.fieldControlRowValue.AllowNull = true;
            this.fieldControlRowValue.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjQtQ==");
            this.fieldControlRowValue.IsFieldReadOnly = false;
            this.fieldControlRowValue.Location = new System.Drawing.Point(20, 120);
            this.fieldControlRowValue.Name = "fieldControlRowValue";
            this.fieldControlRowValue.Row = null;
            this.fieldControlRowValue.Size = new System.Drawing.Size(450, 50);
            this.fieldControlRowValue.TabIndex = 1;
            this.fieldControlRowValue.Value = null;
            // 
            // fieldControlTheImage
            // 
            this.fieldControlTheImage.AllowNull = true;
            this.fieldControlTheImage.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQt9C+0LHRgNCw0LbQtdC90LjQtQ==");
            this.fieldControlTheImage.IsFieldReadOnly = false;
            this.fieldControlTheImage.Location = new System.Drawing.Point(20, 170);
            this.fieldControlTheImage.Name = "fieldControlTheImage";
            this.fieldControlTheImage.Row = null;
            this.fieldControlTheImage.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheImage.TabIndex = 1;
            this.fieldControlTheImage.Value = null;
            // 
            // FDLocalizationRowRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDLocalizationRowPanelMain);
            this.Name = "FDLocalizationRowRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDLocalizationRowPanelMain, 0);
            this.FDLocalizationRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
        #region Event Handlers

        /// <summary>
        /// После инициализации контрола. (Ввести свои параметры инициализации в данную функцию)
        /// </summary>		
        protected override void AfterInit_CustomCode()
        {

        }

        /// <summary>
        /// Пользовательский код обработки события перед закрытием панели.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {

        }

        /// <summary>
        /// Окончание проверки всех полей строки (Ввести свои правила работы с контролом)
        /// </summary>		
        protected override void AfterControlCollectionValidate_CustomCode()
        {

        }

        /// <summary>
        /// Пользовательский код обработчика события: После создания оформления формы
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {

        }

        /// <summary>
        /// Пользовательский код обработчика события: После действий по обработке кнопок
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {

        }

        /// <summary>
        /// Пользовательский код обработчика события: После удаления строки
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {

        }

        /// <summary>
        /// Пользовательский код обработчика события: После переключения строки в режим редактирования
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {

        }

        /// <summary>
        /// Пользовательский код обработчика события: После выделения строки таблицы
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {

        }

        /// <summary>
        /// Пользовательский код обработчика события: Перед переключением строки в режим редактирования
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {

        }

        #endregion Event Handlers

    }
}
