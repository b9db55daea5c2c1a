namespace BELLERIA.GUI.Win.Objects.BRARELOR
{
    partial class BRARELORObjectControlTab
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
            this.tabControlBRARELOR = new System.Windows.Forms.TabControl();
            this.tabPageBRARELOR = new System.Windows.Forms.TabPage();
            this.control_BRARELOR = new BRARELORPieceControlTab(this.GUIObjectManager, this, "BRARELOR", null);
            this.tabPageBRARELOR_ITEM = new System.Windows.Forms.TabPage();
            this.control_BRARELOR_ITEM = new BRARELOR_ITEMControlTab(this.GUIObjectManager, this);
            this.tabPageBRARELOR_NORM = new System.Windows.Forms.TabPage();
            this.control_BRARELOR_NORM = new BRARELORPieceControlTab(this.GUIObjectManager, this, "BRARELOR_NORM", null);
            this.tabPageRALDEVIK_BLOCK = new System.Windows.Forms.TabPage();
            this.control_RALDEVIK_BLOCK = new BRARELORPieceControlTab(this.GUIObjectManager, this, "RALDEVIK_BLOCK", null);
            this.tabPageRALDEVIK_CONTROLS = new System.Windows.Forms.TabPage();
            this.control_RALDEVIK_CONTROLS = new BRARELORPieceControlTab(this.GUIObjectManager, this, "RALDEVIK_CONTROLS", null);
            this.tabPageIXRIFEN_RULE_CALCULATIONS = new System.Windows.Forms.TabPage();
            this.control_IXRIFEN_RULE_CALCULATIONS = new RowCollectionControl(this.GUIObjectManager);
            this.toolStrip1.SuspendLayout();
            this.tabControlBRARELOR.SuspendLayout();
            this.tabPageBRARELOR.SuspendLayout();
            this.tabPageBRARELOR_ITEM.SuspendLayout();
            this.tabPageBRARELOR_NORM.SuspendLayout();
            this.tabPageRALDEVIK_BLOCK.SuspendLayout();
            this.tabPageRALDEVIK_CONTROLS.SuspendLayout();
            this.tabPageIXRIFEN_RULE_CALCULATIONS.SuspendLayout();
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
            // tabControlBRARELOR
            // 
            this.tabControlBRARELOR.Controls.Add(this.tabPageBRARELOR);
            this.tabControlBRARELOR.Controls.Add(this.tabPageBRARELOR_ITEM);
            this.tabControlBRARELOR.Controls.Add(this.tabPageBRARELOR_NORM);
            this.tabControlBRARELOR.Controls.Add(this.tabPageRALDEVIK_BLOCK);
            this.tabControlBRARELOR.Controls.Add(this.tabPageRALDEVIK_CONTROLS);
            this.tabControlBRARELOR.Controls.Add(this.tabPageIXRIFEN_RULE_CALCULATIONS);
            this.tabControlBRARELOR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlBRARELOR.Location = new System.Drawing.Point(0, 25);
            this.tabControlBRARELOR.Name = "tabControlBRARELOR";
            this.tabControlBRARELOR.Size = new System.Drawing.Size(771, 358);
            this.tabControlBRARELOR.TabIndex = 1;
            // 
            // tabPageBRARELOR
            // 
            this.tabPageBRARELOR.Controls.Add(this.control_BRARELOR);
            this.tabPageBRARELOR.Name = "tabPageBRARELOR";
            this.tabPageBRARELOR.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBRARELOR.Text = "BRARELOR";
            this.tabPageBRARELOR.UseVisualStyleBackColor = true;
            // 
            // control_BRARELOR
            // 
            this.control_BRARELOR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_BRARELOR.Name = "control_BRARELOR";
            // 
            // tabPageBRARELOR_ITEM
            // 
            this.tabPageBRARELOR_ITEM.Controls.Add(this.control_BRARELOR_ITEM);
            this.tabPageBRARELOR_ITEM.Name = "tabPageBRARELOR_ITEM";
            this.tabPageBRARELOR_ITEM.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBRARELOR_ITEM.Text = "BRARELOR_ITEM";
            this.tabPageBRARELOR_ITEM.UseVisualStyleBackColor = true;
            // 
            // control_BRARELOR_ITEM
            // 
            this.control_BRARELOR_ITEM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_BRARELOR_ITEM.Name = "control_BRARELOR_ITEM";
            // 
            // tabPageBRARELOR_NORM
            // 
            this.tabPageBRARELOR_NORM.Controls.Add(this.control_BRARELOR_NORM);
            this.tabPageBRARELOR_NORM.Name = "tabPageBRARELOR_NORM";
            this.tabPageBRARELOR_NORM.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBRARELOR_NORM.Text = "BRARELOR_NORM";
            this.tabPageBRARELOR_NORM.UseVisualStyleBackColor = true;
            // 
            // control_BRARELOR_NORM
            // 
            this.control_BRARELOR_NORM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_BRARELOR_NORM.Name = "control_BRARELOR_NORM";
            // 
            // tabPageRALDEVIK_BLOCK
            // 
            this.tabPageRALDEVIK_BLOCK.Controls.Add(this.control_RALDEVIK_BLOCK);
            this.tabPageRALDEVIK_BLOCK.Name = "tabPageRALDEVIK_BLOCK";
            this.tabPageRALDEVIK_BLOCK.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_BLOCK.Text = "RALDEVIK_BLOCK";
            this.tabPageRALDEVIK_BLOCK.UseVisualStyleBackColor = true;
            // 
            // control_RALDEVIK_BLOCK
            // 
            this.control_RALDEVIK_BLOCK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_RALDEVIK_BLOCK.Name = "control_RALDEVIK_BLOCK";
            // 
            // tabPageRALDEVIK_CONTROLS
            // 
            this.tabPageRALDEVIK_CONTROLS.Controls.Add(this.control_RALDEVIK_CONTROLS);
            this.tabPageRALDEVIK_CONTROLS.Name = "tabPageRALDEVIK_CONTROLS";
            this.tabPageRALDEVIK_CONTROLS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRALDEVIK_CONTROLS.Text = "RALDEVIK_CONTROLS";
            this.tabPageRALDEVIK_CONTROLS.UseVisualStyleBackColor = true;
            // 
            // control_RALDEVIK_CONTROLS
            // 
            this.control_RALDEVIK_CONTROLS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_RALDEVIK_CONTROLS.Name = "control_RALDEVIK_CONTROLS";
            // 
            // tabPageIXRIFEN_RULE_CALCULATIONS
            // 
            this.tabPageIXRIFEN_RULE_CALCULATIONS.Controls.Add(this.control_IXRIFEN_RULE_CALCULATIONS);
            this.tabPageIXRIFEN_RULE_CALCULATIONS.Name = "tabPageIXRIFEN_RULE_CALCULATIONS";
            this.tabPageIXRIFEN_RULE_CALCULATIONS.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIXRIFEN_RULE_CALCULATIONS.Text = "IXRIFEN_RULE_CALCULATIONS";
            this.tabPageIXRIFEN_RULE_CALCULATIONS.UseVisualStyleBackColor = true;
            // 
            // control_IXRIFEN_RULE_CALCULATIONS
            // 
            this.control_IXRIFEN_RULE_CALCULATIONS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.control_IXRIFEN_RULE_CALCULATIONS.Name = "control_IXRIFEN_RULE_CALCULATIONS";
            // 
            // BRARELORObjectControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlBRARELOR);
            this.Controls.Add(this.toolStrip1);
            this.Name = "BRARELORObjectControlTab";
            this.Size = new System.Drawing.Size(771, 383);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPageBRARELOR.ResumeLayout(false);
            this.tabPageBRARELOR_ITEM.ResumeLayout(false);
            this.tabPageBRARELOR_NORM.ResumeLayout(false);
            this.tabPageRALDEVIK_BLOCK.ResumeLayout(false);
            this.tabPageRALDEVIK_CONTROLS.ResumeLayout(false);
            this.tabPageIXRIFEN_RULE_CALCULATIONS.ResumeLayout(false);
            this.tabControlBRARELOR.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonClose;
        private System.Windows.Forms.TabControl tabControlBRARELOR;
        private System.Windows.Forms.TabPage tabPageBRARELOR;
        private BRARELORPieceControlTab control_BRARELOR;
        private System.Windows.Forms.TabPage tabPageBRARELOR_ITEM;
        private BRARELOR_ITEMControlTab control_BRARELOR_ITEM;
        private System.Windows.Forms.TabPage tabPageBRARELOR_NORM;
        private BRARELORPieceControlTab control_BRARELOR_NORM;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_BLOCK;
        private BRARELORPieceControlTab control_RALDEVIK_BLOCK;
        private System.Windows.Forms.TabPage tabPageRALDEVIK_CONTROLS;
        private BRARELORPieceControlTab control_RALDEVIK_CONTROLS;
        private System.Windows.Forms.TabPage tabPageIXRIFEN_RULE_CALCULATIONS;
        private RowCollectionControl control_IXRIFEN_RULE_CALCULATIONS;
    }
}
