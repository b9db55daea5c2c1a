namespace BELLERIA.GUI.Win.Objects.SydeVo
{
	using System;
	using System.ComponentModel;
    using System.Windows.Forms;
	using System.Collections;
	using System.Collections.Generic;
	using BELLERIA.BLL;
	using BELLERIA.BLL.Common;
	using BELLERIA.BLL.Document;
	using BELLERIA.GUI;
	using BELLERIA.GUI.Win;
    using BELLERIA.GUI.Win.Common;
	using BELLERIA.GUI.Win.Fields;
    using BELLERIA.GUI.Win.Common.ObjectRights;
	using BELLERIA.GUI.GUIEvents;
	using System.Resources;
	using System.Drawing;
    using BELLERIA.Common;
    using BELLERIA.BLL.Common.Utils;
    using BELLERIA.GUI.Common;
    using BELLERIA.BLL.Objects.SydeVo;

    /// <summary>
    /// Класс, описывающий элемент строки 
    /// </summary>
    public class SydeVoRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Панель, на которой располагаются поля
        /// </summary> 
        private System.Windows.Forms.Panel SydeVoRowPanelMain;

        /// <summary>
        /// Поле "TypeEx"
        /// </summary>
        public FieldControlString fieldControlTypeEx;

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public SydeVoRowControl() : this(null)
        {
        }


        /// <summary>
        /// Получает префикс для имени файла настроек
        /// </summary>
        protected string prop_extra_prefix  = String.Empty ;

        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Конструктор с параметром
        /// </summary>
        public SydeVoRowControl(IGUIObjectManager manager) : base(manager)
        {
            InitializeComponent();
            // Localization runs only at run time and only with a manager. The parameterless
            // constructor passes null, so instances made that way skip it.
            if (!DesignMode)
                if (manager != null)
                    Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }

        /// <summary>
        /// Инициализация
        /// </summary>
        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // For a new row (rowToEdit is null) the language and layout path come from the parent
            // collection's document, so parentRowCollection must not be null then. layoutHelper_
            // is built before base.Init because the settings file name properties read it.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "SydeVo", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "SydeVo", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Возвращает имя файла настроек
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Возвращает имя файла настроек
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

        
        /// <summary>
        /// Перенос значений полей строки документа на форму
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Row must be a SydeVo. With the "as" cast any other row type gives null, and reading
            // FIELD_TypeEx then throws.
            fieldControlTypeEx.FieldValue = (Row as BELLERIA.BLL.Objects.SydeVo.SydeVo).FIELD_TypeEx;

            // Both values are copied on every load of row values, so the field reflects the
            // current mode, not the mode at creation.
            fieldControlTypeEx.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlTypeEx.DocumentStructName = this.DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }


        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl result = null;
            // Only "TypeEx" is mapped, with case-sensitive matching. Any other name returns null.
            switch (fieldName)
            {
                case "TypeEx":
                    result = fieldControlTypeEx;
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Установка значений для строки документа из полей формы
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // The control's value is written into the row's field before the base class applies
            // its own changes.
            fieldControlTypeEx.ChangeField((Row as BELLERIA.BLL.Objects.SydeVo.SydeVo).FIELD_TypeEx, Row);

            base.ControlCollectionChangeValues(Row);
        }


        /// <summary>
        /// Инициализация визуальных контролов полей строки документа
        /// </summary>
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SydeVoRowControl));
            string fieldControlTypeExCaptionToolTip = string.Empty;
            string fieldControlTypeExEditToolTip = string.Empty;
            
            // GetString returns null when the resource has no such key, so the tooltips may be
            // null rather than empty.
            fieldControlTypeExCaptionToolTip = resources.GetString("fieldControlTypeEx.FieldCaptionToolTip");
            fieldControlTypeExEditToolTip = resources.GetString("fieldControlTypeEx.FieldEditToolTip");

            fieldControlTypeEx.XmlValue = @"";
            fieldControlTypeEx.ParentControl = this;
            // ControlInit needs Row already set and of type SydeVo. The AllowDBNull and caption
            // values passed here come from the row's field, not from the designer values in
            // InitializeComponent.
            fieldControlTypeEx.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.SydeVo.SydeVo)Row).FIELD_TypeEx, ReadOnly, Manager, ((BELLERIA.BLL.Objects.SydeVo.SydeVo)Row).FIELD_TypeEx.AllowDBNull, ((BELLERIA.BLL.Objects.SydeVo.SydeVo)Row).FIELD_TypeEx.Caption, toolTip1, fieldControlTypeExCaptionToolTip, fieldControlTypeExEditToolTip);

            // Handlers are attached on every ControlCollectionInit, so the collection should be
            // cleared before initializing it again.
            fieldControlTypeEx.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlTypeEx.OnSetError += new EventHandler(fieldControl_OnSetError);

            // Registered under the field's Name. doControlCollectionClear walks this collection to
            // unhook and dispose the controls, and GetFieldControl does not use it.
            FieldControls.Add(((BELLERIA.BLL.Objects.SydeVo.SydeVo)Row).FIELD_TypeEx.Name, fieldControlTypeEx);

            // The field is linked to the document control only when one was supplied to Init.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlTypeEx, ((BELLERIA.BLL.Objects.SydeVo.SydeVo)Row).FIELD_TypeEx);

            base.ControlCollectionInit();
        }

        /// <summary>
        /// Убирает все поля со строки
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool res = true;
            try
            {
                // Each control's OnDataChanged handler is removed and the control taken off the
                // panel before Dispose. The collection is cleared after the loop, not during the
                // enumeration.
                foreach (DictionaryEntry de in FieldControls)
                {
                    FieldControlBase cb = (FieldControlBase)de.Value;

                    cb.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);

                    SydeVoRowPanelMain.Controls.Remove(cb);
                    cb.Dispose();
                }

                FieldControls.Clear();
            }
            catch
            {
                // Any exception stops the loop and yields false instead of propagating. Controls
                // already handled in earlier passes stay disposed.
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Выполняет проверку полей строки блоком, содержащим их контролы
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool res = true;            
            // AfterControlCollectionValidate runs whether or not the field passed.
            res = res && fieldControlTypeEx.ValidateFieldValue();
            AfterControlCollectionValidate();
            return res;
        }

        /// <summary>
        /// Ивент на Enter основной панели(panelMain)
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // The designer can raise Enter too, and item selection is only reported at run time.
            if (DesignMode)
                return;
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        
        /// <summary>
        /// Инициализация локализации для визуальных контролов полей строки.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SydeVoRowControl));
            // Localize is called from the constructor, before Init, so Row may still be null here.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            if (fieldControlTypeEx != null)
            {
                fieldControlTypeEx.InterfaceResourceSet = resources;
                fieldControlTypeEx.Localize(localizeParameters);
            }
         }

        
		/// <summary>
		/// Ивент, возникающий после инициализации контрола
		/// </summary>
		protected override void AfterInit_CustomCode()
		{

		}

		/// <summary>
		/// Ивент, возникающий до закрытия окна строки
		/// </summary>
		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{

		}

		/// <summary>
		/// Ивент, возникающий после проверки полей строки
		/// </summary>
		protected override void AfterControlCollectionValidate_CustomCode()
		{

		}

		/// <summary>
		/// Ивент, возникающий после разметки полей на форму
		/// </summary>
		protected override void AfterFormDesign_CustomCode()
		{

		}

		/// <summary>
		/// Ивент, возникающий для установки кнопок на форму
		/// </summary>
		protected override void AfterSetButtons_CustomCode()
		{

		}

		/// <summary>
		/// Ивент, возникающий после удаления строки 
		/// </summary>
		protected override void AfterDelete_CustomCode()
		{

		}

		/// <summary>
		/// Ивент, возникающий после редактирования строки
		/// </summary>
		protected override void AfterEdit_CustomCode()
		{

		}

		/// <summary>
		/// Ивент, возникающий после выделения строки
		/// </summary>
		protected override void AfterSelection_CustomCode()
		{

		}

		/// <summary>
		/// Ивент, возникающий после начала редактирования строки
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{

		}


        /// <summary>
        ///  основная панель(panelMain)
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            get
            {
                return SydeVoRowPanelMain;
            }
        }


        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.SydeVoRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlTypeEx = new FieldControlString(this.GUIObjectManager);
            this.SydeVoRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.SydeVoRowPanelMain.AutoScroll = true;
            this.SydeVoRowPanelMain.Controls.Add(this.fieldControlTypeEx);
            this.SydeVoRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SydeVoRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.SydeVoRowPanelMain.Name = "SydeVoRowPanelMain";
            this.SydeVoRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.SydeVoRowPanelMain.TabIndex = 0;
            this.SydeVoRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlTypeEx
            // 
            this.fieldControlTypeEx.AllowNull = true;
            this.fieldControlTypeEx.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/");
            this.fieldControlTypeEx.IsFieldReadOnly = false;
            this.fieldControlTypeEx.Location = new System.Drawing.Point(20, 20);
            this.fieldControlTypeEx.Name = "fieldControlTypeEx";
            this.fieldControlTypeEx.Row = null;
            this.fieldControlTypeEx.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTypeEx.TabIndex = 1;
            this.fieldControlTypeEx.Value = null;
            // 
            // SydeVoRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.SydeVoRowPanelMain);
            this.Name = "SydeVoRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.SydeVoRowPanelMain, 0);
            this.SydeVoRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }



    }

}
