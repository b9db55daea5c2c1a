namespace BELLERIA.GUI.Win.Objects.STDAppSrvTask
{
	partial class STDAppSrvTaskObjectControlTab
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
			this.tabControlMain = new System.Windows.Forms.TabControl();
			this.tabPage_STDAppSrvTaskMain = new System.Windows.Forms.TabPage();
			this.control_STDAppSrvTaskMain = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.tabPage_STDAppSrvTaskLOG = new System.Windows.Forms.TabPage();
			this.control_STDAppSrvTaskLOG = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.toolStrip1.SuspendLayout();
			this.tabControlMain.SuspendLayout();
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
			// tabControlMain
			// 
			this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlMain.Location = new System.Drawing.Point(0, 25);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.Size = new System.Drawing.Size(771, 358);
			this.tabControlMain.TabIndex = 1;
			this.tabControlMain.Controls.Add(this.tabPage_STDAppSrvTaskMain);
			this.tabPage_STDAppSrvTaskMain.Controls.Add(this.control_STDAppSrvTaskMain);
			this.tabPage_STDAppSrvTaskMain.Name = "tabPage_STDAppSrvTaskMain";
			this.control_STDAppSrvTaskMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_STDAppSrvTaskMain.Name = "control_STDAppSrvTaskMain";
			this.tabControlMain.Controls.Add(this.tabPage_STDAppSrvTaskLOG);
			this.tabPage_STDAppSrvTaskLOG.Controls.Add(this.control_STDAppSrvTaskLOG);
			this.tabPage_STDAppSrvTaskLOG.Name = "tabPage_STDAppSrvTaskLOG";
			this.control_STDAppSrvTaskLOG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_STDAppSrvTaskLOG.Name = "control_STDAppSrvTaskLOG";
			// 
			// STDAppSrvTaskObjectControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControlMain);
			this.Controls.Add(this.toolStrip1);
			this.Name = "STDAppSrvTaskObjectControlTab";
			this.Size = new System.Drawing.Size(771, 383);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.tabControlMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonClose;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPage_STDAppSrvTaskMain;
		private BELLERIA.GUI.Win.RowCollectionControl control_STDAppSrvTaskMain;
		private System.Windows.Forms.TabPage tabPage_STDAppSrvTaskLOG;
		private BELLERIA.GUI.Win.RowCollectionControl control_STDAppSrvTaskLOG;
	}
}
