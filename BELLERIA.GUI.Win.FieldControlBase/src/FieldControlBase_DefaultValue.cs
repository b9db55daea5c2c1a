/*
 * Shows a checkbox that turns a field's default value on or off. When the FieldDefault asks for
 * it, the control also shows a field editor loaded at run time from an assembly chosen by
 * FieldTypeName, so FieldTypeName has to be set before Init. Init stores the document context,
 * sizes the control, creates and sets up the editor, and places it under the checkbox. Edits in
 * the editor are copied as a string into FieldDefault.Value and then reported through
 * OnDataChanged. Ticking the checkbox raises the switch events and updates ControlChecked, while
 * DefaultValueSwitchON and DefaultValueSwitchOFF enable or disable the editor from outside.
 */
using System;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win;

namespace BELLERIA.GUI.Win.Fields
{
    /// <summary>
    /// Class FieldControl for FieldControl_DefaultValue.
    /// </summary>
    public class FieldControlBase_DefaultValue : LocalizableControlBase
    {
        private CheckBox checkBoxDefault;
        /// <summary>
        /// Part of both the assembly file name and the type name in FieldControlCreate; it stays
        /// empty until a caller assigns FieldTypeName.
        /// </summary>
        private String fieldTypeName_ = String.Empty;
        /// <summary>
        /// Включён ли контрол
        /// </summary>
        public bool ControlChecked = false;
        /// <summary>
        /// Редактор значений.
        /// </summary>
        protected FieldControlBase FieldControl = null;
        /// <summary>
        /// Set by Init and exposed read-only through FieldDefault; setResult writes the editor's
        /// value into its Value.
        /// </summary>
        private FieldDefault fieldDefault_ = null;
        /// <summary>
        /// Инструменты UI
        /// </summary>
        protected IGUIManager guiManager_ = null;
        /// <summary>
        /// Текущая строка документа
        /// </summary>
        protected IRow row_ = null;
        /// <summary>
        /// Текущее значение поля
        /// </summary>
        protected IField fieldValue_ = null;
        /// <summary>
        /// Менеджер документов
        /// </summary>
        protected IDocumentManager docManager_ = null;
        /// <summary>
        /// Шаблон поля
        /// </summary>
        protected FieldBase fieldTemplate_ = null;
        /// <summary>
        /// doLocalize runs after InitializeComponent so the checkbox and panels already exist.
        /// FieldControl is still null here, so only this control is translated.
        /// </summary>
        public FieldControlBase_DefaultValue()
        {
            InitializeComponent();

            doLocalize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }
        /// <summary>
        /// Создание контрола для значения дефолтного значения поля.
        /// </summary>
        /// <returns></returns>
        private FieldControlBase FieldControlCreate()
        {
            // Stays null when the loader returns nothing; if the loaded object is not a
            // FieldControlBase, the cast below throws InvalidCastException instead.
            FieldControlBase result = null;

            // Both the assembly file and the type name are built from FieldTypeName, so it must be
            // set before Init. For FieldTypeName "X" this loads
            // "BELLERIA.GUI.Win.FieldControlX.dll" and the type
            // "BELLERIA.GUI.Win.Fields.FieldControlX".
            object fieldControl = SystemUtils.GetAssembly("BELLERIA.GUI.Win.FieldControl" + FieldTypeName + ".dll", "BELLERIA.GUI.Win.Fields.FieldControl" + FieldTypeName);
            if (fieldControl != null)
            {
                result = (FieldControlBase)fieldControl;
            }

            return result;
        }
        /// <summary>
        /// Инициализация контрола.
        /// </summary>
        /// <param name="fieldTemplate">Template of field</param>
        /// <param name="oneDefault">Default value of field. Class FieldDefault.</param>
        /// <param name="guiManager">Интерфейс, через который можно добавлять/удалять контролы в TabControl и открывать/закрывать вкладки DocDrillDown'а</param>
        /// <param name="row">Текущая запись документа</param>
        /// <param name="fieldValue">Текущее значение поля </param>
        /// <param name="isFieldReadOnly">Только для чтения?</param>
        /// <param name="docManager">Менеджер докуменов</param>
        /// <param name="allowNull">Разрешены пустые значения? (Mandatory)</param>
        /// <param name="fieldCaption">Caption of field.</param>
        public virtual Boolean Init( FieldBase fieldTemplate ,FieldDefault oneDefault, IGUIManager guiManager,IRow row, IField fieldValue, bool isFieldReadOnly, IDocumentManager docManager, bool allowNull, String fieldCaption)
        {
            // Layout is held back while the height changes and the editor is added, then
            // ResumeLayout runs one layout pass.
            SuspendLayout();
            Boolean result = true;
            //Сохранение переменных
            this.fieldTemplate_ = fieldTemplate;
            this.guiManager_ = guiManager;
            this.row_ = row;
            this.fieldValue_ = fieldValue;
            this.docManager_ = docManager;
            this.fieldDefault_ = oneDefault;


            // With Needcontrol true the control is 50 pixels high to fit the editor. With
            // Needcontrol false, or no FieldDefault at all, it is 35 pixels high and no editor is
            // created.
            if (fieldDefault_ != null && fieldDefault_.Needcontrol)
            {
                this.Height = MaxHeight;
            }
            else
            {
                this.Height = MinHeight;
            }
            
            // doInit is virtual, so subclasses can adjust the control after the context fields are
            // stored but before the editor is built.
            doInit();

            if (FieldDefault != null && FieldDefault.Needcontrol)
            {
                FieldControl = FieldControlCreate();
                // The editor is bound to the same row, field value and document manager as this
                // control, and receives empty strings and null for its remaining arguments.
                FieldControl.ControlInit(guiManager_, row_, fieldValue_, isFieldReadOnly, docManager_, allowNull, string.Empty, null, string.Empty, String.Empty);
                FieldControl.AllowValidate = true;
                FieldControl.CaptionVisible = true;
                FieldControl.Location = new System.Drawing.Point(17, 0);
                FieldControl.Name = "FieldControl";
                FieldControl.Size = new System.Drawing.Size(200, 44);
                FieldControl.TabIndex = 2;
                // Through this subscription every edit reaches setResult and then this control's
                // OnDataChanged.
                FieldControl.OnDataChanged += FieldControl_OnDataChanged;
            }

            // This runs after doInit, so the checkbox ends up showing fieldCaption rather than
            // FieldDefault.Caption.
            checkBoxDefault.Text = fieldCaption;
            panelFieldMain.Controls.Add(FieldControl);

            ResumeLayout();


            return result;
        }

        private void FieldControl_OnDataChanged(object sender, FieldEventArgument e)
        {
            // FieldDefault.Value is updated before listeners are told, so OnDataChanged handlers
            // read the new value.
            setResult();
            if (OnDataChanged != null)
            {
                // Listeners get this control as sender; the editor's FieldEventArgument is not
                // passed on.
                OnDataChanged(this, new EventArgs());
            }
        }


        protected virtual void setResult()
        {
            // Nothing is copied while the editor is missing or hidden, so FieldDefault.Value keeps
            // its earlier content.
            if (FieldControl != null && FieldControl.Visible)
            {
                FieldDefault.Value = FieldControl.FieldValue.FieldValue.ToString();
            }
        }


        /// <summary>
        /// Высота контрола когда не нужно выбирать значение
        /// </summary>
        protected virtual int MinHeight
        {
            // Height used when only the 20-pixel checkbox strip is needed.
            get { return 35; }
        }
        /// <summary>
        /// Высота контрола когда нужно выбирать значение
        /// </summary>
        protected virtual int MaxHeight
        {
            // Height used when the editor, 44 pixels high, is shown under the checkbox.
            get { return 50; }
        }


        protected virtual void doInit()
        {
            if (FieldDefault != null)
            {
                checkBoxDefault.Text = FieldDefault.Caption;
            }
        }
        /// <summary>
        /// Тип поля в реестре или в БД
        /// </summary>
        public String FieldTypeName
        {
            get
            {
                return fieldTypeName_;
            }
            set
            {
                this.fieldTypeName_ = value;
            }
        }
        /// <summary>
        /// Событие когда включают
        /// </summary>
        public event EventHandler OnDefaultValueSwitchON;
        /// <summary>
        /// Событие когда выключают
        /// </summary>
        public event EventHandler OnDefaultValueSwitchOFF;
        /// <summary>
        /// Raised only after an edit in the editor, once FieldDefault.Value has been refreshed.
        /// </summary>
        public event EventHandler OnDataChanged;
        /// <summary>
        /// Дефолтное значение.
        /// </summary>
        public FieldDefault FieldDefault { get { return fieldDefault_; } }

        private void checkBoxDefault_CheckedChanged(object sender, EventArgs e)
        {
            // WinForms raises CheckedChanged only when the state really changes, whether the user
            // clicked or code set Checked.
            Boolean newValue = checkBoxDefault.Checked;
            if (newValue)
            {
                //Вкл
                if (OnDefaultValueSwitchON != null)
                {
                    OnDefaultValueSwitchON(this, new EventArgs());
                }
            }
            else
            {
                //Выкл
                if (OnDefaultValueSwitchOFF != null)
                {
                    OnDefaultValueSwitchOFF(this, new EventArgs());
                }
            }
            // Updated after the events, so ON and OFF handlers still see the previous
            // ControlChecked value.
            ControlChecked = newValue;

        }
        /// <summary>
        /// Выключить настройку
        /// </summary>
        public void DefaultValueSwitchOFF()
        {
            checkBoxDefault.SuspendLayout();
            // If the box was ticked, this raises CheckedChanged, which fires
            // OnDefaultValueSwitchOFF and clears ControlChecked. If it was already clear, nothing
            // is raised.
            checkBoxDefault.Checked = false;
            checkBoxDefault.ResumeLayout();


            if (FieldControl != null)
            {
                FieldControl.Enabled = false;
            }
        }
        /// <summary>
        /// Включить настройку
        /// </summary>
        public void DefaultValueSwitchON()
        {
            // The checkbox is left untouched here, so ControlChecked and OnDefaultValueSwitchON
            // are not affected. setResult copies the editor's current value in case it changed
            // while disabled.
            if (FieldControl != null)
            {
                FieldControl.Enabled = true;
                setResult();
            }
        }

        private void FieldControlBase_DefaultValue_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Ресурсный менеджер. Нужен для переопределения в дочерних классах
        /// </summary>
        protected virtual System.Resources.ResourceManager ResourceManager
        {
            // Subclasses override this to translate with their own resource strings.
            get { return BELLERIA.Common.ResourceManager.FieldControlBase_ResourceManager.Instance; }
        }
        protected override void doLocalize(LocalizeParameters localizeParameters_)
        {
            // Only interface localization is handled. The editor, once it exists, is localized
            // with the same parameters so its captions follow this control.
            if (localizeParameters_.LocalizeInterface)
            {
                BELLERIA.Common.LocalizeHelper.TranslateFormTo(this, ResourceManager, System.Threading.Thread.CurrentThread.CurrentCulture);
                if (FieldControl != null)
                {
                    FieldControl.Localize(localizeParameters_);
                }
            }
        }
        private System.ComponentModel.IContainer components = null;
        protected Panel panelFieldMain;
        private Panel panel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panelFieldMain fills the control; panel1 is docked to its top, 20 pixels high, and the
        /// checkbox fills panel1. Init later adds the editor to panelFieldMain.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxDefault = new System.Windows.Forms.CheckBox();
            this.panelFieldMain = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelFieldMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxDefault
            // 
            this.checkBoxDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxDefault.Location = new System.Drawing.Point(0, 0);
            this.checkBoxDefault.Name = "checkBoxDefault";
            this.checkBoxDefault.Size = new System.Drawing.Size(220, 20);
            this.checkBoxDefault.TabIndex = 0;
            this.checkBoxDefault.UseVisualStyleBackColor = false;
            this.checkBoxDefault.CheckedChanged += new System.EventHandler(this.checkBoxDefault_CheckedChanged);
            // 
            // panelFieldMain
            // 
            this.panelFieldMain.Controls.Add(this.panel1);
            this.panelFieldMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFieldMain.Location = new System.Drawing.Point(0, 0);
            this.panelFieldMain.Name = "panelFieldMain";
            this.panelFieldMain.Size = new System.Drawing.Size(220, 50);
            this.panelFieldMain.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.checkBoxDefault);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(220, 20);
            this.panel1.TabIndex = 1;
            // 
            // FieldControlBase_DefaultValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelFieldMain);
            this.Name = "FieldControlBase_DefaultValue";
            this.Size = new System.Drawing.Size(220, 50);
            this.Load += new System.EventHandler(this.FieldControlBase_DefaultValue_Load);
            this.panelFieldMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
