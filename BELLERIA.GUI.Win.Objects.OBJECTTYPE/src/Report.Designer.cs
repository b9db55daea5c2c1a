namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    partial class Report
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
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
            // Report
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 297);
            this.Controls.Add(this.reportViewerControl);
            this.Name = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
            this.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
            this.Load += new System.EventHandler(this.Report_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;
    }
}
