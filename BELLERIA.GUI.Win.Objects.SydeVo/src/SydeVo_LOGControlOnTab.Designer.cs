namespace BELLERIA.GUI.Win.Objects.SydeVo
{
	partial class SydeVo_LOGControlOnTab
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlSydeVo_LOG;

		private void InitializeComponent()
		{
			this.rowCollectionControlSydeVo_LOG = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlSydeVo_LOG
			// 
			this.rowCollectionControlSydeVo_LOG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlSydeVo_LOG.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlSydeVo_LOG.Name = "rowCollectionControlSydeVo_LOG";
			this.rowCollectionControlSydeVo_LOG.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlSydeVo_LOG.TabIndex = 1;
			this.rowCollectionControlSydeVo_LOG.Visible = false;
			this.rowCollectionControlSydeVo_LOG.ShowEditPanel = false;
			this.rowCollectionControlSydeVo_LOG.ExternalRowEditor = true;
			this.rowCollectionControlSydeVo_LOG.RowLoadStyle = true;
			// 
			// SydeVo_LOGControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlSydeVo_LOG);
			this.Name = "SydeVo_LOGControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
