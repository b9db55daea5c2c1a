using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Common;



namespace BELLERIA.GUI.Win.Objects.STDCurrency
{

	/// <summary>
	/// контрол дл€ STDCurrency
	/// </summary>
	public partial class STDCurrencyObjectControlTab
	{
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(STDCurrencyObjectControlTab));
			panelTop = new Panel();
			toolStrip1 = new ToolStrip();
			toolStripButtonClose = new ToolStripButton();
            toolStripButtonProperty = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripButtonXMLExport = new ToolStripButton();
            toolStripButtonExportExcel = new ToolStripButton();
            toolStripButtonExportWord = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripButtonReport = new ToolStripButton();
            toolStripButtonSecure = new ToolStripButton();
			documentStatusControlSTDCurrency = new DocumentStatusControl();
			panelSTDCurrency = new Panel();
			tabControlSTDCurrency = new TabControl();
			tabPageDocument = new TabPage();
			documentControlMain = new DocumentControl();
			tabPageSTDCurrencyMain = new TabPage();
			control_STDCurrencyMain = new STDCurrencyMainControlTab(GUIObjectManager, this);
			panelBottom = new Panel();
			saveFileDialogMain = new SaveFileDialog();
			openFileDialogMain = new OpenFileDialog();
			toolStripSeparator3 = new ToolStripSeparator();
			toolStripButtonDelete = new ToolStripButton();
			panelTop.SuspendLayout();
			toolStrip1.SuspendLayout();
			panelSTDCurrency.SuspendLayout();
			tabControlSTDCurrency.SuspendLayout();
			tabPageDocument.SuspendLayout();
			tabPageSTDCurrencyMain.SuspendLayout();
			SuspendLayout();
			// 
			// panelTop
			// 
			panelTop.Controls.Add(toolStrip1);
			panelTop.Controls.Add(documentStatusControlSTDCurrency);
			panelTop.Dock = DockStyle.Top;
			panelTop.Location = new System.Drawing.Point(0, 0);
			panelTop.Name = "panelTop";
			panelTop.Size = new System.Drawing.Size(771, 42);
			panelTop.TabIndex = 0;
			// 
			// toolStrip1
			// 
			toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			toolStrip1.Items.AddRange(new ToolStripItem[] {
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
            toolStripButtonReport});
			toolStrip1.Location = new System.Drawing.Point(0, 0);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.RenderMode = ToolStripRenderMode.System;
			toolStrip1.Size = new System.Drawing.Size(452, 39);
			toolStrip1.TabIndex = 3;
			toolStrip1.Text = "toolStrip1";
			//
			// toolStripButtonClose
			//
			this.toolStripButtonClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonClose.Image = IconExManager.Close_Image;
			this.toolStripButtonClose.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonClose.Name = "toolStripButtonClose";
			this.toolStripButtonClose.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonClose.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_CLOSE;
			this.toolStripButtonClose.Click += new EventHandler(this.toolStripButtonClose_Click);
			//
			// toolStripButtonProperty
			//
			this.toolStripButtonProperty.CheckOnClick = true;
			this.toolStripButtonProperty.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonProperty.Image = IconExManager.Settings_Image;
			this.toolStripButtonProperty.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonProperty.Name = "toolStripButtonProperty";
			this.toolStripButtonProperty.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonProperty.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_PROPERTIES;
			this.toolStripButtonProperty.Click += new EventHandler(this.toolStripButtonProperty_Click);

		  //
		  // toolStripButtonSecure
		  //
		  this.toolStripButtonSecure.DisplayStyle = ToolStripItemDisplayStyle.Image;
		  this.toolStripButtonSecure.Image = IconExManager.Keys_Image;
		  this.toolStripButtonSecure.ImageTransparentColor = Color.Magenta;
		  this.toolStripButtonSecure.Name = "toolStripButtonSecure";
		  this.toolStripButtonSecure.Size = new System.Drawing.Size(36, 36);
		  this.toolStripButtonSecure.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_RIGHTS;
		  this.toolStripButtonSecure.Click += new EventHandler(this.toolStripButtonSecure_Click);
		  //
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			//
			// toolStripButtonXMLExport
			// 
			this.toolStripButtonXMLExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonXMLExport.Image = IconExManager.Xml_Image;
			this.toolStripButtonXMLExport.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonXMLExport.Name = "toolStripButtonXMLExport";
			this.toolStripButtonXMLExport.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonXMLExport.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_XML;
			this.toolStripButtonXMLExport.Click += new EventHandler(this.toolStripButtonXMLExport_Click);
			// 
			// toolStripButtonExportExcel
			// 
			this.toolStripButtonExportExcel.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonExportExcel.Image = IconExManager.ReportExcel_Image;
			this.toolStripButtonExportExcel.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonExportExcel.Name = "toolStripButtonExportExcel";
			this.toolStripButtonExportExcel.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonExportExcel.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_EXCEL;
			this.toolStripButtonExportExcel.Click += new EventHandler(this.toolStripButtonExportExcel_Click);
			this.toolStripButtonExportExcel.Visible = true;
			// 
			// toolStripButtonExportWord
			// 
			this.toolStripButtonExportWord.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonExportWord.Image = IconExManager.ReportWord_Image;
			this.toolStripButtonExportWord.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonExportWord.Name = "toolStripButtonExportWord";
			this.toolStripButtonExportWord.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonExportWord.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_WORD;
			this.toolStripButtonExportWord.Click += new EventHandler(this.toolStripButtonExportWord_Click);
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
			this.toolStripButtonReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonReport.Image = IconExManager.Report_Image;
			this.toolStripButtonReport.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonReport.Name = "toolStripButtonReport";
			this.toolStripButtonReport.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonReport.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
			this.toolStripButtonReport.Click += new EventHandler(this.toolStripButtonReport_Click);
			this.toolStripButtonReport.Visible = true;
			// 
			// documentStatusControlSTDCurrency
			// 
			documentStatusControlSTDCurrency.Dock = DockStyle.Right;
			documentStatusControlSTDCurrency.Location = new System.Drawing.Point(452, 0);
			documentStatusControlSTDCurrency.Name = "documentStatusControlSTDCurrency";
			documentStatusControlSTDCurrency.Size = new System.Drawing.Size(319, 30);
			documentStatusControlSTDCurrency.TabIndex = 0;

			// 
			// panelSTDCurrency
			// 
			panelSTDCurrency.Controls.Add(tabControlSTDCurrency);
			panelSTDCurrency.Dock = DockStyle.Fill;
			panelSTDCurrency.Location = new System.Drawing.Point(0, 42);
			panelSTDCurrency.Name = "panelSTDCurrency";
			panelSTDCurrency.Size = new System.Drawing.Size(771, 305);
			panelSTDCurrency.TabIndex = 2;
			// 
			// tabControlSTDCurrency
			// 
			tabControlSTDCurrency.Controls.Add(tabPageSTDCurrencyMain);
			tabControlSTDCurrency.Dock = DockStyle.Fill;
			tabControlSTDCurrency.Location = new System.Drawing.Point(0, 0);
			tabControlSTDCurrency.Name = "tabControlSTDCurrency";
			tabControlSTDCurrency.SelectedIndex = 0;
			tabControlSTDCurrency.Size = new System.Drawing.Size(771, 305);
			tabControlSTDCurrency.TabIndex = 0;
			tabControlSTDCurrency.Click += new EventHandler(this.tabControlSTDCurrency_Click);
			// 
			// tabPageDocument
			// 
			this.tabPageDocument.Controls.Add(documentControlMain );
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
			this.documentControlMain.OnSave
				+= new System.ComponentModel.CancelEventHandler(documentControlMain_OnSave);
			// 
			// tabPageSTDCurrencyMain
			// 
			this.tabPageSTDCurrencyMain.Controls.Add(control_STDCurrencyMain);
			this.tabPageSTDCurrencyMain.Location = new System.Drawing.Point(4, 22);
			this.tabPageSTDCurrencyMain.Name = "tabPageSTDCurrencyMain";
			this.tabPageSTDCurrencyMain.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSTDCurrencyMain.TabIndex = 0;
			this.tabPageSTDCurrencyMain.Size = new System.Drawing.Size(763, 284);
			this.tabPageSTDCurrencyMain.UseVisualStyleBackColor = true;
			this.tabPageSTDCurrencyMain.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQv9GA0LDQstC+0YfQvdC40Log0LLQsNC70Y7Rgg==");
			this.tabPageSTDCurrencyMain.Enter += new EventHandler(this.tabPageSTDCurrencyMain_Enter);

			// 
			// control_STDCurrencyMain
			// 
			this.control_STDCurrencyMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_STDCurrencyMain.Location = new System.Drawing.Point(3, 3);
			this.control_STDCurrencyMain.Name = "control_STDCurrencyMain";
			this.control_STDCurrencyMain.Size = new System.Drawing.Size(757, 278);
			this.control_STDCurrencyMain.TabIndex = 0;


			// 
			// this.panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 347);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(771, 36);
			this.panelBottom.TabIndex = 1;
			this.panelBottom.Visible = false;
			//
			//toolStripSeparator3
			//
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
			//
			//toolStripButtonDelete
			//
			this.toolStripButtonDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDelete.Image = IconExManager.Delete_Image;
			this.toolStripButtonDelete.ImageTransparentColor = Color.Magenta;
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonDelete.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_DELETE;
			this.toolStripButtonDelete.Click += new EventHandler(this.toolStripButtonDelete_Click);
			//
			// STDCurrencyObjectControlTab
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(panelSTDCurrency);
            this.Controls.Add(panelBottom);
			this.Controls.Add(panelTop);
			this.Name = "STDCurrencyObjectControlTab";
			this.Size = new System.Drawing.Size(771, 383);
			panelTop.ResumeLayout(false);
			panelTop.PerformLayout();
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			panelSTDCurrency.ResumeLayout(false);
			tabControlSTDCurrency.ResumeLayout(false);
			tabPageDocument.ResumeLayout(false);
			tabPageSTDCurrencyMain.ResumeLayout(false);
			ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components = null;
		private Panel panelTop;
		private DocumentStatusControl documentStatusControlSTDCurrency;
		private Panel panelSTDCurrency;
		private Panel panelBottom;
		private TabControl tabControlSTDCurrency;
		private TabPage tabPageSTDCurrencyMain;
		private STDCurrencyMainControlTab control_STDCurrencyMain;
		private TabPage tabPageDocument;
		private DocumentControl documentControlMain;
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
