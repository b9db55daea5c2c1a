#define DB_PROFILE

namespace BELLERIA.GUI.Win.Objects.FDJournal
{
    public partial class JournalControlTab : BELLERIA.GUI.Win.RowCollectionControlBase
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalControlTab));
            this.JournalControl = new JournalControlOnTab(this.GUIObjectManager, this.DocumentControl);
            this.SuspendLayout();
            // 
            // JournalControl
            // 
            this.JournalControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JournalControl.Location = new System.Drawing.Point(0, 0);
            this.JournalControl.Name = "JournalControl";
            this.JournalControl.Visible = true;
            this.JournalControl.Size = new System.Drawing.Size(518, 258);
            this.JournalControl.TabIndex = 0;
            this.JournalControl.ExternalRowEditor = true;
            // 
            // JournalControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.JournalControl);
            this.Name = "JournalControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.JournalControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private JournalControlOnTab JournalControl;
    }

}
