namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
	partial class IXRIFEN_EXPORT_SET_REPORTSControlOnTab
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

		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlIXRIFEN_EXPORT_SET_REPORTS;

		private void InitializeComponent()
		{
			this.rowCollectionControlIXRIFEN_EXPORT_SET_REPORTS = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.SuspendLayout();
			// 
			// rowCollectionControlIXRIFEN_EXPORT_SET_REPORTS
			// 
			this.rowCollectionControlIXRIFEN_EXPORT_SET_REPORTS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlIXRIFEN_EXPORT_SET_REPORTS.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlIXRIFEN_EXPORT_SET_REPORTS.Name = "rowCollectionControlIXRIFEN_EXPORT_SET_REPORTS";
			this.rowCollectionControlIXRIFEN_EXPORT_SET_REPORTS.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlIXRIFEN_EXPORT_SET_REPORTS.TabIndex = 1;
			this.rowCollectionControlIXRIFEN_EXPORT_SET_REPORTS.Visible = false;
			this.rowCollectionControlIXRIFEN_EXPORT_SET_REPORTS.ShowEditPanel = false;
			this.rowCollectionControlIXRIFEN_EXPORT_SET_REPORTS.ExternalRowEditor = true;
			this.rowCollectionControlIXRIFEN_EXPORT_SET_REPORTS.RowLoadStyle = true;
			// 
			// IXRIFEN_EXPORT_SET_REPORTSControlOnTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rowCollectionControlIXRIFEN_EXPORT_SET_REPORTS);
			this.Name = "IXRIFEN_EXPORT_SET_REPORTSControlOnTab";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
		}
	}
}
