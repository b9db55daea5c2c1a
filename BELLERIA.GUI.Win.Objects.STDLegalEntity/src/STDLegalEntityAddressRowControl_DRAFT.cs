/*
 * A WinForms row control that edits one STDLegalEntityAddress row through four field controls:
 * Sequence, IsDefault, Name and Address. The constructor builds the child controls and localizes
 * them when a manager is given. Init picks a layout helper from the row or its parent collection,
 * then hands off to the base class. The base class then calls the ControlCollection overrides to
 * bind fields, push values, validate and tear down. The field controls, the FieldControls
 * dictionary and the panel are shared state across these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDLegalEntity;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources;
using BELLERIA.GUI.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Objects.STDLegalEntity;

using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
    /// <summary>
    /// Элемент(строка) в списке 'Адреса' для заполнения при создании документа 'Юридическое лицо'.
    /// </summary>
    public class STDLegalEntityAddressRowControl_DRAFT : PieceRowControlBase, IRowControl
    {
        /// <summary>
        /// The parameterless form passes a null manager, so the constructor below skips
        /// localization.
        /// </summary>
        public STDLegalEntityAddressRowControl_DRAFT() : this(null)
        {
        }

        /// <summary>
        /// Empty by default and replaced only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        #region Поля
        /// <summary>
        /// Each of the four field controls is created in InitializeComponent and added to
        /// STDLegalEntityRowPanelMain, so they exist before any Init or Localize call.
        /// </summary>
        public FieldControlInt fieldControlSequence;
        public FieldControlEnum fieldControlIsDefault;
        public FieldControlString fieldControlName;
        public FieldControlString fieldControlAddress;
        /// <summary>
        /// Host panel for all field controls; PanelMain returns it and doControlCollectionClear
        /// removes children from it.
        /// </summary>
        private System.Windows.Forms.Panel STDLegalEntityRowPanelMain;
        #endregion Поля

        /// <summary>
        /// Инициализирует экземпляр класса STDLegalEntityAddressRowControl.
        /// </summary>
        /// <param name="manager">Менеджер объекта.</param>
        public STDLegalEntityAddressRowControl_DRAFT(IGUIObjectManager manager) : base(manager)
        {
            // Mode and struct name are set before InitializeComponent and Localize, so both are in
            // place before anything reads them.
            this.documentTypeMode_ = "DRAFT";
            this.documentStructName_ = "STDLegalEntityAddress";

            InitializeComponent();

            // Localization needs both a running (non-designer) context and a manager; with a null
            // manager the controls keep the captions set in InitializeComponent.
            if ((!base.DesignMode) && (manager != null))
            {
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

        /// <summary>
        /// Инициализирует UI-элементов конкретной записи(строки) в списке 'Адреса'.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A new row has no language or session of its own, so language and layout path come
            // from the parent collection's document. parentRowCollection must then be non-null.
            // Either way the helper is assigned before base.Init, so propertiesFileName and
            // propertiesFullFileName can read it.
            if (rowToEdit == null)
                this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDLegalEntityAddress", "DRAFT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                this.layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDLegalEntityAddress", "DRAFT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Maps a field name to its control with an exact, case-sensitive match; any other name,
        /// including null, returns null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl foundControl = null;
            switch (fieldName)
            {
                case "Sequence":
                    foundControl = this.fieldControlSequence;
                    break;
                case "IsDefault":
                    foundControl = this.fieldControlIsDefault;
                    break;
                case "Name":
                    foundControl = this.fieldControlName;
                    break;
                case "Address":
                    foundControl = this.fieldControlAddress;
                    break;
            }

            return foundControl;
        }

        /// <summary>
        /// Only stores the prefix in prop_extra_prefix.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            this.prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Both property names delegate to the layout helper built in Init, so they rely on Init
        /// having run.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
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

        /// <summary>
        /// Привязывает свойство документа к UI-элементу.
        /// </summary>
        protected override void ControlCollectionSetValues(BLL.Document.IRow Row)
        {
            this.fieldControlSequence.FieldValue = (Row as STDLegalEntityAddress).FIELD_Sequence;
            this.fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlSequence.DocumentStructName = this.DocumentStructName;
            this.fieldControlIsDefault.FieldValue = (Row as STDLegalEntityAddress).FIELD_IsDefault;
            this.fieldControlIsDefault.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsDefault.DocumentStructName = this.DocumentStructName;
            this.fieldControlName.FieldValue = (Row as STDLegalEntityAddress).FIELD_Name;
            this.fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlName.DocumentStructName = this.DocumentStructName;
            this.fieldControlAddress.FieldValue = (Row as STDLegalEntityAddress).FIELD_Address;
            this.fieldControlAddress.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlAddress.DocumentStructName = this.DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Инициализирует поля строки в списке 'Адреса'.
        /// </summary>
        protected override void ControlCollectionChangeValues(BLL.Document.IRow Row)
        {
            this.fieldControlSequence.ChangeField((Row as STDLegalEntityAddress).FIELD_Sequence, Row);
            this.fieldControlIsDefault.ChangeField((Row as STDLegalEntityAddress).FIELD_IsDefault, Row);
            this.fieldControlName.ChangeField((Row as STDLegalEntityAddress).FIELD_Name, Row);
            this.fieldControlAddress.ChangeField((Row as STDLegalEntityAddress).FIELD_Address, Row);
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Добавляет элементы управления для конкретной записи(строки) в списке 'Адреса'.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Tooltip texts come from this type's resources; ResourceManager.GetString returns
            // null when a key is missing, so a control can receive null tooltips.
            System.ComponentModel.ComponentResourceManager rm = new ComponentResourceManager(typeof(STDLegalEntityAddressRowControl_DRAFT));

            //Инициализация 'Порядок'
            string caption = string.Empty;
            string captiontoolttip = string.Empty;
            string edittooltip = string.Empty;
            captiontoolttip = rm.GetString("fieldControlSequence.FieldCaptionToolTip");
            edittooltip = rm.GetString("fieldControlSequence.FieldEditToolTip");
            fieldControlSequence.ParentControl = this;
            // Nullability and caption passed to ControlInit come from the field definition, not
            // from the designer values AllowNull = true and FieldCaption.
            fieldControlSequence.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityAddress).FIELD_Sequence, this.ReadOnly, this.Manager, (this.Row as STDLegalEntityAddress).FIELD_Sequence.AllowDBNull, (this.Row as STDLegalEntityAddress).FIELD_Sequence.Caption, toolTip1, captiontoolttip, edittooltip);
            // Each control raises OnDataChanged and OnSetError into this row control; only the
            // OnDataChanged subscription is removed in doControlCollectionClear.
            this.fieldControlSequence.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlSequence.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            // The key is the field's Name, which is what doControlCollectionClear enumerates when
            // tearing down.
            this.FieldControls.Add((this.Row as STDLegalEntityAddress).FIELD_Sequence.Name, this.fieldControlSequence);
            // The document-level subscription is made only when a document control was supplied to
            // Init.
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlSequence, (this.Row as STDLegalEntityAddress).FIELD_Sequence);

            //Инициализация 'По умолчанию'
            captiontoolttip = rm.GetString("fieldControlIsDefault.FieldCaptionToolTip");
            edittooltip = rm.GetString("fieldControlIsDefault.FieldEditToolTip");
            fieldControlIsDefault.ParentControl = this;
            fieldControlIsDefault.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityAddress).FIELD_IsDefault, this.ReadOnly, this.Manager, (this.Row as STDLegalEntityAddress).FIELD_IsDefault.AllowDBNull, (this.Row as STDLegalEntityAddress).FIELD_IsDefault.Caption, toolTip1, captiontoolttip, edittooltip);
            this.fieldControlIsDefault.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsDefault.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as STDLegalEntityAddress).FIELD_IsDefault.Name, this.fieldControlIsDefault);
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlIsDefault, (this.Row as STDLegalEntityAddress).FIELD_IsDefault);

            //Инициализация 'Название'
            captiontoolttip = rm.GetString("fieldControlName.FieldCaptionToolTip");
            edittooltip = rm.GetString("fieldControlName.FieldEditToolTip");
            fieldControlName.ParentControl = this;
            fieldControlName.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityAddress).FIELD_Name, this.ReadOnly, this.Manager, (this.Row as STDLegalEntityAddress).FIELD_Name.AllowDBNull, (this.Row as STDLegalEntityAddress).FIELD_Name.Caption, toolTip1, captiontoolttip, edittooltip);
            this.fieldControlName.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlName.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as STDLegalEntityAddress).FIELD_Name.Name, this.fieldControlName);
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlName, (this.Row as STDLegalEntityAddress).FIELD_Name);

            //Инициализация 'Адрес'
            captiontoolttip = rm.GetString("fieldControlAddress.FieldCaptionToolTip");
            edittooltip = rm.GetString("fieldControlAddress.FieldEditToolTip");
            fieldControlAddress.ParentControl = this;
            fieldControlAddress.ControlInit(this.GUIManager, this.Row, (this.Row as STDLegalEntityAddress).FIELD_Address, this.ReadOnly, this.Manager, (this.Row as STDLegalEntityAddress).FIELD_Address.AllowDBNull, (this.Row as STDLegalEntityAddress).FIELD_Address.Caption, toolTip1, captiontoolttip, edittooltip);
            this.fieldControlAddress.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlAddress.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add((this.Row as STDLegalEntityAddress).FIELD_Address.Name, this.fieldControlAddress);
            if (documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlAddress, (this.Row as STDLegalEntityAddress).FIELD_Address);

            // Base initialization runs after all four controls are registered, so it sees a full
            // FieldControls dictionary.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Деструктор для полей
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool retVal = true;
            try
            {
                foreach (System.Collections.DictionaryEntry control in this.FieldControls)
                {
                    FieldControlBase _control = (FieldControlBase)control.Value;
                    // Removing a newly built delegate works because delegates compare by target
                    // and method, so it matches the one added in ControlCollectionInit.
                    _control.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
                    this.STDLegalEntityRowPanelMain.Controls.Remove(_control);
                    _control.Dispose();
                }
                // Cleared after the loop, since changing the dictionary while enumerating it would
                // throw.
                this.FieldControls.Clear();
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Проверяет поля на корректность.
        /// </summary>
        /// <returns></returns>
        protected override bool ControlCollectionValidate()
        {
            bool retVal = true;
            retVal = retVal && this.fieldControlSequence.ValidateFieldValue();
            retVal = retVal && this.fieldControlIsDefault.ValidateFieldValue();
            retVal = retVal && this.fieldControlName.ValidateFieldValue();
            retVal = retVal && this.fieldControlAddress.ValidateFieldValue();
            AfterControlCollectionValidate();
            return retVal;
        }

        /// <summary>
        /// Срабатывает при выборе UI-элемента (следующая строка в списке 'Адреса').
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // In the designer no selection event is raised.
            if (DesignMode)
                return;

            // Tells listeners that this row control became the active item when focus enters the
            // panel.
            this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }        

        #region Переопределение методов

        protected override Panel PanelMain
        {
            get { return STDLegalEntityRowPanelMain; }
        }

        /// <summary>
        /// Base localization runs first. Interface texts are then reloaded from this type's
        /// resources only when LocalizeInterface is set.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            if (localizeParameters.LocalizeInterface)
            {
                ComponentResourceManager resouces = new ComponentResourceManager(typeof(STDLegalEntityAddressRowControl_DRAFT));
                // The row's summary template is set only when a row is bound; each field control
                // is null-checked before its resource set and localization are applied.
                if (Row != null)
                    this.Row.SummaryTemplate = resouces.GetString("SummaryTemplate");
                if (this.fieldControlSequence != null)
                {
                    this.fieldControlSequence.InterfaceResourceSet = resouces;
                    this.fieldControlSequence.Localize(localizeParameters);
                }
                if (this.fieldControlIsDefault != null)
                {
                    this.fieldControlIsDefault.InterfaceResourceSet = resouces;
                    this.fieldControlIsDefault.Localize(localizeParameters);
                }
                if (this.fieldControlName != null)
                {
                    this.fieldControlName.InterfaceResourceSet = resouces;
                    this.fieldControlName.Localize(localizeParameters);
                }
                if (this.fieldControlAddress != null)
                {
                    this.fieldControlAddress.InterfaceResourceSet = resouces;
                    this.fieldControlAddress.Localize(localizeParameters);
                }
            }
        }

        #endregion Переопределение методов

        #region Код автоматически сгенерированный Visual Studio

        /// <summary>
        /// Disposes the components container when called with disposing true, then lets the base
        /// class dispose the rest.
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
        /// Container for designer components; Dispose releases it when it is non-null.
        /// </summary>
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityAddressRowControl_DRAFT));
            this.STDLegalEntityRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlIsDefault = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlAddress = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.STDLegalEntityRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDLegalEntityRowPanelMain
            // 
            this.STDLegalEntityRowPanelMain.AutoScroll = true;
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlIsDefault);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlName);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlAddress);
            this.STDLegalEntityRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDLegalEntityRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDLegalEntityRowPanelMain.Name = "STDLegalEntityRowPanelMain";
            this.STDLegalEntityRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.STDLegalEntityRowPanelMain.TabIndex = 4;
            this.STDLegalEntityRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 0;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlIsDefault
            // 
            this.fieldControlIsDefault.AllowNull = true;
            this.fieldControlIsDefault.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QviDRg9C80L7Qu9GH0LDQvdC40Y4=");
            this.fieldControlIsDefault.IsFieldReadOnly = false;
            this.fieldControlIsDefault.Location = new System.Drawing.Point(20, 70);
            this.fieldControlIsDefault.Name = "fieldControlIsDefault";
            this.fieldControlIsDefault.Row = null;
            this.fieldControlIsDefault.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsDefault.TabIndex = 0;
            this.fieldControlIsDefault.Value = null;
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 120);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 0;
            this.fieldControlName.Value = null;
            // 
            // fieldControlAddress
            // 
            this.fieldControlAddress.AllowNull = true;
            this.fieldControlAddress.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQtNGA0LXRgQ==");
            this.fieldControlAddress.IsFieldReadOnly = false;
            this.fieldControlAddress.Location = new System.Drawing.Point(20, 170);
            this.fieldControlAddress.Name = "fieldControlAddress";
            this.fieldControlAddress.Row = null;
            this.fieldControlAddress.Size = new System.Drawing.Size(450, 50);
            this.fieldControlAddress.TabIndex = 0;
            this.fieldControlAddress.Value = null;
            // 
            // STDLegalEntityAddressRowControl_DRAFT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDLegalEntityRowPanelMain);
            this.Name = "STDLegalEntityAddressRowControl_DRAFT";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDLegalEntityRowPanelMain, 0);
            this.STDLegalEntityRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Код автоматически сгенерированный Visual Studio
    }
}
