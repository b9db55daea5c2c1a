namespace BELLERIA.GUI.Win.Objects.STDMail {
	partial class STDMailObjectControlTab {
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
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMailObjectControlTab));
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
			this.documentStatusControlSTDMail = new BELLERIA.GUI.Win.DocumentStatusControl();
			this.panelSTDMail = new System.Windows.Forms.Panel();
			this.tabControlSTDMail = new System.Windows.Forms.TabControl();
			this.tabPageDocument = new System.Windows.Forms.TabPage();
			this.documentControlMain = new BELLERIA.GUI.Win.DocumentControl();
			this.tabPageSTDMail_Info = new System.Windows.Forms.TabPage();
			this.control_STDMail_Info = new STDMail_InfoControlTab(base.GUIObjectManager,  this);
			this.tabPageSTDMail_Attach = new System.Windows.Forms.TabPage();
			this.control_STDMail_Attach = new STDMail_AttachControlTab(base.GUIObjectManager,  this);
			this.tabPageSTDMail_To = new System.Windows.Forms.TabPage();
			this.control_STDMail_To = new STDMail_ToControlTab(base.GUIObjectManager,  this);
			this.panelBottom = new System.Windows.Forms.Panel();
			this.saveFileDialogMain = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialogMain = new System.Windows.Forms.OpenFileDialog();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.panelTop.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.panelSTDMail.SuspendLayout();
			this.tabControlSTDMail.SuspendLayout();
			this.tabPageDocument.SuspendLayout();
			this.tabPageSTDMail_Info.SuspendLayout();
			this.tabPageSTDMail_Attach.SuspendLayout();
			this.tabPageSTDMail_To.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.panelTop.Controls.Add(this.toolStrip1);
			this.panelTop.Controls.Add(this.documentStatusControlSTDMail);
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
			this.toolStripButtonClose.Image = global::BELLERIA.Common.IconExManager.Close_Image;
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
			this.toolStripButtonProperty.Image = global::BELLERIA.Common.IconExManager.Settings_Image;
			this.toolStripButtonProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonProperty.Name = "toolStripButtonProperty";
			this.toolStripButtonProperty.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonProperty.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_PROPERTIES;
			this.toolStripButtonProperty.Click += new System.EventHandler(this.toolStripButtonProperty_Click);
            // 
            // toolStripButtonSecure
            // 
            this.toolStripButtonSecure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSecure.Image = global::BELLERIA.Common.IconExManager.Keys_Image;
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
			this.toolStripButtonXMLExport.Image = global::BELLERIA.Common.IconExManager.Xml_Image;
			this.toolStripButtonXMLExport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonXMLExport.Name = "toolStripButtonXMLExport";
			this.toolStripButtonXMLExport.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonXMLExport.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_XML;
			this.toolStripButtonXMLExport.Click += new System.EventHandler(this.toolStripButtonXMLExport_Click);
			// 
			// toolStripButtonExportExcel
			// 
			this.toolStripButtonExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonExportExcel.Image = global::BELLERIA.Common.IconExManager.ReportExcel_Image;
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
			this.toolStripButtonExportWord.Image = global::BELLERIA.Common.IconExManager.ReportWord_Image;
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
			this.toolStripButtonReport.Image = global::BELLERIA.Common.IconExManager.Report_Image;
			this.toolStripButtonReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonReport.Name = "toolStripButtonReport";
			this.toolStripButtonReport.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonReport.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
			this.toolStripButtonReport.Click += new System.EventHandler(this.toolStripButtonReport_Click);
            this.toolStripButtonReport.Visible = true;
            // 
            // documentStatusControlSTDMail
            // 
            this.documentStatusControlSTDMail.Dock = System.Windows.Forms.DockStyle.Right;
			this.documentStatusControlSTDMail.Location = new System.Drawing.Point(452, 0);
			this.documentStatusControlSTDMail.Name = "documentStatusControlSTDMail";
			this.documentStatusControlSTDMail.Size = new System.Drawing.Size(319, 30);
			this.documentStatusControlSTDMail.TabIndex = 0;
			// 
			// panelSTDMail
			// 
			this.panelSTDMail.Controls.Add(this.tabControlSTDMail);
			this.panelSTDMail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSTDMail.Location = new System.Drawing.Point(0, 42);
			this.panelSTDMail.Name = "panelSTDMail";
			this.panelSTDMail.Size = new System.Drawing.Size(771, 305);
			this.panelSTDMail.TabIndex = 2;
			// 
			// tabControlSTDMail
			// 
			this.tabControlSTDMail.Controls.Add(this.tabPageSTDMail_Info);
			this.tabControlSTDMail.Controls.Add(this.tabPageSTDMail_Attach);
			this.tabControlSTDMail.Controls.Add(this.tabPageSTDMail_To);
			this.tabControlSTDMail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlSTDMail.Location = new System.Drawing.Point(0, 0);
			this.tabControlSTDMail.Name = "tabControlSTDMail";
			this.tabControlSTDMail.SelectedIndex = 0;
			this.tabControlSTDMail.Size = new System.Drawing.Size(771, 305);
			this.tabControlSTDMail.TabIndex = 0;
			this.tabControlSTDMail.Click += new System.EventHandler(this.tabControlSTDMail_Click);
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
			// tabPageSTDMail_Info
			// 
			this.tabPageSTDMail_Info.Controls.Add(this.control_STDMail_Info);
			this.tabPageSTDMail_Info.Location = new System.Drawing.Point(4, 22);
			this.tabPageSTDMail_Info.Name = "tabPageSTDMail_Info";
			this.tabPageSTDMail_Info.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSTDMail_Info.Size = new System.Drawing.Size(763, 284);
			this.tabPageSTDMail_Info.TabIndex = 0;
			this.tabPageSTDMail_Info.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC+0LHRidC10L3QuNC1");
			this.tabPageSTDMail_Info.UseVisualStyleBackColor = true;
			this.tabPageSTDMail_Info.Enter += new System.EventHandler(this.tabPageSTDMail_Info_Enter);
            // 
            // control_STDMail_Info
            // 
            this.control_STDMail_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_STDMail_Info.Location = new System.Drawing.Point(3, 3);
            this.control_STDMail_Info.Name = "control_STDMail_Info";
            this.control_STDMail_Info.Size = new System.Drawing.Size(757, 278);
            this.control_STDMail_Info.TabIndex = 0;
            // 
            // tabPageSTDMail_Attach
            // 
            this.tabPageSTDMail_Attach.Controls.Add(this.control_STDMail_Attach);
            this.tabPageSTDMail_Attach.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDMail_Attach.Name = "tabPageSTDMail_Attach";
            this.tabPageSTDMail_Attach.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDMail_Attach.Size = new System.Drawing.Size(763, 284);
            this.tabPageSTDMail_Attach.TabIndex = 0;
            this.tabPageSTDMail_Attach.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQu9C+0LbQtdC90LjRjw==");
            this.tabPageSTDMail_Attach.UseVisualStyleBackColor = true;
            this.tabPageSTDMail_Attach.Enter += new System.EventHandler(this.tabPageSTDMail_Attach_Enter);
            // 
            // control_STDMail_Attach
            // 
            this.control_STDMail_Attach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_STDMail_Attach.Location = new System.Drawing.Point(3, 3);
            this.control_STDMail_Attach.Name = "control_STDMail_Attach";
            this.control_STDMail_Attach.Size = new System.Drawing.Size(757, 278);
            this.control_STDMail_Attach.TabIndex = 0;
            // 
            // tabPageSTDMail_To
            // 
            this.tabPageSTDMail_To.Controls.Add(this.control_STDMail_To);
            this.tabPageSTDMail_To.Location = new System.Drawing.Point(4, 22);
            this.tabPageSTDMail_To.Name = "tabPageSTDMail_To";
            this.tabPageSTDMail_To.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSTDMail_To.Size = new System.Drawing.Size(763, 284);
            this.tabPageSTDMail_To.TabIndex = 0;
            this.tabPageSTDMail_To.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQtNGA0LXRgdCw0YLRiw==");
            this.tabPageSTDMail_To.UseVisualStyleBackColor = true;
            this.tabPageSTDMail_To.Enter += new System.EventHandler(this.tabPageSTDMail_To_Enter);
            // 
            // control_STDMail_To
            // 
            this.control_STDMail_To.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_STDMail_To.Location = new System.Drawing.Point(3, 3);
            this.control_STDMail_To.Name = "control_STDMail_To";
            this.control_STDMail_To.Size = new System.Drawing.Size(757, 278);
            this.control_STDMail_To.TabIndex = 0;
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
			this.toolStripButtonDelete.Image = global::BELLERIA.Common.IconExManager.Delete_Image;
			this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDelete.Name = "toolStripButtonDelete";
			this.toolStripButtonDelete.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonDelete.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_DELETE;
			this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
			// 
			// STDMailObjectControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelSTDMail);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelTop);
			this.Name = "STDMailObjectControlTab";
			this.Size = new System.Drawing.Size(771, 383);
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.panelSTDMail.ResumeLayout(false);
			this.tabControlSTDMail.ResumeLayout(false);
			this.tabPageDocument.ResumeLayout(false);
			this.tabPageSTDMail_Info.ResumeLayout(false);
			this.tabPageSTDMail_Attach.ResumeLayout(false);
			this.tabPageSTDMail_To.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panelTop;
		private BELLERIA.GUI.Win.DocumentStatusControl documentStatusControlSTDMail;
		private System.Windows.Forms.Panel panelSTDMail;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.TabControl tabControlSTDMail;
		private System.Windows.Forms.TabPage tabPageSTDMail_Info;
		private System.Windows.Forms.TabPage tabPageSTDMail_Attach;
		private System.Windows.Forms.TabPage tabPageSTDMail_To;
		private System.Windows.Forms.TabPage tabPageDocument;
		private BELLERIA.GUI.Win.DocumentControl documentControlMain;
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
		private STDMail_InfoControlTab control_STDMail_Info;
		private STDMail_AttachControlTab control_STDMail_Attach;
		private STDMail_ToControlTab control_STDMail_To;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
		private System.Windows.Forms.ToolStripButton toolStripButtonSecure;
	}
}
