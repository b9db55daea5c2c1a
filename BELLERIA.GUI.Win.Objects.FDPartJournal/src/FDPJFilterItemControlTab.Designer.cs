namespace BELLERIA.GUI.Win.Objects.FDPartJournal
{
	partial class FDPJFilterItemControlTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFDPJFilterItem;

		private void InitializeComponent()
		{
			this.rowCollectionControlFDPJFilterItem = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFDPJFilterItem
			// 
			this.rowCollectionControlFDPJFilterItem.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFDPJFilterItem.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFDPJFilterItem.Name = "rowCollectionControlFDPJFilterItem";
			this.rowCollectionControlFDPJFilterItem.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFDPJFilterItem.TabIndex = 1;
			this.rowCollectionControlFDPJFilterItem.Visible = false;
			this.rowCollectionControlFDPJFilterItem.ShowEditPanel = false;
			this.rowCollectionControlFDPJFilterItem.ExternalRowEditor = false;
			this.rowCollectionControlFDPJFilterItem.RowLoadStyle = true;
			// 
			// FDPJFilterItemControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFDPJFilterItem);
			this.Name = "FDPJFilterItemControlTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
