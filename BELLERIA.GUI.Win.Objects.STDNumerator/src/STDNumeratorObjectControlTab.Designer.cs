using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Common;



namespace BELLERIA.GUI.Win.Objects.STDNumerator
{

	/// <summary>
	/// контрол дл€ STDNumerator
	/// </summary>
	public partial class STDNumeratorObjectControlTab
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(STDNumeratorObjectControlTab));
			panelTop = new Panel();
			toolStrip1 = new ToolStrip();
			toolStripButtonClose = new ToolStripButton();
            toolStripButtonProperty = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripButtonXMLExport = new ToolStripButton();
            toolStripButtonSecure = new ToolStripButton();
			documentStatusControlSTDNumerator = new DocumentStatusControl();
			panelSTDNumerator = new Panel();
			tabControlSTDNumerator = new TabControl();
			tabPageDocument = new TabPage();
			documentControlMain = new DocumentControl();
			tabPageNum_head = new TabPage();
			control_Num_head = new Num_headControlTab(GUIObjectManager, this);
			tabPageNum_zones = new TabPage();
			control_Num_zones = new Num_zonesControlTab(GUIObjectManager, this);
			panelBottom = new Panel();
			saveFileDialogMain = new SaveFileDialog();
			openFileDialogMain = new OpenFileDialog();
			toolStripSeparator3 = new ToolStripSeparator();
			toolStripButtonDelete = new ToolStripButton();
			panelTop.SuspendLayout();
			toolStrip1.SuspendLayout();
			panelSTDNumerator.SuspendLayout();
			tabControlSTDNumerator.SuspendLayout();
			tabPageDocument.SuspendLayout();
			tabPageNum_head.SuspendLayout();
			tabPageNum_zones.SuspendLayout();
			SuspendLayout();
			// 
			// panelTop
			// 
			panelTop.Controls.Add(toolStrip1);
			panelTop.Controls.Add(documentStatusControlSTDNumerator);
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
            this.toolStripButtonXMLExport});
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
			// documentStatusControlSTDNumerator
			// 
			documentStatusControlSTDNumerator.Dock = DockStyle.Right;
			documentStatusControlSTDNumerator.Location = new System.Drawing.Point(452, 0);
			documentStatusControlSTDNumerator.Name = "documentStatusControlSTDNumerator";
			documentStatusControlSTDNumerator.Size = new System.Drawing.Size(319, 30);
			documentStatusControlSTDNumerator.TabIndex = 0;

			// 
			// panelSTDNumerator
			// 
			panelSTDNumerator.Controls.Add(tabControlSTDNumerator);
			panelSTDNumerator.Dock = DockStyle.Fill;
			panelSTDNumerator.Location = new System.Drawing.Point(0, 42);
			panelSTDNumerator.Name = "panelSTDNumerator";
			panelSTDNumerator.Size = new System.Drawing.Size(771, 305);
			panelSTDNumerator.TabIndex = 2;
			// 
			// tabControlSTDNumerator
			// 
			tabControlSTDNumerator.Controls.Add(tabPageNum_head);
			tabControlSTDNumerator.Controls.Add(tabPageNum_zones);
			tabControlSTDNumerator.Dock = DockStyle.Fill;
			tabControlSTDNumerator.Location = new System.Drawing.Point(0, 0);
			tabControlSTDNumerator.Name = "tabControlSTDNumerator";
			tabControlSTDNumerator.SelectedIndex = 0;
			tabControlSTDNumerator.Size = new System.Drawing.Size(771, 305);
			tabControlSTDNumerator.TabIndex = 0;
			tabControlSTDNumerator.Click += new EventHandler(this.tabControlSTDNumerator_Click);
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
			// tabPageNum_head
			// 
			this.tabPageNum_head.Controls.Add(control_Num_head);
			this.tabPageNum_head.Location = new System.Drawing.Point(4, 22);
			this.tabPageNum_head.Name = "tabPageNum_head";
			this.tabPageNum_head.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageNum_head.TabIndex = 0;
			this.tabPageNum_head.Size = new System.Drawing.Size(763, 284);
			this.tabPageNum_head.UseVisualStyleBackColor = true;
			this.tabPageNum_head.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
			this.tabPageNum_head.Enter += new EventHandler(this.tabPageNum_head_Enter);

			// 
			// control_Num_head
			// 
			this.control_Num_head.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_Num_head.Location = new System.Drawing.Point(3, 3);
			this.control_Num_head.Name = "control_Num_head";
			this.control_Num_head.Size = new System.Drawing.Size(757, 278);
			this.control_Num_head.TabIndex = 0;
			// 
			// tabPageNum_zones
			// 
			this.tabPageNum_zones.Controls.Add(control_Num_zones);
			this.tabPageNum_zones.Location = new System.Drawing.Point(4, 22);
			this.tabPageNum_zones.Name = "tabPageNum_zones";
			this.tabPageNum_zones.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageNum_zones.TabIndex = 1;
			this.tabPageNum_zones.Size = new System.Drawing.Size(763, 284);
			this.tabPageNum_zones.UseVisualStyleBackColor = true;
			this.tabPageNum_zones.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQvtC90Ys=");
			this.tabPageNum_zones.Enter += new EventHandler(this.tabPageNum_zones_Enter);
			// 
			// control_Num_zones
			// 
			this.control_Num_zones.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_Num_zones.Location = new System.Drawing.Point(3, 3);
			this.control_Num_zones.Name = "control_Num_zones";
			this.control_Num_zones.Size = new System.Drawing.Size(757, 278);
			this.control_Num_zones.TabIndex = 0;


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
			// STDNumeratorObjectControlTab
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(panelSTDNumerator);
            this.Controls.Add(panelBottom);
			this.Controls.Add(panelTop);
			this.Name = "STDNumeratorObjectControlTab";
			this.Size = new System.Drawing.Size(771, 383);
			panelTop.ResumeLayout(false);
			panelTop.PerformLayout();
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			panelSTDNumerator.ResumeLayout(false);
			tabControlSTDNumerator.ResumeLayout(false);
			tabPageDocument.ResumeLayout(false);
			tabPageNum_head.ResumeLayout(false);
			tabPageNum_zones.ResumeLayout(false);
			ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components = null;
		private Panel panelTop;
		private DocumentStatusControl documentStatusControlSTDNumerator;
		private Panel panelSTDNumerator;
		private Panel panelBottom;
		private TabControl tabControlSTDNumerator;
		private TabPage tabPageNum_head;
		private Num_headControlTab control_Num_head;
		private TabPage tabPageNum_zones;
		private Num_zonesControlTab control_Num_zones;
		private TabPage tabPageDocument;
		private DocumentControl documentControlMain;
		private ToolStrip toolStrip1;
		private ToolStripButton toolStripButtonClose;
		private ToolStripButton toolStripButtonProperty;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripButtonXMLExport;
		private SaveFileDialog saveFileDialogMain;
		private OpenFileDialog openFileDialogMain;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton toolStripButtonDelete;
		private ToolStripButton toolStripButtonSecure;
	}
}
