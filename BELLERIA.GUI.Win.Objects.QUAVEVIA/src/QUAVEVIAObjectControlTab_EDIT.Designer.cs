namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	partial class QUAVEVIAObjectControlTab_EDIT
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
			this.tabControlQUAVEVIA = new System.Windows.Forms.TabControl();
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
			// tabControlQUAVEVIA
			// 
			this.tabControlQUAVEVIA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlQUAVEVIA.Location = new System.Drawing.Point(0, 25);
			this.tabControlQUAVEVIA.Name = "tabControlQUAVEVIA";
			this.tabControlQUAVEVIA.Size = new System.Drawing.Size(771, 358);
			this.tabControlQUAVEVIA.TabIndex = 1;
			// 
			// QUAVEVIAObjectControlTab_EDIT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControlQUAVEVIA);
			this.Controls.Add(this.toolStrip1);
			this.Name = "QUAVEVIAObjectControlTab_EDIT";
			this.Size = new System.Drawing.Size(771, 383);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonClose;
		private System.Windows.Forms.TabControl tabControlQUAVEVIA;
	}
}
