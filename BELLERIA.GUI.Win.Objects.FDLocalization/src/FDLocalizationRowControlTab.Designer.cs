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
		private FDLocalizationRowRowControl FDLocalizationRowRowControl_onTab;

		private void InitializeComponent()
		{
			this.rowCollectionControlFDLocalizationRow = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.FDLocalizationRowRowControl_onTab = new FDLocalizationRowRowControl(this.GUIObjectManager);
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
			// FDLocalizationRowRowControl_onTab
			// 
			this.FDLocalizationRowRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDLocalizationRowRowControl_onTab.Name = "FDLocalizationRowRowControl_onTab";
			this.FDLocalizationRowRowControl_onTab.ShowClose = true;
			this.FDLocalizationRowRowControl_onTab.ShowSave = true;
			this.FDLocalizationRowRowControl_onTab.TabIndex = 2;
			this.FDLocalizationRowRowControl_onTab.Visible = false;
			// 
			// FDLocalizationRowControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFDLocalizationRow);
			this.Controls.Add(this.FDLocalizationRowRowControl_onTab);
			this.Name = "FDLocalizationRowControlTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
