namespace BELLERIA.GUI.Win.Objects.FDLIBs
{
	partial class FDLIBs_PlatformsControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFDLIBs_Platforms;

		private void InitializeComponent()
		{
			this.rowCollectionControlFDLIBs_Platforms = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFDLIBs_Platforms
			// 
			this.rowCollectionControlFDLIBs_Platforms.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFDLIBs_Platforms.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFDLIBs_Platforms.Name = "rowCollectionControlFDLIBs_Platforms";
			this.rowCollectionControlFDLIBs_Platforms.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFDLIBs_Platforms.TabIndex = 1;
			this.rowCollectionControlFDLIBs_Platforms.Visible = false;
			this.rowCollectionControlFDLIBs_Platforms.ShowEditPanel = false;
			this.rowCollectionControlFDLIBs_Platforms.ExternalRowEditor = true;
			this.rowCollectionControlFDLIBs_Platforms.RowLoadStyle = true;
			// 
			// FDLIBs_PlatformsControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFDLIBs_Platforms);
			this.Name = "FDLIBs_PlatformsControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
