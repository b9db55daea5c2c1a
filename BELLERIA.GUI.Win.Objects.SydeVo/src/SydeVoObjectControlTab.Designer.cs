using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.Common;

namespace BELLERIA.GUI.Win.Objects.SydeVo
{
	partial class SydeVoObjectControlTab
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SydeVoObjectControlTab));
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
			this.toolStripButtonSecure.Enabled = false;
			this.documentStatusControlSydeVo = new BELLERIA.GUI.Win.DocumentStatusControl();
			this.panelSydeVo = new System.Windows.Forms.Panel();
			this.tabControlSydeVo = new System.Windows.Forms.TabControl();
			this.tabPageDocument = new System.Windows.Forms.TabPage();
			this.documentControlMain = new BELLERIA.GUI.Win.DocumentControl();
			this.tabPageSydeVo = new System.Windows.Forms.TabPage();
			this.control_SydeVo = new SydeVoControlTab(this.GUIObjectManager, this);
			this.tabPageSydeVo_LOG = new System.Windows.Forms.TabPage();
			this.control_SydeVo_LOG = new SydeVo_LOGControlTab(this.GUIObjectManager, this);
			this.panelBottom = new System.Windows.Forms.Panel();
			this.saveFileDialogMain = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialogMain = new System.Windows.Forms.OpenFileDialog();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.panelTop.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panelSydeVo.SuspendLayout();
			this.tabControlSydeVo.SuspendLayout();
			this.tabPageDocument.SuspendLayout();
			this.tabPageSydeVo.SuspendLayout();
			this.tabPageSydeVo_LOG.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.toolStrip1);
			this.panelTop.Controls.Add(this.documentStatusControlSydeVo);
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
			this.toolStripButtonClose.Image = BELLERIA.Common.IconManager.Close_Image;
			this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonClose.Name = "toolStripButtonClose";
			this.toolStripButtonClose.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonClose.Text = BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("BUTTON_CLOSE");
			this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
			// 
			// toolStripButtonProperty
			// 
			this.toolStripButtonProperty.CheckOnClick = true;
			this.toolStripButtonProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonProperty.Image = BELLERIA.Common.IconManager.Settings_Image;
			this.toolStripButtonProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonProperty.Name = "toolStripButtonProperty";
			this.toolStripButtonProperty.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonProperty.Text = BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("BUTTON_PROPERTIES");
			this.toolStripButtonProperty.Click += new System.EventHandler(this.toolStripButtonProperty_Click);
			// 
			//  toolStripButtonSecure
			// 
			this.toolStripButtonSecure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSecure.Image = BELLERIA.Common.IconManager.Keys_Image;
			this.toolStripButtonSecure.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSecure.Name = "toolStripButtonSecure";
			this.toolStripButtonSecure.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonSecure.Text = BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("BUTTON_RIGHTS");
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
			this.toolStripButtonXMLExport.Image = BELLERIA.Common.IconManager.Xml_Image;
			this.toolStripButtonXMLExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonXMLExport.Name = "toolStripButtonXMLExport";
			this.toolStripButtonXMLExport.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonXMLExport.Text = BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("BUTTON_XML");
			this.toolStripButtonXMLExport.Click += new System.EventHandler(this.toolStripButtonXMLExport_Click);
			// 
			// toolStripButtonExportExcel
			// 
			this.toolStripButtonExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonExportExcel.Image = BELLERIA.Common.IconManager.ReportExcel_Image;
			this.toolStripButtonExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonExportExcel.Name = "toolStripButtonExportExcel";
			this.toolStripButtonExportExcel.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonExportExcel.Text = BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("BUTTON_EXCEL");
			this.toolStripButtonExportExcel.Click += new System.EventHandler(this.toolStripButtonExportExcel_Click);
			this.toolStripButtonExportExcel.Visible = false;
			// 
			// toolStripButtonExportWord
			// 
			this.toolStripButtonExportWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonExportWord.Image = BELLERIA.Common.IconManager.ReportWord_Image;
			this.toolStripButtonExportWord.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonExportWord.Name = "toolStripButtonExportWord";
			this.toolStripButtonExportWord.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonExportWord.Text = BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("BUTTON_WORD");
			this.toolStripButtonExportWord.Click += new System.EventHandler(this.toolStripButtonExportWord_Click);
			this.toolStripButtonExportWord.Visible = false;
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
			this.toolStripSeparator2.Visible = false;
			// 
			// toolStripButtonReport
			// 
			this.toolStripButtonReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonReport.Image = BELLERIA.Common.IconManager.Report_Image;
			this.toolStripButtonReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonReport.Name = "toolStripButtonReport";
			this.toolStripButtonReport.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonReport.Text = BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("BUTTON_REPORT");
			this.toolStripButtonReport.Click += new System.EventHandler(this.toolStripButtonReport_Click);
			this.toolStripButtonReport.Visible = false;
			// 
			// documentStatusControlSydeVo
			// 
			this.documentStatusControlSydeVo.Dock = System.Windows.Forms.DockStyle.Right;
			this.documentStatusControlSydeVo.Location = new System.Drawing.Point(452, 0);
			this.documentStatusControlSydeVo.Name = "documentStatusControlSydeVo";
			this.documentStatusControlSydeVo.Size = new System.Drawing.Size(319, 30);
			this.documentStatusControlSydeVo.TabIndex = 0;
			// 
			// panelSydeVo
			// 
			this.panelSydeVo.Controls.Add(this.tabControlSydeVo);
			this.panelSydeVo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSydeVo.Location = new System.Drawing.Point(0, 42);
			this.panelSydeVo.Name = "panelSydeVo";
			this.panelSydeVo.Size = new System.Drawing.Size(771, 305);
			this.panelSydeVo.TabIndex = 2;
			// 
			// tabControlSydeVo
			// 
			this.tabControlSydeVo.Controls.Add(this.tabPageSydeVo);
			this.tabControlSydeVo.Controls.Add(this.tabPageSydeVo_LOG);
			this.tabControlSydeVo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlSydeVo.Location = new System.Drawing.Point(0, 0);
			this.tabControlSydeVo.Name = "tabControlSydeVo";
			this.tabControlSydeVo.SelectedIndex = 0;
			this.tabControlSydeVo.Size = new System.Drawing.Size(771, 305);
			this.tabControlSydeVo.TabIndex = 0;
			this.tabControlSydeVo.Click += new System.EventHandler(this.tabControlSydeVo_Click);
			// 
			// tabPageDocument
			// 
			this.tabPageDocument.Controls.Add(this.documentControlMain);
			this.tabPageDocument.Location = new System.Drawing.Point(4, 22);
			this.tabPageDocument.Name = "tabPageDocument";
			this.tabPageDocument.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDocument.Size = new System.Drawing.Size(763, 291);
			this.tabPageDocument.TabIndex = 1;
			this.tabPageDocument.Text = BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("DOCUMENT_CAPTION");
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
			// tabPageSydeVo
			// 
			this.tabPageSydeVo.Controls.Add(this.control_SydeVo);
			this.tabPageSydeVo.Location = new System.Drawing.Point(4, 22);
			this.tabPageSydeVo.Name = "tabPageSydeVo";
			this.tabPageSydeVo.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSydeVo.Size = new System.Drawing.Size(763, 284);
			this.tabPageSydeVo.TabIndex = 0;
			this.tabPageSydeVo.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC80LXQtNC40YbQuNC90YHQutC+0Lkg0L7RgNCz0LDQvdC40LfQsNGG0LjQuA==");
			this.tabPageSydeVo.UseVisualStyleBackColor = true;
			this.tabPageSydeVo.Enter += new System.EventHandler(this.tabPageSydeVo_Enter);
			// 
			// control_SydeVo
			// 
			this.control_SydeVo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_SydeVo.Location = new System.Drawing.Point(3, 3);
			this.control_SydeVo.Name = "control_SydeVo";
			this.control_SydeVo.Size = new System.Drawing.Size(757, 278);
			this.control_SydeVo.TabIndex = 0;
			// 
			// tabPageSydeVo_LOG
			// 
			this.tabPageSydeVo_LOG.Controls.Add(this.control_SydeVo_LOG);
			this.tabPageSydeVo_LOG.Location = new System.Drawing.Point(4, 22);
			this.tabPageSydeVo_LOG.Name = "tabPageSydeVo_LOG";
			this.tabPageSydeVo_LOG.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSydeVo_LOG.Size = new System.Drawing.Size(763, 284);
			this.tabPageSydeVo_LOG.TabIndex = 0;
			this.tabPageSydeVo_LOG.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JvQvtCz");
			this.tabPageSydeVo_LOG.UseVisualStyleBackColor = true;
			this.tabPageSydeVo_LOG.Enter += new System.EventHandler(this.tabPageSydeVo_LOG_Enter);
			// 
			// control_SydeVo_LOG
			// 
			this.control_SydeVo_LOG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_SydeVo_LOG.Location = new System.Drawing.Point(3, 3);
			this.control_SydeVo_LOG.Name = "control_SydeVo_LOG";
			this.control_SydeVo_LOG.Size = new System.Drawing.Size(757, 278);
			this.control_SydeVo_LOG.TabIndex = 0;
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
			this.toolStripButtonDelete.Image = BELLERIA.Common.IconManager.Delete_Image;
			this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonDelete.Text = BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("BUTTON_DELETE");
			this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
			// 
			// SydeVoObjectControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelSydeVo);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelTop);
			this.Name = "SydeVoObjectControlTab";
			this.Size = new System.Drawing.Size(771, 383);
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panelSydeVo.ResumeLayout(false);
			this.tabControlSydeVo.ResumeLayout(false);
			this.tabPageDocument.ResumeLayout(false);
			this.tabPageSydeVo.ResumeLayout(false);
			this.tabPageSydeVo_LOG.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Panel panelTop;
		private Panel panelSydeVo;
		private Panel panelBottom;
		private TabControl tabControlSydeVo;
		private TabPage tabPageSydeVo;
		private SydeVoControlTab control_SydeVo;
		private TabPage tabPageSydeVo_LOG;
		private SydeVo_LOGControlTab control_SydeVo_LOG;

		private TabPage tabPageDocument;
		private DocumentControl documentControlMain;

		private DocumentStatusControl documentStatusControlSydeVo;

		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButtonClose;
		private ToolStripButton toolStripButtonProperty;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripButtonXMLExport;
		private ToolStripButton toolStripButtonExportExcel;
		private ToolStripButton toolStripButtonExportWord;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton toolStripButtonReport;
		private SaveFileDialog saveFileDialogMain;
		private OpenFileDialog openFileDialogMain;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton toolStripButtonDelete;
		private ToolStripButton toolStripButtonSecure;
	}
}
