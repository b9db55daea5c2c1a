using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.FDApplication {
    public partial class FDApplicationWorkplacesControlOnTab {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region designer
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.FDApplication.FDApplicationWorkplacesControlOnTab));
            this.journalControlFDApplicationWorkplaces = new BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication.JournalUserControl();
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // journalControlFDApplicationWorkplaces
            // 
            resources.ApplyResources(this.journalControlFDApplicationWorkplaces, "journalControlFDApplicationWorkplaces");
            this.journalControlFDApplicationWorkplaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.journalControlFDApplicationWorkplaces.Location = new System.Drawing.Point(0, 0);
            this.journalControlFDApplicationWorkplaces.Name = "journalControlFDApplicationWorkplaces";
            this.journalControlFDApplicationWorkplaces.Size = new System.Drawing.Size(639, 362);
            this.journalControlFDApplicationWorkplaces.TabIndex = 1;
            this.journalControlFDApplicationWorkplaces.Visible = false;
            // 
            // labelProcessInfo
            // 
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            // 
            // FDApplicationWorkplacesControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.journalControlFDApplicationWorkplaces);
            this.Name = "FDApplicationWorkplaces";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private BELLERIA.GUI.Win.Journal.journal_viewWP2_FDApplication.JournalUserControl journalControlFDApplicationWorkplaces;
        private System.Windows.Forms.Label labelProcessInfo;

        #endregion
    }
}
