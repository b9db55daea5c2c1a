namespace BELLERIA.GUI.Win.Objects.STDAccountGroup
{
  using System;
  using System.Windows.Forms;
  using BELLERIA.GUI.Win.Common;

  public partial class STDAccountGroupObjectControlTab
	{
        /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDAccountGroupObjectControlTab));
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
      this.documentStatusControlSTDAccountGroup = new DocumentStatusControl();
      this.panelSTDAccountGroup = new System.Windows.Forms.Panel();
      this.tabControlSTDAccountGroup = new System.Windows.Forms.TabControl();
      this.tabPageDocument = new System.Windows.Forms.TabPage();
      this.documentControlMain = new DocumentControl();
      this.tabPageSTDAccountGroup = new System.Windows.Forms.TabPage();
      this.control_STDAccountGroup = new STDAccountGroupControlTab(this.GUIObjectManager, this);
      this.panelBottom = new System.Windows.Forms.Panel();
      this.saveFileDialogMain = new System.Windows.Forms.SaveFileDialog();
      this.openFileDialogMain = new System.Windows.Forms.OpenFileDialog();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
      this.panelTop.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.panelSTDAccountGroup.SuspendLayout();
      this.tabControlSTDAccountGroup.SuspendLayout();
      this.tabPageDocument.SuspendLayout();
      this.tabPageSTDAccountGroup.SuspendLayout();
      this.SuspendLayout();
      //
      // panelTop
      //
      this.panelTop.Controls.Add(this.toolStrip1);
      this.panelTop.Controls.Add(this.documentStatusControlSTDAccountGroup);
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
      this.toolStripButtonClose.Image = ((System.Drawing.Image)(BELLERIA.Common.IconExManager.Close_Image));
      this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonClose.Name = "toolStripButtonClose";
      this.toolStripButtonClose.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonClose.Text = Resources.FD.GUI.Win.Objects.Resource.BUTTON_CLOSE;
      this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
      //
      // toolStripButtonProperty
      //
      this.toolStripButtonProperty.CheckOnClick = true;
      this.toolStripButtonProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonProperty.Image = ((System.Drawing.Image)(BELLERIA.Common.IconExManager.Settings_Image));
      this.toolStripButtonProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonProperty.Name = "toolStripButtonProperty";
      this.toolStripButtonProperty.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonProperty.Text = Resources.FD.GUI.Win.Objects.Resource.BUTTON_PROPERTIES;
      this.toolStripButtonProperty.Click += new System.EventHandler(this.toolStripButtonProperty_Click);
      //
      // toolStripButtonSecure
      //
      this.toolStripButtonSecure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonSecure.Image = ((System.Drawing.Image)(BELLERIA.Common.IconExManager.Keys_Image));
      this.toolStripButtonSecure.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonSecure.Name = "toolStripButtonSecure";
      this.toolStripButtonSecure.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonSecure.Text = Resources.FD.GUI.Win.Objects.Resource.BUTTON_RIGHTS;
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
      this.toolStripButtonXMLExport.Image = ((System.Drawing.Image)(BELLERIA.Common.IconExManager.Xml_Image));
      this.toolStripButtonXMLExport.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonXMLExport.Name = "toolStripButtonXMLExport";
      this.toolStripButtonXMLExport.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonXMLExport.Text = Resources.FD.GUI.Win.Objects.Resource.BUTTON_XML;
      this.toolStripButtonXMLExport.Click += new System.EventHandler(this.toolStripButtonXMLExport_Click);
      //
      // toolStripButtonExportExcel
      //
      this.toolStripButtonExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonExportExcel.Image = ((System.Drawing.Image)(BELLERIA.Common.IconExManager.ReportExcel_Image));
      this.toolStripButtonExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonExportExcel.Name = "toolStripButtonExportExcel";
      this.toolStripButtonExportExcel.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonExportExcel.Text = Resources.FD.GUI.Win.Objects.Resource.BUTTON_EXCEL;
      this.toolStripButtonExportExcel.Click += new System.EventHandler(this.toolStripButtonExportExcel_Click);
      this.toolStripButtonExportExcel.Visible = true;
      //
      // toolStripButtonExportWord
      //
      this.toolStripButtonExportWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonExportWord.Image = ((System.Drawing.Image)(BELLERIA.Common.IconExManager.ReportWord_Image));
      this.toolStripButtonExportWord.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonExportWord.Name = "toolStripButtonExportWord";
      this.toolStripButtonExportWord.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonExportWord.Text = Resources.FD.GUI.Win.Objects.Resource.BUTTON_WORD;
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
      this.toolStripButtonReport.Image = ((System.Drawing.Image)(BELLERIA.Common.IconExManager.Report_Image));
      this.toolStripButtonReport.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonReport.Name = "toolStripButtonReport";
      this.toolStripButtonReport.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonReport.Text = Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
      this.toolStripButtonReport.Click += new System.EventHandler(this.toolStripButtonReport_Click);
      this.toolStripButtonReport.Visible = true;
      //
      // documentStatusControlSTDAccountGroup
      //
      this.documentStatusControlSTDAccountGroup.Dock = System.Windows.Forms.DockStyle.Right;
      this.documentStatusControlSTDAccountGroup.Location = new System.Drawing.Point(452, 0);
      this.documentStatusControlSTDAccountGroup.Name = "documentStatusControlSTDAccountGroup";
      this.documentStatusControlSTDAccountGroup.Size = new System.Drawing.Size(319, 30);
      this.documentStatusControlSTDAccountGroup.TabIndex = 0;
      //
      // panelSTDAccountGroup
      //
      this.panelSTDAccountGroup.Controls.Add(this.tabControlSTDAccountGroup);
      this.panelSTDAccountGroup.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelSTDAccountGroup.Location = new System.Drawing.Point(0, 42);
      this.panelSTDAccountGroup.Name = "panelSTDAccountGroup";
      this.panelSTDAccountGroup.Size = new System.Drawing.Size(771, 305);
      this.panelSTDAccountGroup.TabIndex = 2;
      //
      // tabControlSTDAccountGroup
      //
      this.tabControlSTDAccountGroup.Controls.Add(this.tabPageSTDAccountGroup);
      this.tabControlSTDAccountGroup.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlSTDAccountGroup.Location = new System.Drawing.Point(0, 0);
      this.tabControlSTDAccountGroup.Name = "tabControlSTDAccountGroup";
      this.tabControlSTDAccountGroup.SelectedIndex = 0;
      this.tabControlSTDAccountGroup.Size = new System.Drawing.Size(771, 305);
      this.tabControlSTDAccountGroup.TabIndex = 0;
      this.tabControlSTDAccountGroup.Click += new System.EventHandler(this.tabControlSTDAccountGroup_Click);
      //
      // tabPageDocument
      //
      this.tabPageDocument.Controls.Add(this.documentControlMain);
      this.tabPageDocument.Location = new System.Drawing.Point(4, 22);
      this.tabPageDocument.Name = "tabPageDocument";
      this.tabPageDocument.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageDocument.Size = new System.Drawing.Size(763, 291);
      this.tabPageDocument.TabIndex = 1;
      this.tabPageDocument.Text = Resources.FD.GUI.Win.Objects.Resource.DOCUMENT_CAPTION;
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
      // tabPageSTDAccountGroup
      //
      this.tabPageSTDAccountGroup.Controls.Add(this.control_STDAccountGroup);
      this.tabPageSTDAccountGroup.Location = new System.Drawing.Point(4, 22);
      this.tabPageSTDAccountGroup.Name = "tabPageSTDAccountGroup";
      this.tabPageSTDAccountGroup.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSTDAccountGroup.Size = new System.Drawing.Size(763, 284);
      this.tabPageSTDAccountGroup.TabIndex = 0;
      this.tabPageSTDAccountGroup.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNGD0L/Qv9GLINGB0L7RgtGA0YPQtNC90LjQutC+0LI=");
      this.tabPageSTDAccountGroup.UseVisualStyleBackColor = true;
      this.tabPageSTDAccountGroup.Enter += new System.EventHandler(this.tabPageSTDAccountGroup_Enter);
      //
      // control_STDAccountGroup
      //
      this.control_STDAccountGroup.Dock = System.Windows.Forms.DockStyle.Fill;
      this.control_STDAccountGroup.Location = new System.Drawing.Point(3, 3);
      this.control_STDAccountGroup.Name = "control_STDAccountGroup";
      this.control_STDAccountGroup.Size = new System.Drawing.Size(757, 278);
      this.control_STDAccountGroup.TabIndex = 0;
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
      this.toolStripButtonDelete.Image = ((System.Drawing.Image)(BELLERIA.Common.IconExManager.Delete_Image));
      this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonDelete.Name = "toolStripButtonDelete";
      this.toolStripButtonDelete.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonDelete.Text = Resources.FD.GUI.Win.Objects.Resource.BUTTON_DELETE;
      this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
      //
      // STDAccountGroupObjectControlTab
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panelSTDAccountGroup);
      this.Controls.Add(this.panelBottom);
      this.Controls.Add(this.panelTop);
      this.Name = "STDAccountGroupObjectControlTab";
      this.Size = new System.Drawing.Size(771, 383);
      this.panelTop.ResumeLayout(false);
      this.panelTop.PerformLayout();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.panelSTDAccountGroup.ResumeLayout(false);
      this.tabControlSTDAccountGroup.ResumeLayout(false);
      this.tabPageDocument.ResumeLayout(false);
      this.tabPageSTDAccountGroup.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Panel panelTop;
    private DocumentStatusControl documentStatusControlSTDAccountGroup;
    private System.Windows.Forms.Panel panelSTDAccountGroup;
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.TabControl tabControlSTDAccountGroup;
    private System.Windows.Forms.TabPage tabPageSTDAccountGroup;
    private STDAccountGroupControlTab control_STDAccountGroup;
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
  }
        
}
