namespace BELLERIA.GUI.Win.Objects.FDInstall
{
	partial class FD_Inst_Sec_FilesControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFD_Inst_Sec_Files;

		private void InitializeComponent()
		{
			this.rowCollectionControlFD_Inst_Sec_Files = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFD_Inst_Sec_Files
			// 
			this.rowCollectionControlFD_Inst_Sec_Files.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFD_Inst_Sec_Files.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFD_Inst_Sec_Files.Name = "rowCollectionControlFD_Inst_Sec_Files";
			this.rowCollectionControlFD_Inst_Sec_Files.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFD_Inst_Sec_Files.TabIndex = 1;
			this.rowCollectionControlFD_Inst_Sec_Files.Visible = false;
			this.rowCollectionControlFD_Inst_Sec_Files.ShowEditPanel = false;
			this.rowCollectionControlFD_Inst_Sec_Files.ExternalRowEditor = true;
			this.rowCollectionControlFD_Inst_Sec_Files.RowLoadStyle = true;
			// 
			// FD_Inst_Sec_FilesControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFD_Inst_Sec_Files);
			this.Name = "FD_Inst_Sec_FilesControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
