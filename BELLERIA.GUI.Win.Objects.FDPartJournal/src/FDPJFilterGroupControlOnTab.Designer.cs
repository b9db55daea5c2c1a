namespace BELLERIA.GUI.Win.Objects.FDPartJournal
{
	partial class FDPJFilterGroupControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFDPJFilterGroup;

		private void InitializeComponent()
		{
			this.rowCollectionControlFDPJFilterGroup = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFDPJFilterGroup
			// 
			this.rowCollectionControlFDPJFilterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFDPJFilterGroup.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFDPJFilterGroup.Name = "rowCollectionControlFDPJFilterGroup";
			this.rowCollectionControlFDPJFilterGroup.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFDPJFilterGroup.TabIndex = 1;
			this.rowCollectionControlFDPJFilterGroup.Visible = false;
			this.rowCollectionControlFDPJFilterGroup.ShowEditPanel = false;
			this.rowCollectionControlFDPJFilterGroup.ExternalRowEditor = true;
			this.rowCollectionControlFDPJFilterGroup.RowLoadStyle = true;
			// 
			// FDPJFilterGroupControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFDPJFilterGroup);
			this.Name = "FDPJFilterGroupControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
