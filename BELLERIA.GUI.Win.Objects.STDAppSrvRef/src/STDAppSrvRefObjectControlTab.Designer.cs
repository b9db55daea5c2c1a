namespace BELLERIA.GUI.Win.Objects.STDAppSrvRef
{
	partial class STDAppSrvRefObjectControlTab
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
			this.tabPage_STDAppSrvTaskType = new System.Windows.Forms.TabPage();
			this.control_STDAppSrvTaskType = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.tabPage_STDAppSrvTaskLOGType = new System.Windows.Forms.TabPage();
			this.control_STDAppSrvTaskLOGType = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.tabPage_STDAppSrvLIBType = new System.Windows.Forms.TabPage();
			this.control_STDAppSrvLIBType = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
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
			this.tabControlMain.Controls.Add(this.tabPage_STDAppSrvTaskType);
			this.tabPage_STDAppSrvTaskType.Controls.Add(this.control_STDAppSrvTaskType);
			this.tabPage_STDAppSrvTaskType.Name = "tabPage_STDAppSrvTaskType";
			this.control_STDAppSrvTaskType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_STDAppSrvTaskType.Name = "control_STDAppSrvTaskType";
			this.tabControlMain.Controls.Add(this.tabPage_STDAppSrvTaskLOGType);
			this.tabPage_STDAppSrvTaskLOGType.Controls.Add(this.control_STDAppSrvTaskLOGType);
			this.tabPage_STDAppSrvTaskLOGType.Name = "tabPage_STDAppSrvTaskLOGType";
			this.control_STDAppSrvTaskLOGType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_STDAppSrvTaskLOGType.Name = "control_STDAppSrvTaskLOGType";
			this.tabControlMain.Controls.Add(this.tabPage_STDAppSrvLIBType);
			this.tabPage_STDAppSrvLIBType.Controls.Add(this.control_STDAppSrvLIBType);
			this.tabPage_STDAppSrvLIBType.Name = "tabPage_STDAppSrvLIBType";
			this.control_STDAppSrvLIBType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_STDAppSrvLIBType.Name = "control_STDAppSrvLIBType";
			// 
			// STDAppSrvRefObjectControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControlMain);
			this.Controls.Add(this.toolStrip1);
			this.Name = "STDAppSrvRefObjectControlTab";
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
		private System.Windows.Forms.TabPage tabPage_STDAppSrvTaskType;
		private BELLERIA.GUI.Win.RowCollectionControl control_STDAppSrvTaskType;
		private System.Windows.Forms.TabPage tabPage_STDAppSrvTaskLOGType;
		private BELLERIA.GUI.Win.RowCollectionControl control_STDAppSrvTaskLOGType;
		private System.Windows.Forms.TabPage tabPage_STDAppSrvLIBType;
		private BELLERIA.GUI.Win.RowCollectionControl control_STDAppSrvLIBType;
	}
}
