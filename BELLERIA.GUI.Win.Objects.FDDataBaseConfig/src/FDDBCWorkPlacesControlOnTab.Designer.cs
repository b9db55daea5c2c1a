namespace BELLERIA.GUI.Win.Objects.FDDataBaseConfig
{
	partial class FDDBCWorkPlacesControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFDDBCWorkPlaces;

		private void InitializeComponent()
		{
			this.rowCollectionControlFDDBCWorkPlaces = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFDDBCWorkPlaces
			// 
			this.rowCollectionControlFDDBCWorkPlaces.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFDDBCWorkPlaces.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFDDBCWorkPlaces.Name = "rowCollectionControlFDDBCWorkPlaces";
			this.rowCollectionControlFDDBCWorkPlaces.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFDDBCWorkPlaces.TabIndex = 1;
			this.rowCollectionControlFDDBCWorkPlaces.Visible = false;
			this.rowCollectionControlFDDBCWorkPlaces.ShowEditPanel = false;
			this.rowCollectionControlFDDBCWorkPlaces.ExternalRowEditor = true;
			this.rowCollectionControlFDDBCWorkPlaces.RowLoadStyle = true;
			// 
			// FDDBCWorkPlacesControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFDDBCWorkPlaces);
			this.Name = "FDDBCWorkPlacesControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
