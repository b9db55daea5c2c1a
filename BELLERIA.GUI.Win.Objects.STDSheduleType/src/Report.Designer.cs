namespace BELLERIA.GUI.Win.Objects.STDSheduleType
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
      reportViewerControl = new Microsoft.Reporting.WinForms.ReportViewer();
      SuspendLayout();
      // 
      // reportViewerControl
      // 
      reportViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
      reportViewerControl.Location = new System.Drawing.Point(0, 0);
      reportViewerControl.Name = "reportViewerControl";
      reportViewerControl.Size = new System.Drawing.Size(620, 297);
      reportViewerControl.TabIndex = 0;
      // 
      // Report
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(620, 297);
      Controls.Add(reportViewerControl);
      Name = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
      Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
      Load += Report_Load;
      ResumeLayout(false);
    }

    #endregion

    private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;
  }
}
