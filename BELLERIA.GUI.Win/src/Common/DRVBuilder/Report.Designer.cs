using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BELLERIA.GUI.Win.Common.DRVBuilder
{
	public class Report : Form
	{
		private Microsoft.Reporting.WinForms.ReportViewer reportViewerMS;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

        public Report(XmlDocument doc, object datasource)
        {
            InitializeComponent();

            this.reportViewerMS.Reset();
            this.reportViewerMS.LocalReport.LoadReportDefinition(new StringReader(doc.OuterXml));
            this.reportViewerMS.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DRVBDS", datasource));
            this.reportViewerMS.RefreshReport();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager Resources = new System.ComponentModel.ComponentResourceManager(typeof (Report));
		    this.reportViewerMS = new Microsoft.Reporting.WinForms.ReportViewer();
		    this.SuspendLayout();
		    // 
		    // reportViewerMS
		    // 
		    this.reportViewerMS.Dock = DockStyle.Fill;
		    this.reportViewerMS.LocalReport.ReportEmbeddedResource = "BELLERIA.GUI.Win.Common.DRVBuilder.Report1.rdlc";
		    this.reportViewerMS.Location = new Point(0, 0);
		    this.reportViewerMS.Name = "reportViewerMS";
		    this.reportViewerMS.Size = new Size(630, 249);
		    this.reportViewerMS.TabIndex = 0;
		    // 
		    // Report
		    // 
		    this.AutoScaleDimensions = new SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new Size(630, 249);
		    this.Controls.Add(this.reportViewerMS);
		    this.Icon = ((Icon) (Resources.GetObject("$this.Icon")));
		    this.Name = "Report";
		    this.Text = "Report";
		    this.ResumeLayout(false);
		}

		#endregion
	}
}
