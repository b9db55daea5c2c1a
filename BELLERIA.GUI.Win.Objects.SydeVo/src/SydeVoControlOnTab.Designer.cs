namespace BELLERIA.GUI.Win.Objects.SydeVo
{
	partial class SydeVoControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlSydeVo;

		private void InitializeComponent()
		{
			this.rowCollectionControlSydeVo = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlSydeVo
			// 
			this.rowCollectionControlSydeVo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlSydeVo.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlSydeVo.Name = "rowCollectionControlSydeVo";
			this.rowCollectionControlSydeVo.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlSydeVo.TabIndex = 1;
			this.rowCollectionControlSydeVo.Visible = false;
			this.rowCollectionControlSydeVo.ShowEditPanel = false;
			this.rowCollectionControlSydeVo.ExternalRowEditor = true;
			this.rowCollectionControlSydeVo.RowLoadStyle = true;
			// 
			// SydeVoControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlSydeVo);
			this.Name = "SydeVoControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
