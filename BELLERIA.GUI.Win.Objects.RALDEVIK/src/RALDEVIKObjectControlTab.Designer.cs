namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	partial class RALDEVIKObjectControlTab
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
			this.documentStatusControlRALDEVIK = new DocumentStatusControl();
			this.panelRALDEVIK = new System.Windows.Forms.Panel();
			this.tabControlRALDEVIK = new System.Windows.Forms.TabControl();
			this.tabPageDocument = new System.Windows.Forms.TabPage();
			this.documentControlMain = new DocumentControl();
			this.tabPageRALDEVIK_INFO = new System.Windows.Forms.TabPage();
			this.control_RALDEVIK_INFO = new RALDEVIK_INFOControlTab(this.GUIObjectManager, this);
			this.tabPageRALDEVIK_DATA = new System.Windows.Forms.TabPage();
			this.control_RALDEVIK_DATA = new RALDEVIK_DATAControlTab(this.GUIObjectManager, this);
			this.tabPageRALDEVIK_Approver = new System.Windows.Forms.TabPage();
			this.control_RALDEVIK_Approver = new RALDEVIK_ApproverControlTab(this.GUIObjectManager, this);
			this.tabPageRALDEVIK_COMMENTS = new System.Windows.Forms.TabPage();
			this.control_RALDEVIK_COMMENTS = new RALDEVIK_COMMENTSControlTab(this.GUIObjectManager, this);
			this.tabPageRALDEVIK_LINKED = new System.Windows.Forms.TabPage();
			this.control_RALDEVIK_LINKED = new RALDEVIK_LINKEDControlTab(this.GUIObjectManager, this);
			this.tabPageRALDEVIK_COLORS = new System.Windows.Forms.TabPage();
			this.control_RALDEVIK_COLORS = new RALDEVIK_COLORSControlTab(this.GUIObjectManager, this);
			this.tabPageRALDEVIK_SCAN = new System.Windows.Forms.TabPage();
			this.control_RALDEVIK_SCAN = new RALDEVIK_SCANControlTab(this.GUIObjectManager, this);
			this.tabPageRALDEVIK_MLOG = new System.Windows.Forms.TabPage();
			this.control_RALDEVIK_MLOG = new RALDEVIK_MLOGControlTab(this.GUIObjectManager, this);
			this.panelBottom = new System.Windows.Forms.Panel();
			this.saveFileDialogMain = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialogMain = new System.Windows.Forms.OpenFileDialog();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.panelTop.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panelRALDEVIK.SuspendLayout();
			this.tabControlRALDEVIK.SuspendLayout();
			this.tabPageDocument.SuspendLayout();
			this.tabPageRALDEVIK_INFO.SuspendLayout();
			this.tabPageRALDEVIK_DATA.SuspendLayout();
			this.tabPageRALDEVIK_Approver.SuspendLayout();
			this.tabPageRALDEVIK_COMMENTS.SuspendLayout();
			this.tabPageRALDEVIK_LINKED.SuspendLayout();
			this.tabPageRALDEVIK_COLORS.SuspendLayout();
			this.tabPageRALDEVIK_SCAN.SuspendLayout();
			this.tabPageRALDEVIK_MLOG.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.toolStrip1);
			this.panelTop.Controls.Add(this.documentStatusControlRALDEVIK);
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
			this.toolStripButtonSecure.Enabled = false;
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
			this.toolStripButtonExportExcel.Visible = false;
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
			this.toolStripButtonReport.Image = BELLERIA.Common.IconExManager.Report_Image;
			this.toolStripButtonReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonReport.Name = "toolStripButtonReport";
			this.toolStripButtonReport.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonReport.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
			this.toolStripButtonReport.Click += new System.EventHandler(this.toolStripButtonReport_Click);
			this.toolStripButtonReport.Visible = false;
			// 
			// documentStatusControlRALDEVIK
			// 
			this.documentStatusControlRALDEVIK.Dock = System.Windows.Forms.DockStyle.Right;
			this.documentStatusControlRALDEVIK.Location = new System.Drawing.Point(452, 0);
			this.documentStatusControlRALDEVIK.Name = "documentStatusControlRALDEVIK";
			this.documentStatusControlRALDEVIK.Size = new System.Drawing.Size(319, 30);
			this.documentStatusControlRALDEVIK.TabIndex = 0;
			// 
			// panelRALDEVIK
			// 
			this.panelRALDEVIK.Controls.Add(this.tabControlRALDEVIK);
			this.panelRALDEVIK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRALDEVIK.Location = new System.Drawing.Point(0, 42);
			this.panelRALDEVIK.Name = "panelRALDEVIK";
			this.panelRALDEVIK.Size = new System.Drawing.Size(771, 305);
			this.panelRALDEVIK.TabIndex = 2;
			// 
			// tabControlRALDEVIK
			// 
			this.tabControlRALDEVIK.Controls.Add(this.tabPageRALDEVIK_INFO);
			this.tabControlRALDEVIK.Controls.Add(this.tabPageRALDEVIK_DATA);
			this.tabControlRALDEVIK.Controls.Add(this.tabPageRALDEVIK_Approver);
			this.tabControlRALDEVIK.Controls.Add(this.tabPageRALDEVIK_COMMENTS);
			this.tabControlRALDEVIK.Controls.Add(this.tabPageRALDEVIK_LINKED);
			this.tabControlRALDEVIK.Controls.Add(this.tabPageRALDEVIK_COLORS);
			this.tabControlRALDEVIK.Controls.Add(this.tabPageRALDEVIK_SCAN);
			this.tabControlRALDEVIK.Controls.Add(this.tabPageRALDEVIK_MLOG);
			this.tabControlRALDEVIK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlRALDEVIK.Location = new System.Drawing.Point(0, 0);
			this.tabControlRALDEVIK.Name = "tabControlRALDEVIK";
			this.tabControlRALDEVIK.SelectedIndex = 0;
			this.tabControlRALDEVIK.Size = new System.Drawing.Size(771, 305);
			this.tabControlRALDEVIK.TabIndex = 0;
			this.tabControlRALDEVIK.Click += new System.EventHandler(this.tabControlRALDEVIK_Click);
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
			// tabPageRALDEVIK_INFO
			// 
			this.tabPageRALDEVIK_INFO.Controls.Add(this.control_RALDEVIK_INFO);
			this.tabPageRALDEVIK_INFO.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_INFO.Name = "tabPageRALDEVIK_INFO";
			this.tabPageRALDEVIK_INFO.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_INFO.Size = new System.Drawing.Size(763, 284);
			this.tabPageRALDEVIK_INFO.TabIndex = 0;
			this.tabPageRALDEVIK_INFO.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdC00LjQutC+LdGN0LrQvtC90L7QvNC40YfQtdGB0LrQuNC5INC+0YLRh9GR0YI=");
			this.tabPageRALDEVIK_INFO.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_INFO.Enter += new System.EventHandler(this.tabPageRALDEVIK_INFO_Enter);
			// 
			// control_RALDEVIK_INFO
			// 
			this.control_RALDEVIK_INFO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_RALDEVIK_INFO.Location = new System.Drawing.Point(3, 3);
			this.control_RALDEVIK_INFO.Name = "control_RALDEVIK_INFO";
			this.control_RALDEVIK_INFO.Size = new System.Drawing.Size(757, 278);
			this.control_RALDEVIK_INFO.TabIndex = 0;
			// 
			// tabPageRALDEVIK_DATA
			// 
			this.tabPageRALDEVIK_DATA.Controls.Add(this.control_RALDEVIK_DATA);
			this.tabPageRALDEVIK_DATA.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_DATA.Name = "tabPageRALDEVIK_DATA";
			this.tabPageRALDEVIK_DATA.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_DATA.Size = new System.Drawing.Size(763, 284);
			this.tabPageRALDEVIK_DATA.TabIndex = 0;
			this.tabPageRALDEVIK_DATA.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgg==");
			this.tabPageRALDEVIK_DATA.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_DATA.Enter += new System.EventHandler(this.tabPageRALDEVIK_DATA_Enter);
			// 
			// control_RALDEVIK_DATA
			// 
			this.control_RALDEVIK_DATA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_RALDEVIK_DATA.Location = new System.Drawing.Point(3, 3);
			this.control_RALDEVIK_DATA.Name = "control_RALDEVIK_DATA";
			this.control_RALDEVIK_DATA.Size = new System.Drawing.Size(757, 278);
			this.control_RALDEVIK_DATA.TabIndex = 0;
			// 
			// tabPageRALDEVIK_Approver
			// 
			this.tabPageRALDEVIK_Approver.Controls.Add(this.control_RALDEVIK_Approver);
			this.tabPageRALDEVIK_Approver.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_Approver.Name = "tabPageRALDEVIK_Approver";
			this.tabPageRALDEVIK_Approver.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_Approver.Size = new System.Drawing.Size(763, 284);
			this.tabPageRALDEVIK_Approver.TabIndex = 0;
			this.tabPageRALDEVIK_Approver.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQv9C40YHQvtC6INGD0YLQstC10YDQttC00LDRjtGJ0LjRhSDQu9C40YY=");
			this.tabPageRALDEVIK_Approver.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_Approver.Enter += new System.EventHandler(this.tabPageRALDEVIK_Approver_Enter);
			// 
			// control_RALDEVIK_Approver
			// 
			this.control_RALDEVIK_Approver.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_RALDEVIK_Approver.Location = new System.Drawing.Point(3, 3);
			this.control_RALDEVIK_Approver.Name = "control_RALDEVIK_Approver";
			this.control_RALDEVIK_Approver.Size = new System.Drawing.Size(757, 278);
			this.control_RALDEVIK_Approver.TabIndex = 0;
			// 
			// tabPageRALDEVIK_COMMENTS
			// 
			this.tabPageRALDEVIK_COMMENTS.Controls.Add(this.control_RALDEVIK_COMMENTS);
			this.tabPageRALDEVIK_COMMENTS.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_COMMENTS.Name = "tabPageRALDEVIK_COMMENTS";
			this.tabPageRALDEVIK_COMMENTS.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_COMMENTS.Size = new System.Drawing.Size(763, 284);
			this.tabPageRALDEVIK_COMMENTS.TabIndex = 0;
			this.tabPageRALDEVIK_COMMENTS.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuC/Qn9C10YDQtdC/0LjRgdC60LA=");
			this.tabPageRALDEVIK_COMMENTS.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_COMMENTS.Enter += new System.EventHandler(this.tabPageRALDEVIK_COMMENTS_Enter);
			// 
			// control_RALDEVIK_COMMENTS
			// 
			this.control_RALDEVIK_COMMENTS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_RALDEVIK_COMMENTS.Location = new System.Drawing.Point(3, 3);
			this.control_RALDEVIK_COMMENTS.Name = "control_RALDEVIK_COMMENTS";
			this.control_RALDEVIK_COMMENTS.Size = new System.Drawing.Size(757, 278);
			this.control_RALDEVIK_COMMENTS.TabIndex = 0;
			// 
			// tabPageRALDEVIK_LINKED
			// 
			this.tabPageRALDEVIK_LINKED.Controls.Add(this.control_RALDEVIK_LINKED);
			this.tabPageRALDEVIK_LINKED.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_LINKED.Name = "tabPageRALDEVIK_LINKED";
			this.tabPageRALDEVIK_LINKED.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_LINKED.Size = new System.Drawing.Size(763, 284);
			this.tabPageRALDEVIK_LINKED.TabIndex = 0;
			this.tabPageRALDEVIK_LINKED.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQstGP0LfQsNC90L3Ri9C1INC+0YLRh9GR0YLRiw==");
			this.tabPageRALDEVIK_LINKED.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_LINKED.Enter += new System.EventHandler(this.tabPageRALDEVIK_LINKED_Enter);
			// 
			// control_RALDEVIK_LINKED
			// 
			this.control_RALDEVIK_LINKED.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_RALDEVIK_LINKED.Location = new System.Drawing.Point(3, 3);
			this.control_RALDEVIK_LINKED.Name = "control_RALDEVIK_LINKED";
			this.control_RALDEVIK_LINKED.Size = new System.Drawing.Size(757, 278);
			this.control_RALDEVIK_LINKED.TabIndex = 0;
			// 
			// tabPageRALDEVIK_COLORS
			// 
			this.tabPageRALDEVIK_COLORS.Controls.Add(this.control_RALDEVIK_COLORS);
			this.tabPageRALDEVIK_COLORS.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_COLORS.Name = "tabPageRALDEVIK_COLORS";
			this.tabPageRALDEVIK_COLORS.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_COLORS.Size = new System.Drawing.Size(763, 284);
			this.tabPageRALDEVIK_COLORS.TabIndex = 0;
			this.tabPageRALDEVIK_COLORS.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00YHQstC10YLQutCw");
			this.tabPageRALDEVIK_COLORS.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_COLORS.Enter += new System.EventHandler(this.tabPageRALDEVIK_COLORS_Enter);
			// 
			// control_RALDEVIK_COLORS
			// 
			this.control_RALDEVIK_COLORS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_RALDEVIK_COLORS.Location = new System.Drawing.Point(3, 3);
			this.control_RALDEVIK_COLORS.Name = "control_RALDEVIK_COLORS";
			this.control_RALDEVIK_COLORS.Size = new System.Drawing.Size(757, 278);
			this.control_RALDEVIK_COLORS.TabIndex = 0;
			// 
			// tabPageRALDEVIK_SCAN
			// 
			this.tabPageRALDEVIK_SCAN.Controls.Add(this.control_RALDEVIK_SCAN);
			this.tabPageRALDEVIK_SCAN.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_SCAN.Name = "tabPageRALDEVIK_SCAN";
			this.tabPageRALDEVIK_SCAN.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_SCAN.Size = new System.Drawing.Size(763, 284);
			this.tabPageRALDEVIK_SCAN.TabIndex = 0;
			this.tabPageRALDEVIK_SCAN.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQutCw0L3RiyDQtNC+0LrRg9C80LXQvdGC0L7Qsg==");
			this.tabPageRALDEVIK_SCAN.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_SCAN.Enter += new System.EventHandler(this.tabPageRALDEVIK_SCAN_Enter);
			// 
			// control_RALDEVIK_SCAN
			// 
			this.control_RALDEVIK_SCAN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_RALDEVIK_SCAN.Location = new System.Drawing.Point(3, 3);
			this.control_RALDEVIK_SCAN.Name = "control_RALDEVIK_SCAN";
			this.control_RALDEVIK_SCAN.Size = new System.Drawing.Size(757, 278);
			this.control_RALDEVIK_SCAN.TabIndex = 0;
			// 
			// tabPageRALDEVIK_MLOG
			// 
			this.tabPageRALDEVIK_MLOG.Controls.Add(this.control_RALDEVIK_MLOG);
			this.tabPageRALDEVIK_MLOG.Location = new System.Drawing.Point(4, 22);
			this.tabPageRALDEVIK_MLOG.Name = "tabPageRALDEVIK_MLOG";
			this.tabPageRALDEVIK_MLOG.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRALDEVIK_MLOG.Size = new System.Drawing.Size(763, 284);
			this.tabPageRALDEVIK_MLOG.TabIndex = 0;
			this.tabPageRALDEVIK_MLOG.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGA0LDQsdC+0YLQutCw");
			this.tabPageRALDEVIK_MLOG.UseVisualStyleBackColor = true;
			this.tabPageRALDEVIK_MLOG.Enter += new System.EventHandler(this.tabPageRALDEVIK_MLOG_Enter);
			// 
			// control_RALDEVIK_MLOG
			// 
			this.control_RALDEVIK_MLOG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_RALDEVIK_MLOG.Location = new System.Drawing.Point(3, 3);
			this.control_RALDEVIK_MLOG.Name = "control_RALDEVIK_MLOG";
			this.control_RALDEVIK_MLOG.Size = new System.Drawing.Size(757, 278);
			this.control_RALDEVIK_MLOG.TabIndex = 0;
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
			// RALDEVIKObjectControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelRALDEVIK);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelTop);
			this.Name = "RALDEVIKObjectControlTab";
			this.Size = new System.Drawing.Size(771, 383);
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panelRALDEVIK.ResumeLayout(false);
			this.tabControlRALDEVIK.ResumeLayout(false);
			this.tabPageDocument.ResumeLayout(false);
			this.tabPageRALDEVIK_INFO.ResumeLayout(false);
			this.tabPageRALDEVIK_DATA.ResumeLayout(false);
			this.tabPageRALDEVIK_Approver.ResumeLayout(false);
			this.tabPageRALDEVIK_COMMENTS.ResumeLayout(false);
			this.tabPageRALDEVIK_LINKED.ResumeLayout(false);
			this.tabPageRALDEVIK_COLORS.ResumeLayout(false);
			this.tabPageRALDEVIK_SCAN.ResumeLayout(false);
			this.tabPageRALDEVIK_MLOG.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Panel panelTop;
		private DocumentStatusControl documentStatusControlRALDEVIK;
		private System.Windows.Forms.Panel panelRALDEVIK;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.TabControl tabControlRALDEVIK;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_INFO;
		private RALDEVIK_INFOControlTab control_RALDEVIK_INFO;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_DATA;
		private RALDEVIK_DATAControlTab control_RALDEVIK_DATA;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_Approver;
		private RALDEVIK_ApproverControlTab control_RALDEVIK_Approver;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_COMMENTS;
		private RALDEVIK_COMMENTSControlTab control_RALDEVIK_COMMENTS;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_LINKED;
		private RALDEVIK_LINKEDControlTab control_RALDEVIK_LINKED;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_COLORS;
		private RALDEVIK_COLORSControlTab control_RALDEVIK_COLORS;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_SCAN;
		private RALDEVIK_SCANControlTab control_RALDEVIK_SCAN;
		private System.Windows.Forms.TabPage tabPageRALDEVIK_MLOG;
		private RALDEVIK_MLOGControlTab control_RALDEVIK_MLOG;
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
