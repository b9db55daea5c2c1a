/*
 * Edits an enumeration field through a combobox bound to a copy of the field's DataTable, showing
 * the Name column and storing the Value column. ChangeField, also reached through the Value setter
 * during ControlInit, rebinds the list and selects the field's current value. User selections flow
 * back through the SelectedIndexChanged handler into the field and raise the data-changed event.
 * The flags refresh, onload_ and DontFireChangedEvent share one job: they keep selections that the
 * code itself makes while loading, rebinding or handling the Load event from being written back or
 * reported as user edits.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL;
using BELLERIA.Common.ResourceManager;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Fields
{
    /// <summary>
    /// Редактор системного поля Перечисление
    /// </summary>
    public class FieldControlEnum : FieldControlBase
    {
        /// <summary>
        /// Created in InitializeComponent inside the components container, so it is disposed with
        /// that container; ToolTipEditFieldSet attaches the label text through it.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ComboBox comboBoxValue;

        /// <summary>
        /// Хранит данные по перечислению.
        /// </summary>
        public DataTable ValuesDataTable = null;

        /// <summary>
        /// prevent FieldChanged event, while changing Field Value from client as a replacing an old FieldValue to a new one
        /// </summary>
        private bool DontFireChangedEvent = false;
        /// <summary>
        /// Set only while ChangeField rebinds the list; while it is true the SelectedIndexChanged
        /// handler returns at once, because assigning DataSource and SelectedValue raises that
        /// event.
        /// </summary>
        private bool refresh = false;


        // Конструктор.
        public FieldControlEnum() : this(null) { }

        /// <summary>
        /// Builds the combobox and tooltip before any field is bound, so until ChangeField runs the
        /// list has no DataSource.
        /// </summary>
        public FieldControlEnum(IGUIObjectManager manager) : base(manager)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Инициализация контрола
        /// </summary>
        /// <param name="guiManager"></param>
        /// <param name="row"></param>
        /// <param name="FieldValue"></param>
        /// <param name="allowNull">признак возможности сохранения неопределённого значения</param>
        /// <returns></returns>
        public override bool ControlInit(IGUIManager guiManager, IRow row, IField FieldValue,
            bool isFieldReadOnly, IDocumentManager Manager, bool allowNull, string FieldCaption,
            ToolTip toolTip, string labelToolTip, string fieldToolTip)

        {
            // The base receives the combobox as its editing control, and its return value is
            // passed through unchanged as this method's result.
            bool fieldCondition =
                base.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, Manager, allowNull, FieldCaption, comboBoxValue);

            // onload_ stays true across the Value assignment so that the selection made while
            // binding is not taken for a user edit.
            onload_ = true;
            Value = FieldValue as FieldEnum;

            comboBoxValue_SelectedIndexChanged(this, new EventArgs());

            onload_ = false;
            return fieldCondition;
        }

        protected override void ToolTipEditFieldSet(ToolTip toolTip, string labelToolTip)
        {
            this.toolTip.SetToolTip(comboBoxValue, labelToolTip);
        }

        /// <summary>
        /// Поле значений для комбобокса.
        /// </summary>
        public FieldEnum Value
        {
            get
            {
                // Throws InvalidCastException if the bound field is not a FieldEnum, and returns
                // null when no field is bound.
                return (FieldEnum)FieldValue;
            }
            set
            {
                // DataSource must be cleared first, because WinForms throws ArgumentException on
                // Items.Clear while a combobox is data-bound.
                comboBoxValue.DataSource = null;
                comboBoxValue.Items.Clear();
                // A null value goes to ChangeField with a null row, which leaves the combobox
                // empty.
                ChangeField(value, value == null ? null : value.ParentRow); // вызов нормального алгоритма загрузки данных
            }
        }

        /// <summary>
        /// Обновление состояния редактора для режима "только для чтения"
        /// </summary>
        public override void ReadOnlyChange()
        {
            comboBoxValue.Enabled = !IsFieldReadOnly;
        }

        // Обработчик события изменения комбобокса выбора значения
        // перечисления.
        private void comboBoxValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (refresh) return;
            // SelectedValue is null when nothing is selected or the list is empty, so clearing the
            // list never writes to the field.
            if (comboBoxValue.SelectedValue != null)
            {
                // Writes happen only after initialization and outside loading and the Load event,
                // so only user choices reach the field.
                if (inited_ && !DontFireChangedEvent && !onload_)
                {
                    // SelectedValue comes from the Value column, and the cast requires that column
                    // to hold int; for example, choosing the row with Value 3 stores 3 in the
                    // field.
                    Value.FieldValue = (int)comboBoxValue.SelectedValue;
                    Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
                    // Marks that the field was changed from this control.
                    was_ctlchange = true;
                }
             }
        }

        // Обработчик события загрузки контрола - устанавливает текущее
        // состояние перечисления в соответствии со значением, задаваемым
        // извне.
        private void Control_Load(object sender, EventArgs e)
        {
            DontFireChangedEvent = true; // prevent FieldChanged event, while changing Field Value from client as a replacing an old FieldValue to a new one
            if (FieldValue != null)
            {
                // Only values above -1 are selected; a value of -1 or lower leaves the combobox
                // selection as binding left it.
                if (((FieldEnum)FieldValue).Value > -1)
                {
                    comboBoxValue.SelectedValue = ((FieldEnum)FieldValue).Value;
                }
            }
            DontFireChangedEvent = false;
        }

        // Метод изменения значения поля редактора полей перечисления.
        public override void ChangeField(IField field, IRow row_)
        {
            // The base call runs before refresh is raised, so only this method's own binding steps
            // are suppressed.
            base.ChangeField(field, row_);
            refresh = true;

            FieldValue = field;

            if (FieldValue != null)
            {
                comboBoxValue.DisplayMember = "Name";
                comboBoxValue.ValueMember = "Value";
                // Binding to a Copy gives the combobox its own rows, separate from the rows of the
                // field's table.
                comboBoxValue.DataSource = ((FieldEnum)FieldValue).DataTable.Copy();
                // Selects the row whose Value matches the field; for example, a field Value of 2
                // selects the row with Value 2 and shows its Name.
                comboBoxValue.SelectedValue = ((FieldEnum)FieldValue).Value;
            }
            refresh = false;
        }

        /// <summary>
        /// Обновить данные на экране по текущему полю.
        /// </summary>
        public override void RefreshData()
        {
            base.RefreshData();

            if (FieldValue == null)
            {
                // With no field bound, the editor is hidden instead of showing a stale list.
                comboBoxValue.Visible = false;
            }
            else
            {
                comboBoxValue.Visible = true;
                // Re-selects the field's current value, which may have changed since the last
                // binding.
                comboBoxValue.SelectedValue = ((FieldEnum)FieldValue).Value;
            }
        }

        /// <summary>
        /// Design Time Mode
        /// </summary>
        internal static bool DesignTimeMode { get; set; }

        #region Localize
        //Languages
        /// <summary>
        /// ResourceManager as static link to Manager of resources by current type
        /// </summary>
        protected override ResourceManager ResourceManager
        {
            get
            {
                return FieldControlEnum_ResourceManager.Instance;
            }
        }

        // Locqlize current instance
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);

            // When database text is localized, RefreshData re-selects the field's value in the
            // list.
            if (localizeParameters.LocalizeDataBase)
            {
                RefreshData();
            }
        }
        #endregion Localize

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // While the combobox lacks focus, its text selection is cleared on each repaint, so an
            // inactive editor shows no highlighted text.
            if (!comboBoxValue.Focused)
            {
                comboBoxValue.SelectionLength = 0;
            }
        }
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Leave, Validating and Validated are forwarded to the base handlers, so the combobox
        /// takes part in the base control's focus and validation handling.
        /// </summary>
        private void comboBoxValue_Leave(object sender, EventArgs e)
        {
            FieldControlBase_Leave(sender, e);
        }

        private void comboBoxValue_Validated(object sender, EventArgs e)
        {
            FieldControlBase_Validated(sender, e);
        }

        private void comboBoxValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FieldControlBase_Validating(sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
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
        /// Designer layout; the two SetChildIndex calls leave comboBoxValue first and panelChild
        /// second in Controls, and Load is wired to Control_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.comboBoxValue = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // panelChild
            // 
            this.panelChild.Margin = new System.Windows.Forms.Padding(4);
            this.panelChild.Size = new System.Drawing.Size(293, 38);
            // 
            // comboBoxValue
            // 
            this.comboBoxValue.CausesValidation = false;
            this.comboBoxValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxValue.FormattingEnabled = true;
            this.comboBoxValue.Location = new System.Drawing.Point(0, 20);
            this.comboBoxValue.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxValue.Name = "comboBoxValue";
            this.comboBoxValue.Size = new System.Drawing.Size(293, 24);
            this.comboBoxValue.TabIndex = 1;
            this.comboBoxValue.SelectedIndexChanged += new System.EventHandler(this.comboBoxValue_SelectedIndexChanged);
            this.comboBoxValue.Leave += new System.EventHandler(this.comboBoxValue_Leave);
            this.comboBoxValue.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxValue_Validating);
            this.comboBoxValue.Validated += new System.EventHandler(this.comboBoxValue_Validated);
            // 
            // FieldControlEnum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxValue);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FieldControlEnum";
            this.Size = new System.Drawing.Size(293, 58);
            this.Load += new System.EventHandler(this.Control_Load);
            this.Controls.SetChildIndex(this.panelChild, 0);
            this.Controls.SetChildIndex(this.comboBoxValue, 0);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }
}
