/*
 * Shows and edits an integer field that is limited to an interval, using a NumericUpDown spinner.
 * ControlInit copies the field's bounds onto the spinner and passes the spinner to the base class
 * as its edit control. It then applies the read-only state and loads the value while onload_ is
 * set, so TextChanged does not write back during loading. After that, keystrokes are filtered to
 * digits and backspace, and TextChanged parses the text into the field, raises the data-changed
 * event and validates. RefreshData copies the field value back into the spinner, or hides the
 * spinner when there is no field.
 */
using DOC = BELLERIA.BLL.Document;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Fields
{
    using BLL = BELLERIA.BLL.Fields;

    /// <summary>
    /// Элемент, представляющий поле ввода значения из интервала
    /// </summary>
    public class FieldControlInterval : FieldControlBase
    {
        internal static bool DesignTimeMode { get; set; }
        /// <summary>
        /// Container that owns the toolTip component and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.NumericUpDown textBoxValue;

        #region Конструктор

        /// <summary>
        /// Создает новый экземпляр моедли FieldControlInterval
        /// </summary>
        public FieldControlInterval()
            : this(null)
        {
        }

        /// <summary>
        /// Создает новый экземпляр моедли FieldControlInterval
        /// </summary>
        /// <param name="manager">Менеджер объектов</param>
        public FieldControlInterval(IGUIObjectManager manager) :
            base(manager)
        {
            this.InitializeComponent();

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));

            // Sets the spinner height to 21 pixels after localization has run.
            textBoxValue.Height = 21;
        }

        #endregion

        /// <summary>
        /// Инициализация поля
        /// </summary>
        /// <param name="row">Строка</param>
        /// <param name="FieldValue">Поле</param>
        /// <param name="isFieldReadOnly">Поле только для чтения</param>
        /// <returns>Результат инициализации базового элемента</returns>
        public override bool ControlInit(IGUIManager guiManager, DOC.IRow row, DOC.IField FieldValue, bool isFieldReadOnly, BELLERIA.BLL.IDocumentManager Manager, bool allowNull, string FieldCaption, System.Windows.Forms.ToolTip toolTip, string caption1, string caption2)
        {
            // The bounds are set before the value is loaded. NumericUpDown throws if it is given a
            // value outside Minimum and Maximum.
            if (FieldValue != null)
            {
                textBoxValue.Minimum = (decimal)((BLL.FieldInterval)FieldValue).MinimumValue;
                textBoxValue.Maximum = (decimal)((BLL.FieldInterval)FieldValue).MaximumValue;
            }

            var ret = base.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, Manager, allowNull, FieldCaption, textBoxValue, toolTip, caption1, caption2);

            ReadOnlyChange();

            // While onload_ is true, textBoxValue_TextChanged ignores changes, so loading the
            // value does not raise data-changed or validation.
            onload_ = true;
            this.Value = FieldValue as BLL.FieldInterval;
            onload_ = false;

            return ret;
        }

        protected override void ToolTipEditFieldSet(ToolTip toolTip, string labelToolTip)
        {
            // Uses this control's own toolTip component rather than the toolTip parameter.
            this.toolTip.SetToolTip(textBoxValue, labelToolTip);
        }

        #region Свойства

        /// <summary>
        /// Возвращает или задает базовое значение поля
        /// </summary>
        public BLL.FieldInterval Value { get { return (BLL.FieldInterval)FieldValue; } set { ChangeField(value, value == null ? null : value.ParentRow); } }

        #endregion

        public override void ChangeField(DOC.IField field, DOC.IRow row_)
        {
            base.ChangeField(field, row_);
        }

        /// <summary>
        /// Обновление содержимого контрола(перезаполнение данных и т.д.)
        /// </summary>
        public override void RefreshData()
        {
            base.RefreshData();
            // With no field, the spinner is cleared and hidden rather than left showing the
            // previous value.
            if (this.FieldValue == null)
            {
                textBoxValue.Text = "";
                textBoxValue.Visible = false;
            }
            else
            {
                textBoxValue.Visible = true;
                // The spinner takes this value as a decimal. It must lie within the bounds set in
                // ControlInit.
                this.textBoxValue.Value = ((BLL.FieldInt)(BLL.FieldInterval)this.FieldValue).Value;
            }
        }
        public override void ReadOnlyChange()
        {
            // A read-only field is shown by disabling the spinner, and an editable field keeps it
            // enabled.
            if (IsFieldReadOnly)
            {
                textBoxValue.ReadOnly = false;
                textBoxValue.Enabled = false;
            }
            else
            {
                textBoxValue.ReadOnly = true;
                textBoxValue.Enabled = true;
            }
        }

        #region События

        private void textBoxValue_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Only digits and backspace (character 8) are accepted, so a minus sign or decimal
            // point cannot be typed.
            string okString = "0123456789" + Convert.ToChar(8).ToString();
            if (okString.IndexOf(e.KeyChar) == -1)
            {
                // Any other key is replaced by the null character.
                char t = Convert.ToChar(0x00);
                e.KeyChar = t;
            }
        }

        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (inited_ && !onload_)
                {
                    // On failure, TryParse overwrites i with 0, so unparsable text is reset to "0"
                    // rather than to the previous value. For example, cleared text becomes "0".
                    int i = ((BLL.FieldInt)this.Value).Value;
                    if (int.TryParse(this.textBoxValue.Text, out i))
                    {
                        ((BLL.FieldInt)this.Value).Value = i;
                        Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
                        ValidateFieldValue();
                        // The change is flagged for the base class after the data-changed event
                        // and validation have run.
                        was_ctlchange = true;
                    }
                    else
                        this.textBoxValue.Text = i.ToString();
                }
            }
            catch
            { }
        }
        /// <summary>
        /// The spinner's focus and validation events are forwarded to the base class handlers.
        /// </summary>
        private void textBoxValue_Leave(object sender, System.EventArgs e)
        {
            FieldControlBase_Leave(sender, e);
        }
        private void textBoxValue_Validated(object sender, System.EventArgs e)
        {
            FieldControlBase_Validated(sender, e);
        }
        private void textBoxValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FieldControlBase_Validating(sender, e);
        }

        protected override System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Supplies the resource set that this control uses for localization.
                return BELLERIA.Common.ResourceManager.FieldControlInterval_ResourceManager.Instance;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.textBoxValue = new System.Windows.Forms.NumericUpDown();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxValue)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxValue
            // 
            this.textBoxValue.CausesValidation = false;
            this.textBoxValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxValue.Location = new System.Drawing.Point(0, 20);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(220, 21);
            this.textBoxValue.TabIndex = 4;
            this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            this.textBoxValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxValue_KeyPress);
            this.textBoxValue.Leave += new System.EventHandler(this.textBoxValue_Leave);
            this.textBoxValue.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxValue_Validating);
            this.textBoxValue.Validated += new System.EventHandler(this.textBoxValue_Validated);
            // 
            // FieldControlInterval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxValue);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FieldControlInterval";
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.Controls.SetChildIndex(this.panelChild, 0);
            this.Controls.SetChildIndex(this.textBoxValue, 0);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxValue)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
