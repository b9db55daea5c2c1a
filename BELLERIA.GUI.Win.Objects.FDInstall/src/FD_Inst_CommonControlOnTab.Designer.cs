namespace BELLERIA.GUI.Win.Objects.FDInstall
{
	partial class FD_Inst_CommonControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFD_Inst_Common;

		private void InitializeComponent()
		{
			this.rowCollectionControlFD_Inst_Common = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFD_Inst_Common
			// 
			this.rowCollectionControlFD_Inst_Common.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFD_Inst_Common.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFD_Inst_Common.Name = "rowCollectionControlFD_Inst_Common";
			this.rowCollectionControlFD_Inst_Common.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFD_Inst_Common.TabIndex = 1;
			this.rowCollectionControlFD_Inst_Common.Visible = false;
			this.rowCollectionControlFD_Inst_Common.ShowEditPanel = false;
			this.rowCollectionControlFD_Inst_Common.ExternalRowEditor = true;
			this.rowCollectionControlFD_Inst_Common.RowLoadStyle = true;
			// 
			// FD_Inst_CommonControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFD_Inst_Common);
			this.Name = "FD_Inst_CommonControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
