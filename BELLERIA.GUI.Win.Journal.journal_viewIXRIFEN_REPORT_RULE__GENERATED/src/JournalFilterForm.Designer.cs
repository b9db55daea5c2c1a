namespace BELLERIA.GUI.Win.Journal.journal_viewIXRIFEN_REPORT_RULE__GENERATED
{
    partial class JournalFilterForm
    {
        /// <summary>
        /// Panel of the filter fields.
        /// </summary>
        private System.Windows.Forms.Panel panelJournalFilter;
        /// <summary>
        /// Panel of the buttons.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// OK applies the filter, Cancel clears it.
        /// </summary>
        private BELLERIA.GUI.Win.Common.OkButtons okButtons1;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelJournalFilter = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelJournalFilter
            // 
            this.panelJournalFilter.AutoScroll = true;
            this.panelJournalFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelJournalFilter.Location = new System.Drawing.Point(0, 0);
            this.panelJournalFilter.Name = "panelJournalFilter";
            this.panelJournalFilter.Size = new System.Drawing.Size(282, 355);
            this.panelJournalFilter.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.okButtons1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 355);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(282, 51);
            this.panel2.TabIndex = 1;
            // 
            // okButtons1
            // 
            this.okButtons1.AllowIcons = true;
            this.okButtons1.AutoCloseForm = false;
            this.okButtons1.ButtonApplyVisible = false;
            this.okButtons1.ButtonCancelVisible = true;
            this.okButtons1.ButtonOKEnabled = true;
            this.okButtons1.ButtonOKVisible = true;
            this.okButtons1.ButtonSaveAndCloseVisible = false;
            this.okButtons1.ButtonSaveEnabled = false;
            this.okButtons1.ButtonSaveVisible = false;
            this.okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
            this.okButtons1.InterfaceResource = null;
            this.okButtons1.Location = new System.Drawing.Point(180, 0);
            this.okButtons1.Name = "okButtons1";
            this.okButtons1.Size = new System.Drawing.Size(102, 51);
            this.okButtons1.TabIndex = 0;
            this.okButtons1.OK_Click += new System.EventHandler(this.buttonOK_Click);
            this.okButtons1.Cancel_Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // JournalFilterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 406);
            this.Controls.Add(this.panelJournalFilter);
            this.Controls.Add(this.panel2);
            this.MinimumSize = new System.Drawing.Size(162, 250);
            this.Name = "JournalFilterForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JournalFilterForm_FormClosing);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
