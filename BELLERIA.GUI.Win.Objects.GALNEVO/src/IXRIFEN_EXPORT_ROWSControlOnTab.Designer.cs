namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	partial class IXRIFEN_EXPORT_ROWSControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlIXRIFEN_EXPORT_ROWS;

		private void InitializeComponent()
		{
			this.rowCollectionControlIXRIFEN_EXPORT_ROWS = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlIXRIFEN_EXPORT_ROWS
			// 
			this.rowCollectionControlIXRIFEN_EXPORT_ROWS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlIXRIFEN_EXPORT_ROWS.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlIXRIFEN_EXPORT_ROWS.Name = "rowCollectionControlIXRIFEN_EXPORT_ROWS";
			this.rowCollectionControlIXRIFEN_EXPORT_ROWS.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlIXRIFEN_EXPORT_ROWS.TabIndex = 1;
			this.rowCollectionControlIXRIFEN_EXPORT_ROWS.Visible = false;
			this.rowCollectionControlIXRIFEN_EXPORT_ROWS.ShowEditPanel = false;
			this.rowCollectionControlIXRIFEN_EXPORT_ROWS.ExternalRowEditor = true;
			this.rowCollectionControlIXRIFEN_EXPORT_ROWS.RowLoadStyle = true;
			// 
			// IXRIFEN_EXPORT_ROWSControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlIXRIFEN_EXPORT_ROWS);
			this.Name = "IXRIFEN_EXPORT_ROWSControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
