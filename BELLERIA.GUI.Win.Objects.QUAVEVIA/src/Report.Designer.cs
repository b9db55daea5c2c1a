namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
    partial class Report {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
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
