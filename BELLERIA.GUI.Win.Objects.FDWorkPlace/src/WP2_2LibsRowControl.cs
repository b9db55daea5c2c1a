/*
 * Edits one WP2_2Libs row in a Windows Forms panel with two field controls, an integer control for
 * Sequence and a row-reference control for LibRef. The constructor builds the controls and
 * localizes them when a manager is given. Init then picks the layout helper and hands over to the
 * base class. The overrides supply the base class with the per-field steps: registering and
 * subscribing each control, pushing row values into it, validating, localizing and tearing it
 * down.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Common;
using System.Drawing;
using System.Collections;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    /// <summary>
    /// Контрол для строки объекта WP2_2Libs
    /// </summary>
    public class WP2_2LibsRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
       

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public WP2_2LibsRowControl() : this((IGUIObjectManager)null)
        {
        }
        /// <summary>
        /// Holds the prefix passed to setPropertiesPrefix and is empty until that call.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Disposed in Dispose only when non-null; InitializeComponent here does not assign it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="manager">Диспетчер объекта документа</param>
        public WP2_2LibsRowControl(IGUIObjectManager manager)
            : base (manager)
        {
            
            InitializeComponent();


            // Design-time instances skip localization.
            if (!DesignMode)
            {
                // The parameterless constructor passes a null manager, so such instances are not
                // localized here.
                if ((manager != null))
                {
                    // Устанавливаем описания
                   Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
                }
            }
        }

        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, BELLERIA.GUI.Win.IDocumentControl documentControl, bool readOnly)
        {
            // A null rowToEdit means there is no existing row, so language and layout path come
            // from the parent collection's document; parentRowCollection must then be non-null or
            // this throws.
            if (rowToEdit == null)
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "WP2_2Libs", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
           else
            {
            // For an existing row, language and layout path come from the row itself and its
            // manager's session info.
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "WP2_2Libs", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            // layoutHelper_ is assigned first so it is already in place during base.Init.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }
            
     
       public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Имя файла, в котором размещены свойства разных
        /// типов объекта
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                // Reads layoutHelper_, which is only assigned in Init, so this property is
                // meaningful only after Init.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Полный путь к файлу свойстов
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

        /// <summary>
        /// Устанавливает значения колонок
        /// </summary>
        /// <param name="Row">Строка</param>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Row is cast to WP2_2Libs, so a row of any other type throws InvalidCastException;
            // each control also copies DocumentTypeMode and DocumentStructName from the base.
            this.fieldControlSequence.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs)Row).FIELD_Sequence;
            this.fieldControlSequence.DocumentTypeMode = base.DocumentTypeMode;
            this.fieldControlSequence.DocumentStructName = base.DocumentStructName;
            this.fieldControlLibRef.FieldValue = (BELLERIA.BLL.Document.IField)((BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs)Row).FIELD_LibRef;
            this.fieldControlLibRef.DocumentTypeMode = base.DocumentTypeMode;
            this.fieldControlLibRef.DocumentStructName = base.DocumentStructName;
            // The base runs after both field controls have their values.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Возвращает элемент управления для колонки
        /// </summary>
        /// <param name="fieldName">Имя колонки</param>
        /// <returns>Элемент управления для колонки</returns>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            Fields.IFieldControl fc = null;
            // The match is exact and case-sensitive: "LibRef" returns fieldControlLibRef, while
            // "libref" or any other name leaves fc null.
            switch (fieldName)
            {
                case "Sequence":
                    fc = this.fieldControlSequence;
                    break;
                case "LibRef":
                    fc = this.fieldControlLibRef;
                    break;
            }
            return fc;
        }

        /// <summary>
        /// Установка значения мз строки на контрол
        /// </summary>
        /// <param name="Row">Строка</param>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Unlike ControlCollectionSetValues, this rebinds each control through ChangeField
            // with both the field and its owning row.
            this.fieldControlSequence.ChangeField(((BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs)Row).FIELD_Sequence, Row);
            this.fieldControlLibRef.ChangeField(((BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs)Row).FIELD_LibRef, Row);
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Инициализация элементов управления полей
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Tooltip texts are looked up by the keys "<controlName>.FieldCaptionToolTip" and
            // "<controlName>.FieldEditToolTip"; ResourceManager.GetString returns null for a
            // missing key.
            System.ComponentModel.ComponentResourceManager _resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2LibsRowControl));
            string langSuf = string.Empty;
            string zCaptionToolTip = string.Empty;
            string zEditToolTip = string.Empty;
                       zCaptionToolTip = _resources.GetString("fieldControlSequence.FieldCaptionToolTip");
                        zEditToolTip = _resources.GetString("fieldControlSequence.FieldEditToolTip");
                        // XmlValue is cleared before ControlInit.
                        this.fieldControlSequence.XmlValue = "";
            this.fieldControlSequence.ParentControl = this;
            // Nullability and caption come from the row's field, not from the designer's AllowNull
            // and FieldCaption.
            this.fieldControlSequence.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs)this.Row).FIELD_Sequence, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs)this.Row).FIELD_Sequence.AllowDBNull, ((BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs)this.Row).FIELD_Sequence.Caption, this.toolTip1, zCaptionToolTip, zEditToolTip);
            // Edits and validation errors from the control are routed to this row control's
            // handlers.
            this.fieldControlSequence.OnDataChanged += ctl_OnDataChanged;
            this.fieldControlSequence.OnSetError += fieldControl_OnSetError;
            // The control is keyed by the field's Name, so GetFieldControl and this dictionary use
            // the same names only if Name equals "Sequence"; adding an existing key throws.
            this.FieldControls.Add(((BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs)this.Row).FIELD_Sequence.Name, this.fieldControlSequence);
            // documentControl_ is cast to IObjectUISubscriber, which throws if it does not
            // implement that interface.
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, (Fields.IFieldControl)fieldControlSequence, ((BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs)this.Row).FIELD_Sequence);
                        zCaptionToolTip = _resources.GetString("fieldControlLibRef.FieldCaptionToolTip");
                        zEditToolTip = _resources.GetString("fieldControlLibRef.FieldEditToolTip");
                        this.fieldControlLibRef.XmlValue = "";
            this.fieldControlLibRef.ParentControl = this;
            this.fieldControlLibRef.ControlInit(this.GUIManager, this.Row, ((BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs)this.Row).FIELD_LibRef, this.ReadOnly, this.Manager, ((BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs)this.Row).FIELD_LibRef.AllowDBNull, ((BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs)this.Row).FIELD_LibRef.Caption, this.toolTip1, zCaptionToolTip, zEditToolTip);
            this.fieldControlLibRef.OnDataChanged += ctl_OnDataChanged;
            this.fieldControlLibRef.OnSetError += fieldControl_OnSetError;
            this.FieldControls.Add(((BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs)this.Row).FIELD_LibRef.Name, this.fieldControlLibRef);
            if (this.documentControl_ != null) ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, (Fields.IFieldControl)fieldControlLibRef, ((BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Libs)this.Row).FIELD_LibRef);
            // Both field controls are registered before the base initialization runs.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Очистка коллекции контролов
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                // Each entry's value is cast to FieldControlBase, removed from the main panel and
                // disposed.
                foreach (System.Collections.DictionaryEntry de in this.FieldControls)
                {
                    Fields.FieldControlBase fc = (Fields.FieldControlBase)de.Value;
                    fc.OnDataChanged -= ctl_OnDataChanged;
                    this.FDWorkPlaceRowPanelMain.Controls.Remove(fc);
                    fc.Dispose();
                }
                // Reached only if every control was detached without an exception.
                this.FieldControls.Clear();
            }
            catch
            {
                // Any exception turns into a false result, and FieldControls is not cleared.
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Проверка на корректность введенных данных
        /// </summary>
        /// <returns>Значение True - для корректных данных, False - при наличии ошибок</returns>
        protected override bool ControlCollectionValidate()
        {
            bool result = true;
           	
            // && short-circuits, so when Sequence fails, LibRef's ValidateFieldValue is not called
            // and only the first error is reported.
            result = result && this.fieldControlSequence.ValidateFieldValue();
            result = result && this.fieldControlLibRef.ValidateFieldValue();
            // Runs whatever the validation result is.
            AfterControlCollectionValidate();
            return result;
        }
                
		/// <summary>
		/// Wired to the Enter event of FDWorkPlaceRowPanelMain in InitializeComponent.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
        {
            if (base.DesignMode)
                return;
            // Announces this row control as the active item when focus enters its panel.
            this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Основная панель для контролов колонок
        /// </summary>
        protected override Panel PanelMain
        {
            // Both field controls are children of this panel.
            get { return this.FDWorkPlaceRowPanelMain; }
        }

        /// <summary>
        /// Собственно локализация 
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
           // Base localization runs before the field controls get this type's resources.
           base.doLocalize(localizeParameters);

            // результирующие ресурсы объекта, мы их закинем на контрол
            
            System.ComponentModel.ComponentResourceManager controlResources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2LibsRowControl));

            // No summary template is set while no row is attached, for example when the
            // constructor localizes before Init.
            if (Row != null)
            {
                Row.SummaryTemplate = controlResources.GetString("SummaryTemplate");
            }

           

            if (this.fieldControlSequence != null)
            {
                
                // The resource manager is assigned before Localize so the control can read its
                // texts from this type's resources.
                this.fieldControlSequence.InterfaceResourceSet = controlResources;
                this.fieldControlSequence.Localize(localizeParameters);
            }
            if (this.fieldControlLibRef != null)
            {
                
                this.fieldControlLibRef.InterfaceResourceSet = controlResources;
                this.fieldControlLibRef.Localize(localizeParameters);
            }
           
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here; the base handles the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Hosts both field controls and fills the whole row control.
        /// </summary>
        private System.Windows.Forms.Panel FDWorkPlaceRowPanelMain;
        /// <summary>
        /// Integer field control bound to FIELD_Sequence.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        /// <summary>
        /// Row-reference field control bound to FIELD_LibRef.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlLibRef;
        
        /// <summary>
        /// Both field controls get AllowNull = true and TabIndex 1; Sequence sits at y = 20 and
        /// LibRef at y = 70, and with a height of 50 each they stack without overlap (20 + 50 =
        /// 70).
        /// </summary>
        private void InitializeComponent()
        {
            this.FDWorkPlaceRowPanelMain = new System.Windows.Forms.Panel();
             this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
             this.fieldControlLibRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
             this.FDWorkPlaceRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDWorkPlaceRowPanelMain
            // 
            this.FDWorkPlaceRowPanelMain.AutoScroll = true;
             this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlSequence);
             this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlLibRef);
             this.FDWorkPlaceRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDWorkPlaceRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDWorkPlaceRowPanelMain.Name = "FDWorkPlaceRowPanelMain";
            this.FDWorkPlaceRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDWorkPlaceRowPanelMain.TabIndex = 0;
            this.FDWorkPlaceRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            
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
             this.fieldControlSequence.TabIndex = 1;
             this.fieldControlSequence.Value = null;
            // 
            // fieldControlLibRef
            // 
            this.fieldControlLibRef.AllowNull = true;
             this.fieldControlLibRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JHQuNCx0LvQuNC+0YLQtdC60LA=");
             this.fieldControlLibRef.IsFieldReadOnly = false;
             this.fieldControlLibRef.Location = new System.Drawing.Point(20, 70);
             this.fieldControlLibRef.Name = "fieldControlLibRef";
             this.fieldControlLibRef.Row = null;
             this.fieldControlLibRef.Size = new System.Drawing.Size(450, 50);
             this.fieldControlLibRef.TabIndex = 1;
             this.fieldControlLibRef.Value = null;
            // 
            // WP2_2LibsRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDWorkPlaceRowPanelMain);
            this.Name = "WP2_2LibsRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDWorkPlaceRowPanelMain, 0);
            this.FDWorkPlaceRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);  
        }

        /// <summary>
        /// Код после инициализации контрола
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }
        /// <summary>
        /// Код перед закрытием контрола
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }
        /// <summary>
        /// Код после проверки корректности данных
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }
        /// <summary>
        /// Код после генерации панели
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }
        /// <summary>
        /// Код после установки доступности действий над документом
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }
        /// <summary>
        /// Код после удаления документа
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }
        /// <summary>
        /// Код после редактирования документа
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }


        /// <summary>
        /// Код после установки активных элементов
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }
        /// <summary>
        /// Код в __форме__ перед созданием (добавлением) документа
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }

    }
}
