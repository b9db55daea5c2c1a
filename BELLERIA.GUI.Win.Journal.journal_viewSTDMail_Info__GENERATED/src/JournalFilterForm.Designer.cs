namespace BELLERIA.GUI.Win.Journal.journal_viewSTDMail_Info__GENERATED
{
    partial class JournalFilterForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panelJournalFilter = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            buttonFormDesign = new System.Windows.Forms.Button();
            okButtons1 = new GUI.Win.Common.OkButtons();
            keyComboBox1 = new GUI.Win.KeyComboBox();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // panelJournalFilter
            // 
            panelJournalFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            panelJournalFilter.Location = new System.Drawing.Point(0, 0);
            panelJournalFilter.Name = "panelJournalFilter";
            panelJournalFilter.Size = new System.Drawing.Size(782, 355);
            panelJournalFilter.TabIndex = 0;
            // 
            // panel2
            // 
            panel2.Controls.Add(buttonFormDesign);
            panel2.Controls.Add(okButtons1);
            panel2.Controls.Add(keyComboBox1);
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 355);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(782, 51);
            panel2.TabIndex = 1;
            // 
            // buttonFormDesign
            // 
            buttonFormDesign.Location = new System.Drawing.Point(3, 3);
            buttonFormDesign.Name = "buttonFormDesign";
            buttonFormDesign.Size = new System.Drawing.Size(45, 45);
            buttonFormDesign.TabIndex = 8;
            buttonFormDesign.UseVisualStyleBackColor = true;
            buttonFormDesign.Click += buttonFormDesign_Click;
            // 
            // okButtons1
            // 
            okButtons1.AllowIcons = true;
            okButtons1.AutoCloseForm = false;
            okButtons1.ButtonApplyVisible = false;
            okButtons1.ButtonCancelVisible = true;
            okButtons1.ButtonOKEnabled = true;
            okButtons1.ButtonOKVisible = true;
            okButtons1.ButtonSaveAndCloseVisible = false;
            okButtons1.ButtonSaveEnabled = false;
            okButtons1.ButtonSaveVisible = false;
            okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
            okButtons1.InterfaceResource = null;
            okButtons1.Location = new System.Drawing.Point(680, 0);
            okButtons1.Name = "okButtons1";
            okButtons1.Size = new System.Drawing.Size(102, 51);
            okButtons1.TabIndex = 0;
            okButtons1.OK_Click += buttonOK_Click;
            okButtons1.Cancel_Click += buttonCancel_Click;
            // 
            // keyComboBox1
            // 
            keyComboBox1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            keyComboBox1.Location = new System.Drawing.Point(54, 3);
            keyComboBox1.Name = "keyComboBox1";
            keyComboBox1.Size = new System.Drawing.Size(620, 45);
            keyComboBox1.TabIndex = 9;
            keyComboBox1.BringToFront();
            // 
            // JournalFilterForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(782, 406);
            Controls.Add(panelJournalFilter);
            Controls.Add(panel2);
            MinimumSize = new System.Drawing.Size(162, 250);
            Name = "JournalFilterForm";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(JournalFilterForm_FormClosing);
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelJournalFilter;
        private System.Windows.Forms.Panel panel2;
        private GUI.Win.Common.OkButtons okButtons1;
        private System.Windows.Forms.Button buttonFormDesign;
        private GUI.Win.KeyComboBox keyComboBox1;
    }
}
