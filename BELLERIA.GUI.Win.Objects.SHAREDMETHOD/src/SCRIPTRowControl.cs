/*
 * Edits one SCRIPT row in a WinForms panel through two field controls: a row-reference control for
 * Target and a memo control for Code, both inside a docked, scrolling panel. The constructor
 * builds the layout and, when a manager is given, localizes at once. Init then picks a layout
 * helper from the row's language and layout path, or the parent document's when there is no row,
 * before handing off to the base class. The ControlCollection overrides do the rest: they bind
 * each field control to its row field, events and document subscriptions, push values, validate
 * both fields and finally unsubscribe and dispose them.
 */
using BELLERIA.BLL.Common;
using System;
using BELLERIA.GUI.Win.Objects;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;
using BELLERIA.BLL.Objects.SHAREDMETHOD;

namespace BELLERIA.GUI.Win.Objects.SHAREDMETHOD
{
    public class SCRIPTRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        #region Конструкторы

        /// <summary>
        /// Chains with a null manager, so the constructor below skips localization.
        /// </summary>
        public SCRIPTRowControl()
            : this(null)
        {

        }

        /// <summary>
        /// Holds the prefix given to setPropertiesPrefix; it starts empty, and nothing else in this
        /// class reads it.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;


        public SCRIPTRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            // Runs first so that fieldControlTarget and fieldControlCode exist before Localize
            // reaches them through doLocalize.
            InitializeComponent();

            if (!DesignMode)
            {
                // Localizes with the application's current culture, and only when a manager was
                // supplied.
                if (manager != null) Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));


            }
        }

        #endregion

        #region Init

        public override void Init(IGUIManager guiManager, IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A null rowToEdit means there is no row yet, so the language and layout path come
            // from the parent collection's document. Both branches use layout type RowControl and
            // the name "SCRIPT".
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "SCRIPT", String.Empty,
                    parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "SCRIPT", String.Empty,
                    rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            // layoutHelper_ is assigned before this call, because the two properties-file
            // overrides below read it.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        #endregion

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
        
        /// <summary>
        /// Both file-name overrides delegate to the layout helper built in Init.
        /// </summary>
        protected override string propertiesFileName { get { return layoutHelper_.GetSettingsFileName(); } } //переопределенный метод для формирования имени файла свойств

        protected override string propertiesFullFileName { get { return layoutHelper_.FileName; } } //переопределенный метод для формирования полного имени файла свойств


        /// <summary>
        /// Row must be a SCRIPT: the as-casts give null for any other row type, and the field
        /// access then throws. Each control gets its field plus the row control's DocumentTypeMode
        /// and DocumentStructName, and only then does the base run.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            //инициализируем контролы поля
            //поле SCRIPT.FIELD_Target
            this.fieldControlTarget.FieldValue = (Row as SCRIPT).FIELD_Target;
            this.fieldControlTarget.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlTarget.DocumentStructName = this.DocumentStructName;
            //поле SCRIPT.FIELD_Code
            this.fieldControlCode.FieldValue = (Row as SCRIPT).FIELD_Code;
            this.fieldControlCode.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlCode.DocumentStructName = this.DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }
        /// <summary>
        /// Возврщает контрол соответствующий полю по имени поля
        /// </summary>
        /// <param name="fieldName">Имя поля</param>
        /// <returns>Контрол поля</returns>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            FieldControlBase resultControl = null;
            // Keys are short names, not field member names: "Code" returns fieldControlCode, while
            // "FIELD_Code" or any other string falls through and returns null.
            switch (fieldName)
            {
                //поле SCRIPT.FIELD_Target
                case "Target": resultControl = fieldControlTarget; break;
                //поле SCRIPT.FIELD_Code
                case "Code": resultControl = fieldControlCode; break;
            }
            return resultControl;
        }

        /// <summary>
        /// Refreshes each control with its field and the row itself, then lets the base refresh
        /// anything it owns.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            //обновляем контроллы поля
            //поле SCRIPT.FIELD_Target
            this.fieldControlTarget.ChangeField((Row as SCRIPT).FIELD_Target, Row);
            //поле SCRIPT.FIELD_Code
            this.fieldControlCode.ChangeField((Row as SCRIPT).FIELD_Code, Row);
            base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {
            //ВАЖНО! Подсписки срабатывают при вызове базового класса в ControlCollectionInit, код который будет ниже вызова базового класса (если он
            //необходимо!) сработает после инициализациии подсписок. В коде необходимо оставить вызов метода в четком соответствии с логикой!

            //считываем значения ресурсов
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCRIPTRowControl));

            // The two tooltip strings are reused for each field, so each block overwrites them
            // before its ControlInit.
            string tooltipFieldName = String.Empty;
            string tooltipFieldControlName = String.Empty;

            //work ControlCollection init (FIELD_Target)
            tooltipFieldName = resources.GetString("fieldControlTarget.FieldCaptionToolTip");
            // Resource keys are the control name plus FieldCaptionToolTip or FieldEditToolTip.
            tooltipFieldControlName = resources.GetString("fieldControlTarget.FieldEditToolTip");
            //инициализация контрола поля FIELD_Target
            this.fieldControlTarget.XmlValue = "";
            this.fieldControlTarget.ParentControl = this;
            // Whether null is allowed and the caption shown come from the row's field metadata,
            // not from the designer settings.
            this.fieldControlTarget.ControlInit(GUIManager, Row, ((SCRIPT)Row).FIELD_Target, ReadOnly, Manager, ((SCRIPT)Row).FIELD_Target.AllowDBNull, ((SCRIPT)Row).FIELD_Target.Caption, toolTip1, tooltipFieldName, tooltipFieldControlName);
            this.fieldControlTarget.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlTarget.OnSetError += new EventHandler(fieldControl_OnSetError);
            // FieldControls is keyed by the field's Name; running this init again without
            // doControlCollectionClear would try to add the same key twice.
            this.FieldControls.Add(((SCRIPT)Row).FIELD_Target.Name, this.fieldControlTarget);
            //подписываем компоненты документа на эвенты
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTarget, ((SCRIPT)Row).FIELD_Target);
            //work ControlCollectionInit (FIELD_Code)
            tooltipFieldName = resources.GetString("fieldControlCode.FieldCaptionToolTip");
            tooltipFieldControlName = resources.GetString("fieldControlCode.FieldEditToolTip");
            //инициализация контрола поля FIELD_Code
            this.fieldControlCode.XmlValue = "";
            this.fieldControlCode.ParentControl = this;
            this.fieldControlCode.ControlInit(GUIManager, Row, ((SCRIPT)Row).FIELD_Code, ReadOnly, Manager, ((SCRIPT)Row).FIELD_Code.AllowDBNull, ((SCRIPT)Row).FIELD_Code.Caption, toolTip1, tooltipFieldName, tooltipFieldControlName);
            this.fieldControlCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            this.fieldControlCode.OnSetError += new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((SCRIPT)Row).FIELD_Code.Name, this.fieldControlCode);
            //подписываем компоненты документа на эвенты
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCode, ((SCRIPT)Row).FIELD_Code);

            base.ControlCollectionInit();
        }

        /// <summary>
        /// Returns false if any step throws. In that case controls handled before the failure stay
        /// removed and disposed, and the collection is not cleared.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool retVal = true;

            try
            {
                //отписываемся от событий контрола и выгружаем его и подсписки из представления
                foreach (System.Collections.DictionaryEntry de in FieldControls)
                {
                    FieldControlBase fieldControl = (FieldControlBase)de.Value;
                    // Removing a new delegate works because delegates built from the same target
                    // and method compare equal.
                    fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // Taken off the panel before Dispose so the panel no longer holds a disposed
                    // child.
                    SHAREDMETHODRowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }
                // Очищаем коллекцию
                FieldControls.Clear();

            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        protected override bool ControlCollectionValidate()
        {
            bool result = true;
            // && short-circuits: if Target fails, Code's ValidateFieldValue is not called at all.
            result = result && this.fieldControlTarget.ValidateFieldValue();
            result = result && this.fieldControlCode.ValidateFieldValue();

            // Runs whether validation passed or not.
            AfterControlCollectionValidate();

            return result;
        }

        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode) return; //Для обстановки дизайнера все эти значения не инициализируются и, если их сбрасывать, возникает ошибка Null-Pointer
            // Reports this row control as the selected item, tagged as an IRowControl.
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Gives the base class the panel that holds the field controls.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain { get { return SHAREDMETHODRowPanelMain; } }


        #region Локализация клсса LocalizeControl


        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Base layer first; this class's controls are localized after it, as the note below
            // says.
            base.doLocalize(localizeParameters);
            // Работаем по слоям.
            // Cначала локализуем слой базового класса (Base) - это родительские контролы.
            // Затем локализуем свойства слоя производных классов (Derived) - это контролы текущего класса.
            // Ресурсы локализации относятся к слою Derived. Имена объектов включают свойство Name контrолов.
            // Локализация конструктора выполняется после базового класса.


            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCRIPTRowControl));
            // The summary template is reset from this class's resources only when a row is bound.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");


            //Локализация полей
            if (fieldControlTarget != null)
            {
                // Each field gets the resource set before Localize so it can look up its own
                // entries.
                fieldControlTarget.InterfaceResourceSet = resources;
                fieldControlTarget.Localize(localizeParameters);
            }
            if (fieldControlCode != null)
            {
                fieldControlCode.InterfaceResourceSet = resources;
                fieldControlCode.Localize(localizeParameters);
            }
        }

        #endregion


        #region Designer

        /// <summary>
        /// Disposes the designer container, then the base disposes the control tree.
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
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both field controls are built with GUIObjectManager, and layout is suspended until every
        /// property is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.SHAREDMETHODRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlTarget = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.SHAREDMETHODRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            //
            // SHAREDMETHODRowPanelMain
            //
            this.SHAREDMETHODRowPanelMain.AutoScroll = true;
            this.SHAREDMETHODRowPanelMain.Controls.Add(this.fieldControlTarget);
            this.SHAREDMETHODRowPanelMain.Controls.Add(this.fieldControlCode);
            this.SHAREDMETHODRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SHAREDMETHODRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.SHAREDMETHODRowPanelMain.Name = "SHAREDMETHODRowPanelMain";
            this.SHAREDMETHODRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.SHAREDMETHODRowPanelMain.TabIndex = 0;
            this.SHAREDMETHODRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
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
            // fieldControlCode
            //
            this.fieldControlCode.AllowNull = true;
            this.fieldControlCode.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQutGA0LjQv9GC");
            this.fieldControlCode.IsFieldReadOnly = false;
            this.fieldControlCode.Location = new System.Drawing.Point(20, 70);
            this.fieldControlCode.Name = "fieldControlCode";
            this.fieldControlCode.Row = null;
            this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCode.TabIndex = 1;
            this.fieldControlCode.Value = null;
            //
            // SCRIPTRowControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SHAREDMETHODRowPanelMain);
            this.Name = "SCRIPTRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.SHAREDMETHODRowPanelMain, 0);
            this.SHAREDMETHODRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);


        }


        private System.Windows.Forms.Panel SHAREDMETHODRowPanelMain;
        /// <summary>
        /// Public, so code outside the class can reach the field controls directly.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTarget;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlCode;

        #endregion




        #region Partial Form Designer

        /// <summary>
        /// Hook with no body; like the other _CustomCode overrides below, it adds no behaviour.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {

            //Данный код системой будет выполняться после инициализации контрола
        }

        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {

            //Данный код системой будет выполняться перед закрытием контрола
        }

        /// <summary>
        /// Left empty; any checks added here run as custom code tied to the after-validate step.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {

        }

        protected override void AfterFormDesign_CustomCode()
        {

        }

        protected override void AfterSetButtons_CustomCode()
        {

        }

        /// <summary>
        /// Empty hook for after a delete; add code here, not in the ControlCollection methods.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {

            //Данный код системой будет выполняться после удаления объекта
        }

        protected override void AfterEdit_CustomCode()
        {

            //Данный код системой будет выполняться после редактирования контрола
        }

        protected override void AfterSelection_CustomCode()
        {

            //Данный код системой будет выполняться после выбора в интерфейсе ссылки на контрол данного типа
        }

        /// <summary>
        /// Empty hook for before editing.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {


            //Данный код системой будет выполняться перед редактированием контрола
        }


        #endregion
    }
}
