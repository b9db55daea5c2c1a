namespace BELLERIA.GUI.Win.Objects.FDLocalization
{
	partial class FDLocalizationObjectControlTab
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
			this.control_LocalizeNameSpace = new BELLERIA.GUI.Win.Objects.FDLocalization.LocalizeNameSpaceControlTab(this.GUIObjectManager, this);
			this.toolStrip1.SuspendLayout();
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
			// control_LocalizeNameSpace
			// 
			this.control_LocalizeNameSpace.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_LocalizeNameSpace.Location = new System.Drawing.Point(0, 25);
			this.control_LocalizeNameSpace.Name = "control_LocalizeNameSpace";
			this.control_LocalizeNameSpace.Size = new System.Drawing.Size(771, 358);
			this.control_LocalizeNameSpace.TabIndex = 1;
			// 
			// FDLocalizationObjectControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.control_LocalizeNameSpace);
			this.Controls.Add(this.toolStrip1);
			this.Name = "FDLocalizationObjectControlTab";
			this.Size = new System.Drawing.Size(771, 383);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonClose;
		private LocalizeNameSpaceControlTab control_LocalizeNameSpace;
	}
}
