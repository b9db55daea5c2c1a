/*
 * Binds a single text box to an integer field of a document row, so the number can be shown and
 * edited on a form. ControlInit hands the text box to the base initializer and loads the field
 * through Value while onload_ is set. It then reads the current culture's negative sign. Key
 * presses are filtered to digits, backspace and that sign. Each text change parses the text into
 * the field, raises the data-changed event and validates, while text that does not parse is
 * replaced by the field's current value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Document;

using BELLERIA.BLL;
using BELLERIA.Common.ResourceManager;
using Res = BELLERIA.Common.ResourceManager.FieldControlInt_ResourceManager;

namespace BELLERIA.GUI.Win.Fields
{   
    public class FieldControlInt : FieldControlBase
    {
        internal static bool DesignTimeMode { get; set; }

        protected override System.Resources.ResourceManager ResourceManager
        {
            get { return Res.Instance; }
        }

        public FieldControlInt()
            : this(null)
        {
        }

        public FieldControlInt(BELLERIA.GUI.Win.IGUIObjectManager manager)
            : base(manager)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            ((GUI.Win.IControlLocalizable)this).Localize(new GUI.Win.LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false,
                                                    true, false, true));
        }

        /// <summary>
        /// Filled from the current culture in ControlInit; until then negativeSign stays "-".
        /// </summary>
        System.Globalization.NumberFormatInfo numberFormatInfo = null;
        string negativeSign = "-";


        private System.Windows.Forms.ToolTip toolTip;

        protected override void ToolTipEditFieldSet(System.Windows.Forms.ToolTip toolTip, string labelToolTip)
        {
            // The text is set on this control's own tooltip component so it appears over the text
            // box.
            this.toolTip.SetToolTip(this.textBoxValue, labelToolTip);
        }
        private System.Windows.Forms.TextBox textBoxValue;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxValue
            // 
            this.textBoxValue.CausesValidation = false;
            this.textBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxValue.Location = new System.Drawing.Point(0, 20);
            this.textBoxValue.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(293, 22);
            this.textBoxValue.TabIndex = 4;
            this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            this.textBoxValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxValue_KeyPress);
            this.textBoxValue.Leave += new System.EventHandler(this.textBoxValue_Leave);
            this.textBoxValue.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxValue_Validating);
            this.textBoxValue.Validated += new System.EventHandler(this.textBoxValue_Validated);
            // 
            // FieldControlInt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxValue);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FieldControlInt";
            this.Controls.SetChildIndex(this.panelChild, 0);
            this.Controls.SetChildIndex(this.textBoxValue, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public override bool ControlInit(GUI.Win.IGUIManager guiManager,
                IRow row, IField FieldValue, bool isFieldReadOnly, IDocumentManager Manager,
                bool allowNull, string FieldCaption, System.Windows.Forms.ToolTip toolTip,
                string caption1, string caption2)
        {
            // The text box is passed to the base as the edit control, so base focus and validation
            // logic act on it.
            bool init = base.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, Manager, allowNull,
                FieldCaption, textBoxValue, toolTip, caption1, caption2);

            // onload_ stays true while the field is assigned, so TextChanged fired by the refresh
            // does not write the text back into the field.
            onload_ = true;

            Value = FieldValue as BELLERIA.BLL.Fields.FieldInt;

            onload_ = false;

            // The culture is read once per ControlInit, so a later culture change is not seen
            // until the control is initialised again.
            numberFormatInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            negativeSign = numberFormatInfo.NegativeSign;

            return init;
        }

        public BELLERIA.BLL.Fields.FieldInt Value
        {
            get
            {
                return (BELLERIA.BLL.Fields.FieldInt)base.FieldValue;
            }
            set
            {
                // A null field gives a null row; otherwise the field's own parent row is used.
                ChangeField(value, value == null ? null : value.ParentRow);            
            }
        }

        public override void ChangeField(BELLERIA.BLL.Document.IField field, BELLERIA.BLL.Document.IRow row_)
        {
            base.ChangeField(field, row_);
        }

        /// <summary>
        /// Обновляет свойство Text контрола, согласно модели
        /// </summary>
        public override void RefreshData()
        {
            base.RefreshData();
            // With no field the box is emptied and hidden rather than showing a stale number.
            if (FieldValue == null)
            {
                textBoxValue.Text = "";
                textBoxValue.Visible = false;
            }
            else
            {
                textBoxValue.Visible = true;
                textBoxValue.Text = ((BELLERIA.BLL.Fields.FieldInt)FieldValue).Value.ToString();
            }
        }

        public override void ReadOnlyChange()
        {
            // ReadOnly blocks typing but keeps the box focusable and its text selectable.
            textBoxValue.ReadOnly = IsFieldReadOnly;
        }

        #region Обработчики событий
        private void textBoxValue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The negative sign gets through only when the box already holds exactly one
            // character.
            if (textBoxValue.Text.Length == 1 && e.KeyChar.ToString() == negativeSign)
            {
                // допускаем целые отрицательные
                return;
            }

            // Setting KeyChar to char 0 swallows the key, so any character outside this set never
            // reaches the text.
            string sKey = "0123456789" + Convert.ToChar(8).ToString(); //(char)8 - <BackSpace> 
            if (sKey.IndexOf(e.KeyChar) == -1)
            {
                //запрещаем ввод обычных символов
                e.KeyChar = Convert.ToChar(0);
            }
        }

        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            // A lone negative sign is left alone so that typing "-5" is not reverted after the
            // first key.
            if (textBoxValue.Text == negativeSign && textBoxValue.Text.Length == 1) return;

            // Pasted text skips KeyPress, so parsing here is the real check; for example "12a", ""
            // or "99999999999" (beyond int range) fail TryParse and the box reverts to the field's
            // value.
            try
            {
                // inited_ and onload_ keep programmatic refreshes and pre-init changes out of the
                // model.
                if (inited_ && !onload_)
                {
                    int val = Value.Value;

                    if (int.TryParse(textBoxValue.Text, out val))
                    {
                        Value.Value = val;

                        Rise_OnDataChanged(this, new GUI.GUIEvents.FieldEventArgument(base.FieldValue, base.Row));

                        ValidateFieldValue();
                        was_ctlchange = true;
                    }
                    else
                    {
                        // Setting Text re-enters this handler; the restored text parses, so the
                        // same value is written back and the data-changed event is raised again.
                        textBoxValue.Text = Value.Value.ToString();
                    }
                }
            }
            catch
            { }
        }

        private void textBoxValue_Leave(object sender, EventArgs e)
        {
            // Leave, Validated and Validating on the text box are forwarded to the base so the
            // shared field logic runs for this editor too.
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
        #endregion

    }
}
