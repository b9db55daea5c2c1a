namespace BELLERIA.GUI.Win.Objects.FDInstall
{
	partial class FD_Inst_SectionControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFD_Inst_Section;

		private void InitializeComponent()
		{
			this.rowCollectionControlFD_Inst_Section = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFD_Inst_Section
			// 
			this.rowCollectionControlFD_Inst_Section.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFD_Inst_Section.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFD_Inst_Section.Name = "rowCollectionControlFD_Inst_Section";
			this.rowCollectionControlFD_Inst_Section.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFD_Inst_Section.TabIndex = 1;
			this.rowCollectionControlFD_Inst_Section.Visible = false;
			this.rowCollectionControlFD_Inst_Section.ShowEditPanel = false;
			this.rowCollectionControlFD_Inst_Section.ExternalRowEditor = true;
			this.rowCollectionControlFD_Inst_Section.RowLoadStyle = true;
			// 
			// FD_Inst_SectionControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFD_Inst_Section);
			this.Name = "FD_Inst_SectionControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
