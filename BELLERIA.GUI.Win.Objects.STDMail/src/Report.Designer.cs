using BELLERIA.Resources.FD.GUI.Win.Objects;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.STDMail
{
    partial class Report
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть освobodен; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
            reportViewerControl = new Microsoft.Reporting.WinForms.ReportViewer();
            SuspendLayout();
            // 
            // reportViewerControl
            // 
            reportViewerControl.Dock = DockStyle.Fill;
            reportViewerControl.Location = new System.Drawing.Point(0, 0);
            reportViewerControl.Name = "reportViewerControl";
            reportViewerControl.Size = new System.Drawing.Size(620, 297);
            reportViewerControl.TabIndex = 0;
            // 
            // Report
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(620, 297);
            Controls.Add(reportViewerControl);
            Name = Resource.BUTTON_REPORT;
            Text = Resource.BUTTON_REPORT;
            Load += Report_Load;
            ResumeLayout(false);
        }

        #endregion
    }
}
