using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.GUI.Common;

namespace BELLERIA.GUI.Win.Objects.FDDBSettings
{
    public partial class DBSettingsControlOnTab : RowCollectionControlBase
    {
        private BELLERIA.GUI.Win.Common.PieceRowControlBase rowControlDBSettings;
        System.Windows.Forms.Label labelProcessInfo;

        public delegate void OnEndHandler();

        System.ComponentModel.BackgroundWorker init_worker = null;
        bool loaded_ = false;

        #region IContainer Members

        private System.ComponentModel.IContainer components = null;

        #endregion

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
            this.rowControlDBSettings = new DBSettingsRowControl(this.GUIObjectManager);
            labelProcessInfo = new System.Windows.Forms.Label();

            this.SuspendLayout();

            this.rowControlDBSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowControlDBSettings.Location = new System.Drawing.Point(0, 0);
            this.rowControlDBSettings.Name = "rowControlDBSettings";
            this.rowControlDBSettings.Size = new System.Drawing.Size(663, 320);
            this.rowControlDBSettings.TabIndex = 1;
            this.rowControlDBSettings.Visible = false;

            this.rowControlDBSettings.ShowClose = false;
            this.rowControlDBSettings.ShowSave = true;
            
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(49, 13);
            this.labelProcessInfo.TabIndex = 2;
            this.labelProcessInfo.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.MESSAGE_LOADING;

            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowControlDBSettings);
            this.Name = "DBSettingsControlOnTab";
            this.Size = new System.Drawing.Size(663, 320);
            
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
