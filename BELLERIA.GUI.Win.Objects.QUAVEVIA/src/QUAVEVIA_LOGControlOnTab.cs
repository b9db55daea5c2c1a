/*
 * Lays out the LOG tab page: a grid that starts hidden and a "Loading..." label, with text and
 * layout also applied from resources. The label is added before the grid, so it sits in front of
 * the grid, which fills the page.
 */
using BELLERIA.GUI.Win.Common;
using System.Windows.Forms;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
    public partial class QUAVEVIA_LOGControlOnTab
    {
        private RowCollectionControl rowCollectionControlQUAVEVIA_LOG;
        private System.Windows.Forms.Label labelProcessInfo;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid starts hidden with an external row editor. OnEnd_Loading reveals it, or the
        /// constructor does when no manager is given.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUAVEVIA_LOGControlOnTab));
            this.rowCollectionControlQUAVEVIA_LOG = new RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlQUAVEVIA_LOG
            // 
            resources.ApplyResources(this.rowCollectionControlQUAVEVIA_LOG, "rowCollectionControlQUAVEVIA_LOG");
            this.rowCollectionControlQUAVEVIA_LOG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlQUAVEVIA_LOG.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlQUAVEVIA_LOG.Name = "rowCollectionControlQUAVEVIA_LOG";
            this.rowCollectionControlQUAVEVIA_LOG.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlQUAVEVIA_LOG.TabIndex = 1;
            this.rowCollectionControlQUAVEVIA_LOG.Visible = false;
            this.rowCollectionControlQUAVEVIA_LOG.ShowEditPanel = false;
            this.rowCollectionControlQUAVEVIA_LOG.ExternalRowEditor = true;
            this.rowCollectionControlQUAVEVIA_LOG.RowLoadStyle = true;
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
            // QUAVEVIA_LOGControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlQUAVEVIA_LOG);
            this.Name = "QUAVEVIA_LOG";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
