namespace BELLERIA.GUI.Win.Objects.STDMessage
{
	partial class STDMessageObjectControlTab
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
			this.tabControlSTDMessage = new System.Windows.Forms.TabControl();
			this.control_STDMessageMain = new STDMessageMainControlTab(this.GUIObjectManager, this);
			this.tabPageSTDMessageMain = new System.Windows.Forms.TabPage();
			this.control_STDMessageDocs = new STDMessageDocsControlTab(this.GUIObjectManager, this);
			this.tabPageSTDMessageDocs = new System.Windows.Forms.TabPage();
			this.control_STDMessageFiles = new STDMessageFilesControlTab(this.GUIObjectManager, this);
			this.tabPageSTDMessageFiles = new System.Windows.Forms.TabPage();
			this.control_STDMessageAccRec = new STDMessageAccRecControlTab(this.GUIObjectManager, this);
			this.tabPageSTDMessageAccRec = new System.Windows.Forms.TabPage();
			this.control_STDMessageDivisionRec = new STDMessageDivisionRecControlTab(this.GUIObjectManager, this);
			this.tabPageSTDMessageDivisionRec = new System.Windows.Forms.TabPage();
			this.toolStrip1.SuspendLayout();
			this.tabControlSTDMessage.SuspendLayout();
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
			// tabControlSTDMessage
			// 
			this.tabControlSTDMessage.Controls.AddRange(new System.Windows.Forms.Control[] { this.tabPageSTDMessageMain, this.tabPageSTDMessageDocs, this.tabPageSTDMessageFiles, this.tabPageSTDMessageAccRec, this.tabPageSTDMessageDivisionRec });
			this.tabControlSTDMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlSTDMessage.Location = new System.Drawing.Point(0, 25);
			this.tabControlSTDMessage.Name = "tabControlSTDMessage";
			this.tabControlSTDMessage.Size = new System.Drawing.Size(771, 358);
			this.tabControlSTDMessage.TabIndex = 1;
			// 
			// tabPageSTDMessageMain
			// 
			this.tabPageSTDMessageMain.Controls.Add(this.control_STDMessageMain);
			this.tabPageSTDMessageMain.Name = "tabPageSTDMessageMain";
			this.tabPageSTDMessageMain.Text = "STDMessageMain";
			this.control_STDMessageMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_STDMessageMain.Name = "control_STDMessageMain";
			// 
			// tabPageSTDMessageDocs
			// 
			this.tabPageSTDMessageDocs.Controls.Add(this.control_STDMessageDocs);
			this.tabPageSTDMessageDocs.Name = "tabPageSTDMessageDocs";
			this.tabPageSTDMessageDocs.Text = "STDMessageDocs";
			this.control_STDMessageDocs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_STDMessageDocs.Name = "control_STDMessageDocs";
			// 
			// tabPageSTDMessageFiles
			// 
			this.tabPageSTDMessageFiles.Controls.Add(this.control_STDMessageFiles);
			this.tabPageSTDMessageFiles.Name = "tabPageSTDMessageFiles";
			this.tabPageSTDMessageFiles.Text = "STDMessageFiles";
			this.control_STDMessageFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_STDMessageFiles.Name = "control_STDMessageFiles";
			// 
			// tabPageSTDMessageAccRec
			// 
			this.tabPageSTDMessageAccRec.Controls.Add(this.control_STDMessageAccRec);
			this.tabPageSTDMessageAccRec.Name = "tabPageSTDMessageAccRec";
			this.tabPageSTDMessageAccRec.Text = "STDMessageAccRec";
			this.control_STDMessageAccRec.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_STDMessageAccRec.Name = "control_STDMessageAccRec";
			// 
			// tabPageSTDMessageDivisionRec
			// 
			this.tabPageSTDMessageDivisionRec.Controls.Add(this.control_STDMessageDivisionRec);
			this.tabPageSTDMessageDivisionRec.Name = "tabPageSTDMessageDivisionRec";
			this.tabPageSTDMessageDivisionRec.Text = "STDMessageDivisionRec";
			this.control_STDMessageDivisionRec.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_STDMessageDivisionRec.Name = "control_STDMessageDivisionRec";
			// 
			// STDMessageObjectControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControlSTDMessage);
			this.Controls.Add(this.toolStrip1);
			this.Name = "STDMessageObjectControlTab";
			this.Size = new System.Drawing.Size(771, 383);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tabControlSTDMessage.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonClose;
		private System.Windows.Forms.TabControl tabControlSTDMessage;
		private STDMessageMainControlTab control_STDMessageMain;
		private System.Windows.Forms.TabPage tabPageSTDMessageMain;
		private STDMessageDocsControlTab control_STDMessageDocs;
		private System.Windows.Forms.TabPage tabPageSTDMessageDocs;
		private STDMessageFilesControlTab control_STDMessageFiles;
		private System.Windows.Forms.TabPage tabPageSTDMessageFiles;
		private STDMessageAccRecControlTab control_STDMessageAccRec;
		private System.Windows.Forms.TabPage tabPageSTDMessageAccRec;
		private STDMessageDivisionRecControlTab control_STDMessageDivisionRec;
		private System.Windows.Forms.TabPage tabPageSTDMessageDivisionRec;
	}
}
