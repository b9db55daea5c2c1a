namespace BELLERIA.GUI.Win.Journal.journal_viewQUAVEVIA__GENERATED
{
    partial class JournalUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.journalControl = new BELLERIA.GUI.Win.Journal.JournalControl();
            this.SuspendLayout();
            // 
            // journalControl
            // 
            this.journalControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.journalControl.EnableAutoRefresh = true;
            this.journalControl.Location = new System.Drawing.Point(0, 0);
            this.journalControl.Name = "journalControl";
            this.journalControl.OpenDocumentDialogStyle = true;
            this.journalControl.OpenExternalHandler = false;
            this.journalControl.RefreshInterval = 10000;
            this.journalControl.ShowDocumentName = true;
            this.journalControl.ShowDocumentSummary = true;
            this.journalControl.ShowRowSummary = true;
            this.journalControl.Size = new System.Drawing.Size(284, 262);
            this.journalControl.TabIndex = 0;
            // 
            // JournalUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.journalControl);
            this.Name = "JournalUserControl";
            this.Size = new System.Drawing.Size(284, 262);
            this.ResumeLayout(false);
        }

        #endregion

        BELLERIA.GUI.Win.Journal.JournalControl journalControl;
    }
}
