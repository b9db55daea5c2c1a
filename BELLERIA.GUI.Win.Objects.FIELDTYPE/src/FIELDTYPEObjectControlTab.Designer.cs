namespace BELLERIA.GUI.Win.Objects.FIELDTYPE
{
	partial class FIELDTYPEObjectControlTab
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
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
			this.tabControlParts = new System.Windows.Forms.TabControl();
			this.tabPageFIELDTYPE = new System.Windows.Forms.TabPage();
			this.tabPageFIELDTYPEKEY = new System.Windows.Forms.TabPage();
			this.tabPageENUMITEM = new System.Windows.Forms.TabPage();
			this.control_FIELDTYPE = new BELLERIA.GUI.Win.Objects.FIELDTYPE.FIELDTYPEControlTab(this.GUIObjectManager, this);
			this.control_FIELDTYPEKEY = new BELLERIA.GUI.Win.Objects.FIELDTYPE.FIELDTYPEKEYControlTab(this.GUIObjectManager, this);
			this.control_ENUMITEM = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.toolStrip1.SuspendLayout();
			this.tabControlParts.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButtonClose });
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(771, 25);
			this.toolStrip1.TabIndex = 0;
			// 
			// toolStripButtonClose
			// 
			this.toolStripButtonClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonClose.Name = "toolStripButtonClose";
			this.toolStripButtonClose.Text = BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("BUTTON_CLOSE");
			this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
			// 
			// tabControlParts: a page per piece, captioned as the document captions its pieces
			// 
			this.tabControlParts.Controls.Add(this.tabPageFIELDTYPE);
			this.tabControlParts.Controls.Add(this.tabPageENUMITEM);
			this.tabControlParts.Controls.Add(this.tabPageFIELDTYPEKEY);
			this.tabControlParts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlParts.Location = new System.Drawing.Point(0, 25);
			this.tabControlParts.Name = "tabControlParts";
			this.tabControlParts.Size = new System.Drawing.Size(771, 358);
			this.tabControlParts.TabIndex = 1;
			this.tabControlParts.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlParts_Selected);
			this.tabPageFIELDTYPE.Controls.Add(this.control_FIELDTYPE);
			this.tabPageFIELDTYPE.Name = "tabPageFIELDTYPE";
			this.tabPageFIELDTYPE.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC/0L7Qu9GP");
			this.tabPageFIELDTYPEKEY.Controls.Add(this.control_FIELDTYPEKEY);
			this.tabPageFIELDTYPEKEY.Name = "tabPageFIELDTYPEKEY";
			this.tabPageFIELDTYPEKEY.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LXQvdC40Y8=");
			this.tabPageENUMITEM.Controls.Add(this.control_ENUMITEM);
			this.tabPageENUMITEM.Name = "tabPageENUMITEM";
			this.tabPageENUMITEM.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjRjw==");
			this.control_ENUMITEM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_ENUMITEM.Name = "control_ENUMITEM";
			this.control_ENUMITEM.RowLoadStyle = true;
			this.control_FIELDTYPE.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_FIELDTYPE.Name = "control_FIELDTYPE";
			this.control_FIELDTYPEKEY.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_FIELDTYPEKEY.Name = "control_FIELDTYPEKEY";
			// 
			// FIELDTYPEObjectControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControlParts);
			this.Controls.Add(this.toolStrip1);
			this.Name = "FIELDTYPEObjectControlTab";
			this.Size = new System.Drawing.Size(771, 383);
			this.tabControlParts.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonClose;
		private System.Windows.Forms.TabControl tabControlParts;
		private System.Windows.Forms.TabPage tabPageFIELDTYPE;
		private System.Windows.Forms.TabPage tabPageFIELDTYPEKEY;
		private System.Windows.Forms.TabPage tabPageENUMITEM;
		private FIELDTYPEControlTab control_FIELDTYPE;
		private FIELDTYPEKEYControlTab control_FIELDTYPEKEY;
		private BELLERIA.GUI.Win.RowCollectionControl control_ENUMITEM;
	}
}
