namespace IXRIFEN.GUI.Helper
{
    partial class FormReportPreview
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportPreview));
            this.dockPanelMain = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.reportControlMain = new ReportControl();
            this.SuspendLayout();
            // 
            // dockPanelMain
            // 
            this.dockPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanelMain.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;
            this.dockPanelMain.Location = new System.Drawing.Point(0, 0);
            this.dockPanelMain.Name = "dockPanelMain";
            this.dockPanelMain.Size = new System.Drawing.Size(882, 419);
            this.dockPanelMain.TabIndex = 1;
            this.dockPanelMain.Visible = false;
            // 
            // reportControlMain
            // 
            this.reportControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportControlMain.Location = new System.Drawing.Point(0, 0);
            this.reportControlMain.Name = "reportControlMain";
            this.reportControlMain.Size = new System.Drawing.Size(882, 419);
            this.reportControlMain.TabIndex = 0;
            // 
            // FormReportPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 419);
            this.Controls.Add(this.reportControlMain);
            this.Controls.Add(this.dockPanelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormReportPreview";
            this.Text = "Просмотр и настройка таблиц формы";
            this.Load += new System.EventHandler(this.FormReportPreview_Load);
            this.ResumeLayout(false);

        }

        private ReportControl reportControlMain;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanelMain;
    }
}
