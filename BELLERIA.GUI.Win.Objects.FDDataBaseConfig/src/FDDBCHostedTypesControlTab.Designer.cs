namespace BELLERIA.GUI.Win.Objects.FDDataBaseConfig
{
	partial class FDDBCHostedTypesControlTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlFDDBCHostedTypes;

		private void InitializeComponent()
		{
			this.rowCollectionControlFDDBCHostedTypes = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlFDDBCHostedTypes
			// 
			this.rowCollectionControlFDDBCHostedTypes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlFDDBCHostedTypes.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlFDDBCHostedTypes.Name = "rowCollectionControlFDDBCHostedTypes";
			this.rowCollectionControlFDDBCHostedTypes.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlFDDBCHostedTypes.TabIndex = 1;
			this.rowCollectionControlFDDBCHostedTypes.Visible = false;
			this.rowCollectionControlFDDBCHostedTypes.ShowEditPanel = false;
			this.rowCollectionControlFDDBCHostedTypes.ExternalRowEditor = true;
			this.rowCollectionControlFDDBCHostedTypes.RowLoadStyle = true;
			// 
			// FDDBCHostedTypesControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlFDDBCHostedTypes);
			this.Name = "FDDBCHostedTypesControlTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
