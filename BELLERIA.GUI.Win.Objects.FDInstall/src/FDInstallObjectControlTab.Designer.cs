namespace BELLERIA.GUI.Win.Objects.FDInstall
{
partial class FDInstallObjectControlTab
{
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.Panel panelTop;
    private DocumentStatusControl documentStatusControlFDInstall;
    private System.Windows.Forms.Panel panelFDInstall;
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.TabControl tabControlFDInstall;
    private System.Windows.Forms.TabPage tabPageFD_Inst_Build;
    private FD_Inst_BuildControlTab control_FD_Inst_Build;
    private System.Windows.Forms.TabPage tabPageFD_Inst_Section;
    private FD_Inst_SectionControlTab control_FD_Inst_Section;
    private System.Windows.Forms.TabPage tabPageFD_Inst_Common;
    private FD_Inst_CommonControlTab control_FD_Inst_Common;
    private System.Windows.Forms.TabPage tabPageDocument;
    private DocumentControl documentControlMain;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton toolStripButtonClose;
    private System.Windows.Forms.ToolStripButton toolStripButtonProperty;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton toolStripButtonXMLExport;
    private System.Windows.Forms.ToolStripButton toolStripButtonExportExcel;
    private System.Windows.Forms.ToolStripButton toolStripButtonExportWord;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton toolStripButtonReport;
    private System.Windows.Forms.SaveFileDialog saveFileDialogMain;
    private System.Windows.Forms.OpenFileDialog openFileDialogMain;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
    private System.Windows.Forms.ToolStripButton toolStripButtonSecure;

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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDInstallObjectControlTab));
        this.panelTop = new System.Windows.Forms.Panel();
        this.toolStrip1 = new System.Windows.Forms.ToolStrip();
        this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonProperty = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripButtonXMLExport = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonExportExcel = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonExportWord = new System.Windows.Forms.ToolStripButton();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripButtonReport = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonSecure = new System.Windows.Forms.ToolStripButton();
        this.documentStatusControlFDInstall = new DocumentStatusControl();
        this.panelFDInstall = new System.Windows.Forms.Panel();
        this.tabControlFDInstall = new System.Windows.Forms.TabControl();
        this.tabPageDocument = new System.Windows.Forms.TabPage();
        this.documentControlMain = new DocumentControl();
        this.tabPageFD_Inst_Build = new System.Windows.Forms.TabPage();
        this.control_FD_Inst_Build = new FD_Inst_BuildControlTab(this.GUIObjectManager, this);
        this.tabPageFD_Inst_Section = new System.Windows.Forms.TabPage();
        this.control_FD_Inst_Section = new FD_Inst_SectionControlTab(this.GUIObjectManager, this);
        this.tabPageFD_Inst_Common = new System.Windows.Forms.TabPage();
        this.control_FD_Inst_Common = new FD_Inst_CommonControlTab(this.GUIObjectManager, this);
        this.panelBottom = new System.Windows.Forms.Panel();
        this.saveFileDialogMain = new System.Windows.Forms.SaveFileDialog();
        this.openFileDialogMain = new System.Windows.Forms.OpenFileDialog();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
        this.panelTop.SuspendLayout();
        this.toolStrip1.SuspendLayout();
        this.panelFDInstall.SuspendLayout();
        this.tabControlFDInstall.SuspendLayout();
        this.tabPageDocument.SuspendLayout();
        this.tabPageFD_Inst_Build.SuspendLayout();
        this.tabPageFD_Inst_Section.SuspendLayout();
        this.tabPageFD_Inst_Common.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelTop
        // 
        this.panelTop.Controls.Add(this.toolStrip1);
        this.panelTop.Controls.Add(this.documentStatusControlFDInstall);
        this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelTop.Location = new System.Drawing.Point(0, 0);
        this.panelTop.Name = "panelTop";
        this.panelTop.Size = new System.Drawing.Size(771, 42);
        this.panelTop.TabIndex = 0;
        // 
        // toolStrip1
        // 
        this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
        this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripButtonClose,
        this.toolStripSeparator3,
        this.toolStripButtonProperty,
        this.toolStripButtonSecure,
        this.toolStripButtonDelete,
        this.toolStripSeparator1,
        this.toolStripButtonXMLExport,
        this.toolStripButtonExportExcel,
        this.toolStripButtonExportWord,
        this.toolStripSeparator2,
        this.toolStripButtonReport});
        this.toolStrip1.Location = new System.Drawing.Point(0, 0);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.toolStrip1.Size = new System.Drawing.Size(452, 39);
        this.toolStrip1.TabIndex = 3;
        this.toolStrip1.Text = "toolStrip1";
        // 
        // toolStripButtonClose
        // 
        this.toolStripButtonClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripButtonClose.Image = BELLERIA.Common.IconExManager.Close_Image;
        this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonClose.Name = "toolStripButtonClose";
        this.toolStripButtonClose.Size = new System.Drawing.Size(36, 36);
        this.toolStripButtonClose.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_CLOSE;
        this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
        // 
        // toolStripButtonProperty
        // 
        this.toolStripButtonProperty.CheckOnClick = true;
        this.toolStripButtonProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripButtonProperty.Image = BELLERIA.Common.IconExManager.Settings_Image;
        this.toolStripButtonProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonProperty.Name = "toolStripButtonProperty";
        this.toolStripButtonProperty.Size = new System.Drawing.Size(36, 36);
        this.toolStripButtonProperty.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_PROPERTIES;
        this.toolStripButtonProperty.Click += new System.EventHandler(this.toolStripButtonProperty_Click);
        // 
        // toolStripButtonSecure
        // 
        this.toolStripButtonSecure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripButtonSecure.Image = BELLERIA.Common.IconExManager.Keys_Image;
        this.toolStripButtonSecure.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonSecure.Name = "toolStripButtonSecure";
        this.toolStripButtonSecure.Size = new System.Drawing.Size(36, 36);
        this.toolStripButtonSecure.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_RIGHTS;
        this.toolStripButtonSecure.Click += new System.EventHandler(this.toolStripButtonSecure_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
        // 
        // toolStripButtonXMLExport
        // 
        this.toolStripButtonXMLExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripButtonXMLExport.Image = BELLERIA.Common.IconExManager.Xml_Image;
        this.toolStripButtonXMLExport.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonXMLExport.Name = "toolStripButtonXMLExport";
        this.toolStripButtonXMLExport.Size = new System.Drawing.Size(36, 36);
        this.toolStripButtonXMLExport.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_XML;
        this.toolStripButtonXMLExport.Click += new System.EventHandler(this.toolStripButtonXMLExport_Click);
        // 
        // toolStripButtonExportExcel
        // 
        this.toolStripButtonExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripButtonExportExcel.Image = BELLERIA.Common.IconExManager.ReportExcel_Image;
        this.toolStripButtonExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonExportExcel.Name = "toolStripButtonExportExcel";
        this.toolStripButtonExportExcel.Size = new System.Drawing.Size(36, 36);
        this.toolStripButtonExportExcel.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_EXCEL;
        this.toolStripButtonExportExcel.Click += new System.EventHandler(this.toolStripButtonExportExcel_Click);
        this.toolStripButtonExportExcel.Visible = true;
        // 
        // toolStripButtonExportWord
        // 
        this.toolStripButtonExportWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripButtonExportWord.Image = BELLERIA.Common.IconExManager.ReportWord_Image;
        this.toolStripButtonExportWord.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonExportWord.Name = "toolStripButtonExportWord";
        this.toolStripButtonExportWord.Size = new System.Drawing.Size(36, 36);
        this.toolStripButtonExportWord.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_WORD;
        this.toolStripButtonExportWord.Click += new System.EventHandler(this.toolStripButtonExportWord_Click);
        this.toolStripButtonExportWord.Visible = true;
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
        this.toolStripSeparator2.Visible = true;
        // 
        // toolStripButtonReport
        // 
        this.toolStripButtonReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripButtonReport.Image = BELLERIA.Common.IconExManager.Report_Image;
        this.toolStripButtonReport.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonReport.Name = "toolStripButtonReport";
        this.toolStripButtonReport.Size = new System.Drawing.Size(36, 36);
        this.toolStripButtonReport.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
        this.toolStripButtonReport.Click += new System.EventHandler(this.toolStripButtonReport_Click);
        this.toolStripButtonReport.Visible = true;
        // 
        // documentStatusControlFDInstall
        // 
        this.documentStatusControlFDInstall.Dock = System.Windows.Forms.DockStyle.Right;
        this.documentStatusControlFDInstall.Location = new System.Drawing.Point(452, 0);
        this.documentStatusControlFDInstall.Name = "documentStatusControlFDInstall";
        this.documentStatusControlFDInstall.Size = new System.Drawing.Size(319, 30);
        this.documentStatusControlFDInstall.TabIndex = 0;
        // 
        // panelFDInstall
        // 
        this.panelFDInstall.Controls.Add(this.tabControlFDInstall);
        this.panelFDInstall.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelFDInstall.Location = new System.Drawing.Point(0, 42);
        this.panelFDInstall.Name = "panelFDInstall";
        this.panelFDInstall.Size = new System.Drawing.Size(771, 305);
        this.panelFDInstall.TabIndex = 2;
        // 
        // tabControlFDInstall
        // 
        this.tabControlFDInstall.Controls.Add(this.tabPageFD_Inst_Build);
        this.tabControlFDInstall.Controls.Add(this.tabPageFD_Inst_Section);
        this.tabControlFDInstall.Controls.Add(this.tabPageFD_Inst_Common);
        this.tabControlFDInstall.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControlFDInstall.Location = new System.Drawing.Point(0, 0);
        this.tabControlFDInstall.Name = "tabControlFDInstall";
        this.tabControlFDInstall.SelectedIndex = 0;
        this.tabControlFDInstall.Size = new System.Drawing.Size(771, 305);
        this.tabControlFDInstall.TabIndex = 0;
        this.tabControlFDInstall.Click += new System.EventHandler(this.tabControlFDInstall_Click);
        // 
        // tabPageDocument
        // 
        this.tabPageDocument.Controls.Add(this.documentControlMain);
        this.tabPageDocument.Location = new System.Drawing.Point(4, 22);
        this.tabPageDocument.Name = "tabPageDocument";
        this.tabPageDocument.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageDocument.Size = new System.Drawing.Size(763, 291);
        this.tabPageDocument.TabIndex = 1;
        this.tabPageDocument.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.DOCUMENT_CAPTION;
        this.tabPageDocument.UseVisualStyleBackColor = true;
        // 
        // documentControlMain
        // 
        this.documentControlMain.AllowCloseButton = false;
        this.documentControlMain.AllowOpenButton = false;
        this.documentControlMain.AllowSaveButton = true;
        this.documentControlMain.AllowSaveXMLButton = false;
        this.documentControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.documentControlMain.Document = null;
        this.documentControlMain.Location = new System.Drawing.Point(3, 3);
        this.documentControlMain.MinimumSize = new System.Drawing.Size(535, 187);
        this.documentControlMain.Name = "documentControlMain";
        this.documentControlMain.ShowButtonsArea = true;
        this.documentControlMain.ShowStatus = false;
        this.documentControlMain.Size = new System.Drawing.Size(757, 285);
        this.documentControlMain.TabIndex = 0;
        this.documentControlMain.OnSave += new System.ComponentModel.CancelEventHandler(this.documentControlMain_OnSave);
        // 
        // tabPageFD_Inst_Build
        // 
        this.tabPageFD_Inst_Build.Controls.Add(this.control_FD_Inst_Build);
        this.tabPageFD_Inst_Build.Location = new System.Drawing.Point(4, 22);
        this.tabPageFD_Inst_Build.Name = "tabPageFD_Inst_Build";
        this.tabPageFD_Inst_Build.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageFD_Inst_Build.Size = new System.Drawing.Size(763, 284);
        this.tabPageFD_Inst_Build.TabIndex = 0;
        this.tabPageFD_Inst_Build.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQsdC+0YDQutC4");
        this.tabPageFD_Inst_Build.UseVisualStyleBackColor = true;
        this.tabPageFD_Inst_Build.Enter += new System.EventHandler(this.tabPageFD_Inst_Build_Enter);
        // 
        // control_FD_Inst_Build
        // 
        this.control_FD_Inst_Build.Dock = System.Windows.Forms.DockStyle.Fill;
        this.control_FD_Inst_Build.Location = new System.Drawing.Point(3, 3);
        this.control_FD_Inst_Build.Name = "control_FD_Inst_Build";
        this.control_FD_Inst_Build.Size = new System.Drawing.Size(757, 278);
        this.control_FD_Inst_Build.TabIndex = 0;
        // 
        // tabPageFD_Inst_Section
        // 
        this.tabPageFD_Inst_Section.Controls.Add(this.control_FD_Inst_Section);
        this.tabPageFD_Inst_Section.Location = new System.Drawing.Point(4, 22);
        this.tabPageFD_Inst_Section.Name = "tabPageFD_Inst_Section";
        this.tabPageFD_Inst_Section.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageFD_Inst_Section.Size = new System.Drawing.Size(763, 284);
        this.tabPageFD_Inst_Section.TabIndex = 0;
        this.tabPageFD_Inst_Section.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQtdC60YbQuNC4");
        this.tabPageFD_Inst_Section.UseVisualStyleBackColor = true;
        this.tabPageFD_Inst_Section.Enter += new System.EventHandler(this.tabPageFD_Inst_Section_Enter);
        // 
        // control_FD_Inst_Section
        // 
        this.control_FD_Inst_Section.Dock = System.Windows.Forms.DockStyle.Fill;
        this.control_FD_Inst_Section.Location = new System.Drawing.Point(3, 3);
        this.control_FD_Inst_Section.Name = "control_FD_Inst_Section";
        this.control_FD_Inst_Section.Size = new System.Drawing.Size(757, 278);
        this.control_FD_Inst_Section.TabIndex = 0;
        // 
        // tabPageFD_Inst_Common
        // 
        this.tabPageFD_Inst_Common.Controls.Add(this.control_FD_Inst_Common);
        this.tabPageFD_Inst_Common.Location = new System.Drawing.Point(4, 22);
        this.tabPageFD_Inst_Common.Name = "tabPageFD_Inst_Common";
        this.tabPageFD_Inst_Common.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageFD_Inst_Common.Size = new System.Drawing.Size(763, 284);
        this.tabPageFD_Inst_Common.TabIndex = 0;
        this.tabPageFD_Inst_Common.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70YzQt9C+0LLQsNGC0LXQu9GM0YHQutC40LUg0YHQutGA0LjQv9GC0Ys=");
        this.tabPageFD_Inst_Common.UseVisualStyleBackColor = true;
        this.tabPageFD_Inst_Common.Enter += new System.EventHandler(this.tabPageFD_Inst_Common_Enter);
        // 
        // control_FD_Inst_Common
        // 
        this.control_FD_Inst_Common.Dock = System.Windows.Forms.DockStyle.Fill;
        this.control_FD_Inst_Common.Location = new System.Drawing.Point(3, 3);
        this.control_FD_Inst_Common.Name = "control_FD_Inst_Common";
        this.control_FD_Inst_Common.Size = new System.Drawing.Size(757, 278);
        this.control_FD_Inst_Common.TabIndex = 0;
        // 
        // panelBottom
        // 
        this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelBottom.Location = new System.Drawing.Point(0, 347);
        this.panelBottom.Name = "panelBottom";
        this.panelBottom.Size = new System.Drawing.Size(771, 36);
        this.panelBottom.TabIndex = 1;
        this.panelBottom.Visible = false;
        // 
        // toolStripSeparator3
        // 
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
        // 
        // toolStripButtonDelete
        // 
        this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.toolStripButtonDelete.Image = BELLERIA.Common.IconExManager.Delete_Image;
        this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonDelete.Name = "toolStripButtonDelete";
        this.toolStripButtonDelete.Size = new System.Drawing.Size(36, 36);
        this.toolStripButtonDelete.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_DELETE;
        this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
        // 
        // FDInstallObjectControlTab
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.panelFDInstall);
        this.Controls.Add(this.panelBottom);
        this.Controls.Add(this.panelTop);
        this.Name = "FDInstallObjectControlTab";
        this.Size = new System.Drawing.Size(771, 383);
        this.panelTop.ResumeLayout(false);
        this.panelTop.PerformLayout();
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.panelFDInstall.ResumeLayout(false);
        this.tabControlFDInstall.ResumeLayout(false);
        this.tabPageDocument.ResumeLayout(false);
        this.tabPageFD_Inst_Build.ResumeLayout(false);
        this.tabPageFD_Inst_Section.ResumeLayout(false);
        this.tabPageFD_Inst_Common.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
}
