#define DB_PROFILE

namespace BELLERIA.GUI.Win.Objects.FDJournal
{
    public partial class JournalControlOnTab : BELLERIA.GUI.Win.RowCollectionControlBase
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
            this.rowControlJournal = new JournalRowControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowControlJournal
            // 
            this.rowControlJournal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowControlJournal.Location = new System.Drawing.Point(0, 0);
            this.rowControlJournal.Name = "rowControlJournal";
            this.rowControlJournal.Size = new System.Drawing.Size(663, 320);
            this.rowControlJournal.TabIndex = 1;
            this.rowControlJournal.Visible = false;
            this.rowControlJournal.ShowClose = false;
            this.rowControlJournal.ShowSave = true;
            // 
            // labelProcessInfo
            // 
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(49, 13);
            this.labelProcessInfo.TabIndex = 2;
            this.labelProcessInfo.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_LOADING;
            // 
            // JournalControlOnTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowControlJournal);
            this.Name = "JournalControlOnTab";
            this.Size = new System.Drawing.Size(663, 320);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BELLERIA.GUI.Win.Common.PieceRowControlBase rowControlJournal;
        private System.Windows.Forms.Label labelProcessInfo;
    }
}
