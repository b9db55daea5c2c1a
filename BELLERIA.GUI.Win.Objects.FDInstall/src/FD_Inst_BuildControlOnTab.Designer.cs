namespace BELLERIA.GUI.Win.Objects.FDInstall
{
	partial class FD_Inst_BuildControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFD_Inst_Build;

		private void InitializeComponent()
		{
			this.rowCollectionControlFD_Inst_Build = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFD_Inst_Build
			// 
			this.rowCollectionControlFD_Inst_Build.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFD_Inst_Build.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFD_Inst_Build.Name = "rowCollectionControlFD_Inst_Build";
			this.rowCollectionControlFD_Inst_Build.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFD_Inst_Build.TabIndex = 1;
			this.rowCollectionControlFD_Inst_Build.Visible = false;
			this.rowCollectionControlFD_Inst_Build.ShowEditPanel = false;
			this.rowCollectionControlFD_Inst_Build.ExternalRowEditor = true;
			this.rowCollectionControlFD_Inst_Build.RowLoadStyle = true;
			// 
			// FD_Inst_BuildControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFD_Inst_Build);
			this.Name = "FD_Inst_BuildControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
