namespace BELLERIA.GUI.Win.Objects.FDLIBs
{
	partial class FDLIBsControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFDLIBs;

		private void InitializeComponent()
		{
			this.rowCollectionControlFDLIBs = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFDLIBs
			// 
			this.rowCollectionControlFDLIBs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFDLIBs.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFDLIBs.Name = "rowCollectionControlFDLIBs";
			this.rowCollectionControlFDLIBs.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFDLIBs.TabIndex = 1;
			this.rowCollectionControlFDLIBs.Visible = false;
			this.rowCollectionControlFDLIBs.ShowEditPanel = false;
			this.rowCollectionControlFDLIBs.ExternalRowEditor = true;
			this.rowCollectionControlFDLIBs.RowLoadStyle = true;
			// 
			// FDLIBsControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFDLIBs);
			this.Name = "FDLIBsControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
