namespace BELLERIA.GUI.Win.Objects.FDJournalsAccess
{
	using Resources = BELLERIA.Resources.FD.GUI.Win.Objects.Resource;
	
	partial class Report
	{
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;


		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.reportViewerControl = new Microsoft.Reporting.WinForms.ReportViewer();
			this.SuspendLayout();
			// 
			// reportViewerControl
			// 
			this.reportViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportViewerControl.Location = new System.Drawing.Point(0, 0);
			this.reportViewerControl.Name = "reportViewerControl";
			this.reportViewerControl.Size = new System.Drawing.Size(620, 297);
			this.reportViewerControl.TabIndex = 0;
			// 
			// Form
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(620, 297);
			this.Controls.Add(this.reportViewerControl);
			this.Name =
			this.Text = Resources.BUTTON_REPORT;
			this.Load += new System.EventHandler(this.Report_Load);
			this.ResumeLayout(false);
		}
	}
}
