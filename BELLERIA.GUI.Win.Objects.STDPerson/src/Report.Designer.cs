namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	partial class Report
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			this.Name = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
			this.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
			this.Load += new System.EventHandler(this.Report_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;
	}
}
