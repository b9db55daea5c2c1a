namespace BELLERIA.GUI.Win.Objects.FDLocalization
{
	partial class FDLocalizationRowControlTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFDLocalizationRow;

		private void InitializeComponent()
		{
			this.rowCollectionControlFDLocalizationRow = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFDLocalizationRow
			// 
			this.rowCollectionControlFDLocalizationRow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFDLocalizationRow.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFDLocalizationRow.Name = "rowCollectionControlFDLocalizationRow";
			this.rowCollectionControlFDLocalizationRow.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFDLocalizationRow.TabIndex = 1;
			this.rowCollectionControlFDLocalizationRow.Visible = false;
			this.rowCollectionControlFDLocalizationRow.ShowEditPanel = false;
			this.rowCollectionControlFDLocalizationRow.ExternalRowEditor = true;
			this.rowCollectionControlFDLocalizationRow.RowLoadStyle = true;
			// 
			// FDLocalizationRowControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFDLocalizationRow);
			this.Name = "FDLocalizationRowControlTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
