namespace BELLERIA.GUI.Win.Objects.FDDataBaseConfig
{
	partial class FDDataBaseConfigObjectControlTab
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
			this.control_FDDBCWorkPlaces = new BELLERIA.GUI.Win.Objects.FDDataBaseConfig.FDDBCWorkPlacesControlTab(this.GUIObjectManager, this);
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
			// control_FDDBCWorkPlaces
			// 
			this.control_FDDBCWorkPlaces.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_FDDBCWorkPlaces.Location = new System.Drawing.Point(0, 25);
			this.control_FDDBCWorkPlaces.Name = "control_FDDBCWorkPlaces";
			this.control_FDDBCWorkPlaces.Size = new System.Drawing.Size(771, 358);
			this.control_FDDBCWorkPlaces.TabIndex = 1;
			// 
			// FDDataBaseConfigObjectControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.control_FDDBCWorkPlaces);
			this.Controls.Add(this.toolStrip1);
			this.Name = "FDDataBaseConfigObjectControlTab";
			this.Size = new System.Drawing.Size(771, 383);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonClose;
		private FDDBCWorkPlacesControlTab control_FDDBCWorkPlaces;
	}
}
