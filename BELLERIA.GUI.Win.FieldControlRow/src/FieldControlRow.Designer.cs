namespace BELLERIA.GUI.Win.Fields
{
    partial class FieldControlRow
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonAction = new System.Windows.Forms.Button();
            this.contextMenuStripValue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBoxValue = new System.Windows.Forms.ComboBox();
            this.panelButton = new System.Windows.Forms.Panel();
            this.panelMain.SuspendLayout();
            this.contextMenuStripValue.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelChild
            // 
            this.panelChild.Size = new System.Drawing.Size(332, 28);
            // 
            // panelMain
            // 
            this.panelMain.Size = new System.Drawing.Size(332, 25);
            // 
            // textBoxValue
            // 
            this.textBoxValue.CausesValidation = false;
            this.textBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxValue.Location = new System.Drawing.Point(0, 25);
            this.textBoxValue.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.ReadOnly = true;
            this.textBoxValue.Size = new System.Drawing.Size(303, 22);
            this.textBoxValue.TabIndex = 1;
            this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            this.textBoxValue.Leave += new System.EventHandler(this.textBoxValue_Leave);
            this.textBoxValue.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxValue_Validating);
            this.textBoxValue.Validated += new System.EventHandler(this.textBoxValue_Validated);
            // 
            // buttonAction
            // 
            this.buttonAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonAction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonAction.Location = new System.Drawing.Point(0, 0);
            this.buttonAction.Margin = new System.Windows.Forms.Padding(4);
            this.buttonAction.Name = "buttonAction";
            this.buttonAction.Size = new System.Drawing.Size(29, 25);
            this.buttonAction.TabIndex = 5;
            this.buttonAction.Text = "..";
            this.buttonAction.UseVisualStyleBackColor = true;
            this.buttonAction.Click += new System.EventHandler(this.buttonAction_Click);
            // 
            // contextMenuStripValue
            // 
            this.contextMenuStripValue.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripValue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSelect,
            this.menuClear});
            this.contextMenuStripValue.Name = "contextMenuStripValue";
            this.contextMenuStripValue.Size = new System.Drawing.Size(119, 52);
            this.contextMenuStripValue.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripValue_Opening);
            // 
            // menuSelect
            // 
            this.menuSelect.Name = "menuSelect";
            this.menuSelect.Size = new System.Drawing.Size(118, 24);
            this.menuSelect.Text = "Select";
            this.menuSelect.Click += new System.EventHandler(this.menuSelect_Click);
            // 
            // menuClear
            // 
            this.menuClear.Name = "menuClear";
            this.menuClear.Size = new System.Drawing.Size(118, 24);
            this.menuClear.Text = "Clear";
            this.menuClear.Click += new System.EventHandler(this.menuClear_Click);
            // 
            // comboBoxValue
            // 
            this.comboBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxValue.Location = new System.Drawing.Point(0, 25);
            this.comboBoxValue.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxValue.Name = "comboBoxValue";
            this.comboBoxValue.Size = new System.Drawing.Size(303, 24);
            this.comboBoxValue.TabIndex = 6;
            this.comboBoxValue.Visible = false;
            this.comboBoxValue.SelectedIndexChanged += new System.EventHandler(this.comboBoxValue_SelectedIndexChanged);
            this.comboBoxValue.TextChanged += new System.EventHandler(this.comboBoxValue_TextChanged);
            this.comboBoxValue.Click += new System.EventHandler(this.comboBoxValue_Click);
            this.comboBoxValue.Enter += new System.EventHandler(this.comboBoxValue_Enter);
            this.comboBoxValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxValue_KeyDown);
            this.comboBoxValue.Leave += new System.EventHandler(this.textBoxValue_Leave);
            this.comboBoxValue.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxValue_Validating);
            this.comboBoxValue.Validated += new System.EventHandler(this.textBoxValue_Validated);
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.buttonAction);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButton.Location = new System.Drawing.Point(303, 25);
            this.panelButton.Margin = new System.Windows.Forms.Padding(4);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(29, 28);
            this.panelButton.TabIndex = 7;
            // 
            // FieldControlRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.comboBoxValue);
            this.Controls.Add(this.panelButton);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FieldControlRow";
            this.Size = new System.Drawing.Size(332, 53);
            this.Load += new System.EventHandler(this.FieldControlRow_Load);
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.Controls.SetChildIndex(this.panelChild, 0);
            this.Controls.SetChildIndex(this.panelButton, 0);
            this.Controls.SetChildIndex(this.comboBoxValue, 0);
            this.Controls.SetChildIndex(this.textBoxValue, 0);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.contextMenuStripValue.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button buttonAction;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripValue;
        private System.Windows.Forms.ToolStripMenuItem menuSelect;
        private System.Windows.Forms.ToolStripMenuItem menuClear;
        private System.Windows.Forms.ComboBox comboBoxValue;
        private System.Windows.Forms.Panel panelButton;
    }

}
