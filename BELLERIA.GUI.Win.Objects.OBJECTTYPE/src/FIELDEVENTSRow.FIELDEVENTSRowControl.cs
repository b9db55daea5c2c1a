/*
 * Edits one FIELDEVENTS record in a Windows Forms row control by binding six field controls to the
 * row's Target, BllEvent, EventCode, AssemblyName, ClassName and ClassConfig fields. The
 * constructor builds the controls and, at run time with a manager, localizes them. Init creates a
 * LayoutHelper before calling base Init, and the settings file names are then read from that
 * helper. Values go from row to controls in ControlCollectionSetValues and back in
 * ControlCollectionChangeValues. ControlCollectionInit wires each control to the row, stores it in
 * FieldControls under its BLL field name and subscribes it to the document control, while
 * doControlCollectionClear detaches and disposes what FieldControls holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using BELLERIA.GUI.GUIEvents;

using BELLERIA.Common;
using BELLERIA.Resources;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.OBJECTTYPE;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// Класс визуального контроля для редактирования записи из таблицы БД  FIELDEVENTS - События полей
    /// (сгенерирован автоматически 20.01.2021 8:20:43)<br />
    /// </summary>
    public class FIELDEVENTSRowControl : PieceRowControlBase, IRowControl
    {
        /// <summary>
        /// Panel that hosts all six field controls. It is docked to Fill, exposed through
        /// PanelMain, and doControlCollectionClear removes field controls from it before disposing
        /// them.
        /// </summary>
        private System.Windows.Forms.Panel OBJECTTYPERowPanelMain;
        /// <summary>
        /// One public field control per FIELDEVENTS field, all created in InitializeComponent.
        /// GetFieldControl maps field names to them, and ControlCollectionInit ties each one to the
        /// matching field of Row.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTarget;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlBllEvent;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlEventCode;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlAssemblyName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlClassName;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlClassConfig;

        /// <summary>
        /// Chains to the manager constructor with null, so the initial localization there is
        /// skipped.
        /// </summary>
        public FIELDEVENTSRowControl()
            : this(null)
        {
        }

        /// <summary>
        /// Holds the prefix passed to setPropertiesPrefix and starts out as an empty string.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Container disposed in Dispose(bool), but only when it is non-null and disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FIELDEVENTSRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            // The controls must exist before Localize runs. doLocalize skips any field control
            // that is still null, so calling Localize earlier would quietly leave the fields
            // unlocalized.
            InitializeComponent();

            // Localization happens only at run time and only when a manager was supplied, so the
            // parameterless constructor path never localizes here.
            if ((!DesignMode)&&(manager != null))
            {
                // первичная локализация
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Builds the layout helper for the "FIELDEVENTS" row-control layout and then hands off to
        /// base Init. Language and layout path come from the edited row when there is one, and
        /// otherwise from the document of the parent collection.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit,
          IRowCollection parentRowCollection, IDocumentControl documentControl,
          bool readOnly)
        {
            // получить BLL-версию Layout нашей строки
            if (rowToEdit == null)
            {
                // With no row to edit, parentRowCollection must be non-null, because its Document
                // supplies the language and its Manager's session supplies the layouts path.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                    BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FIELDEVENTS",
                    String.Empty, parentRowCollection.Document.Language,
                    parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // When a row is given, its own Language and its Manager's SessionInfo.PathLayouts
                // are used instead, and parentRowCollection is not touched in this branch.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(
                    BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FIELDEVENTS",
                    String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }

            // layoutHelper_ is assigned before this call, so propertiesFileName and
            // propertiesFullFileName, which dereference it without a check, can be read from here
            // on.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Only stores the prefix in prop_extra_prefix and does nothing else in this class.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Settings file name taken from the layout helper that Init created, so it can be read
        /// only after Init has run.
        /// </summary>
        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        /// <summary>
        /// Full file name of the layout, read from the same helper, with the same requirement that
        /// Init has run first.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        #region Методы строки ввода, отвечающие за работу контролов

        /// <summary>
        /// Устанавливает в коллекции контролов значения из указанной строки
        /// объекта.
        /// Функция переопределяется наследниками и вызывается в том числе и из
        /// установки строки Row.
        /// </summary>
        /// <param name="Row">Строка, из которой следует взять устанавливаемые
        /// значения.
        /// </param>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // здесь перенос из таблицы в контролы

            fieldControlTarget.FieldValue = (Row as FIELDEVENTS).FIELD_Target;
            // Each control receives its field value together with this row control's
            // DocumentTypeMode and DocumentStructName. Row must be a FIELDEVENTS, because the "as"
            // cast yields null for any other type and the next member access then throws
            // NullReferenceException.
            fieldControlTarget.DocumentTypeMode = DocumentTypeMode;
            fieldControlTarget.DocumentStructName = DocumentStructName;
            // The same three assignments are repeated for the enum control bound to
            // FIELD_BllEvent.
            fieldControlBllEvent.FieldValue = (Row as FIELDEVENTS).FIELD_BllEvent;
            fieldControlBllEvent.DocumentTypeMode = DocumentTypeMode;
            fieldControlBllEvent.DocumentStructName = DocumentStructName;
            // EventCode uses a memo control, and so does ClassConfig further down.
            fieldControlEventCode.FieldValue = (Row as FIELDEVENTS).FIELD_EventCode;
            fieldControlEventCode.DocumentTypeMode = DocumentTypeMode;
            fieldControlEventCode.DocumentStructName = DocumentStructName;
            // AssemblyName and ClassName use plain string controls.
            fieldControlAssemblyName.FieldValue = (Row as FIELDEVENTS).FIELD_AssemblyName;
            fieldControlAssemblyName.DocumentTypeMode = DocumentTypeMode;
            fieldControlAssemblyName.DocumentStructName = DocumentStructName;
            fieldControlClassName.FieldValue = (Row as FIELDEVENTS).FIELD_ClassName;
            fieldControlClassName.DocumentTypeMode = DocumentTypeMode;
            fieldControlClassName.DocumentStructName = DocumentStructName;
            fieldControlClassConfig.FieldValue = (Row as FIELDEVENTS).FIELD_ClassConfig;
            fieldControlClassConfig.DocumentTypeMode = DocumentTypeMode;
            fieldControlClassConfig.DocumentStructName = DocumentStructName;

            // остальные контролы
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Найти контрол по его имени поля
        /// </summary>
        /// <param name="fieldName">Имя поля</param>
        /// <returns>Контрол или null, если такого поля у зписи не является</returns>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Matching is by exact, case-sensitive string. A name that is unknown, differently
            // cased or null hits no case, so the method returns null. For example, "ClassName"
            // returns fieldControlClassName, while "classname" returns null.
            IFieldControl res = null;
            switch (fieldName)
            {
                case "Target":
                    res = fieldControlTarget;
                    break;
                case "BllEvent":
                    res = fieldControlBllEvent;
                    break;
                case "EventCode":
                    res = fieldControlEventCode;
                    break;
                case "AssemblyName":
                    res = fieldControlAssemblyName;
                    break;
                case "ClassName":
                    res = fieldControlClassName;
                    break;
                case "ClassConfig":
                    res = fieldControlClassConfig;
                    break;
            }
            return res;
        }

        /// <summary>Внести изменения в строку из текущих значений контролов
        /// </summary>
        /// <param name="Row">Строка таблицы для внесения измененных ДАННЫХ</param>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // здесь перенос из контролов в таблицу

            fieldControlTarget.ChangeField((Row as FIELDEVENTS).FIELD_Target, Row);
            // Each control writes its current value back through ChangeField, which receives both
            // the BLL field and the owning row. The order matches ControlCollectionSetValues, one
            // control per FIELDEVENTS field.
            fieldControlBllEvent.ChangeField((Row as FIELDEVENTS).FIELD_BllEvent, Row);
            fieldControlEventCode.ChangeField((Row as FIELDEVENTS).FIELD_EventCode, Row);
            fieldControlAssemblyName.ChangeField((Row as FIELDEVENTS).FIELD_AssemblyName, Row);
            fieldControlClassName.ChangeField((Row as FIELDEVENTS).FIELD_ClassName, Row);
            fieldControlClassConfig.ChangeField((Row as FIELDEVENTS).FIELD_ClassConfig, Row);

            // остальные контролы
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Создание и инициализация контролов.
        /// Здесь создаются контроллы, отвечающие за каждое поле и устанавливаются
        /// свойства.
        /// Обязательным является размещение контролов на строке и добавление в
        /// коллекцию FieldControls.
        /// При этом, в качестве ключа должно быть использовано имя поля из BLL.
        /// Эта функция вызывается при добавлении в таблицу новой записи.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Создаем контролы
            // у всех сгенерированных контролов нет вторичных свойств
            System.ComponentModel.ComponentResourceManager resources = new
                System.ComponentModel.ComponentResourceManager(typeof(FIELDEVENTSRowControl));
            // Resource manager for this type, used only to read the two tooltip strings per
            // control that are passed into ControlInit.
            string strHelpText = String.Empty;
            string strCaptionText = String.Empty;
            string strFieldCaptionText = String.Empty;
            // The caption tooltip is read into strCaptionText and the edit tooltip into
            // strFieldCaptionText, and both go in that order as the last two arguments of
            // ControlInit. ResourceManager.GetString returns null when a key is missing.
            strCaptionText = resources.GetString("fieldControlTarget.FieldCaptionToolTip");
            strFieldCaptionText = resources.GetString("fieldControlTarget.FieldEditToolTip");
            // XmlValue is cleared and ParentControl is set before ControlInit, so the control is
            // already attached to this row control when it initializes.
            fieldControlTarget.XmlValue = ""; // удаляем, за ненадобностью
            fieldControlTarget.ParentControl = this;
            // Row is cast directly to FIELDEVENTS, which throws InvalidCastException for any other
            // row type. The field's AllowDBNull decides whether the control accepts null, its
            // Caption becomes the label, and ReadOnly is copied from this row control.
            fieldControlTarget.ControlInit(
                GUIManager,
                Row,
                ((FIELDEVENTS)Row).FIELD_Target,
                ReadOnly,
                Manager,
                ((FIELDEVENTS)Row).FIELD_Target.AllowDBNull,
                ((FIELDEVENTS)Row).FIELD_Target.Caption,
                toolTip1,
                strCaptionText,
                strFieldCaptionText);
            // обработчик OnDataChanged добавляется в любом случае
            fieldControlTarget.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            // Both change and error events of the control are routed to handlers of this row
            // control.
            fieldControlTarget.OnSetError += new EventHandler(fieldControl_OnSetError);
            // The key is the BLL field's Name, and doControlCollectionClear later walks this
            // collection to detach and dispose the control.
            FieldControls.Add(((FIELDEVENTS)Row).FIELD_Target.Name, fieldControlTarget);
            // --- 26.12.2013 Добавляем контрол в документ - для доступа тому
            //     с каким полем взаимодействует этот контрол
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTarget, ((FIELDEVENTS)Row).FIELD_Target);
            // The same sequence of tooltips, ControlInit, handlers, registration and document
            // subscription is repeated for the BllEvent enum control.
            strCaptionText = resources.GetString("fieldControlBllEvent.FieldCaptionToolTip");
            strFieldCaptionText = resources.GetString("fieldControlBllEvent.FieldEditToolTip");
            fieldControlBllEvent.XmlValue = ""; // удаляем, за ненадобностью
            fieldControlBllEvent.ParentControl = this;
            fieldControlBllEvent.ControlInit(
                GUIManager,
                Row,
                ((FIELDEVENTS)Row).FIELD_BllEvent,
                ReadOnly,
                Manager,
                ((FIELDEVENTS)Row).FIELD_BllEvent.AllowDBNull,
                ((FIELDEVENTS)Row).FIELD_BllEvent.Caption,
                toolTip1,
                strCaptionText,
                strFieldCaptionText);
            // обработчик OnDataChanged добавляется в любом случае
            fieldControlBllEvent.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlBllEvent.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDEVENTS)Row).FIELD_BllEvent.Name, fieldControlBllEvent);
            // --- 26.12.2013 Добавляем контрол в документ - для доступа тому
            //     с каким полем взаимодействует этот контрол
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlBllEvent, ((FIELDEVENTS)Row).FIELD_BllEvent);
            // Same sequence for the EventCode memo control.
            strCaptionText = resources.GetString("fieldControlEventCode.FieldCaptionToolTip");
            strFieldCaptionText = resources.GetString("fieldControlEventCode.FieldEditToolTip");
            fieldControlEventCode.XmlValue = ""; // удаляем, за ненадобностью
            fieldControlEventCode.ParentControl = this;
            fieldControlEventCode.ControlInit(
                GUIManager,
                Row,
                ((FIELDEVENTS)Row).FIELD_EventCode,
                ReadOnly,
                Manager,
                ((FIELDEVENTS)Row).FIELD_EventCode.AllowDBNull,
                ((FIELDEVENTS)Row).FIELD_EventCode.Caption,
                toolTip1,
                strCaptionText,
                strFieldCaptionText);
            // обработчик OnDataChanged добавляется в любом случае
            fieldControlEventCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlEventCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDEVENTS)Row).FIELD_EventCode.Name, fieldControlEventCode);
            // --- 26.12.2013 Добавляем контрол в документ - для доступа тому
            //     с каким полем взаимодействует этот контрол
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlEventCode, ((FIELDEVENTS)Row).FIELD_EventCode);
            // Same sequence for the AssemblyName string control.
            strCaptionText = resources.GetString("fieldControlAssemblyName.FieldCaptionToolTip");
            strFieldCaptionText = resources.GetString("fieldControlAssemblyName.FieldEditToolTip");
            fieldControlAssemblyName.XmlValue = ""; // удаляем, за ненадобностью
            fieldControlAssemblyName.ParentControl = this;
            fieldControlAssemblyName.ControlInit(
                GUIManager,
                Row,
                ((FIELDEVENTS)Row).FIELD_AssemblyName,
                ReadOnly,
                Manager,
                ((FIELDEVENTS)Row).FIELD_AssemblyName.AllowDBNull,
                ((FIELDEVENTS)Row).FIELD_AssemblyName.Caption,
                toolTip1,
                strCaptionText,
                strFieldCaptionText);
            // обработчик OnDataChanged добавляется в любом случае
            fieldControlAssemblyName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlAssemblyName.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDEVENTS)Row).FIELD_AssemblyName.Name, fieldControlAssemblyName);
            // --- 26.12.2013 Добавляем контрол в документ - для доступа тому
            //     с каким полем взаимодействует этот контрол
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlAssemblyName, ((FIELDEVENTS)Row).FIELD_AssemblyName);
            // Same sequence for the ClassName string control.
            strCaptionText = resources.GetString("fieldControlClassName.FieldCaptionToolTip");
            strFieldCaptionText = resources.GetString("fieldControlClassName.FieldEditToolTip");
            fieldControlClassName.XmlValue = ""; // удаляем, за ненадобностью
            fieldControlClassName.ParentControl = this;
            fieldControlClassName.ControlInit(
                GUIManager,
                Row,
                ((FIELDEVENTS)Row).FIELD_ClassName,
                ReadOnly,
                Manager,
                ((FIELDEVENTS)Row).FIELD_ClassName.AllowDBNull,
                ((FIELDEVENTS)Row).FIELD_ClassName.Caption,
                toolTip1,
                strCaptionText,
                strFieldCaptionText);
            // обработчик OnDataChanged добавляется в любом случае
            fieldControlClassName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlClassName.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDEVENTS)Row).FIELD_ClassName.Name, fieldControlClassName);
            // --- 26.12.2013 Добавляем контрол в документ - для доступа тому
            //     с каким полем взаимодействует этот контрол
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlClassName, ((FIELDEVENTS)Row).FIELD_ClassName);
            // Same sequence for the ClassConfig memo control, the last of the six.
            strCaptionText = resources.GetString("fieldControlClassConfig.FieldCaptionToolTip");
            strFieldCaptionText = resources.GetString("fieldControlClassConfig.FieldEditToolTip");
            fieldControlClassConfig.XmlValue = ""; // удаляем, за ненадобностью
            fieldControlClassConfig.ParentControl = this;
            fieldControlClassConfig.ControlInit(
                GUIManager,
                Row,
                ((FIELDEVENTS)Row).FIELD_ClassConfig,
                ReadOnly,
                Manager,
                ((FIELDEVENTS)Row).FIELD_ClassConfig.AllowDBNull,
                ((FIELDEVENTS)Row).FIELD_ClassConfig.Caption,
                toolTip1,
                strCaptionText,
                strFieldCaptionText);
            // обработчик OnDataChanged добавляется в любом случае
            fieldControlClassConfig.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlClassConfig.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDEVENTS)Row).FIELD_ClassConfig.Name, fieldControlClassConfig);
            // --- 26.12.2013 Добавляем контрол в документ - для доступа тому
            //     с каким полем взаимодействует этот контрол
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlClassConfig, ((FIELDEVENTS)Row).FIELD_ClassConfig);

            // The base initialization runs only after all six controls are initialized, registered
            // and subscribed.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Удаление коллекции контролов всех полей записи таблицы.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Returns true on success. Any exception is caught and turned into false, and in that
            // case the controls handled before the failure stay removed and disposed, while
            // FieldControls is not cleared.
            bool result = true;
            try
            {
                // удаляем созданные контроллы
                foreach (DictionaryEntry fieldControlEntry in FieldControls)
                {
                    // An entry that is not a FieldControlBase throws InvalidCastException here,
                    // which the catch below turns into a false result.
                    FieldControlBase fieldControl = (FieldControlBase)fieldControlEntry.Value;
                    // Unsubscribing works with a new delegate instance because delegates compare
                    // equal when they have the same target and method.
                    fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    // The control is taken off the panel before Dispose, so the panel no longer
                    // holds a disposed child.
                    OBJECTTYPERowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }
                // The collection is cleared after the loop, because changing a collection while
                // enumerating it throws InvalidOperationException.
                FieldControls.Clear();
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Проверка корректости введенных значения из всех контроллов
        /// </summary>
        /// <returns>Признак корректности значения</returns>
        protected override bool ControlCollectionValidate()
        {
            // The && operator short-circuits, so once one control fails, the remaining
            // ValidateFieldValue calls are skipped. For example, if BllEvent fails, EventCode,
            // AssemblyName, ClassName and ClassConfig are not validated.
            // AfterControlCollectionValidate is called whatever the result.
            bool result = true;
            // здесь проверка всех контролов

            result = result && fieldControlTarget.ValidateFieldValue();
            result = result && fieldControlBllEvent.ValidateFieldValue();
            result = result && fieldControlEventCode.ValidateFieldValue();
            result = result && fieldControlAssemblyName.ValidateFieldValue();
            result = result && fieldControlClassName.ValidateFieldValue();
            result = result && fieldControlClassConfig.ValidateFieldValue();
            AfterControlCollectionValidate();
            return result;
        }

        #endregion Методы строки ввода, отвечающие за работу контролов

        #region Методы строки ввода, отвечающие за работу интерфейса

        /// <summary>
        /// Панел контролов. Обрабатывает событие получения фокуса контрол, для того,
        /// чтобы дать понять документу, что данная строка выделена.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // In design mode the handler does nothing. At run time, entering the panel raises item
            // selection with this row control as the active IRowControl.
            if (DesignMode) return;

            // Выделяем строку
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        #endregion Методы строки ввода, отвечающие за работу интерфейса

        #region Свойства

        /// <summary>
        /// Панель, незакрывающая весь размер строки, где
        /// размещены контролы
        /// </summary>
        override protected Panel PanelMain
        {
            // Exposes the panel built in InitializeComponent as the area where the field controls
            // are placed.
            get { return OBJECTTYPERowPanelMain; }
        }

        #endregion Свойства

        #region Локализация

        /// <summary>
        /// The base localization runs first, then this type's resources are loaded. SummaryTemplate
        /// is set only when Row exists, because the constructor calls Localize before any row is
        /// assigned. Each field control is null-checked, then given the resource set and localized
        /// with the same parameters.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FIELDEVENTSRowControl));

            // описание вторичной таблицы
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // локализация контролов ввода полей
            if (fieldControlTarget != null)
            {
                // The resource set is assigned before Localize, so the control localizes against
                // this row control's resources.
                fieldControlTarget.InterfaceResourceSet = resources;
                fieldControlTarget.Localize(localizeParameters);
            }
            if (fieldControlBllEvent != null)
            {
                fieldControlBllEvent.InterfaceResourceSet = resources;
                fieldControlBllEvent.Localize(localizeParameters);
            }
            if (fieldControlEventCode != null)
            {
                fieldControlEventCode.InterfaceResourceSet = resources;
                fieldControlEventCode.Localize(localizeParameters);
            }
            if (fieldControlAssemblyName != null)
            {
                fieldControlAssemblyName.InterfaceResourceSet = resources;
                fieldControlAssemblyName.Localize(localizeParameters);
            }
            if (fieldControlClassName != null)
            {
                fieldControlClassName.InterfaceResourceSet = resources;
                fieldControlClassName.Localize(localizeParameters);
            }
            if (fieldControlClassConfig != null)
            {
                fieldControlClassConfig.InterfaceResourceSet = resources;
                fieldControlClassConfig.Localize(localizeParameters);
            }
        }

        #endregion Локализация

        /// <summary>
        /// Disposes the components container only when it was created and disposing is true, and
        /// then always lets the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the panel and the six field controls with GUIObjectManager and batches layout
        /// between SuspendLayout and ResumeLayout. The controls are 450x50 at x=20 and y=20, 70,
        /// 120, 170, 220, 270, so each one starts where the previous ends and the last ends at 320,
        /// the height of both the panel and this control. Every control gets TabIndex 1, AllowNull
        /// true, a null Row and Value, and a caption set through
        /// SystemUtils.StringFromBase64String.
        /// </summary>
        private void InitializeComponent()
        {
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlTarget = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlBllEvent = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlEventCode = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlAssemblyName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlClassName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlClassConfig = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // OBJECTTYPERowPanelMain
            // 
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTarget);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlBllEvent);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlEventCode);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlAssemblyName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassName);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlClassConfig);
            this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
            this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlTarget
            // 
            this.fieldControlTarget.AllowNull = true;
            this.fieldControlTarget.FieldCaption = SystemUtils.StringFromBase64String("0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
            this.fieldControlTarget.IsFieldReadOnly = false;
            this.fieldControlTarget.Location = new System.Drawing.Point(20, 20);
            this.fieldControlTarget.Name = "fieldControlTarget";
            this.fieldControlTarget.Row = null;
            this.fieldControlTarget.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTarget.TabIndex = 1;
            this.fieldControlTarget.Value = null;
            // 
            // fieldControlBllEvent
            // 
            this.fieldControlBllEvent.AllowNull = true;
            this.fieldControlBllEvent.FieldCaption = SystemUtils.StringFromBase64String("0KHQvtCx0YvRgtC40LU=");
            this.fieldControlBllEvent.IsFieldReadOnly = false;
            this.fieldControlBllEvent.Location = new System.Drawing.Point(20, 70);
            this.fieldControlBllEvent.Name = "fieldControlBllEvent";
            this.fieldControlBllEvent.Row = null;
            this.fieldControlBllEvent.Size = new System.Drawing.Size(450, 50);
            this.fieldControlBllEvent.TabIndex = 1;
            this.fieldControlBllEvent.Value = null;
            // 
            // fieldControlEventCode
            // 
            this.fieldControlEventCode.AllowNull = true;
            this.fieldControlEventCode.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlEventCode.IsFieldReadOnly = false;
            this.fieldControlEventCode.Location = new System.Drawing.Point(20, 120);
            this.fieldControlEventCode.Name = "fieldControlEventCode";
            this.fieldControlEventCode.Row = null;
            this.fieldControlEventCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEventCode.TabIndex = 1;
            this.fieldControlEventCode.Value = null;
            // 
            // fieldControlAssemblyName
            // 
            this.fieldControlAssemblyName.AllowNull = true;
            this.fieldControlAssemblyName.FieldCaption = SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
            this.fieldControlAssemblyName.IsFieldReadOnly = false;
            this.fieldControlAssemblyName.Location = new System.Drawing.Point(20, 170);
            this.fieldControlAssemblyName.Name = "fieldControlAssemblyName";
            this.fieldControlAssemblyName.Row = null;
            this.fieldControlAssemblyName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAssemblyName.TabIndex = 1;
            this.fieldControlAssemblyName.Value = null;
            // 
            // fieldControlClassName
            // 
            this.fieldControlClassName.AllowNull = true;
            this.fieldControlClassName.FieldCaption = SystemUtils.StringFromBase64String("0JjQvNGPINC60LvQsNGB0YHQsA==");
            this.fieldControlClassName.IsFieldReadOnly = false;
            this.fieldControlClassName.Location = new System.Drawing.Point(20, 220);
            this.fieldControlClassName.Name = "fieldControlClassName";
            this.fieldControlClassName.Row = null;
            this.fieldControlClassName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlClassName.TabIndex = 1;
            this.fieldControlClassName.Value = null;
            // 
            // fieldControlClassConfig
            // 
            this.fieldControlClassConfig.AllowNull = true;
            this.fieldControlClassConfig.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC90YTQuNCzINC60LvQsNGB0YHQsA==");
            this.fieldControlClassConfig.IsFieldReadOnly = false;
            this.fieldControlClassConfig.Location = new System.Drawing.Point(20, 270);
            this.fieldControlClassConfig.Name = "fieldControlClassConfig";
            this.fieldControlClassConfig.Row = null;
            this.fieldControlClassConfig.Size = new System.Drawing.Size(450, 50);
            this.fieldControlClassConfig.TabIndex = 1;
            this.fieldControlClassConfig.Value = null;
            // 
            // FIELDEVENTSRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "FIELDEVENTSRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #region Действия разработчика - Действия, добавленные разработчиком

        /// <summary>
        /// Empty hook, so anything added here runs wherever the base invokes it after
        /// initialization.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook that receives CancelEventArgs before closing and currently leaves args
        /// unchanged.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }

        /// <summary>
        /// Empty hook matching the AfterControlCollectionValidate call made at the end of
        /// ControlCollectionValidate.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook for code to run after the form design step.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook for code to run after the buttons are set.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }

        /// <summary>
        /// Действия, выполняемые после удаления текущей записи  
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }

        /// <summary>
        /// Действия, выполняемые после редактирования текущей записи  
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }

        /// <summary>
        /// Действия, выполняемые после выделения строки  
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }

        /// <summary>
        /// Действия, выполняемые в процессе (перед) редактирования текущей записи  
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }

#endregion
    }
}
