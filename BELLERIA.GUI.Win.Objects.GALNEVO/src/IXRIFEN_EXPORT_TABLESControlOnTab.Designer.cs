namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	partial class IXRIFEN_EXPORT_TABLESControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlIXRIFEN_EXPORT_TABLES;

		private void InitializeComponent()
		{
			this.rowCollectionControlIXRIFEN_EXPORT_TABLES = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlIXRIFEN_EXPORT_TABLES
			// 
			this.rowCollectionControlIXRIFEN_EXPORT_TABLES.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlIXRIFEN_EXPORT_TABLES.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlIXRIFEN_EXPORT_TABLES.Name = "rowCollectionControlIXRIFEN_EXPORT_TABLES";
			this.rowCollectionControlIXRIFEN_EXPORT_TABLES.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlIXRIFEN_EXPORT_TABLES.TabIndex = 1;
			this.rowCollectionControlIXRIFEN_EXPORT_TABLES.Visible = false;
			this.rowCollectionControlIXRIFEN_EXPORT_TABLES.ShowEditPanel = false;
			this.rowCollectionControlIXRIFEN_EXPORT_TABLES.ExternalRowEditor = true;
			this.rowCollectionControlIXRIFEN_EXPORT_TABLES.RowLoadStyle = true;
			// 
			// IXRIFEN_EXPORT_TABLESControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlIXRIFEN_EXPORT_TABLES);
			this.Name = "IXRIFEN_EXPORT_TABLESControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
