namespace IXRIFEN.GUI.Helper
{
    partial class ReportControl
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

        private void InitializeComponent()
        {
            this.tabControlJSONReport = new System.Windows.Forms.TabControl();
            this.SuspendLayout();
            // 
            // tabControlJSONReport
            // 
            this.tabControlJSONReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlJSONReport.Location = new System.Drawing.Point(0, 0);
            this.tabControlJSONReport.Name = "tabControlJSONReport";
            this.tabControlJSONReport.SelectedIndex = 0;
            this.tabControlJSONReport.Size = new System.Drawing.Size(831, 455);
            this.tabControlJSONReport.TabIndex = 1;
            // 
            // ReportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlJSONReport);
            this.Name = "ReportControl";
            this.Size = new System.Drawing.Size(831, 455);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControlJSONReport;
    }
}
