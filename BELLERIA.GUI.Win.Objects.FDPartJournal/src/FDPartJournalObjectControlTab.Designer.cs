namespace BELLERIA.GUI.Win.Objects.FDPartJournal
{
	partial class FDPartJournalObjectControlTab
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
			this.tabPageFDPartJournal = new System.Windows.Forms.TabPage();
			this.tabPageFDPJFilterGroup = new System.Windows.Forms.TabPage();
			this.tabPageFDPJBackRef = new System.Windows.Forms.TabPage();
			this.control_FDPartJournal = new BELLERIA.GUI.Win.Objects.FDPartJournal.FDPartJournalControlOnTab(this.GUIObjectManager, this);
			this.control_FDPJFilterGroup = new BELLERIA.GUI.Win.Objects.FDPartJournal.FDPJFilterGroupControlTab(this.GUIObjectManager, this);
			this.control_FDPJBackRef = new BELLERIA.GUI.Win.Objects.FDPartJournal.FDPJBackRefControlOnTab(this.GUIObjectManager, this);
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
			this.tabControlParts.Controls.Add(this.tabPageFDPartJournal);
			this.tabControlParts.Controls.Add(this.tabPageFDPJFilterGroup);
			this.tabControlParts.Controls.Add(this.tabPageFDPJBackRef);
			this.tabControlParts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlParts.Location = new System.Drawing.Point(0, 25);
			this.tabControlParts.Name = "tabControlParts";
			this.tabControlParts.Size = new System.Drawing.Size(771, 358);
			this.tabControlParts.TabIndex = 1;
			this.tabPageFDPartJournal.Controls.Add(this.control_FDPartJournal);
			this.tabPageFDPartJournal.Name = "tabPageFDPartJournal";
			this.tabPageFDPartJournal.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtQ==");
			this.tabPageFDPJFilterGroup.Controls.Add(this.control_FDPJFilterGroup);
			this.tabPageFDPJFilterGroup.Name = "tabPageFDPJFilterGroup";
			this.tabPageFDPJFilterGroup.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPRgNGD0L/Qv9CwINGE0LjQu9GM0YLRgNCw");
			this.tabPageFDPJBackRef.Controls.Add(this.control_FDPJBackRef);
			this.tabPageFDPJBackRef.Name = "tabPageFDPJBackRef";
			this.tabPageFDPJBackRef.Text = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGA0LDRgtC90LDRjyDRgdGB0YvQu9C60LA=");
			this.control_FDPartJournal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_FDPartJournal.Name = "control_FDPartJournal";
			this.control_FDPJFilterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_FDPJFilterGroup.Name = "control_FDPJFilterGroup";
			this.control_FDPJBackRef.Dock = System.Windows.Forms.DockStyle.Fill;
			this.control_FDPJBackRef.Name = "control_FDPJBackRef";
			// 
			// FDPartJournalObjectControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControlParts);
			this.Controls.Add(this.toolStrip1);
			this.Name = "FDPartJournalObjectControlTab";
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
		private System.Windows.Forms.TabPage tabPageFDPartJournal;
		private System.Windows.Forms.TabPage tabPageFDPJFilterGroup;
		private System.Windows.Forms.TabPage tabPageFDPJBackRef;
		private FDPartJournalControlOnTab control_FDPartJournal;
		private FDPJFilterGroupControlTab control_FDPJFilterGroup;
		private FDPJBackRefControlOnTab control_FDPJBackRef;
	}
}
