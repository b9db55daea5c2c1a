namespace BELLERIA.GUI.Win.Objects.BRIVEVEL
{
    partial class BRIVEVELObjectControlTab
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
            this.tabControlBRIVEVEL = new System.Windows.Forms.TabControl();
            this.tabPageQUAVEVIA_RPTCHECK = new System.Windows.Forms.TabPage();
            this.control_QUAVEVIA_RPTCHECK = new QUAVEVIA_RPTCHECKControlTab(this.GUIObjectManager, this);
            this.toolStrip1.SuspendLayout();
            this.tabControlBRIVEVEL.SuspendLayout();
            this.tabPageQUAVEVIA_RPTCHECK.SuspendLayout();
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
            // tabControlBRIVEVEL
            // 
            this.tabControlBRIVEVEL.Controls.Add(this.tabPageQUAVEVIA_RPTCHECK);
            this.tabControlBRIVEVEL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlBRIVEVEL.Location = new System.Drawing.Point(0, 25);
            this.tabControlBRIVEVEL.Name = "tabControlBRIVEVEL";
            this.tabControlBRIVEVEL.Size = new System.Drawing.Size(771, 358);
            this.tabControlBRIVEVEL.TabIndex = 1;
            // 
            // tabPageQUAVEVIA_RPTCHECK
            // 
            this.tabPageQUAVEVIA_RPTCHECK.Controls.Add(this.control_QUAVEVIA_RPTCHECK);
            this.tabPageQUAVEVIA_RPTCHECK.Name = "tabPageQUAVEVIA_RPTCHECK";
            this.tabPageQUAVEVIA_RPTCHECK.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageQUAVEVIA_RPTCHECK.Text = "QUAVEVIA_RPTCHECK";
            this.tabPageQUAVEVIA_RPTCHECK.UseVisualStyleBackColor = true;
            // 
            // control_QUAVEVIA_RPTCHECK
            // 
            this.control_QUAVEVIA_RPTCHECK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_QUAVEVIA_RPTCHECK.Name = "control_QUAVEVIA_RPTCHECK";
            // 
            // BRIVEVELObjectControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlBRIVEVEL);
            this.Controls.Add(this.toolStrip1);
            this.Name = "BRIVEVELObjectControlTab";
            this.Size = new System.Drawing.Size(771, 383);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPageQUAVEVIA_RPTCHECK.ResumeLayout(false);
            this.tabControlBRIVEVEL.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonClose;
        private System.Windows.Forms.TabControl tabControlBRIVEVEL;
        private System.Windows.Forms.TabPage tabPageQUAVEVIA_RPTCHECK;
        private QUAVEVIA_RPTCHECKControlTab control_QUAVEVIA_RPTCHECK;
    }
}
