namespace BELLERIA.GUI.Win.Objects.FDInstall
{
	partial class FD_Inst_Build_SecControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFD_Inst_Build_Sec;

		private void InitializeComponent()
		{
			this.rowCollectionControlFD_Inst_Build_Sec = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFD_Inst_Build_Sec
			// 
			this.rowCollectionControlFD_Inst_Build_Sec.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFD_Inst_Build_Sec.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFD_Inst_Build_Sec.Name = "rowCollectionControlFD_Inst_Build_Sec";
			this.rowCollectionControlFD_Inst_Build_Sec.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFD_Inst_Build_Sec.TabIndex = 1;
			this.rowCollectionControlFD_Inst_Build_Sec.Visible = false;
			this.rowCollectionControlFD_Inst_Build_Sec.ShowEditPanel = false;
			this.rowCollectionControlFD_Inst_Build_Sec.ExternalRowEditor = true;
			this.rowCollectionControlFD_Inst_Build_Sec.RowLoadStyle = true;
			// 
			// FD_Inst_Build_SecControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFD_Inst_Build_Sec);
			this.Name = "FD_Inst_Build_SecControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
