/*
 * A WinForms field editor that shows a FieldGuid's value in a text box and writes the user's edits
 * back to it. ControlInit registers the text box with the base control and then loads the field.
 * The flags onload_ and inited_ keep text set during loading or field changes from being taken as
 * a user edit. Each text change is parsed into the Guid and raises data-changed. Leaving the box
 * after such an edit raises after-edit and runs field validation.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common.ResourceManager;
using BELLERIA.GUI.GUIEvents;

namespace BELLERIA.GUI.Win.Fields
{
    public class FieldControlGuid : FieldControlBase
    {
        private TextBox textBoxValue;

        private System.ComponentModel.IContainer components = null;

        public FieldControlGuid() : this(null)
        {
        }

        public FieldControlGuid(IGUIObjectManager manager) : base(manager)
        {
            InitializeComponent();

            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
        }

        public override bool ControlInit(
            IGUIManager guiManager,
            IRow row,
            IField FieldValue,
            bool isFieldReadOnly,
            IDocumentManager Manager,
            bool allowNull,
            string FieldCaption,
            ToolTip toolTip,
            string caption1,
            string caption2)
        {
            // The text box is passed here so the base control can treat it as the edit control for
            // this field.
            var result = base.ControlInit(
                guiManager,
                row,
                FieldValue,
                isFieldReadOnly,
                Manager,
                allowNull,
                FieldCaption,
                textBoxValue,
                toolTip,
                caption1,
                caption2);
            // onload_ is set around the assignment so that any TextChanged raised while the field
            // loads does not write back or raise data-changed.
            onload_ = true;

            Value = FieldValue as FieldGuid;

            onload_ = false;

            return result;
        }

        public FieldGuid Value
        {
            get
            {
                return (FieldGuid)FieldValue;
            }
            set
            {
                // A null value is applied with a null row; otherwise the field's own ParentRow is
                // used.
                ChangeField(value, value == null ? null : value.ParentRow);
            }
        }

        protected override void ToolTipEditFieldSet(ToolTip toolTip, string labelToolTip)
        {
            toolTip.SetToolTip(textBoxValue, labelToolTip);
        }

        public override void ChangeField(IField field, IRow row_)
        {
            // inited_ stays false while the base swaps the field, so the TextChanged handler
            // ignores text set during the change.
            inited_ = false;
            base.ChangeField(field, row_);
            inited_ = true;
        }

        public override void RefreshData()
        {
            base.RefreshData();

            // With no field, the box is emptied and hidden instead of showing a value.
            if (FieldValue == null)
            {
                textBoxValue.Text = "";
                textBoxValue.Visible = false;
            }
            else
            {
                textBoxValue.Visible = true;
                // Guid.ToString gives the hyphenated 36-character form, e.g.
                // "00000000-0000-0000-0000-000000000000".
                textBoxValue.Text = ((FieldGuid)FieldValue).Value.ToString();
            }
        }

        public override void ReadOnlyChange()
        {
            textBoxValue.ReadOnly = IsFieldReadOnly;
        }

        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            // Without a field there is nothing to write into.
            if (Value == null) return;

            if (inited_ && !onload_)
            {
                // Partial typing such as "1234" fails to parse and stores Guid.Empty, so the field
                // follows the text on every keystroke.
                if (Guid.TryParse(textBoxValue.Text, out var result))
                {
                    Value.Value = result;
                    Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
                    was_ctlchange = true;
                }
                else
                {
                    Value.Value = Guid.Empty;
                    Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
                    was_ctlchange = true;
                }
            }
        }

        private void textBoxValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FieldControlBase_Validating(sender, e);
        }

        private void textBoxValue_Validated(object sender, EventArgs e)
        {
            FieldControlBase_Validated(sender, e);
        }

        private void textBoxValue_Leave(object sender, EventArgs e)
        {
            // After-edit and validation run only when the control itself changed the value.
            if (inited_ && was_ctlchange)
            {
                var fe = new FieldEventArgument(FieldValue, Row);
                Rise_OnAfterEdit(this, fe);
                ValidateFieldValue();
            }
        }

        internal static bool DesignTimeMode { get; set; }

        protected override global::System.Resources.ResourceManager ResourceManager => FieldControlGuid_ResourceManager.Instance;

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
            textBoxValue = new TextBox();
            SuspendLayout();
            // 
            // panelChild
            // 
            panelChild.Size = new System.Drawing.Size(280, 39);
            // 
            // textBoxValue
            // 
            textBoxValue.CausesValidation = false;
            textBoxValue.Dock = DockStyle.Fill;
            textBoxValue.Location = new System.Drawing.Point(0, 20);
            textBoxValue.Margin = new Padding(4, 4, 4, 4);
            textBoxValue.Name = "textBoxValue";
            textBoxValue.Size = new System.Drawing.Size(280, 22);
            textBoxValue.TabIndex = 5;
            textBoxValue.TextChanged += textBoxValue_TextChanged;
            textBoxValue.Leave += textBoxValue_Leave;
            textBoxValue.Validating += textBoxValue_Validating;
            textBoxValue.Validated += textBoxValue_Validated;
            // 
            // FieldControlGuid
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(textBoxValue);
            Margin = new Padding(5, 5, 5, 5);
            Name = "FieldControlGuid";
            Size = new System.Drawing.Size(280, 59);
            Controls.SetChildIndex(panelChild, 0);
            Controls.SetChildIndex(textBoxValue, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
