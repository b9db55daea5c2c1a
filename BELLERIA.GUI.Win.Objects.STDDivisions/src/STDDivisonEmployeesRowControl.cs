/*
 * Edits one STDDivisonEmployees row in a WinForms control with three field controls: an account
 * reference, plus phone and e-mail child fields that are read through that reference by XML
 * descriptors. Init picks the language and layout path from the row, or from the parent
 * collection's document when the row is null, builds layoutHelper_ and then calls base Init.
 * ControlCollectionInit binds each field control to its row field, registers it in FieldControls
 * under the field name and subscribes it with the document control when one exists.
 * ControlCollectionSetValues and ControlCollectionChangeValues copy values between the row and the
 * controls, and doControlCollectionClear unhooks and disposes them. doLocalize pushes this type's
 * resource set into each field control and sets the row's summary template.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using System.ComponentModel;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Objects.STDDivisions;
using BELLERIA.GUI.Win.Common;

using BELLERIA.GUI.Win.Fields;


using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDDivisions
{
    /// <summary>
    /// Элемент управления отрезок/кусочек/часть строки.
    /// </summary>
    public class STDDivisonEmployeesRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Контейнер полей.
        /// </summary>
        private Panel STDDivisionsRowPanelMain;

        //
        // FieldControlAccount
        //

        /// <summary>
        /// Поле AccountRef.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlAccountRef;

        /// <summary>
        /// Поле WorkPhone.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlChildExField fieldControlWorkPhone;
        /// <summary>
        /// Поле AccountEmail.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlChildExField fieldControlAccountEmail;

        /// <summary>
        /// Создает новый объект STDDivisonEmployeesRowControl.
        /// </summary>
        public STDDivisonEmployeesRowControl()
            : this(null)
        {
        }

        /// <summary>
        /// Префикс для настроечного файла с размерами и позицией.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Designer container, disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Создает новый объект STDDivisonEmployeesRowControl.
        /// </summary>
        /// <param name="manager">менеджер</param>
        public STDDivisonEmployeesRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            // The field controls are created here, so they exist before Localize below hands them
            // resources.
            this.InitializeComponent();
            // The parameterless constructor passes a null manager, so the designer and that path
            // both skip localization.
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Инициализация контрола.
        /// </summary>
        /// <param name="guiManager">менеджер GUI-подсистемы</param>
        /// <param name="rowToEdit">редактируемая строка</param>
        /// <param name="parentRowCollection">родительская коллекция строк</param>
        /// <param name="documentControl">контрол документа</param>
        /// <param name="readOnly">признак "только для чтения"</param>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A null row stands for a row not yet created, so language and layout path come from
            // the parent collection's document; parentRowCollection must then be non-null or this
            // throws.
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                                                    "STDDivisonEmployees",
                                                    string.Empty,
                                                    parentRowCollection.Document.Language,
                                                    parentRowCollection.Document.Manager.SessionInfo.PathLayouts
                    );
            }
            else
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                                                    "STDDivisonEmployees",
                                                    string.Empty,
                                                    rowToEdit.Language,
                                                    rowToEdit.Manager.SessionInfo.PathLayouts
                    );
            }

            // layoutHelper_ is assigned before base Init because propertiesFileName and
            // propertiesFullFileName dereference it.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);

        }

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Наименование файла конфигурации
        /// </summary>
        protected override string propertiesFileName
        {
            // Both file-name properties read layoutHelper_, so they only return values after Init
            // has run.
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        /// <summary>
        /// Полное наименование файла конфигурации
        /// </summary>
        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        /// <summary>
        /// Установить значения на контролы согласно строке
        /// </summary>
        /// <param name="Row">строка, или элемент коллекции - объект</param>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // The row is cast with as, so it must be an STDDivisonEmployees; any other row type
            // gives null and the field access throws NullReferenceException.
            fieldControlAccountRef.FieldValue = (Row as STDDivisonEmployees).FIELD_AccountRef;
            fieldControlAccountRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlAccountRef.DocumentStructName = DocumentStructName;
            fieldControlWorkPhone.FieldValue = (Row as STDDivisonEmployees).FIELD_WorkPhone;
            fieldControlWorkPhone.DocumentTypeMode = DocumentTypeMode;
            fieldControlWorkPhone.DocumentStructName = DocumentStructName;
            fieldControlAccountEmail.FieldValue = (Row as STDDivisonEmployees).FIELD_AccountEmail;
            fieldControlAccountEmail.DocumentTypeMode = DocumentTypeMode;
            fieldControlAccountEmail.DocumentStructName = DocumentStructName;
            // The base runs after all three controls hold their values.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Возвращает поле
        /// </summary>
        /// <param name="fieldName">Имя поля</param>
        /// <returns>Элемент управления <see cref="FieldControlBase"/>. Если поле не найдено, то null.</returns>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            // Matching is an exact, case-sensitive switch, so for example "accountref" or an
            // unknown name returns null.
            BELLERIA.GUI.Win.Fields.IFieldControl res = null;
            switch (fieldName)
            {
                case "AccountRef": res = fieldControlAccountRef; break;
                case "WorkPhone": res = fieldControlWorkPhone; break;
                case "AccountEmail": res = fieldControlAccountEmail; break;
            }

            return res;

        }

        /// <summary>
        /// Изменить значения в строке согласно контролам
        /// </summary>
        /// <param name="Row">строка, или элемент коллекции - объект</param>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // The controls are written back in the same order that ControlCollectionSetValues
            // reads them, each receiving its field and the whole row.
            fieldControlAccountRef.ChangeField((Row as STDDivisonEmployees).FIELD_AccountRef, Row);
            fieldControlWorkPhone.ChangeField((Row as STDDivisonEmployees).FIELD_WorkPhone, Row);
            fieldControlAccountEmail.ChangeField((Row as STDDivisonEmployees).FIELD_AccountEmail, Row);
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Перезаписать все контролы коллекции контролов
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Tooltips are looked up under keys built from the control name, such as
            // fieldControlAccountRef.FieldCaptionToolTip.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDDivisonEmployeesRowControl));
            string sFieldCaption = string.Empty;
            string sFieldEditToolTip = string.Empty,
                   sFieldCaptionToolTip = string.Empty;
            sFieldCaptionToolTip = resources.GetString("fieldControlAccountRef.FieldCaptionToolTip");
            sFieldEditToolTip = resources.GetString("fieldControlAccountRef.FieldEditToolTip");

            //'
            //  Execute as   AccountRef
            //'
            fieldControlAccountRef.XmlValue = "";

            fieldControlAccountRef.ParentControl = this;
            fieldControlAccountRef.ControlInit(
                    GUIManager,
                    Row,
                    (Row as STDDivisonEmployees).FIELD_AccountRef,
                    ReadOnly,
                    Manager,
                    (Row as STDDivisonEmployees).FIELD_AccountRef.AllowDBNull,
                    (Row as STDDivisonEmployees).FIELD_AccountRef.Caption,
                    toolTip1,
                    sFieldCaptionToolTip,
                    sFieldEditToolTip);

            // Field edits and errors are routed to the shared handlers ctl_OnDataChanged and
            // fieldControl_OnSetError.
            fieldControlAccountRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlAccountRef.OnSetError += new EventHandler(fieldControl_OnSetError);


            // FieldControls is keyed by field name, which GetFieldControl-style lookups and
            // doControlCollectionClear rely on; adding an existing key to an IDictionary throws,
            // so the collection must be cleared before this method runs again.
            FieldControls.Add(

                (Row as STDDivisonEmployees).FIELD_AccountRef.Name, // ключ
                fieldControlAccountRef                              // элемент 
                );
            // Without a document control the field is still registered locally but not subscribed.
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlAccountRef, (Row as STDDivisonEmployees).FIELD_AccountRef);
            sFieldCaptionToolTip = resources.GetString("fieldControlWorkPhone.FieldCaptionToolTip");
            sFieldEditToolTip = resources.GetString("fieldControlWorkPhone.FieldEditToolTip");


            //'
            //  Execute as   AccountRef.WorkPhone
            //'
            fieldControlWorkPhone.XmlValue = "<ChildField><DocumentReference>AccountRef</DocumentReference><PieceName>STDAcc_Account</PieceName><FieldName>PersonPhoneNumber</FieldName></ChildField>";
            fieldControlWorkPhone.ParentControl = this;
            // The external control name is set before ControlInit so that the initialization sees
            // it.
            fieldControlWorkPhone.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlMemo";
            fieldControlWorkPhone.ControlInit(
                    GUIManager,
                    Row,
                    (Row as STDDivisonEmployees).FIELD_WorkPhone,
                    ReadOnly,
                    Manager,
                    (Row as STDDivisonEmployees).FIELD_WorkPhone.AllowDBNull,
                    (Row as STDDivisonEmployees).FIELD_WorkPhone.Caption,
                    toolTip1,
                    sFieldCaptionToolTip,
                    sFieldEditToolTip);

            fieldControlWorkPhone.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlWorkPhone.OnSetError += new EventHandler(fieldControl_OnSetError);


            FieldControls.Add(

                (Row as STDDivisonEmployees).FIELD_WorkPhone.Name, // ключ
                fieldControlWorkPhone                              // элемент 
                );
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlWorkPhone, (Row as STDDivisonEmployees).FIELD_WorkPhone);
            sFieldCaptionToolTip = resources.GetString("fieldControlAccountEmail.FieldCaptionToolTip");
            sFieldEditToolTip = resources.GetString("fieldControlAccountEmail.FieldEditToolTip");


            //'
            //  Execute as   AccountRef.PersonEMail
            //'
            fieldControlAccountEmail.XmlValue = "<ChildField><DocumentReference>AccountRef</DocumentReference><PieceName>STDAcc_Account</PieceName><FieldName>PersonEMail</FieldName></ChildField>";
            fieldControlAccountEmail.ParentControl = this;
            fieldControlAccountEmail.ExternalControlName = "BELLERIA.GUI.Win.Fields.FieldControlMemo";
            fieldControlAccountEmail.ControlInit(
                    GUIManager,
                    Row,
                    (Row as STDDivisonEmployees).FIELD_AccountEmail,
                    ReadOnly,
                    Manager,
                    (Row as STDDivisonEmployees).FIELD_AccountEmail.AllowDBNull,
                    (Row as STDDivisonEmployees).FIELD_AccountEmail.Caption,
                    toolTip1,
                    sFieldCaptionToolTip,
                    sFieldEditToolTip);

            fieldControlAccountEmail.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlAccountEmail.OnSetError += new EventHandler(fieldControl_OnSetError);


            FieldControls.Add(

                (Row as STDDivisonEmployees).FIELD_AccountEmail.Name, // ключ
                fieldControlAccountEmail                              // элемент 
                );
            if (documentControl_ != null)
                documentControl_.SubScribe_Field(Row, fieldControlAccountEmail, (Row as STDDivisonEmployees).FIELD_AccountEmail);

            // The base runs only after all three controls are registered in FieldControls.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Выполняет действия по ликвидации всех контролов коллекций контролов
        /// </summary>
        /// <returns>true - успешно; false - ошибка</returns>
        protected override bool doControlCollectionClear()
        {
            // Returns true unless any step throws; an exception is swallowed and reported as
            // false, and FieldControls may then be left partly processed.
            bool res = true;
            try
            {
                foreach (System.Collections.DictionaryEntry item in FieldControls)
                {
                    FieldControlBase ctl = (FieldControlBase)item.Value;
                    // A new delegate instance still unsubscribes, because delegate equality
                    // compares target and method.
                    ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    // Each control is detached from the panel before it is disposed.
                    STDDivisionsRowPanelMain.Controls.Remove(ctl);
                    ctl.Dispose();
                }
                // Cleared after the loop, since changing the collection while enumerating it would
                // throw.
                FieldControls.Clear();
            }
            catch
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Расширенная валидация данных строки.
        /// </summary>
        /// <returns>true - строка заполнена правильно; false - есть ошибки</returns>
        protected override bool ControlCollectionValidate()
        {
            // The && short-circuits, so once a field fails the later fields are not validated; for
            // example an invalid AccountRef skips WorkPhone and AccountEmail.
            // AfterControlCollectionValidate runs whatever the result.
            bool res = true;
            res = res && fieldControlAccountRef.ValidateFieldValue();
            res = res && fieldControlWorkPhone.ValidateFieldValue();
            res = res && fieldControlAccountEmail.ValidateFieldValue();
            AfterControlCollectionValidate();
            return res;
        }

        /// <summary>
        /// Entering the panel reports this row control as the active item; designer mode is
        /// skipped.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowCollectionControl, this));
        }

        /// <summary>
        /// Панель для размещения контролов.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            // The base lays its content out into this filled, auto-scrolling panel.
            get { return STDDivisionsRowPanelMain; }
        }

        /// <summary>
        /// Локализовать компоненты формы.
        /// </summary>
        /// <param name="localizeParameters">параметры локализации</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localizes first, then this type's resources are applied.
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDDivisonEmployeesRowControl));
            // Row is null before Init, so the summary template is set only once a row is bound.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");

            // The null checks cover a call made before the controls exist.
            if (fieldControlAccountRef != null)
            {
                fieldControlAccountRef.InterfaceResourceSet = resources;
                fieldControlAccountRef.Localize(localizeParameters);
            }
            if (fieldControlWorkPhone != null)
            {
                fieldControlWorkPhone.InterfaceResourceSet = resources;
                fieldControlWorkPhone.Localize(localizeParameters);
            }
            if (fieldControlAccountEmail != null)
            {
                fieldControlAccountEmail.InterfaceResourceSet = resources;
                fieldControlAccountEmail.Localize(localizeParameters);
            }
        }

        /// <summary>
        /// Disposes the designer container, then lets the base release the control.
        /// </summary>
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
            this.STDDivisionsRowPanelMain = new System.Windows.Forms.Panel();

            this.fieldControlAccountRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlWorkPhone = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
            this.fieldControlAccountEmail = new BELLERIA.GUI.Win.Fields.FieldControlChildExField(this.GUIObjectManager);
            this.STDDivisionsRowPanelMain.SuspendLayout();
            this.SuspendLayout();

            // 
            // STDDivisionsRowPanelMain
            // 
            this.STDDivisionsRowPanelMain.AutoScroll = true;
            this.STDDivisionsRowPanelMain.Controls.Add(this.fieldControlAccountRef);
            this.STDDivisionsRowPanelMain.Controls.Add(this.fieldControlWorkPhone);
            this.STDDivisionsRowPanelMain.Controls.Add(this.fieldControlAccountEmail);
            this.STDDivisionsRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDDivisionsRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDDivisionsRowPanelMain.Name = "STDDivisionsRowPanelMain";
            this.STDDivisionsRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDDivisionsRowPanelMain.TabIndex = 0;
            this.STDDivisionsRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);

            // 
            // fieldControlAccountRef
            // 
            this.fieldControlAccountRef.AllowNull = true;
            this.fieldControlAccountRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGC0YDRg9C00L3QuNC6");
            this.fieldControlAccountRef.IsFieldReadOnly = false;
            this.fieldControlAccountRef.Location = new System.Drawing.Point(20, 20);
            this.fieldControlAccountRef.Name = "fieldControlAccountRef";
            this.fieldControlAccountRef.Row = null;
            this.fieldControlAccountRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAccountRef.TabIndex = 1;
            this.fieldControlAccountRef.Value = null;
            // 
            // fieldControlWorkPhone
            // 
            this.fieldControlWorkPhone.AllowNull = true;
            this.fieldControlWorkPhone.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC70LXRhNC+0L0=");
            this.fieldControlWorkPhone.IsFieldReadOnly = false;
            this.fieldControlWorkPhone.Location = new System.Drawing.Point(20, 70);
            this.fieldControlWorkPhone.Name = "fieldControlWorkPhone";
            this.fieldControlWorkPhone.Row = null;
            this.fieldControlWorkPhone.Size = new System.Drawing.Size(450, 50);
            this.fieldControlWorkPhone.TabIndex = 1;
            this.fieldControlWorkPhone.Value = null;
            // 
            // fieldControlAccountEmail
            // 
            this.fieldControlAccountEmail.AllowNull = true;
            this.fieldControlAccountEmail.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("RS1tYWls");
            this.fieldControlAccountEmail.IsFieldReadOnly = false;
            this.fieldControlAccountEmail.Location = new System.Drawing.Point(20, 120);
            this.fieldControlAccountEmail.Name = "fieldControlAccountEmail";
            this.fieldControlAccountEmail.Row = null;
            this.fieldControlAccountEmail.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAccountEmail.TabIndex = 1;
            this.fieldControlAccountEmail.Value = null;
            // 
            // STDDivisonEmployeesRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDDivisionsRowPanelMain);
            this.Name = "STDDivisonEmployeesRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDDivisionsRowPanelMain, 0);
            this.STDDivisionsRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Custom Action

        /// <summary>
        /// Each custom hook is an empty override, so the points they are named for run with no
        /// extra behavior here.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <param name="args"> Параметр содержит данные, связанные с отменяемым событием.</param>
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
